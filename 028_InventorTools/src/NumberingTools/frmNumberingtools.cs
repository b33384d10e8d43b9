using System;
using System.Drawing;
using System.Windows.Forms;
using Inventor;
using TextBox = System.Windows.Forms.TextBox;
using Point = System.Drawing.Point;

namespace NumberingTools
{
    /// <summary>
    /// Parts list numbers: the rows of the active assembly's parts list (its components, in order) with their position,
    /// part number and quantity; "Aktualisieren" writes each row's position into a custom iProperty of its component, in
    /// one transaction. The last column shows the value the component holds.
    /// </summary>
    public class frmNumberingtools : Form
    {
        private readonly Inventor.Application invApp;
        private ListView lvStueckliste;
        private Label lblEigenschaft;
        private TextBox txtEigenschaft;
        private Button btnAktualisieren;
        private Button btnSchliessen;

        public frmNumberingtools(Inventor.Application oApp, string sCaption, ButtonDefinition oButton)
        {
            invApp = oApp;
            InitializeComponent();
            Text = sCaption;
            // The add-in enables the button again when the dialog is closed.
            oButton.Enabled = false;
        }

        private void frmNumberingtools_Load(object sender, EventArgs e)
        {
            if (!(invApp.ActiveDocument is AssemblyDocument))
            {
                MessageBox.Show(this, "Die Stücklistennummern gehören zu einer Baugruppe: bitte eine Baugruppe aktivieren.", Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Close();
                return;
            }
            ZeilenLesen();
        }

        private void ZeilenLesen()
        {
            lvStueckliste.Items.Clear();
            // Inventor collections count from 1: this is the first view of the parts list.
            BOMView stueckliste = ((AssemblyDocument)invApp.ActiveDocument).ComponentDefinition.BOM.BOMViews[1];
            // Positions are counted in row order, starting at 1, not read from the parts list.
            int position = 1;
            foreach (BOMRow zeile in stueckliste.BOMRows)
            {
                // Only the first component definition of a row is read and written.
                Document bauteil = zeile.ComponentDefinitions[1].Document;
                ListViewItem item = new ListViewItem(position.ToString());
                item.SubItems.Add(Convert.ToString(bauteil.PropertySets["Design Tracking Properties"]["Part Number"].Value));
                item.SubItems.Add(zeile.ItemQuantity.ToString());
                // Placeholder for column 3, filled by SpalteImBauteil.
                item.SubItems.Add("");
                // The component's document, for Aktualisieren to write to.
                item.Tag = bauteil;
                lvStueckliste.Items.Add(item);
                position++;
            }
            SpalteImBauteil();
        }

        /// <summary>The "Im Bauteil" column: the value each row's component holds under the name typed.</summary>
        private void SpalteImBauteil()
        {
            foreach (ListViewItem item in lvStueckliste.Items)
            {
                Property vorhanden = Eigenschaft((Document)item.Tag);
                item.SubItems[3].Text = vorhanden == null ? "" : Convert.ToString(vorhanden.Value);
            }
        }

        /// <summary>The component's custom iProperty of the name typed, or null.</summary>
        private Property Eigenschaft(Document bauteil)
        {
            foreach (Property p in bauteil.PropertySets["Inventor User Defined Properties"])
            {
                // Compared with the trimmed text, case-sensitive.
                if (p.Name == txtEigenschaft.Text.Trim())
                {
                    return p;
                }
            }
            return null;
        }

        private void btnAktualisieren_Click(object sender, EventArgs e)
        {
            // An empty name is refused before any property is written.
            if (txtEigenschaft.Text.Trim() == "")
            {
                MessageBox.Show(this, "Bitte den Namen der Eigenschaft angeben.", Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // One transaction makes all rows one undo step.
            Transaction transaction = invApp.TransactionManager.StartTransaction(invApp.ActiveDocument, "Stücklistennummern aktualisieren");
            foreach (ListViewItem item in lvStueckliste.Items)
            {
                Document bauteil = (Document)item.Tag;
                Property vorhanden = Eigenschaft(bauteil);
                if (vorhanden == null)
                {
                    // Add takes the value first and the name second.
                    bauteil.PropertySets["Inventor User Defined Properties"].Add(item.Text, txtEigenschaft.Text.Trim());
                }
                else
                {
                    vorhanden.Value = item.Text;
                }
            }
            transaction.End();
            // Rereads the rows, so the last column shows the values written.
            ZeilenLesen();
        }

        private void InitializeComponent()
        {
            lvStueckliste = new ListView();
            lblEigenschaft = new Label();
            txtEigenschaft = new TextBox();
            btnAktualisieren = new Button();
            btnSchliessen = new Button();
            SuspendLayout();
            lvStueckliste.Name = "lvStueckliste";
            lvStueckliste.View = System.Windows.Forms.View.Details;
            lvStueckliste.FullRowSelect = true;
            lvStueckliste.Location = new Point(12, 12);
            lvStueckliste.Size = new Size(460, 220);
            lvStueckliste.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lvStueckliste.Columns.Add("Pos.", 50);
            lvStueckliste.Columns.Add("Bauteilnummer", 200);
            lvStueckliste.Columns.Add("Menge", 60);
            lvStueckliste.Columns.Add("Im Bauteil", 130);
            lblEigenschaft.Name = "lblEigenschaft";
            lblEigenschaft.Text = "Eigenschaft:";
            lblEigenschaft.AutoSize = true;
            lblEigenschaft.Location = new Point(12, 245);
            lblEigenschaft.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            txtEigenschaft.Name = "txtEigenschaft";
            txtEigenschaft.Text = "Position";
            txtEigenschaft.Location = new Point(90, 242);
            txtEigenschaft.Size = new Size(130, 20);
            txtEigenschaft.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            txtEigenschaft.TextChanged += (s, e) => SpalteImBauteil();
            btnAktualisieren.Name = "btnAktualisieren";
            btnAktualisieren.Text = "Aktualisieren";
            btnAktualisieren.Location = new Point(286, 240);
            btnAktualisieren.Size = new Size(90, 23);
            btnAktualisieren.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnAktualisieren.Click += btnAktualisieren_Click;
            btnSchliessen.Name = "btnSchliessen";
            btnSchliessen.Text = "Schließen";
            btnSchliessen.DialogResult = DialogResult.Cancel;
            btnSchliessen.Location = new Point(382, 240);
            btnSchliessen.Size = new Size(90, 23);
            btnSchliessen.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            CancelButton = btnSchliessen;
            ClientSize = new Size(484, 275);
            Controls.Add(lvStueckliste);
            Controls.Add(lblEigenschaft);
            Controls.Add(txtEigenschaft);
            Controls.Add(btnAktualisieren);
            Controls.Add(btnSchliessen);
            Name = "frmNumberingtools";
            StartPosition = FormStartPosition.CenterScreen;
            Load += frmNumberingtools_Load;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

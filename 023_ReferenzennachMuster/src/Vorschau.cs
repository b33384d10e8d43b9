using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Referenzen_nach_Muster
{
    /// <summary>
    /// Vorschau: zeigt die Liste alter und neuer Dateinamen, bevor umbenannt wird
    /// </summary>
    public class Vorschau : Form
    {
        public Vorschau()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows entries in list order, one row per entry, old name then new name. The list is only
        /// read here, never changed.
        /// </summary>
        public DialogResult ShowDialog(ref List<cErsetzen> liste, string quellverzeichnis, string zielverzeichnis)
        {
            labelVerzeichnisse.Text = "Quelle: " + quellverzeichnis + "\r\nZiel: " + zielverzeichnis;
            // Clearing first keeps a reused dialog from showing rows from an earlier call.
            listViewVorschau.Items.Clear();
            foreach (cErsetzen eintrag in liste)
            {
                listViewVorschau.Items.Add(new ListViewItem(new string[] { eintrag.alter_name, eintrag.neuer_name }));
            }
            // OK or Cancel come from the buttons; Enter and Escape map to them through
            // AcceptButton and CancelButton.
            return ShowDialog();
        }

        private void InitializeComponent()
        {
            labelVerzeichnisse = new Label();
            listViewVorschau = new ListView();
            buttonOK = new Button();
            buttonAbbrechen = new Button();
            SuspendLayout();
            // 
            // labelVerzeichnisse
            // 
            labelVerzeichnisse.Location = new Point(12, 9);
            labelVerzeichnisse.Name = "labelVerzeichnisse";
            labelVerzeichnisse.Size = new Size(660, 30);
            // 
            // listViewVorschau
            // 
            listViewVorschau.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            listViewVorschau.Columns.Add("Alter Name", 320);
            listViewVorschau.Columns.Add("Neuer Name", 320);
            listViewVorschau.FullRowSelect = true;
            listViewVorschau.Location = new Point(12, 42);
            listViewVorschau.Name = "listViewVorschau";
            listViewVorschau.Size = new Size(660, 360);
            listViewVorschau.View = View.Details;
            // 
            // buttonOK
            // 
            buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Location = new Point(516, 410);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(75, 23);
            buttonOK.Text = "OK";
            // 
            // buttonAbbrechen
            // 
            buttonAbbrechen.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonAbbrechen.DialogResult = DialogResult.Cancel;
            buttonAbbrechen.Location = new Point(597, 410);
            buttonAbbrechen.Name = "buttonAbbrechen";
            buttonAbbrechen.Size = new Size(75, 23);
            buttonAbbrechen.Text = "Abbrechen";
            // 
            // Vorschau
            // 
            AcceptButton = buttonOK;
            CancelButton = buttonAbbrechen;
            ClientSize = new Size(684, 445);
            Controls.Add(labelVerzeichnisse);
            Controls.Add(listViewVorschau);
            Controls.Add(buttonOK);
            Controls.Add(buttonAbbrechen);
            MinimizeBox = false;
            Name = "Vorschau";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Vorschau";
            ResumeLayout(false);
        }

        private Label labelVerzeichnisse;
        private ListView listViewVorschau;
        private Button buttonOK;
        private Button buttonAbbrechen;
    }
}

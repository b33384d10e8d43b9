using System;
using System.Drawing;
using System.Windows.Forms;
using Inventor;
using TextBox = System.Windows.Forms.TextBox;
using Point = System.Drawing.Point;

namespace ITQuickConnect
{
    /// <summary>
    /// Quick connect: changes an insert constraint of the edited assembly, the one handed in (the last one placed) or one
    /// chosen from the list. It shows the two components it joins; "Übernehmen" sets the axes' direction, the rotation lock
    /// and the distance, in one transaction.
    /// </summary>
    public class frmQuickConnect : Form
    {
        private readonly Inventor.Application invApp;
        private readonly AssemblyConstraint vorgabe;
        private ComboBox cboAbhaengigkeit;
        private Label lblKomponenten;
        private CheckBox chkEntgegengesetzt;
        private CheckBox chkDrehungGesperrt;
        private Label lblAbstand;
        private TextBox txtAbstand;
        private Button btnUebernehmen;
        private Button btnSchliessen;

        public frmQuickConnect(Inventor.Application oApp, AssemblyConstraint positionConstraint)
        {
            invApp = oApp;
            vorgabe = positionConstraint;
            InitializeComponent();
        }

        private void frmQuickConnect_Load(object sender, EventArgs e)
        {
            AssemblyDocument baugruppe = invApp.ActiveEditDocument as AssemblyDocument;
            if (baugruppe != null)
            {
                foreach (AssemblyConstraint abhaengigkeit in baugruppe.ComponentDefinition.Constraints)
                {
                    if (abhaengigkeit is InsertConstraint)
                    {
                        cboAbhaengigkeit.Items.Add(new Eintrag((InsertConstraint)abhaengigkeit));
                        if (abhaengigkeit == vorgabe)
                        {
                            // Setting the index raises SelectedIndexChanged, which fills the
                            // fields from this constraint.
                            cboAbhaengigkeit.SelectedIndex = cboAbhaengigkeit.Items.Count - 1;
                        }
                    }
                }
            }
            if (cboAbhaengigkeit.Items.Count == 0)
            {
                MessageBox.Show(this, "Die bearbeitete Baugruppe hat keine Einfügen-Abhängigkeit.", Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Close();
                return;
            }
            // The handed-in constraint is null, not an insert constraint or not in this assembly:
            // the first one is shown.
            if (cboAbhaengigkeit.SelectedIndex < 0)
            {
                cboAbhaengigkeit.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Valid only while an item is selected; Load closes the form or selects one.
        /// </summary>
        private InsertConstraint Gewaehlt => ((Eintrag)cboAbhaengigkeit.SelectedItem).Abhaengigkeit;

        private void cboAbhaengigkeit_SelectedIndexChanged(object sender, EventArgs e)
        {
            InsertConstraint einfuegen = Gewaehlt;
            lblKomponenten.Text = einfuegen.OccurrenceOne.Name + "  –  " + einfuegen.OccurrenceTwo.Name;
            chkEntgegengesetzt.Checked = einfuegen.AxesOpposed;
            chkDrehungGesperrt.Checked = einfuegen.LockRotation;
            // Expression rather than the value, so units and parameter names typed come back as
            // they were.
            txtAbstand.Text = einfuegen.Distance.Expression;
        }

        private void btnUebernehmen_Click(object sender, EventArgs e)
        {
            InsertConstraint einfuegen = Gewaehlt;
            // One transaction makes the change one undo step; Abort discards a partial change.
            Transaction transaction = invApp.TransactionManager.StartTransaction(invApp.ActiveEditDocument, "Schnellverbindung");
            try
            {
                einfuegen.ConvertToInsertConstraint2(einfuegen.EntityOne, einfuegen.EntityTwo, chkEntgegengesetzt.Checked, txtAbstand.Text, chkDrehungGesperrt.Checked);
                transaction.End();
            }
            catch (Exception ex)
            {
                transaction.Abort();
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            // Reloads the fields from the constraint, so after a failure they show the values
            // still in force.
            cboAbhaengigkeit_SelectedIndexChanged(sender, e);
        }

        /// <summary>A constraint in the list, shown by its name.</summary>
        private class Eintrag
        {
            public readonly InsertConstraint Abhaengigkeit;
            public Eintrag(InsertConstraint abhaengigkeit) { Abhaengigkeit = abhaengigkeit; }
            public override string ToString() => Abhaengigkeit.Name;
        }

        private void InitializeComponent()
        {
            cboAbhaengigkeit = new ComboBox();
            lblKomponenten = new Label();
            chkEntgegengesetzt = new CheckBox();
            chkDrehungGesperrt = new CheckBox();
            lblAbstand = new Label();
            txtAbstand = new TextBox();
            btnUebernehmen = new Button();
            btnSchliessen = new Button();
            SuspendLayout();
            cboAbhaengigkeit.Name = "cboAbhaengigkeit";
            cboAbhaengigkeit.DropDownStyle = ComboBoxStyle.DropDownList;
            cboAbhaengigkeit.Location = new Point(12, 12);
            cboAbhaengigkeit.Size = new Size(300, 21);
            cboAbhaengigkeit.SelectedIndexChanged += cboAbhaengigkeit_SelectedIndexChanged;
            lblKomponenten.Name = "lblKomponenten";
            lblKomponenten.Location = new Point(12, 42);
            lblKomponenten.Size = new Size(300, 18);
            chkEntgegengesetzt.Name = "chkEntgegengesetzt";
            chkEntgegengesetzt.Text = "Achsen entgegengesetzt";
            chkEntgegengesetzt.Location = new Point(12, 66);
            chkEntgegengesetzt.Size = new Size(300, 20);
            chkDrehungGesperrt.Name = "chkDrehungGesperrt";
            chkDrehungGesperrt.Text = "Drehung sperren";
            chkDrehungGesperrt.Location = new Point(12, 90);
            chkDrehungGesperrt.Size = new Size(300, 20);
            lblAbstand.Name = "lblAbstand";
            lblAbstand.Text = "Abstand:";
            lblAbstand.Location = new Point(12, 120);
            lblAbstand.Size = new Size(70, 18);
            txtAbstand.Name = "txtAbstand";
            txtAbstand.Location = new Point(90, 117);
            txtAbstand.Size = new Size(120, 20);
            btnUebernehmen.Name = "btnUebernehmen";
            btnUebernehmen.Text = "Übernehmen";
            btnUebernehmen.Location = new Point(126, 150);
            btnUebernehmen.Size = new Size(90, 23);
            btnUebernehmen.Click += btnUebernehmen_Click;
            btnSchliessen.Name = "btnSchliessen";
            btnSchliessen.Text = "Schließen";
            btnSchliessen.Location = new Point(222, 150);
            btnSchliessen.Size = new Size(90, 23);
            btnSchliessen.Click += (s, e) => Close();
            CancelButton = btnSchliessen;
            ClientSize = new Size(324, 185);
            Controls.Add(cboAbhaengigkeit);
            Controls.Add(lblKomponenten);
            Controls.Add(chkEntgegengesetzt);
            Controls.Add(chkDrehungGesperrt);
            Controls.Add(lblAbstand);
            Controls.Add(txtAbstand);
            Controls.Add(btnUebernehmen);
            Controls.Add(btnSchliessen);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Name = "frmQuickConnect";
            Text = "Schnellverbindung";
            StartPosition = FormStartPosition.CenterScreen;
            Load += frmQuickConnect_Load;
            ResumeLayout(false);
        }
    }
}

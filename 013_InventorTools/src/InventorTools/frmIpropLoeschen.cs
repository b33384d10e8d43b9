using System;
using System.Windows.Forms;

namespace InventorTools
{
    /// <summary>
    /// Dialog that deletes one custom property from the chosen open document or from every listed
    /// document; the counterpart of frmIpropHinzu. It borrows the file list and the progress bar of
    /// its caller.
    /// </summary>
    public class frmIpropLöschen : Form
    {
        private Inventor.Application inventorApp;
        private ComboBox cboDateiauswahl;
        private Panel progressPanel;
        private Label lblName;
        private ComboBox cboName;
        private RadioButton rbEinzelneDatei;
        private RadioButton rbAlleDateien;
        private Button btnOk;
        private Button btnCancel;

        public frmIpropLöschen(Inventor.Application _oApp, ComboBox _coboDateiauswahl, Panel _progressPanel)
        {
            inventorApp = _oApp;
            cboDateiauswahl = _coboDateiauswahl;
            progressPanel = _progressPanel;
            InitializeComponent();
        }

        private void frmIpropLöschen_Load(object sender, EventArgs e)
        {
            // Offers the custom properties of the chosen document; another name can be typed.
            Inventor.Document document = cboDateiauswahl.SelectedItem == null ? null : Dokument(cboDateiauswahl.SelectedItem.ToString());
            if (document != null)
            {
                // The same set index is read in LoescheEigenschaft, so the names offered here are
                // the ones that can be deleted.
                foreach (Inventor.Property property in document.PropertySets[4])
                    cboName.Items.Add(property.Name);
            }
        }

        private void cboName_TextChanged(object sender, EventArgs e)
        {
            // With an empty name nothing could match, so deleting is offered only once a name is
            // there.
            btnOk.Enabled = cboName.Text.Length > 0;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (rbEinzelneDatei.Checked)
            {
                // A missing document, a missing property and a failed deletion all get this one
                // message.
                if (LoescheEigenschaft(cboDateiauswahl.SelectedItem.ToString()) != 1)
                    MessageBox.Show(this, "Die Eigenschaft \"" + cboName.Text + "\" wurde nicht gelöscht.", Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                // The run works on a copy of the list entries taken before the first deletion.
                string[] dateien = new string[cboDateiauswahl.Items.Count];
                cboDateiauswahl.Items.CopyTo(dateien, 0);
                int[] ergebnisse = new int[dateien.Length];
                ProgressBar progressBar = null;
                // If the panel holds several progress bars, the last one is used.
                foreach (Control control in progressPanel.Controls)
                {
                    if (control is ProgressBar)
                        progressBar = (ProgressBar)control;
                }
                progressBar.Minimum = 0;
                // One step per file, so the bar is full after the last one; 5 files make Maximum 5
                // and five steps.
                progressBar.Maximum = dateien.Length;
                progressBar.Value = 0;
                progressBar.Step = 1;
                progressBar.Visible = true;
                for (int i = 0; i < dateien.Length; i++)
                {
                    ergebnisse[i] = LoescheEigenschaft(dateien[i]);
                    progressBar.PerformStep();
                }
                progressBar.Visible = false;
                // The summary is shown, and the dialog closed, only after every file has been
                // tried.
                new Fehlerauswertung(dateien, ergebnisse).ShowDialog();
            }
            Close();
        }

        /// <summary>
        /// Returns 1 when the property was deleted, 0 when the document or the property is not
        /// there, and -1 when the deletion failed.
        /// </summary>
        private int LoescheEigenschaft(string dateiname)
        {
            Inventor.Document document = Dokument(dateiname);
            if (document == null)
                return 0;
            foreach (Inventor.Property property in document.PropertySets[4])
            {
                // Only the first property whose name matches exactly, case included, is deleted.
                if (property.Name == cboName.Text)
                {
                    try
                    {
                        property.Delete();
                        // Returning right after Delete means the collection is not enumerated
                        // again after it has changed.
                        return 1;
                    }
                    catch
                    {
                        return -1;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// The open document whose full file name ends with the list entry, which is a full path or
        /// a file name only.
        /// </summary>
        private Inventor.Document Dokument(string dateiname)
        {
            foreach (Inventor.Document document in inventorApp.Documents)
            {
                // Documents with no file name yet are skipped. A bare name also matches a longer
                // name ending the same way ("a.ipt" matches "data.ipt"), and the first match in
                // the order of Documents wins.
                if (!string.IsNullOrEmpty(document.FullFileName) && document.FullFileName.EndsWith(dateiname))
                    return document;
            }
            return null;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            lblName = new Label();
            cboName = new ComboBox();
            rbEinzelneDatei = new RadioButton();
            rbAlleDateien = new RadioButton();
            btnOk = new Button();
            btnCancel = new Button();
            SuspendLayout();
            lblName.AutoSize = true;
            lblName.Location = new System.Drawing.Point(12, 20);
            lblName.Name = "lblName";
            lblName.Text = "Name:";
            cboName.Location = new System.Drawing.Point(70, 17);
            cboName.Name = "cboName";
            cboName.Size = new System.Drawing.Size(232, 21);
            cboName.TabIndex = 1;
            cboName.TextChanged += cboName_TextChanged;
            rbEinzelneDatei.AutoSize = true;
            rbEinzelneDatei.Checked = true;
            rbEinzelneDatei.Location = new System.Drawing.Point(15, 52);
            rbEinzelneDatei.Name = "rbEinzelneDatei";
            rbEinzelneDatei.TabIndex = 2;
            rbEinzelneDatei.Text = "Gewählte Datei";
            rbAlleDateien.AutoSize = true;
            rbAlleDateien.Location = new System.Drawing.Point(15, 75);
            rbAlleDateien.Name = "rbAlleDateien";
            rbAlleDateien.TabIndex = 3;
            rbAlleDateien.Text = "Alle geöffneten Dateien";
            btnOk.Enabled = false;
            btnOk.Location = new System.Drawing.Point(165, 105);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(91, 23);
            btnOk.TabIndex = 4;
            btnOk.Text = "Löschen";
            btnOk.Click += btnOk_Click;
            btnCancel.Location = new System.Drawing.Point(262, 105);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.TabIndex = 5;
            btnCancel.Text = "Abbrechen";
            btnCancel.Click += btnCancel_Click;
            AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new System.Drawing.Size(350, 140);
            Controls.Add(lblName);
            Controls.Add(cboName);
            Controls.Add(rbEinzelneDatei);
            Controls.Add(rbAlleDateien);
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmIpropLöschen";
            StartPosition = FormStartPosition.CenterParent;
            Text = "iProperty löschen";
            Load += frmIpropLöschen_Load;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

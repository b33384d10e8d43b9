/*
 * Writes one named property value into the property set at index 4 of one document, or of every
 * document listed in a combo box shared with the calling form. Progress appears through controls
 * looked up by name in a panel the caller passes in. The type list decides which of three
 * overlapping editors is visible, and btnOk_Click turns that editor's input into a string,
 * DateTime, int or bool. btnOk_Click then calls SetzeEigenschaft for each file and tallies the
 * result codes it returns. After each run the inputs are reset, so the dialog can be used again
 * without reopening it.
 */
using System;
using System.Windows.Forms;

namespace InventorTools
{
    public class frmIpropHinzu : Form
    {
        private Inventor.Application inventorApp;
        private ComboBox cboDateiauswahl;
        private Panel progressPanel;
        private System.ComponentModel.IContainer components = null;
        private Label lblName;
        private TextBox txtName;
        private ComboBox cboTyp;
        private Label lblTyp;
        private Label lblWert;
        private TextBox txtWert;
        private RadioButton rbAlleDateien;
        private RadioButton rbEinzelneDatei;
        private Button btnOk;
        private Button btnCancel;
        private DateTimePicker dtpWert;
        private ComboBox cboJaNein;
        private CheckBox chkBauteile;
        private CheckBox chkBaugruppen;
        private CheckBox chkZeichnungen;

        /// <summary>
        /// The shared combo box supplies the file names to process, and the panel holds the
        /// progress controls. Both belong to the caller and are only read or shown and hidden here.
        /// </summary>
        public frmIpropHinzu(Inventor.Application _oApp, ComboBox _coboDateiauswahl, Panel _progressPanel)
        {
            inventorApp = _oApp;
            cboDateiauswahl = _coboDateiauswahl;
            progressPanel = _progressPanel;
            InitializeComponent();
        }

        /// <summary>
        /// The date picker and the yes/no list are moved onto the text box's spot, so the three
        /// editors overlap and the type handler shows only one. Setting the index to 0 raises
        /// SelectedIndexChanged, which gives the first type its editor.
        /// </summary>
        private void frmIpropHinzu_Load(object sender, EventArgs e)
        {
            cboTyp.SelectedIndex = 0;
            dtpWert.Location = txtWert.Location;
            cboJaNein.Location = txtWert.Location;
        }

        private void txtName_TextChanged(object sender, EventArgs e)
        {
            // An empty name keeps OK disabled. Clearing txtName after a run passes through here
            // too.
            btnOk.Enabled = txtName.Text.Length > 0;
        }

        private void cboTyp_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each type shows exactly one editor. A selected item that matches none of the four
            // strings returns early and leaves the visibility as it was.
            string text = cboTyp.SelectedItem.ToString();
            if (!(text == StringResourceCache.GetString(38123)))
            {
                if (!(text == StringResourceCache.GetString(38126)))
                {
                    if (!(text == StringResourceCache.GetString(38132)))
                    {
                        if (!(text == StringResourceCache.GetString(38141)))
                        {
                            return;
                        }
                        txtWert.Visible = false;
                        dtpWert.Visible = false;
                        cboJaNein.Visible = true;
                    }
                    else
                    {
                        txtWert.Visible = true;
                        dtpWert.Visible = false;
                        cboJaNein.Visible = false;
                    }
                }
                else
                {
                    txtWert.Visible = false;
                    dtpWert.Visible = true;
                    cboJaNein.Visible = false;
                }
            }
            else
            {
                txtWert.Visible = true;
                dtpWert.Visible = false;
                cboJaNein.Visible = false;
            }
        }

        /// <summary>
        /// This also fires when rbAlleDateien is chosen, because that unchecks this button. The
        /// file-kind boxes are therefore enabled only in all-files mode, the only mode that reads
        /// them.
        /// </summary>
        private void rbEinzelneDatei_CheckedChanged(object sender, EventArgs e)
        {
            if (rbEinzelneDatei.Checked)
            {
                chkBaugruppen.Enabled = false;
                chkZeichnungen.Enabled = false;
                chkBauteile.Enabled = false;
                return;
            }
            chkBaugruppen.Enabled = true;
            chkZeichnungen.Enabled = true;
            chkBauteile.Enabled = true;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            string a = cboTyp.SelectedItem.ToString();
            object wert = null;
            if (!(a == StringResourceCache.GetString(37896)))
            {
                if (!(a == StringResourceCache.GetString(37903)))
                {
                    if (!(a == StringResourceCache.GetString(37909)))
                    {
                        if (a == StringResourceCache.GetString(37914))
                        {
                            // With no yes/no choice, wert stays null and the null check below stops
                            // the run.
                            if (cboJaNein.SelectedItem != null)
                            {
                                // The value is true only when the selected item equals the
                                // resource string; any other choice gives false.
                                wert = cboJaNein.SelectedItem.ToString() == StringResourceCache.GetString(37960);
                            }
                        }
                    }
                    else
                    {
                        int zahl = 0;
                        // The parse validates the number, and the parsed number is the value
                        // written.
                        if (!int.TryParse(txtWert.Text, out zahl))
                        {
                            MessageBox.Show(StringResourceCache.GetString(37929) + txtWert.Text + StringResourceCache.GetString(37935), this.Text, MessageBoxButtons.OK,
                                MessageBoxIcon.Hand,
                                MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                            return;
                        }

                        wert = zahl;
                    }
                }
                else
                {
                    // The DateTime is passed as it is, whatever the picker's own check box shows.
                    wert = dtpWert.Value;
                }
            }
            else
            {
                wert = txtWert.Text;
            }

            // Only the yes/no branch can leave wert null here.
            if (wert == null)
            {
                MessageBox.Show(StringResourceCache.GetString(37965), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand,
                    MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                return;
            }

            // Controls[string] looks up by control name, so the caller's panel must contain
            // controls with these names.
            Label label = (Label)progressPanel.Controls[StringResourceCache.GetString(38801)];
            label.Text = StringResourceCache.GetString(38840) + txtName.Text + StringResourceCache.GetString(38853);
            label.Visible = true;
            ProgressBar progressBar = (ProgressBar)progressPanel.Controls[StringResourceCache.GetString(38829)];
            // The bar runs from 1 to the file count and steps once per file. With 3 files the
            // status label reads 1, 2 and then 3 of 3.
            progressBar.Maximum = cboDateiauswahl.Items.Count;
            progressBar.Minimum = 1;
            progressBar.Value = 1;
            progressBar.Step = 1;
            progressBar.Visible = true;
            Label label2 = (Label)progressPanel.Controls[StringResourceCache.GetString(38813)];
            label2.Visible = true;
            if (rbEinzelneDatei.Checked)
            {
                // In single-file mode only a failed add (-1) is reported; an overwrite (0) and an
                // add (1) pass without a message.
                if (this.SetzeEigenschaft(cboDateiauswahl.SelectedItem.ToString(), wert) == -1)
                {
                    MessageBox.Show(this, StringResourceCache.GetString(38864), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            else
            {
                string[] dateien = new string[cboDateiauswahl.Items.Count];
                // The snapshot holds the same indexes as ergebnisse, so the results dialog can
                // pair each file with its code. The copy needs every item to be a string.
                cboDateiauswahl.Items.CopyTo(dateien, 0);
                int[] ergebnisse = new int[cboDateiauswahl.Items.Count];
                int fehler = 0;
                int ueberschriebene = 0;
                Inventor.Document document = null;
                for (int i = 0; i < dateien.Length; i++)
                {
                    a = dateien[i];
                    label2.Text = StringResourceCache.GetString(38900) + progressBar.Value + StringResourceCache.GetString(38909) + progressBar.Maximum;
                    // This lookup only decides the document kind. SetzeEigenschaft searches for
                    // the document again by its full file name.
                    document = inventorApp.Documents.ItemByName[a];

                    // A document of a kind whose box is unticked is skipped but still advances the
                    // progress bar. Its result stays 0 in ergebnisse.
                    bool ueberspringen = (document is Inventor.PartDocument && !chkBauteile.Checked)
                        || (document is Inventor.AssemblyDocument && !chkBaugruppen.Checked)
                        || (document is Inventor.DrawingDocument && !chkZeichnungen.Checked);
                    if (!ueberspringen)
                    {
                        int ergebnis = this.SetzeEigenschaft(a, wert);
                        ergebnisse[i] = ergebnis;
                        switch (ergebnis)
                        {
                            case -1:
                                fehler++;
                                break;
                            case 0:
                                ueberschriebene++;
                                break;
                        }
                    }

                    progressBar.PerformStep();
                }

                // Everything not counted as overwritten or failed counts here, including skipped
                // entries. For example, 10 files with 3 overwritten and 1 failed give 6.
                int angelegt = cboDateiauswahl.Items.Count - ueberschriebene - fehler;
                if (fehler == 0)
                {
                    MessageBox.Show(
                        this,
                        StringResourceCache.GetString(38659) + angelegt +
                        StringResourceCache.GetString(38909) +
                        cboDateiauswahl.Items.Count +
                        StringResourceCache.GetString(38698),
                        this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                // The per-file result dialog always opens, while the summary box above appears
                // only when nothing failed.
                new Fehlerauswertung(dateien, ergebnisse).ShowDialog();
            }

            // Resetting the radio button fires its handler, which disables the kind boxes again.
            // Resetting the type index brings back the first editor when the index changes.
            txtName.Text = "";
            cboTyp.SelectedIndex = 0;
            txtWert.Text = "";
            cboJaNein.SelectedIndex = -1;
            dtpWert.Value = DateTime.Now;
            dtpWert.Checked = true;
            rbEinzelneDatei.Checked = true;
            btnOk.Enabled = false;
            label.Visible = false;
            progressBar.Visible = false;
            label2.Visible = false;
        }

        /// <summary>
        /// Returns 0 when the property was overwritten or no open document has this exact full file
        /// name, 1 when the property was added, and -1 when adding failed.
        /// </summary>
        private int SetzeEigenschaft(string dateiname, object wert)
        {
            int ergebnis = 0;
            Inventor.Document document = null;
            foreach (Inventor.Document oDocument in inventorApp.Documents)
            {
                // The comparison is ordinal and case-sensitive, and documents without a file name
                // never match.
                if (!string.IsNullOrEmpty(oDocument.FullFileName) && oDocument.FullFileName.Equals(dateiname))
                {
                    document = oDocument;
                    break;
                }
            }

            if (document == null)
            {
                return 0;
            }

            Inventor.PropertySet propertySet = document.PropertySets[4];
            bool ueberschrieben = false;
            try
            {
                // Indexing by a missing name throws, and that exception is what sends control to
                // the add branch below.
                propertySet[txtName.Text].Value = wert;
                ueberschrieben = true;
            }
            catch
            {
            }

            if (!ueberschrieben)
            {
                try
                {
                    // The add is tried only after the overwrite failed, so an existing property is
                    // never added a second time.
                    propertySet.Add(wert, txtName.Text, null);
                    ergebnis = 1;
                }
                catch
                {
                    ergebnis = -1;
                }
            }

            return ergebnis;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            // components is only disposed when it is non-null, and InitializeComponent does not
            // create it.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls, wires their handlers and sets single-file mode as the default, so
        /// the kind boxes start checked but disabled. dtpWert and cboJaNein get their final
        /// positions in the Load handler.
        /// </summary>
        private void InitializeComponent()
        {
            lblName = new Label();
            txtName = new TextBox();
            cboTyp = new ComboBox();
            lblTyp = new Label();
            lblWert = new Label();
            txtWert = new TextBox();
            rbAlleDateien = new RadioButton();
            rbEinzelneDatei = new RadioButton();
            btnOk = new Button();
            btnCancel = new Button();
            dtpWert = new DateTimePicker();
            cboJaNein = new ComboBox();
            chkBauteile = new CheckBox();
            chkBaugruppen = new CheckBox();
            chkZeichnungen = new CheckBox();
            SuspendLayout();
            lblName.AutoSize = true;
            lblName.Location = new System.Drawing.Point(12, 20);
            lblName.Name = StringResourceCache.GetString(38620);
            lblName.Size = new System.Drawing.Size(39, 13);
            lblName.TabIndex = 0;
            lblName.Text = StringResourceCache.GetString(38629);
            txtName.Location = new System.Drawing.Point(70, 17);
            txtName.Margin = new Padding(6);
            txtName.Name = StringResourceCache.GetString(38488);
            txtName.Size = new System.Drawing.Size(232, 22);
            txtName.TabIndex = 1;
            txtName.TextChanged += txtName_TextChanged;
            cboTyp.DropDownStyle = ComboBoxStyle.DropDownList;
            cboTyp.FormattingEnabled = true;
            cboTyp.Items.AddRange(new object[4]
            {
                StringResourceCache.GetString(37297), StringResourceCache.GetString(37300),
                StringResourceCache.GetString(37306), StringResourceCache.GetString(37315)
            });
            cboTyp.Location = new System.Drawing.Point(70, 49);
            cboTyp.Margin = new Padding(6);
            cboTyp.Name = StringResourceCache.GetString(37289);
            cboTyp.Size = new System.Drawing.Size(232, 21);
            cboTyp.TabIndex = 2;
            cboTyp.SelectedIndexChanged += cboTyp_SelectedIndexChanged;
            lblTyp.AutoSize = true;
            lblTyp.Location = new System.Drawing.Point(12, 52);
            lblTyp.Name = StringResourceCache.GetString(38598);
            lblTyp.Size = new System.Drawing.Size(27, 13);
            lblTyp.TabIndex = 3;
            lblTyp.Text = StringResourceCache.GetString(38607);
            lblWert.AutoSize = true;
            lblWert.Location = new System.Drawing.Point(12, 85);
            lblWert.Name = StringResourceCache.GetString(38467);
            lblWert.Size = new System.Drawing.Size(35, 13);
            lblWert.TabIndex = 4;
            lblWert.Text = StringResourceCache.GetString(38472);
            txtWert.Location = new System.Drawing.Point(70, 82);
            txtWert.Margin = new Padding(6);
            txtWert.Name = StringResourceCache.GetString(38532);
            txtWert.Size = new System.Drawing.Size(232, 22);
            txtWert.TabIndex = 5;
            rbAlleDateien.AutoSize = true;
            rbAlleDateien.Location = new System.Drawing.Point(15, 134);
            rbAlleDateien.Name = StringResourceCache.GetString(38541);
            rbAlleDateien.Size = new System.Drawing.Size(174, 17);
            rbAlleDateien.TabIndex = 7;
            rbAlleDateien.Text = StringResourceCache.GetString(38437);
            rbAlleDateien.UseVisualStyleBackColor = true;
            rbEinzelneDatei.AutoSize = true;
            rbEinzelneDatei.Checked = true;
            rbEinzelneDatei.Location = new System.Drawing.Point(15, 111);
            rbEinzelneDatei.Name = StringResourceCache.GetString(38497);
            rbEinzelneDatei.Size = new System.Drawing.Size(134, 17);
            rbEinzelneDatei.TabIndex = 6;
            rbEinzelneDatei.TabStop = true;
            rbEinzelneDatei.Text = StringResourceCache.GetString(38521);
            rbEinzelneDatei.UseVisualStyleBackColor = true;
            rbEinzelneDatei.CheckedChanged += rbEinzelneDatei_CheckedChanged;
            btnOk.Enabled = false;
            btnOk.Location = new System.Drawing.Point(165, 164);
            btnOk.Name = StringResourceCache.GetString(37260);
            btnOk.Size = new System.Drawing.Size(91, 23);
            btnOk.TabIndex = 8;
            btnOk.Text = StringResourceCache.GetString(37277);
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += btnOk_Click;
            btnCancel.Location = new System.Drawing.Point(262, 164);
            btnCancel.Name = StringResourceCache.GetString(38552);
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.TabIndex = 9;
            btnCancel.Text = StringResourceCache.GetString(38567);
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += btnCancel_Click;
            dtpWert.Location = new System.Drawing.Point(105, 28);
            dtpWert.Name = StringResourceCache.GetString(38610);
            dtpWert.ShowCheckBox = true;
            dtpWert.Size = new System.Drawing.Size(232, 22);
            dtpWert.TabIndex = 10;
            dtpWert.Visible = false;
            cboJaNein.DropDownStyle = ComboBoxStyle.DropDownList;
            cboJaNein.FormattingEnabled = true;
            cboJaNein.Items.AddRange(new object[2] { StringResourceCache.GetString(38583), StringResourceCache.GetString(38584) });
            cboJaNein.Location = new System.Drawing.Point(105, 1);
            cboJaNein.Name = StringResourceCache.GetString(38591);
            cboJaNein.Size = new System.Drawing.Size(232, 21);
            cboJaNein.TabIndex = 11;
            cboJaNein.Visible = false;
            chkBauteile.AutoSize = true;
            chkBauteile.Checked = true;
            chkBauteile.CheckState = CheckState.Checked;
            chkBauteile.Enabled = false;
            chkBauteile.Location = new System.Drawing.Point(190, 134);
            chkBauteile.Name = StringResourceCache.GetString(38577);
            chkBauteile.Size = new System.Drawing.Size(41, 17);
            chkBauteile.TabIndex = 12;
            chkBauteile.Text = StringResourceCache.GetString(37326);
            chkBauteile.UseVisualStyleBackColor = true;
            chkBaugruppen.AutoSize = true;
            chkBaugruppen.Checked = true;
            chkBaugruppen.CheckState = CheckState.Checked;
            chkBaugruppen.Enabled = false;
            chkBaugruppen.Location = new System.Drawing.Point(239, 134);
            chkBaugruppen.Name = StringResourceCache.GetString(38478);
            chkBaugruppen.Size = new System.Drawing.Size(46, 17);
            chkBaugruppen.TabIndex = 12;
            chkBaugruppen.Text = StringResourceCache.GetString(38484);
            chkBaugruppen.UseVisualStyleBackColor = true;
            chkZeichnungen.AutoSize = true;
            chkZeichnungen.Checked = true;
            chkZeichnungen.CheckState = CheckState.Checked;
            chkZeichnungen.Enabled = false;
            chkZeichnungen.Location = new System.Drawing.Point(290, 134);
            chkZeichnungen.Name = StringResourceCache.GetString(38782);
            chkZeichnungen.Size = new System.Drawing.Size(48, 17);
            chkZeichnungen.TabIndex = 12;
            chkZeichnungen.Text = StringResourceCache.GetString(37330);
            chkZeichnungen.UseVisualStyleBackColor = true;
            AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new System.Drawing.Size(350, 199);
            Controls.Add(chkZeichnungen);
            Controls.Add(chkBaugruppen);
            Controls.Add(chkBauteile);
            Controls.Add(cboJaNein);
            Controls.Add(dtpWert);
            Controls.Add(btnCancel);
            Controls.Add(btnOk);
            Controls.Add(rbAlleDateien);
            Controls.Add(rbEinzelneDatei);
            Controls.Add(txtWert);
            Controls.Add(lblWert);
            Controls.Add(lblTyp);
            Controls.Add(cboTyp);
            Controls.Add(txtName);
            Controls.Add(lblName);
            Font = new System.Drawing.Font(StringResourceCache.GetString(38635), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = StringResourceCache.GetString(38642);
            StartPosition = FormStartPosition.CenterParent;
            Text = StringResourceCache.GetString(38400);
            Load += frmIpropHinzu_Load;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

/*
 * Shows a dialog inside Inventor in which the user names a new part or assembly and chooses its
 * template, target folder, BOM structure and the virtual and dependent options. The template comes
 * from the active project's template folder or from a file dialog. Load fills the template list,
 * and the check box and combo handlers keep the dependent option consistent with the other
 * choices. btnOK_Click checks the input and writes the results into the public fields, which the
 * caller reads after the dialog closes. When a check fails it sets schliessenAbbrechen, and
 * FormClosing then keeps the dialog open once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;

namespace InventorTools
{ 

    public partial class frmKomponenteNeu : System.Windows.Forms.Form
    {
        /// <summary>
        /// Result fields, filled only by btnOK_Click; Vorlagedatei may also be set earlier by the
        /// template browse button.
        /// </summary>
        public string Vorlagedatei = "", Komponentendatei = "";
        public bool VirtuelleKomponente, AbhängigMachen;
        /// <summary>
        /// Stays at normal structure unless btnOK_Click maps the chosen combo text to another
        /// structure.
        /// </summary>
        public Inventor.BOMStructureEnum oBOMStructureEnum = Inventor.BOMStructureEnum.kNormalBOMStructure;

        Inventor.Application invApp;
        string vorlagenVerzeichnis, vorgabePfad;
        /// <summary>
        /// Win32 index for the owner window, used with SetWindowLong in the constructor.
        /// </summary>
        public static readonly int GWL_HWNDPARENT = -8;
        /// <summary>
        /// Set by btnOK_Click when a check fails, so that FormClosing cancels the close that the OK
        /// button's DialogResult would otherwise cause.
        /// </summary>
        bool schliessenAbbrechen;
        System.ComponentModel.IContainer components;

        #region Windows-System-API

        /// <summary>
        /// Imports the 32-bit user32 entry point, so the new value is passed as an int.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetWindowLong")]
        public static extern IntPtr SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);
        
        #endregion

        /// <summary>
        /// Only builds the controls and leaves invApp null, so Load and the template button need
        /// the other constructor.
        /// </summary>
        public frmKomponenteNeu()
        {
            InitializeComponent();
        }

        public frmKomponenteNeu(Inventor.Application inventorApp, string VorgabePfad)
        {
            InitializeComponent();
            invApp = inventorApp;
            vorgabePfad = VorgabePfad;

            // Any exception here is shown in a message box and construction continues with an
            // empty name.
            try
            {
                txtKomponentenname.Text = Path.GetFileNameWithoutExtension(vorgabePfad);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            // Makes Inventor's main window the owner of this dialog; reading this.Handle creates
            // the window handle first.
            SetWindowLong(this.Handle, GWL_HWNDPARENT, invApp.MainFrameHWND);

            // Aligns the dialog with the active view and falls back to the application window when
            // reading the view throws, for example when no view is open.
            try
            {
                this.Left = invApp.ActiveView.Left;
            }
            catch
            {
                this.Left = invApp.Left;
            }

            try
            {
                this.Top = invApp.ActiveView.Top;
            }
            catch
            {
                this.Top = invApp.Top;
            }

        }

        private void btnVorlage_Click(object sender, EventArgs e)
        {
            Inventor.FileDialog dialog = null;
            invApp.CreateFileDialog(out dialog);
            dialog.DialogTitle = ResourceStringDecoder.LookupString(9437);
            dialog.InitialDirectory = vorlagenVerzeichnis;
            dialog.Filter = ResourceStringDecoder.LookupString(9367);
            // With CancelError set, ShowOpen throws when the user cancels, and the empty catch
            // ends the handler quietly.
            dialog.CancelError = true;
            try
            {
                dialog.ShowOpen();
                Vorlagedatei = dialog.FileName;
                // Matches the picked file to a list entry by a looked-up prefix plus the text from
                // five characters before the last backslash. If nothing matches, IndexOf gives -1
                // and the selection is cleared. If the path has fewer than five characters before
                // its last backslash, Substring throws and the catch swallows it. In both cases
                // Vorlagedatei keeps the picked path.
                int index = cboVorlage.Items.IndexOf(ResourceStringDecoder.LookupString(9468) +
                    Vorlagedatei.Substring(Vorlagedatei.LastIndexOf('\\') - 5));
                cboVorlage.SelectedIndex = index;
            }
            catch
            {
            }
        }


        private void cboVorlage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The dependent option is offered only for list entries that contain a certain
            // looked-up text; otherwise it is cleared and disabled.
            bool abhaengigMoeglich = cboVorlage.SelectedItem.ToString().Contains(ResourceStringDecoder.LookupString(9456));
            if (abhaengigMoeglich)
            {
                chkAbhaengig.Enabled = true;
                return;
            }
            chkAbhaengig.Checked = false;
            chkAbhaengig.Enabled = false;
        }

        /// <summary>
        /// A virtual component gets no file, so the target folder controls are disabled and the
        /// dependent option is cleared.
        /// </summary>
        private void chkVirtuell_CheckedChanged(object sender, EventArgs e)
        {
            txtZielordner.Enabled = !chkVirtuell.Checked;
            btnZielordner.Enabled = !chkVirtuell.Checked;
            if (chkVirtuell.Checked) chkAbhaengig.Checked = false;
            chkAbhaengig.Enabled = !chkVirtuell.Checked &&
                (cboVorlage.SelectedItem == null ||
                 cboVorlage.SelectedItem.ToString().Contains(ResourceStringDecoder.LookupString(9456)));
        }

        /// <summary>
        /// Lists the part and assembly templates in the host's template folder and its sub-folders, relative to
        /// it, and proposes the folder of the given path as the target folder.
        /// </summary>
        private void frmKomponenteNeu_Load(object sender, EventArgs e)
        {
            vorlagenVerzeichnis = invApp.DesignProjectManager.ActiveDesignProject.TemplatesPath;
            if (Directory.Exists(vorlagenVerzeichnis))
            {
                foreach (string vorlage in Directory.GetFiles(vorlagenVerzeichnis, "*.*", SearchOption.AllDirectories))
                {
                    string erweiterung = Path.GetExtension(vorlage).ToLower();
                    // Lower-casing makes the extension test case-insensitive. Entries are stored
                    // relative to the template folder: a base of T:\Vorlagen and a file
                    // T:\Vorlagen\Teile\X.ipt give "Teile\X.ipt" once the leading separator is
                    // trimmed.
                    if (erweiterung == ".ipt" || erweiterung == ".iam")
                        cboVorlage.Items.Add(vorlage.Substring(vorlagenVerzeichnis.Length).TrimStart('\\', '/'));
                }
            }
            if (!string.IsNullOrEmpty(vorgabePfad))
                txtZielordner.Text = Path.GetDirectoryName(vorgabePfad);
            // Preselects the first BOM entry, so btnOK_Click always finds a selected item there.
            cboStuecklistenstruktur.SelectedIndex = 0;
        }

        private void btnZielordner_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.SelectedPath = txtZielordner.Text;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    txtZielordner.Text = dialog.SelectedPath;
            }
        }

        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Each failed check shows a message, sets schliessenAbbrechen and returns, which
            // leaves the public results unchanged.
            if (cboVorlage.SelectedIndex == -1)
            {
                MessageBox.Show(this, ResourceStringDecoder.LookupString(9225), this.Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                schliessenAbbrechen = true;
                return;
            }

            if (!Directory.Exists(txtZielordner.Text))
            {
                MessageBox.Show(this, ResourceStringDecoder.LookupString(9265), this.Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                schliessenAbbrechen = true;
                return;
            }

            // The path is built from the list entry only when no file was picked through the
            // browse button; a browsed path is kept.
            if (Vorlagedatei.Length == 0)
            {
                Vorlagedatei = vorlagenVerzeichnis + ResourceStringDecoder.LookupString(9311) +
                               cboVorlage.SelectedItem.ToString();
            }

            // Maps the combo text to a BOM structure by comparing it against five looked-up
            // strings; any text that matches none of them gives the normal structure.
            string stueckliste = cboStuecklistenstruktur.SelectedItem.ToString();
            if (stueckliste != null)
            {
                if (stueckliste == ResourceStringDecoder.LookupString(9297))
                {
                    oBOMStructureEnum = Inventor.BOMStructureEnum.kNormalBOMStructure;
                }
                else
                {
                    if (stueckliste == ResourceStringDecoder.LookupString(9302))
                    {
                        oBOMStructureEnum = Inventor.BOMStructureEnum.kInseparableBOMStructure;
                    }
                    else
                    {
                        if (stueckliste == ResourceStringDecoder.LookupString(9280))
                        {
                            oBOMStructureEnum = Inventor.BOMStructureEnum.kPurchasedBOMStructure;
                        }
                        else
                        {
                            if (stueckliste == ResourceStringDecoder.LookupString(9336))
                            {
                                oBOMStructureEnum = Inventor.BOMStructureEnum.kPhantomBOMStructure;
                            }
                            else
                            {
                                if (stueckliste == ResourceStringDecoder.LookupString(9328))
                                {
                                    oBOMStructureEnum = Inventor.BOMStructureEnum.kReferenceBOMStructure;
                                }
                                else
                                {
                                    oBOMStructureEnum = Inventor.BOMStructureEnum.kNormalBOMStructure;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                oBOMStructureEnum = Inventor.BOMStructureEnum.kNormalBOMStructure;
            }

            VirtuelleKomponente = chkVirtuell.Checked;
            // Builds folder plus name plus the template's extension. A typed name "Welle.ipt" with
            // an .iam template gives "Welle.iam". GetFullPath may throw for an invalid folder
            // text; the message is shown and the dialog stays open.
            if (!VirtuelleKomponente)
            {
                try
                {
                    Komponentendatei = Path.GetFullPath(txtZielordner.Text) + ResourceStringDecoder.LookupString(9311);
                    Komponentendatei = Komponentendatei + Path.GetFileNameWithoutExtension(txtKomponentenname.Text);
                    Komponentendatei = Komponentendatei + Path.GetExtension(Vorlagedatei);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK,
                        MessageBoxIcon.Hand);
                    schliessenAbbrechen = true;
                    return;
                }
            }
            else
            {
                // Without a folder, only the name and the template's extension are appended to
                // Komponentendatei.
                Komponentendatei = Komponentendatei + Path.GetFileNameWithoutExtension(txtKomponentenname.Text);
                Komponentendatei = Komponentendatei + Path.GetExtension(Vorlagedatei);
            }

            AbhängigMachen = chkAbhaengig.Checked;
            Close();
        }

        private void frmKomponenteNeu_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancels a single close only and resets the flag, so Cancel or a later valid OK can
            // still close the dialog.
            if (schliessenAbbrechen)
            {
                e.Cancel = true;
                schliessenAbbrechen = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls and wires their events. OK and Cancel carry
        /// DialogResults and act as the accept and cancel buttons.
        /// </summary>
        void InitializeComponent()
        {
            this.picLogo = new PictureBox();
            this.txtKomponentenname = new TextBox();
            this.lblKomponentenname = new Label();
            this.lblVorlage = new Label();
            this.cboVorlage = new ComboBox();
            this.lblZielordner = new Label();
            this.btnVorlage = new Button();
            this.txtZielordner = new TextBox();
            this.btnZielordner = new Button();
            this.lblStuecklistenstruktur = new Label();
            this.cboStuecklistenstruktur = new ComboBox();
            this.chkVirtuell = new CheckBox();
            this.chkAbhaengig = new CheckBox();
            this.btnAbbrechen = new Button();
            this.btnOK = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.SuspendLayout();

            this.picLogo.Image = global::InventorTools.Properties.Resources.ITNummerngenerator;
            this.picLogo.Location = new System.Drawing.Point(446, 12);
            this.picLogo.Name = ResourceStringDecoder.LookupString(9863);
            this.picLogo.Size = new System.Drawing.Size(96, 130);
            this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picLogo.TabIndex = 0;
            this.picLogo.TabStop = false;

            this.txtKomponentenname.Location = new System.Drawing.Point(12, 33);
            this.txtKomponentenname.Name = ResourceStringDecoder.LookupString(9593);
            this.txtKomponentenname.Size = new System.Drawing.Size(246, 20);
            this.txtKomponentenname.TabIndex = 1;

            this.lblKomponentenname.AutoSize = true;
            this.lblKomponentenname.Location = new System.Drawing.Point(13, 13);
            this.lblKomponentenname.Name = ResourceStringDecoder.LookupString(9589);
            this.lblKomponentenname.Size = new System.Drawing.Size(131, 13);
            this.lblKomponentenname.TabIndex = 2;
            this.lblKomponentenname.Text = ResourceStringDecoder.LookupString(9907);

            this.lblVorlage.AutoSize = true;
            this.lblVorlage.Location = new System.Drawing.Point(261, 13);
            this.lblVorlage.Name = ResourceStringDecoder.LookupString(9945);
            this.lblVorlage.Size = new System.Drawing.Size(43, 13);
            this.lblVorlage.TabIndex = 3;
            this.lblVorlage.Text = ResourceStringDecoder.LookupString(9728);

            this.cboVorlage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVorlage.FormattingEnabled = true;
            this.cboVorlage.Location = new System.Drawing.Point(264, 33);
            this.cboVorlage.Name = ResourceStringDecoder.LookupString(9639);
            this.cboVorlage.Size = new System.Drawing.Size(143, 21);
            this.cboVorlage.TabIndex = 4;
            this.cboVorlage.SelectedIndexChanged += new System.EventHandler(this.cboVorlage_SelectedIndexChanged);

            this.lblZielordner.AutoSize = true;
            this.lblZielordner.Location = new System.Drawing.Point(13, 73);
            this.lblZielordner.Name = ResourceStringDecoder.LookupString(9475);
            this.lblZielordner.Size = new System.Drawing.Size(116, 13);
            this.lblZielordner.TabIndex = 5;
            this.lblZielordner.Text = ResourceStringDecoder.LookupString(9528);

            this.btnVorlage.Location = new System.Drawing.Point(413, 31);
            this.btnVorlage.Name = ResourceStringDecoder.LookupString(9505);
            this.btnVorlage.Size = new System.Drawing.Size(27, 23);
            this.btnVorlage.TabIndex = 6;
            this.btnVorlage.Text = ResourceStringDecoder.LookupString(9541);
            this.btnVorlage.UseVisualStyleBackColor = true;
            this.btnVorlage.Click += new System.EventHandler(this.btnVorlage_Click);

            this.txtZielordner.Location = new System.Drawing.Point(12, 92);
            this.txtZielordner.Name = ResourceStringDecoder.LookupString(9950);
            this.txtZielordner.Size = new System.Drawing.Size(395, 20);
            this.txtZielordner.TabIndex = 7;

            this.btnZielordner.Location = new System.Drawing.Point(413, 90);
            this.btnZielordner.Name = ResourceStringDecoder.LookupString(9932);
            this.btnZielordner.Size = new System.Drawing.Size(27, 23);
            this.btnZielordner.TabIndex = 8;
            this.btnZielordner.Text = ResourceStringDecoder.LookupString(9541);
            this.btnZielordner.UseVisualStyleBackColor = true;
            this.btnZielordner.Click += new System.EventHandler(this.btnZielordner_Click);

            this.lblStuecklistenstruktur.AutoSize = true;
            this.lblStuecklistenstruktur.Location = new System.Drawing.Point(13, 129);
            this.lblStuecklistenstruktur.Name = ResourceStringDecoder.LookupString(9964);
            this.lblStuecklistenstruktur.Size = new System.Drawing.Size(137, 13);
            this.lblStuecklistenstruktur.TabIndex = 9;
            this.lblStuecklistenstruktur.Text = ResourceStringDecoder.LookupString(9957);

            this.cboStuecklistenstruktur.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStuecklistenstruktur.FormattingEnabled = true;
            this.cboStuecklistenstruktur.Items.AddRange(new object[]
            {
                ResourceStringDecoder.LookupString(9323),
                ResourceStringDecoder.LookupString(9312),
                ResourceStringDecoder.LookupString(9626),
                ResourceStringDecoder.LookupString(9618),
                ResourceStringDecoder.LookupString(9610)
            });
            this.cboStuecklistenstruktur.Location = new System.Drawing.Point(12, 152);
            this.cboStuecklistenstruktur.Name = ResourceStringDecoder.LookupString(9605);
            this.cboStuecklistenstruktur.Size = new System.Drawing.Size(138, 21);
            this.cboStuecklistenstruktur.TabIndex = 10;

            this.chkVirtuell.AutoSize = true;
            this.chkVirtuell.Location = new System.Drawing.Point(178, 129);
            this.chkVirtuell.Name = ResourceStringDecoder.LookupString(9578);
            this.chkVirtuell.Size = new System.Drawing.Size(126, 17);
            this.chkVirtuell.TabIndex = 11;
            this.chkVirtuell.Text = ResourceStringDecoder.LookupString(9872);
            this.chkVirtuell.UseVisualStyleBackColor = true;
            this.chkVirtuell.CheckedChanged += new System.EventHandler(this.chkVirtuell_CheckedChanged);

            this.chkAbhaengig.AutoSize = true;
            this.chkAbhaengig.Location = new System.Drawing.Point(178, 156);
            this.chkAbhaengig.Name = ResourceStringDecoder.LookupString(9555);
            this.chkAbhaengig.Size = new System.Drawing.Size(281, 17);
            this.chkAbhaengig.TabIndex = 12;
            this.chkAbhaengig.Text = ResourceStringDecoder.LookupString(9666);
            this.chkAbhaengig.UseVisualStyleBackColor = true;

            this.btnAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAbbrechen.Location = new System.Drawing.Point(467, 184);
            this.btnAbbrechen.Name = ResourceStringDecoder.LookupString(9492);
            this.btnAbbrechen.Size = new System.Drawing.Size(75, 23);
            this.btnAbbrechen.TabIndex = 13;
            this.btnAbbrechen.Text = ResourceStringDecoder.LookupString(9970);
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            this.btnAbbrechen.Click += new System.EventHandler(this.btnAbbrechen_Click);

            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(386, 184);
            this.btnOK.Name = ResourceStringDecoder.LookupString(9644);
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 14;
            this.btnOK.Text = ResourceStringDecoder.LookupString(9634);
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);

            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnAbbrechen;
            this.ClientSize = new System.Drawing.Size(554, 219);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnAbbrechen);
            this.Controls.Add(this.chkAbhaengig);
            this.Controls.Add(this.chkVirtuell);
            this.Controls.Add(this.cboStuecklistenstruktur);
            this.Controls.Add(this.lblStuecklistenstruktur);
            this.Controls.Add(this.btnZielordner);
            this.Controls.Add(this.txtZielordner);
            this.Controls.Add(this.btnVorlage);
            this.Controls.Add(this.lblZielordner);
            this.Controls.Add(this.cboVorlage);
            this.Controls.Add(this.lblVorlage);
            this.Controls.Add(this.lblKomponentenname);
            this.Controls.Add(this.txtKomponentenname);
            this.Controls.Add(this.picLogo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = ResourceStringDecoder.LookupString(9683);
            this.Text = ResourceStringDecoder.LookupString(9784);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmKomponenteNeu_FormClosing);
            this.Load += new System.EventHandler(this.frmKomponenteNeu_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        TextBox txtKomponentenname;
        Label lblKomponentenname, lblVorlage;
        ComboBox cboVorlage;
        Label lblZielordner;
        Button btnVorlage;
        TextBox txtZielordner;
        Button btnZielordner;
        Label lblStuecklistenstruktur;
        ComboBox cboStuecklistenstruktur;
        CheckBox chkVirtuell, chkAbhaengig;
        Button btnAbbrechen, btnOK;
        private PictureBox picLogo;
    }
}

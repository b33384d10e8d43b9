/*
 * Runs a borderless WinForms dialog inside Inventor that collects a new file name for a copy of a
 * source document, checks it while the user types, and derives a target path from an order number
 * and a part number. The constructor disables the launching button, makes Inventor's main frame
 * the window's owner and restores the last screen position; FormClosed enables the button again.
 * Every edit of the name field runs txtDateinamenMitIdw_TextChanged, which blocks saving on the
 * first failed rule and, with automatic naming on, calls ChkCreateName to fill the target path.
 * When Active_document_closing runs while the static idwCreateEnabled flag is set, it copies a
 * name from the event context into the field and cancels the close, clearing the flag.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ITLib;
using ITKonfigHelper;

namespace SpeichernUnterUndOeffnenMitIDW
{
    public partial class frmSpeichernUnterMitIdw : Form
    {
        #region Variablen
        /// <summary>
        /// Win32 index that makes SetWindowLong replace the window's owner; the constructor uses it
        /// so Inventor's main frame owns the dialog.
        /// </summary>
        public static readonly int GWL_HWNDPARENT = -8;
        /// <summary>
        /// Static, so every instance of the dialog shares it; Active_document_closing clears it
        /// after acting once, so each setting to true affects only one closing event.
        /// </summary>
        static bool idwCreateEnabled = false;

        Inventor.Application _mInvApp;
        /// <summary>
        /// Disabled while the dialog is open and enabled again in FormClosed.
        /// </summary>
        Inventor.ButtonDefinition _ButtonDef;
        /// <summary>
        /// Field initializer, so the table is loaded before the constructor body runs, once per
        /// instance.
        /// </summary>
        private DataTable fertigungsverfahren = InventorTools.DataManagerFerti.GetDataTableFertigungsverfahren();
        Inventor.Document _mDoc;
        /// <summary>
        /// Passed as the directory argument to every KonfigHelper number lookup in GetMaterialIdw
        /// and ChkCreateName.
        /// </summary>
        string _VerzeichnisProjekt;
        string _EngAuftragsnummer;
        string _TeileNrStandard;
        /// <summary>
        /// True between a mouse press and release on the title area; only then do mouse moves drag
        /// the window.
        /// </summary>
        bool _droppingForm = false;
        /// <summary>
        /// Cursor position inside the pressed control at mouse-down, used as the drag anchor.
        /// </summary>
        Point _Point;
        /// <summary>
        /// Static and set to true by every call of Active_document_closing, whatever its timing.
        /// </summary>
        static bool pruefungAnzeigenFrm = false;
        #endregion

        #region Erforderliche DLLs
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SetWindowLong")]
        public static extern IntPtr SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);
        #endregion

        #region frmSpeichernUnterMitIdw_Load
        /// <summary>
        /// InitializeComponent has to run first, because every handler attached below needs its
        /// control to exist.
        /// </summary>
        public frmSpeichernUnterMitIdw(Inventor.Application _oApp, Inventor.ButtonDefinition oButton)
        {
            InitializeComponent();

            _mInvApp = _oApp;
            _ButtonDef = oButton;
            _ButtonDef.Enabled = false;

            // Reading this.Handle creates the window handle if it does not exist yet, so the owner
            // can be set before the form is shown.
            SetWindowLong(this.Handle, GWL_HWNDPARENT, _mInvApp.MainFrameHWND);

            this.AutoScaleMode = AutoScaleMode.Dpi;

            // The designer sets FormBorderStyle.None, so the window has no system title bar; the
            // title panel and its label take over dragging.
            pnlTitel.MouseDown += new MouseEventHandler(MouveBar_MouseDown);
            pnlTitel.MouseMove += new MouseEventHandler(MouveBar_MouseMove);
            pnlTitel.MouseUp += new MouseEventHandler(MouveBar_MouseUp);
            lblTitel.MouseDown += new MouseEventHandler(MouveBar_MouseDown);
            lblTitel.MouseMove += new MouseEventHandler(MouveBar_MouseMove);
            lblTitel.MouseUp += new MouseEventHandler(MouveBar_MouseUp);
            btnCancelIDW.MouseEnter += new EventHandler(btnCancelIDW_MouseEnter);
            btnCancelIDW.MouseLeave += new EventHandler(btnCancelIDW_MouseLeave);
            btnCancelIDW.Click += new EventHandler(btnCancelIDW_Click);
            btnMinimizeIDW.MouseEnter += new EventHandler(btnMinimizeIDW_MouseEnter);
            btnMinimizeIDW.MouseLeave += new EventHandler(btnMinimizeIDW_MouseLeave);
            btnMinimizeIDW.Click += new EventHandler(btnMinimizeIDW_Click);
            lnkHelpIDW.Click += new EventHandler(btnHelpIDW_Click);

            // With 4 pixels of padding, this back color shows as a frame around the docked panels.
            this.BackColor = Color.FromArgb(242, 197, 106);
            this.Padding = new System.Windows.Forms.Padding(4);

            //LOAD POSITION
            var ScreenArray = Screen.AllScreens;
            // A saved point counts only if some current screen contains it; a point left on a
            // monitor that is no longer attached fails every check.
            Point p = Properties.Settings.Default.LetztePos;
            bool LetztePosErlaubt = false;

            int foundscreens = 0;
            // Checks each screen in turn and stops at the first one whose bounds contain the
            // point.
            while (!(foundscreens >= ScreenArray.Length))
            {
                var LetzterBildschirmSize = ScreenArray[foundscreens].Bounds;

                if (LetzterBildschirmSize.Contains(p))
                {
                    LetztePosErlaubt = true;
                    if (LetztePosErlaubt) break;
                }

                foundscreens += 1;
            }

            if (!LetztePosErlaubt)
            {
                // Fallback position offset 100 pixels right and down from Inventor's frame; a
                // frame at (200, 50) puts the dialog at (300, 150).
                p = new System.Drawing.Point(_mInvApp.MainFrameLeft + 100, _mInvApp.MainFrameTop + 100);
            }

            this.Location = p;

            btnMinimizeIDW.Visible = false;
            // Collapsed height ends 18 pixels below btnMehr. At 96 DPI that is 69 + (379 + 23) +
            // 18 = 489, which hides the option and info area.
            this.ClientSize = new Size(this.ClientSize.Width, pnlTitel.Height + btnMehr.Bottom + 18);
            // The Tag holds the state string that btnMehr_Click compares to decide which way to
            // toggle.
            btnMehr.Tag = StringTable.LookupString(33237);
            btnMehr.Text = StringTable.LookupString(32806);
            txtDateinamenMitIdw.ReadOnly = false;
        }
        #endregion

        #region MouveBar
        private void MouveBar_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            _droppingForm = true;
            _Point = e.Location;
        }

        private void MouveBar_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (_droppingForm.Equals(false))
            {
                return;
            }

            // Shifts the form by how far the cursor has moved from the anchor. With anchor (10, 5)
            // and e at (14, 9), the form moves by (4, 4); because e is relative to the control,
            // which moves with the form, the offsets do not add up over time.
            Location = new Point((Location.X - _Point.X) + e.X, (Location.Y - _Point.Y) + e.Y);
            // Repaints at once so dragging does not leave stale pixels behind.
            Update();
        }

        private void MouveBar_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            _droppingForm = false;
        }
        #endregion

        #region btn MouseEventHandler
        private void btnMinimizeIDW_MouseEnter(object sender, EventArgs e)
        {
            btnMinimizeIDW.BackColor = SystemColors.Highlight;
            btnMinimizeIDW.ForeColor = Color.White;
        }

        private void btnMinimizeIDW_MouseLeave(object sender, EventArgs e)
        {
            // Restores the title panel's frame color, so the button blends back into the bar.
            btnMinimizeIDW.BackColor = ModelColors.Rahmen;
            btnMinimizeIDW.ForeColor = SystemColors.ControlText;
        }

        private void btnMinimizeIDW_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        private void btnCancelIDW_MouseEnter(object sender, EventArgs e)
        {
            btnCancelIDW.ForeColor = Color.Red;
            btnCancelIDW.BackColor = Color.White;
        }

        private void btnCancelIDW_MouseLeave(object sender, EventArgs e)
        {
            btnCancelIDW.ForeColor = SystemColors.ControlText;
            btnCancelIDW.BackColor = ModelColors.Rahmen;
        }

        private void btnCancelIDW_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosed, which enables the launching button again.
            Close();
        }

        private void btnHelpIDW_Click(object sender, EventArgs e)
        {
            InventorTools.ITHilfe.Anzeigen("Speichern_unter_und_%C3%B6ffnen_IDW/DWG");
        }
        #endregion

        /// <summary>
        /// Tries four sources in order and returns the first result that is not blank: the property
        /// for key 33936 from materialCode, then the database value for 33936, then the property
        /// for key 33994, then the database value for 33994. Returns "" if all four are blank.
        /// </summary>
        private string GetMaterialIdw(string materialCode)
        {
            string materialBeschreibung = KonfigHelper.GetPropValue(materialCode, StringTable.LookupString(33936));
            if (!string.IsNullOrWhiteSpace(materialBeschreibung))
            {
                return materialBeschreibung;
            }

            string dateiName = Path.GetFileNameWithoutExtension(materialCode);
            string auftragsnummer = KonfigHelper.GetAuftragsnummer(_VerzeichnisProjekt, dateiName, StringTable.LookupString(33949));
            string teilenummer = KonfigHelper.GetTeilenummer(_VerzeichnisProjekt, dateiName, StringTable.LookupString(33975));
            // If no part number is found, the file name without its extension is used for the
            // database lookups.
            if (teilenummer == "")
            {
                teilenummer = dateiName;
            }

            materialBeschreibung = KonfigHelper.GetDatenbankWert(auftragsnummer, teilenummer, StringTable.LookupString(33936));
            if (!string.IsNullOrWhiteSpace(materialBeschreibung))
            {
                return materialBeschreibung;
            }

            materialBeschreibung = KonfigHelper.GetPropValue(materialCode, StringTable.LookupString(33994));
            if (!string.IsNullOrWhiteSpace(materialBeschreibung))
            {
                return materialBeschreibung;
            }

            materialBeschreibung = KonfigHelper.GetDatenbankWert(auftragsnummer, teilenummer, StringTable.LookupString(33994));
            if (!string.IsNullOrWhiteSpace(materialBeschreibung))
            {
                return materialBeschreibung;
            }

            return "";
        }

        /// <summary>
        /// Hides the hint and enables chkZusatz in every case; chkNummernUebernehmen is enabled
        /// only when the template field contains non-blank text.
        /// </summary>
        private void OptionenFreigeben()
        {
            if (!string.IsNullOrWhiteSpace(txtVorlage.Text))
            {
                lblVorlageHinweis.Visible = false;
                chkZusatz.Enabled = true;
                chkNummernUebernehmen.Enabled = true;
                return;
            }

            lblVorlageHinweis.Visible = false;
            chkZusatz.Enabled = true;
        }

        #region btnNummerngenerator_Click
        private void btnNummerngenerator_Click(object sender, System.EventArgs e)
        {
            // Modal number generator owned by this window, seeded with the stored default part
            // number and order number.
            InventorTools.frmNummerngenerator fFrmngenerator = new InventorTools.frmNummerngenerator((int)this.Handle, _TeileNrStandard, _EngAuftragsnummer, "IDW", false);

            if (fFrmngenerator.ShowDialog() == DialogResult.OK)
            {
                // Setting the text fires TextChanged, so the generated name is validated right
                // away.
                txtDateinamenMitIdw.Text = fFrmngenerator.NeuerDateiname;
                btnDateiAuswahl.Focus();
            }
            else
            {
                // Any result other than OK clears the field, which also runs validation and
                // disables saving.
                txtDateinamenMitIdw.Text = "";
            }
        }
        #endregion

        #region Active_document_closing
        /// <summary>
        /// Handler with Inventor's document-event signature. By default it reports the event as not
        /// handled, so Inventor goes on closing.
        /// </summary>
        private void Active_document_closing(Inventor._Document documentObject, Inventor.EventTimingEnum beforeOrAfter, Inventor.NameValueMap context, out Inventor.HandlingCodeEnum handlingCode)
        {
            string NextName;
            pruefungAnzeigenFrm = true;
            handlingCode = Inventor.HandlingCodeEnum.kEventNotHandled;

            // Acts only in the before phase and only while the static flag is set, so the after
            // phase of the same close does nothing.
            if (idwCreateEnabled && beforeOrAfter == Inventor.EventTimingEnum.kBefore)
            {
                // The field is made writable only while the name is assigned and read-only again
                // afterwards, so the user cannot edit the injected name.
                this.txtDateinamenMitIdw.ReadOnly = false;
                // Reads the value stored under the name at index 1 of the event's context map.
                NextName = (string)context.Value[context.Name[1]];
                this.txtDateinamenMitIdw.Text = NextName;
                // Moves the caret to the end so the end of a long path stays visible.
                this.txtDateinamenMitIdw.SelectionStart = this.txtDateinamenMitIdw.Text.Length;
                this.txtDateinamenMitIdw.ReadOnly = true;
                // Cancelling stops Inventor from closing the document; clearing the flag limits
                // this to one event.
                handlingCode = Inventor.HandlingCodeEnum.kEventCanceled;
                idwCreateEnabled = false;
            }
        }
        #endregion

        #region ChkCreateName()
        /// <summary>
        /// Rejects the name, by marking the field, if the separator (key 34032) is missing, the
        /// text is shorter than 6 characters, the extension matches the source's, or the base name
        /// is empty. Otherwise it builds the target path from an order-number directory and a
        /// part-number file name.
        /// </summary>
        private void ChkCreateName()
        {
            string dateiname = txtDateinamenMitIdw.Text;
            int trennerIndex = dateiname.IndexOf(StringTable.LookupString(34032));

            if (trennerIndex < 0)
            {
                txtDateinamenMitIdw.BackColor = Color.MistyRose;
                return;
            }

            if (dateiname.Length < 6)
            {
                txtDateinamenMitIdw.BackColor = Color.MistyRose;
                return;
            }

            // Compares extensions case-insensitively, so different letter case still counts as the
            // same type.
            if (Path.GetExtension(txtDateinamenMitIdw.Text).ToLower() == Path.GetExtension(txtQuelldatei.Text).ToLower())
            {
                txtDateinamenMitIdw.BackColor = Color.MistyRose;
                return;
            }

            string name = Path.GetFileNameWithoutExtension(txtDateinamenMitIdw.Text);
            if (name.Length < 1)
            {
                txtDateinamenMitIdw.BackColor = Color.MistyRose;
                return;
            }

            string auftragsnummer = "";
            if (chkNummernUebernehmen.Checked)
            {
                // Lookup runs only while the option is checked; an empty result falls through to
                // the prefix rule below.
                auftragsnummer = KonfigHelper.GetAuftragsnummer(_VerzeichnisProjekt, name, StringTable.LookupString(34046));
            }
            if (auftragsnummer == "")
            {
                // Takes the text up to and including the first separator. For example, a separator
                // at index 3 gives the first four characters.
                auftragsnummer = dateiname.Substring(0, trennerIndex + 1);
            }

            string teilenummer = "";
            if (chkNummernUebernehmen.Checked)
            {
                teilenummer = KonfigHelper.GetTeilenummer(_VerzeichnisProjekt, name, StringTable.LookupString(33800));
            }
            if (teilenummer == "")
            {
                teilenummer = name;
            }

            // The extension comes from the template, not the typed name; an empty template gives a
            // file name without an extension.
            string zielpfad = Path.Combine(auftragsnummer, teilenummer + Path.GetExtension(txtVorlage.Text));

            txtZielpfad.Text = zielpfad;
            txtZielpfad.SelectionStart = txtZielpfad.Text.Length;
        }
        #endregion

        #region chkNummernUebernehmen_CheckedChanged
        private void chkNummernUebernehmen_CheckedChanged(object sender, EventArgs e)
        {
            ChkCreateName();
        }
        #endregion

        #region btnCancelSpeichernIDW_Click
        /// <summary>
        /// Turns Inventor's silent mode off before closing, so its own dialogs can appear again.
        /// </summary>
        private void btnCancelSpeichernIDW_Click(object sender, System.EventArgs e)
        {
            _mInvApp.SilentOperation = false;
            Close();
        }
        #endregion

        #region Hilfe
        private void frmSpeichernUnterMitIdw_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            InventorTools.ITHilfe.Anzeigen(this.Name);
            // Cancelling keeps WinForms from entering its context-help cursor mode after the help
            // topic opens.
            e.Cancel = true;
        }

        private void frmSpeichernUnterMitIdw_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            InventorTools.ITHilfe.Anzeigen(this.Name);
        }

        private void lnkHelpIDW_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            InventorTools.ITHilfe.Anzeigen(this.Name);
        }
        #endregion

        #region frmSpeichernUnterMitIdw_FormClosed
        private void frmSpeichernUnterMitIdw_FormClosed(object sender, FormClosedEventArgs e)
        {
            _ButtonDef.Enabled = true;
        }
        #endregion

        #region btnMehr_Click
        /// <summary>
        /// Uses Tag as the expand/collapse state. At 96 DPI, expanding sets the height to 69 + 640
        /// + 12 = 721 so lblInfo3 is visible, and collapsing sets it to 489 as in the constructor.
        /// A Tag that is not a string goes straight to the expanded state.
        /// </summary>
        private void btnMehr_Click(object sender, EventArgs e)
        {
            if (btnMehr.Tag is string)
            {
                if ((string)btnMehr.Tag == StringTable.LookupString(35067))
                {
                    this.ClientSize = new Size(this.ClientSize.Width, pnlTitel.Height + btnMehr.Bottom + 18);
                    btnMehr.Tag = StringTable.LookupString(34823);
                    btnMehr.Text = StringTable.LookupString(34818);
                    return;
                }

                this.ClientSize = new Size(this.ClientSize.Width, pnlTitel.Height + lblInfo3.Bottom + 12);
                btnMehr.Tag = StringTable.LookupString(35067);
                btnMehr.Text = StringTable.LookupString(34817);
                return;
            }

            this.ClientSize = new Size(this.ClientSize.Width, lblInfo3.Bottom + 12);
            btnMehr.Tag = StringTable.LookupString(35067);
            btnMehr.Text = StringTable.LookupString(34817);
        }
        #endregion

        #region txtDateinamenMitIdw_TextChanged
        /// <summary>
        /// Applies the checks in a fixed order, and every failure disables saving, clears the
        /// target path, marks the field and shows a message. The order is: same as the source,
        /// required text 34848 missing, wrong extension, directory missing, document already open.
        /// </summary>
        private void txtDateinamenMitIdw_TextChanged(object sender, EventArgs e)
        {
            lblFehlermeldung.ForeColor = Color.Firebrick;
            lblFehlermeldung.Font = new Font(lblFehlermeldung.Font, FontStyle.Bold);

            if (txtDateinamenMitIdw.Text == txtQuelldatei.Text)
            {
                btnSpeichernIDW.Enabled = false;
                txtZielpfad.Text = "";
                txtDateinamenMitIdw.BackColor = Color.MistyRose;
                lblFehlermeldung.Text = StringTable.LookupString(34828);
                return;
            }

            if (!txtDateinamenMitIdw.Text.Contains(StringTable.LookupString(34848)))
            {
                btnSpeichernIDW.Enabled = false;
                txtZielpfad.Text = "";
                txtDateinamenMitIdw.BackColor = Color.MistyRose;
                lblFehlermeldung.Text = StringTable.LookupString(34862);
                return;
            }

            string endungQuelle = Path.GetExtension(txtQuelldatei.Text).ToLower();
            string endung = Path.GetExtension(txtDateinamenMitIdw.Text).ToLower();

            // The source's own extension is rejected, and so is either of the two extensions #34876
            // and #34873 (hidden texts), so the copy cannot end up with the same file type as the source.
            if (endung == endungQuelle || (endung == StringTable.LookupString(34876) || endung == StringTable.LookupString(34873)))
            {
                btnSpeichernIDW.Enabled = false;
                txtZielpfad.Text = "";
                txtDateinamenMitIdw.BackColor = Color.MistyRose;
                lblFehlermeldung.Text = StringTable.LookupString(34882);
                return;
            }

            // For a bare name, GetDirectoryName returns "", which Directory.Exists treats as
            // false, so a full path with an existing directory is required.
            if (Directory.Exists(Path.GetDirectoryName(txtDateinamenMitIdw.Text)))
            {
                try
                {
                    // ItemByName throws when no open document has this name, and the empty catch
                    // below treats that as "not open". Success means a document with the new base
                    // name and the source's extension is already open, so the name is rejected.
                    Inventor.Document offenesDokument = _mInvApp.Documents.ItemByName[Path.GetFileNameWithoutExtension(txtDateinamenMitIdw.Text) + endungQuelle];

                    btnSpeichernIDW.Enabled = false;
                    txtZielpfad.Text = "";
                    txtDateinamenMitIdw.BackColor = Color.MistyRose;
                    lblFehlermeldung.Text = StringTable.LookupString(34916);
                    return;
                }
                catch
                {
                }

                // All checks passed, so the error is cleared and saving is allowed.
                lblFehlermeldung.Text = "";
                txtDateinamenMitIdw.BackColor = SystemColors.Window;
                btnSpeichernIDW.Enabled = true;

                // For the template text 35215, validation stops here and the target path is not
                // rebuilt.
                if (txtVorlage.Text == StringTable.LookupString(35215))
                {
                    return;
                }

                if (chkNameAutomatisch.Checked)
                {
                    chkNummernUebernehmen.Enabled = true;
                    ChkCreateName();
                }
            }
            else
            {
                btnSpeichernIDW.Enabled = false;
                txtZielpfad.Text = "";
                txtDateinamenMitIdw.BackColor = Color.MistyRose;
                lblFehlermeldung.Text = StringTable.LookupString(35237);
            }
        }
        #endregion

        #region Designer
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer's component container, if there is one, before the base form
        /// releases its window.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls at 96 DPI with a full height of 724; the constructor
        /// then shrinks the form to its collapsed height. Names, texts and font families come from
        /// StringTable.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSpeichernUnterMitIdw));
            this.chkOption = new System.Windows.Forms.CheckBox();
            this.rdVariante1 = new System.Windows.Forms.RadioButton();
            this.rdVariante2 = new System.Windows.Forms.RadioButton();
            this.chkNameAutomatisch = new System.Windows.Forms.CheckBox();
            this.chkNummernUebernehmen = new System.Windows.Forms.CheckBox();
            this.chkZusatz = new System.Windows.Forms.CheckBox();
            this.btnMehr = new System.Windows.Forms.Button();
            this.btnNummerngenerator = new System.Windows.Forms.Button();
            this.lblVorlageHinweis = new System.Windows.Forms.Label();
            this.lblFehlermeldung = new System.Windows.Forms.Label();
            this.lblInfo1 = new System.Windows.Forms.Label();
            this.lblInfo3 = new System.Windows.Forms.Label();
            this.lblInfo2 = new System.Windows.Forms.Label();
            this.btnSpeichernIDW = new System.Windows.Forms.Button();
            this.btnCancelSpeichernIDW = new System.Windows.Forms.Button();
            this.lblZielpfad = new System.Windows.Forms.Label();
            this.txtZielpfad = new System.Windows.Forms.TextBox();
            this.lblVorlage = new System.Windows.Forms.Label();
            this.txtVorlage = new System.Windows.Forms.TextBox();
            this.btnDateiAuswahl = new System.Windows.Forms.Button();
            this.txtDateinamenMitIdw = new System.Windows.Forms.TextBox();
            this.txtQuelldatei = new System.Windows.Forms.TextBox();
            this.pnlTitel = new System.Windows.Forms.Panel();
            this.lblUntertitel = new System.Windows.Forms.Label();
            this.btnMinimizeIDW = new System.Windows.Forms.Button();
            this.btnCancelIDW = new System.Windows.Forms.Button();
            this.lblTitel = new System.Windows.Forms.Label();
            this.lnkHelpIDW = new System.Windows.Forms.LinkLabel();
            this.pnlInhalt = new System.Windows.Forms.Panel();
            this.pnlVarianten = new System.Windows.Forms.Panel();
            this.picQuelle = new System.Windows.Forms.PictureBox();
            this.pnlTrennlinie = new System.Windows.Forms.Panel();
            this.lblUeberschriftOptionen = new System.Windows.Forms.Label();
            this.lblUeberschriftVorlage = new System.Windows.Forms.Label();
            this.picVorlage = new System.Windows.Forms.PictureBox();
            this.lblQuelldatei = new System.Windows.Forms.Label();
            this.lblDateiname = new System.Windows.Forms.Label();
            this.lblUeberschriftQuelle = new System.Windows.Forms.Label();
            this.pnlTitel.SuspendLayout();
            this.pnlInhalt.SuspendLayout();
            this.pnlVarianten.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picQuelle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picVorlage)).BeginInit();
            this.SuspendLayout();
            // 
            // chkOption
            // 
            this.chkOption.AutoSize = true;
            this.chkOption.Location = new System.Drawing.Point(62, 532);
            this.chkOption.Name = StringTable.LookupString(35620);
            this.chkOption.Size = new System.Drawing.Size(278, 17);
            this.chkOption.TabIndex = 6;
            this.chkOption.Text = StringTable.LookupString(35957);
            this.chkOption.UseVisualStyleBackColor = true;
            // 
            // rdVariante1
            // 
            this.rdVariante1.AutoSize = true;
            this.rdVariante1.Checked = true;
            this.rdVariante1.Location = new System.Drawing.Point(0, 0);
            this.rdVariante1.Name = StringTable.LookupString(36262);
            this.rdVariante1.Size = new System.Drawing.Size(107, 17);
            this.rdVariante1.TabIndex = 7;
            this.rdVariante1.TabStop = true;
            this.rdVariante1.Text = StringTable.LookupString(36278);
            this.rdVariante1.UseVisualStyleBackColor = true;
            // 
            // rdVariante2
            // 
            this.rdVariante2.AutoSize = true;
            this.rdVariante2.Location = new System.Drawing.Point(116, 0);
            this.rdVariante2.Name = StringTable.LookupString(36295);
            this.rdVariante2.Size = new System.Drawing.Size(88, 17);
            this.rdVariante2.TabIndex = 8;
            this.rdVariante2.TabStop = true;
            this.rdVariante2.Text = StringTable.LookupString(35397);
            this.rdVariante2.UseVisualStyleBackColor = true;
            // 
            // chkNameAutomatisch
            // 
            this.chkNameAutomatisch.AutoSize = true;
            this.chkNameAutomatisch.Checked = true;
            this.chkNameAutomatisch.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkNameAutomatisch.Location = new System.Drawing.Point(62, 448);
            this.chkNameAutomatisch.Name = StringTable.LookupString(35415);
            this.chkNameAutomatisch.Size = new System.Drawing.Size(154, 17);
            this.chkNameAutomatisch.TabIndex = 13;
            this.chkNameAutomatisch.Text = StringTable.LookupString(35431);
            this.chkNameAutomatisch.UseVisualStyleBackColor = true;
            this.chkNameAutomatisch.CheckedChanged += new System.EventHandler(this.chkNameAutomatisch_CheckedChanged);
            // 
            // chkNummernUebernehmen
            // 
            this.chkNummernUebernehmen.AutoSize = true;
            this.chkNummernUebernehmen.Checked = true;
            this.chkNummernUebernehmen.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkNummernUebernehmen.Location = new System.Drawing.Point(62, 471);
            this.chkNummernUebernehmen.Name = StringTable.LookupString(36032);
            this.chkNummernUebernehmen.Size = new System.Drawing.Size(203, 17);
            this.chkNummernUebernehmen.TabIndex = 14;
            this.chkNummernUebernehmen.Text = StringTable.LookupString(36056);
            this.chkNummernUebernehmen.UseVisualStyleBackColor = true;
            this.chkNummernUebernehmen.CheckedChanged += new System.EventHandler(this.chkNummernUebernehmen_CheckedChanged);
            // 
            // chkZusatz
            // 
            this.chkZusatz.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkZusatz.Checked = true;
            this.chkZusatz.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkZusatz.Location = new System.Drawing.Point(62, 494);
            this.chkZusatz.Name = StringTable.LookupString(36089);
            this.chkZusatz.Size = new System.Drawing.Size(295, 41);
            this.chkZusatz.TabIndex = 17;
            this.chkZusatz.Text = StringTable.LookupString(35860);
            this.chkZusatz.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkZusatz.UseVisualStyleBackColor = true;
            // 
            // btnMehr
            // 
            this.btnMehr.Location = new System.Drawing.Point(476, 379);
            this.btnMehr.Name = StringTable.LookupString(35748);
            this.btnMehr.Size = new System.Drawing.Size(40, 23);
            this.btnMehr.TabIndex = 98;
            this.btnMehr.Text = StringTable.LookupString(35766);
            this.btnMehr.UseVisualStyleBackColor = true;
            this.btnMehr.Click += new System.EventHandler(this.btnMehr_Click);
            // 
            // btnNummerngenerator
            // 
            this.btnNummerngenerator.Location = new System.Drawing.Point(395, 145);
            this.btnNummerngenerator.Name = StringTable.LookupString(35765);
            this.btnNummerngenerator.Size = new System.Drawing.Size(121, 23);
            this.btnNummerngenerator.TabIndex = 96;
            this.btnNummerngenerator.Text = StringTable.LookupString(35777);
            this.btnNummerngenerator.UseVisualStyleBackColor = true;
            this.btnNummerngenerator.Click += new System.EventHandler(this.btnNummerngenerator_Click);
            // 
            // lblVorlageHinweis
            // 
            this.lblVorlageHinweis.AutoSize = true;
            this.lblVorlageHinweis.Location = new System.Drawing.Point(59, 297);
            this.lblVorlageHinweis.Margin = new System.Windows.Forms.Padding(3, 4, 3, 6);
            this.lblVorlageHinweis.Name = StringTable.LookupString(35594);
            this.lblVorlageHinweis.Size = new System.Drawing.Size(10, 13);
            this.lblVorlageHinweis.TabIndex = 86;
            this.lblVorlageHinweis.Text = StringTable.LookupString(35600);
            // 
            // lblFehlermeldung
            // 
            this.lblFehlermeldung.AutoSize = true;
            this.lblFehlermeldung.Location = new System.Drawing.Point(59, 150);
            this.lblFehlermeldung.Margin = new System.Windows.Forms.Padding(3);
            this.lblFehlermeldung.Name = StringTable.LookupString(35614);
            this.lblFehlermeldung.Size = new System.Drawing.Size(10, 13);
            this.lblFehlermeldung.TabIndex = 83;
            this.lblFehlermeldung.Text = StringTable.LookupString(35600);
            // 
            // lblInfo1
            // 
            this.lblInfo1.AutoSize = true;
            this.lblInfo1.Location = new System.Drawing.Point(15, 589);
            this.lblInfo1.Name = StringTable.LookupString(35139);
            this.lblInfo1.Size = new System.Drawing.Size(38, 13);
            this.lblInfo1.TabIndex = 0;
            this.lblInfo1.Text = StringTable.LookupString(35155);
            // 
            // lblInfo3
            // 
            this.lblInfo3.AutoSize = true;
            this.lblInfo3.Location = new System.Drawing.Point(15, 627);
            this.lblInfo3.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lblInfo3.Name = StringTable.LookupString(35162);
            this.lblInfo3.Size = new System.Drawing.Size(38, 13);
            this.lblInfo3.TabIndex = 2;
            this.lblInfo3.Text = StringTable.LookupString(35155);
            // 
            // lblInfo2
            // 
            this.lblInfo2.AutoSize = true;
            this.lblInfo2.Location = new System.Drawing.Point(15, 608);
            this.lblInfo2.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lblInfo2.Name = StringTable.LookupString(35189);
            this.lblInfo2.Size = new System.Drawing.Size(38, 13);
            this.lblInfo2.TabIndex = 1;
            this.lblInfo2.Text = StringTable.LookupString(35155);
            // 
            // btnSpeichernIDW
            // 
            this.btnSpeichernIDW.Enabled = false;
            this.btnSpeichernIDW.Location = new System.Drawing.Point(314, 379);
            this.btnSpeichernIDW.Name = StringTable.LookupString(35806);
            this.btnSpeichernIDW.Size = new System.Drawing.Size(75, 23);
            this.btnSpeichernIDW.TabIndex = 90;
            this.btnSpeichernIDW.Text = StringTable.LookupString(35809);
            this.btnSpeichernIDW.UseVisualStyleBackColor = true;
            this.btnSpeichernIDW.Click += new System.EventHandler(this.btnSpeichernIDW_Click);
            // 
            // btnCancelSpeichernIDW
            // 
            this.btnCancelSpeichernIDW.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelSpeichernIDW.Location = new System.Drawing.Point(395, 379);
            this.btnCancelSpeichernIDW.Name = StringTable.LookupString(35828);
            this.btnCancelSpeichernIDW.Size = new System.Drawing.Size(75, 23);
            this.btnCancelSpeichernIDW.TabIndex = 91;
            this.btnCancelSpeichernIDW.Text = StringTable.LookupString(35591);
            this.btnCancelSpeichernIDW.UseVisualStyleBackColor = true;
            this.btnCancelSpeichernIDW.Click += new System.EventHandler(this.btnCancelSpeichernIDW_Click);
            // 
            // lblZielpfad
            // 
            this.lblZielpfad.AutoSize = true;
            this.lblZielpfad.Location = new System.Drawing.Point(59, 320);
            this.lblZielpfad.Margin = new System.Windows.Forms.Padding(3, 4, 3, 6);
            this.lblZielpfad.Name = StringTable.LookupString(36343);
            this.lblZielpfad.Size = new System.Drawing.Size(114, 13);
            this.lblZielpfad.TabIndex = 87;
            this.lblZielpfad.Text = StringTable.LookupString(36350);
            // 
            // txtZielpfad
            // 
            this.txtZielpfad.Location = new System.Drawing.Point(62, 342);
            this.txtZielpfad.Name = StringTable.LookupString(36106);
            this.txtZielpfad.ReadOnly = true;
            this.txtZielpfad.Size = new System.Drawing.Size(454, 22);
            this.txtZielpfad.TabIndex = 88;
            // 
            // lblVorlage
            // 
            this.lblVorlage.AutoSize = true;
            this.lblVorlage.Location = new System.Drawing.Point(59, 237);
            this.lblVorlage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 6);
            this.lblVorlage.Name = StringTable.LookupString(35582);
            this.lblVorlage.Size = new System.Drawing.Size(107, 13);
            this.lblVorlage.TabIndex = 84;
            this.lblVorlage.Text = StringTable.LookupString(35577);
            // 
            // txtVorlage
            // 
            this.txtVorlage.Location = new System.Drawing.Point(62, 259);
            this.txtVorlage.Name = StringTable.LookupString(35349);
            this.txtVorlage.ReadOnly = true;
            this.txtVorlage.Size = new System.Drawing.Size(454, 22);
            this.txtVorlage.TabIndex = 85;
            // 
            // btnDateiAuswahl
            // 
            this.btnDateiAuswahl.Location = new System.Drawing.Point(522, 117);
            this.btnDateiAuswahl.Name = StringTable.LookupString(35353);
            this.btnDateiAuswahl.Size = new System.Drawing.Size(27, 23);
            this.btnDateiAuswahl.TabIndex = 82;
            this.btnDateiAuswahl.Text = StringTable.LookupString(35383);
            this.btnDateiAuswahl.UseVisualStyleBackColor = true;
            this.btnDateiAuswahl.Click += new System.EventHandler(this.btnDateiAuswahl_Click);
            // 
            // txtDateinamenMitIdw
            // 
            this.txtDateinamenMitIdw.Location = new System.Drawing.Point(61, 117);
            this.txtDateinamenMitIdw.Name = StringTable.LookupString(35459);
            this.txtDateinamenMitIdw.Size = new System.Drawing.Size(455, 22);
            this.txtDateinamenMitIdw.TabIndex = 81;
            this.txtDateinamenMitIdw.TextChanged += new System.EventHandler(this.txtDateinamenMitIdw_TextChanged);
            // 
            // txtQuelldatei
            // 
            this.txtQuelldatei.Location = new System.Drawing.Point(62, 66);
            this.txtQuelldatei.Name = StringTable.LookupString(35486);
            this.txtQuelldatei.ReadOnly = true;
            this.txtQuelldatei.Size = new System.Drawing.Size(454, 22);
            this.txtQuelldatei.TabIndex = 101;
            // 
            // pnlTitel
            // 
            this.pnlTitel.BackColor = ModelColors.Rahmen;
            this.pnlTitel.Controls.Add(this.lblUntertitel);
            this.pnlTitel.Controls.Add(this.btnMinimizeIDW);
            this.pnlTitel.Controls.Add(this.btnCancelIDW);
            this.pnlTitel.Controls.Add(this.lblTitel);
            this.pnlTitel.Controls.Add(this.lnkHelpIDW);
            this.pnlTitel.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitel.Location = new System.Drawing.Point(0, 0);
            this.pnlTitel.Name = StringTable.LookupString(35646);
            this.pnlTitel.Size = new System.Drawing.Size(604, 69);
            this.pnlTitel.TabIndex = 102;
            // 
            // lblUntertitel
            // 
            this.lblUntertitel.AutoSize = true;
            this.lblUntertitel.Location = new System.Drawing.Point(15, 45);
            this.lblUntertitel.Margin = new System.Windows.Forms.Padding(6);
            this.lblUntertitel.Name = StringTable.LookupString(35155);
            this.lblUntertitel.Size = new System.Drawing.Size(104, 13);
            this.lblUntertitel.TabIndex = 33;
            this.lblUntertitel.Text = StringTable.LookupString(35650);
            // 
            // btnMinimizeIDW
            // 
            this.btnMinimizeIDW.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMinimizeIDW.FlatAppearance.BorderSize = 0;
            this.btnMinimizeIDW.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMinimizeIDW.Font = new System.Drawing.Font(StringTable.LookupString(35091), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMinimizeIDW.Location = new System.Drawing.Point(550, 3);
            this.btnMinimizeIDW.Name = StringTable.LookupString(35106);
            this.btnMinimizeIDW.Size = new System.Drawing.Size(24, 24);
            this.btnMinimizeIDW.TabIndex = 1;
            this.btnMinimizeIDW.Text = StringTable.LookupString(35122);
            this.btnMinimizeIDW.UseVisualStyleBackColor = true;
            // 
            // btnCancelIDW
            // 
            this.btnCancelIDW.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancelIDW.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelIDW.FlatAppearance.BorderSize = 0;
            this.btnCancelIDW.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancelIDW.Font = new System.Drawing.Font(StringTable.LookupString(35091), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancelIDW.Location = new System.Drawing.Point(577, 3);
            this.btnCancelIDW.Name = StringTable.LookupString(35134);
            this.btnCancelIDW.Size = new System.Drawing.Size(24, 24);
            this.btnCancelIDW.TabIndex = 2;
            this.btnCancelIDW.Text = StringTable.LookupString(35665);
            this.btnCancelIDW.UseVisualStyleBackColor = true;
            // 
            // lblTitel
            // 
            this.lblTitel.AutoSize = true;
            this.lblTitel.Font = new System.Drawing.Font(StringTable.LookupString(35263), 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitel.ForeColor = System.Drawing.Color.FromArgb(8, 82, 161);
            this.lblTitel.Location = new System.Drawing.Point(3, 9);
            this.lblTitel.Name = StringTable.LookupString(35679);
            this.lblTitel.Size = new System.Drawing.Size(546, 30);
            this.lblTitel.TabIndex = 0;
            this.lblTitel.Text = StringTable.LookupString(35683);
            // 
            // lnkHelpIDW
            // 
            this.lnkHelpIDW.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lnkHelpIDW.AutoSize = true;
            this.lnkHelpIDW.Location = new System.Drawing.Point(564, 45);
            this.lnkHelpIDW.Margin = new System.Windows.Forms.Padding(0);
            this.lnkHelpIDW.Name = StringTable.LookupString(35992);
            this.lnkHelpIDW.Size = new System.Drawing.Size(31, 13);
            this.lnkHelpIDW.TabIndex = 32;
            this.lnkHelpIDW.TabStop = true;
            this.lnkHelpIDW.Text = StringTable.LookupString(35081);
            this.lnkHelpIDW.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkHelpIDW_LinkClicked);
            // 
            // pnlInhalt
            // 
            this.pnlInhalt.BackColor = System.Drawing.SystemColors.Window;
            this.pnlInhalt.Controls.Add(this.pnlVarianten);
            this.pnlInhalt.Controls.Add(this.lblInfo1);
            this.pnlInhalt.Controls.Add(this.picQuelle);
            this.pnlInhalt.Controls.Add(this.lblInfo3);
            this.pnlInhalt.Controls.Add(this.txtDateinamenMitIdw);
            this.pnlInhalt.Controls.Add(this.pnlTrennlinie);
            this.pnlInhalt.Controls.Add(this.btnDateiAuswahl);
            this.pnlInhalt.Controls.Add(this.lblInfo2);
            this.pnlInhalt.Controls.Add(this.txtVorlage);
            this.pnlInhalt.Controls.Add(this.chkOption);
            this.pnlInhalt.Controls.Add(this.lblVorlage);
            this.pnlInhalt.Controls.Add(this.txtZielpfad);
            this.pnlInhalt.Controls.Add(this.chkZusatz);
            this.pnlInhalt.Controls.Add(this.lblZielpfad);
            this.pnlInhalt.Controls.Add(this.btnCancelSpeichernIDW);
            this.pnlInhalt.Controls.Add(this.chkNummernUebernehmen);
            this.pnlInhalt.Controls.Add(this.btnSpeichernIDW);
            this.pnlInhalt.Controls.Add(this.chkNameAutomatisch);
            this.pnlInhalt.Controls.Add(this.lblFehlermeldung);
            this.pnlInhalt.Controls.Add(this.lblUeberschriftOptionen);
            this.pnlInhalt.Controls.Add(this.lblVorlageHinweis);
            this.pnlInhalt.Controls.Add(this.lblUeberschriftVorlage);
            this.pnlInhalt.Controls.Add(this.btnNummerngenerator);
            this.pnlInhalt.Controls.Add(this.picVorlage);
            this.pnlInhalt.Controls.Add(this.btnMehr);
            this.pnlInhalt.Controls.Add(this.lblQuelldatei);
            this.pnlInhalt.Controls.Add(this.txtQuelldatei);
            this.pnlInhalt.Controls.Add(this.lblDateiname);
            this.pnlInhalt.Controls.Add(this.lblUeberschriftQuelle);
            this.pnlInhalt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlInhalt.Location = new System.Drawing.Point(0, 69);
            this.pnlInhalt.Name = StringTable.LookupString(35379);
            this.pnlInhalt.Size = new System.Drawing.Size(604, 655);
            this.pnlInhalt.TabIndex = 103;
            // 
            // pnlVarianten
            // 
            this.pnlVarianten.Controls.Add(this.rdVariante1);
            this.pnlVarianten.Controls.Add(this.rdVariante2);
            this.pnlVarianten.Location = new System.Drawing.Point(83, 555);
            this.pnlVarianten.Name = StringTable.LookupString(35386);
            this.pnlVarianten.Size = new System.Drawing.Size(257, 25);
            this.pnlVarianten.TabIndex = 119;
            // 
            // picQuelle
            // 
            this.picQuelle.Image = Properties.Resources.Image5;
            this.picQuelle.Location = new System.Drawing.Point(15, 9);
            this.picQuelle.Margin = new System.Windows.Forms.Padding(6);
            this.picQuelle.Name = StringTable.LookupString(36021);
            this.picQuelle.Size = new System.Drawing.Size(32, 32);
            this.picQuelle.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picQuelle.TabIndex = 111;
            this.picQuelle.TabStop = false;
            // 
            // pnlTrennlinie
            // 
            this.pnlTrennlinie.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlTrennlinie.Location = new System.Drawing.Point(15, 582);
            this.pnlTrennlinie.Margin = new System.Windows.Forms.Padding(3, 3, 3, 6);
            this.pnlTrennlinie.Name = StringTable.LookupString(36025);
            this.pnlTrennlinie.Size = new System.Drawing.Size(498, 1);
            this.pnlTrennlinie.TabIndex = 118;
            // 
            // lblUeberschriftOptionen
            // 
            this.lblUeberschriftOptionen.AutoSize = true;
            this.lblUeberschriftOptionen.Font = new System.Drawing.Font(StringTable.LookupString(35515), 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUeberschriftOptionen.ForeColor = System.Drawing.Color.FromArgb(45, 107, 174);
            this.lblUeberschriftOptionen.Location = new System.Drawing.Point(57, 414);
            this.lblUeberschriftOptionen.Margin = new System.Windows.Forms.Padding(3, 12, 3, 6);
            this.lblUeberschriftOptionen.Name = StringTable.LookupString(35501);
            this.lblUeberschriftOptionen.Size = new System.Drawing.Size(87, 25);
            this.lblUeberschriftOptionen.TabIndex = 117;
            this.lblUeberschriftOptionen.Text = StringTable.LookupString(35509);
            // 
            // lblUeberschriftVorlage
            // 
            this.lblUeberschriftVorlage.AutoSize = true;
            this.lblUeberschriftVorlage.Font = new System.Drawing.Font(StringTable.LookupString(35515), 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUeberschriftVorlage.ForeColor = System.Drawing.Color.FromArgb(45, 107, 174);
            this.lblUeberschriftVorlage.Location = new System.Drawing.Point(56, 202);
            this.lblUeberschriftVorlage.Margin = new System.Windows.Forms.Padding(3, 12, 3, 6);
            this.lblUeberschriftVorlage.Name = StringTable.LookupString(35530);
            this.lblUeberschriftVorlage.Size = new System.Drawing.Size(195, 25);
            this.lblUeberschriftVorlage.TabIndex = 116;
            this.lblUeberschriftVorlage.Text = StringTable.LookupString(35541);
            // 
            // picVorlage
            // 
            this.picVorlage.Image = Properties.Resources.Image3;
            this.picVorlage.Location = new System.Drawing.Point(15, 202);
            this.picVorlage.Name = StringTable.LookupString(35567);
            this.picVorlage.Size = new System.Drawing.Size(32, 32);
            this.picVorlage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picVorlage.TabIndex = 115;
            this.picVorlage.TabStop = false;
            // 
            // lblQuelldatei
            // 
            this.lblQuelldatei.AutoSize = true;
            this.lblQuelldatei.Location = new System.Drawing.Point(59, 44);
            this.lblQuelldatei.Margin = new System.Windows.Forms.Padding(3, 4, 3, 6);
            this.lblQuelldatei.Name = StringTable.LookupString(36296);
            this.lblQuelldatei.Size = new System.Drawing.Size(118, 13);
            this.lblQuelldatei.TabIndex = 113;
            this.lblQuelldatei.Text = StringTable.LookupString(36307);
            // 
            // lblDateiname
            // 
            this.lblDateiname.AutoSize = true;
            this.lblDateiname.Location = new System.Drawing.Point(59, 95);
            this.lblDateiname.Margin = new System.Windows.Forms.Padding(3, 4, 3, 6);
            this.lblDateiname.Name = StringTable.LookupString(36332);
            this.lblDateiname.Size = new System.Drawing.Size(125, 13);
            this.lblDateiname.TabIndex = 114;
            this.lblDateiname.Text = StringTable.LookupString(35453);
            // 
            // lblUeberschriftQuelle
            // 
            this.lblUeberschriftQuelle.AutoSize = true;
            this.lblUeberschriftQuelle.Font = new System.Drawing.Font(StringTable.LookupString(35515), 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUeberschriftQuelle.ForeColor = System.Drawing.Color.FromArgb(45, 107, 174);
            this.lblUeberschriftQuelle.Location = new System.Drawing.Point(56, 9);
            this.lblUeberschriftQuelle.Margin = new System.Windows.Forms.Padding(3, 12, 3, 6);
            this.lblUeberschriftQuelle.Name = StringTable.LookupString(35734);
            this.lblUeberschriftQuelle.Size = new System.Drawing.Size(117, 25);
            this.lblUeberschriftQuelle.TabIndex = 112;
            this.lblUeberschriftQuelle.Text = StringTable.LookupString(35729);
            // 
            // frmSpeichernUnterMitIdw
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(604, 724);
            this.Controls.Add(this.pnlInhalt);
            this.Controls.Add(this.pnlTitel);
            this.Font = new System.Drawing.Font(StringTable.LookupString(35263), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.FromArgb(96, 95, 94);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.LookupString(35268))));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = StringTable.LookupString(35275);
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = StringTable.LookupString(35299);
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.frmSpeichernUnterMitIdw_HelpButtonClicked);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSpeichernUnterMitIdw_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSpeichernUnterMitIdw_FormClosed);
            this.Shown += new System.EventHandler(this.frmSpeichernUnterMitIdw_Shown);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmSpeichernUnterMitIdw_HelpRequested);
            this.pnlTitel.ResumeLayout(false);
            this.pnlTitel.PerformLayout();
            this.pnlInhalt.ResumeLayout(false);
            this.pnlInhalt.PerformLayout();
            this.pnlVarianten.ResumeLayout(false);
            this.pnlVarianten.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picQuelle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picVorlage)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Designer-created controls; they stay null until InitializeComponent assigns them at the
        /// start of the constructor.
        /// </summary>
        private System.Windows.Forms.CheckBox chkOption;
        private System.Windows.Forms.RadioButton rdVariante1;
        private System.Windows.Forms.RadioButton rdVariante2;
        private System.Windows.Forms.CheckBox chkNameAutomatisch;
        private System.Windows.Forms.CheckBox chkNummernUebernehmen;
        private System.Windows.Forms.CheckBox chkZusatz;
        private System.Windows.Forms.Button btnMehr;
        private System.Windows.Forms.Button btnNummerngenerator;
        private System.Windows.Forms.Label lblVorlageHinweis;
        private System.Windows.Forms.Label lblFehlermeldung;
        private System.Windows.Forms.Label lblInfo1;
        private System.Windows.Forms.Label lblInfo3;
        private System.Windows.Forms.Label lblInfo2;
        private System.Windows.Forms.Button btnSpeichernIDW;
        private System.Windows.Forms.Button btnCancelSpeichernIDW;
        private System.Windows.Forms.Label lblZielpfad;
        private System.Windows.Forms.TextBox txtZielpfad;
        private System.Windows.Forms.Label lblVorlage;
        private System.Windows.Forms.TextBox txtVorlage;
        private System.Windows.Forms.Button btnDateiAuswahl;
        private System.Windows.Forms.TextBox txtDateinamenMitIdw;
        private System.Windows.Forms.TextBox txtQuelldatei;
        private System.Windows.Forms.Panel pnlTitel;
        private System.Windows.Forms.Label lblUntertitel;
        private System.Windows.Forms.Button btnMinimizeIDW;
        private System.Windows.Forms.Button btnCancelIDW;
        private System.Windows.Forms.Label lblTitel;
        private System.Windows.Forms.LinkLabel lnkHelpIDW;
        private System.Windows.Forms.Panel pnlInhalt;
        private System.Windows.Forms.PictureBox picQuelle;
        private System.Windows.Forms.Label lblUeberschriftQuelle;
        private System.Windows.Forms.Label lblQuelldatei;
        private System.Windows.Forms.Label lblDateiname;
        private System.Windows.Forms.Label lblUeberschriftVorlage;
        private System.Windows.Forms.PictureBox picVorlage;
        private System.Windows.Forms.Label lblUeberschriftOptionen;
        private System.Windows.Forms.Panel pnlTrennlinie;
        private System.Windows.Forms.Panel pnlVarianten;
        #endregion
    }
}

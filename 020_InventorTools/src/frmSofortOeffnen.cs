/*
 * Shows a borderless window, owned by Inventor's main window, that opens a part, assembly,
 * presentation or drawing, either by browsing or from a typed name. A typed name becomes a full
 * path through cITKonfig path and file-name patterns for the configuration read at load, falling
 * back to Inventor's workspace folder. An empty name opens Inventor's own file dialog instead. Two
 * checkboxes stored in application settings decide whether assemblies ask for a level of detail
 * and whether drawings ask to defer updates. The typed name, the checkbox states and the window
 * position are saved, and the launching button is disabled while the form is open.
 */
using Inventor;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Color = System.Drawing.Color;
using File = System.IO.File;
using FileDialog = Inventor.FileDialog;
using Path = System.IO.Path;
using Point = System.Drawing.Point;

namespace InventorTools
{
    /// <summary>
    /// Form that uses FormBorderStyle None and draws its own title bar, so dragging, minimizing and
    /// closing are all handled in code here.
    /// </summary>
    public class frmSofortOeffnen : Form
    {

        // Constructor for the  form.
        public frmSofortOeffnen()
        {
            // Builds only the designer controls: _oApp and _oButton stay unset, and the header
            // drag and window-button handlers are not wired.
            this.InitializeComponent();
        }

        /// <summary>
        /// Inventor session that supplies file dialogs, the workspace folder, the FileManager and
        /// document opening for every button handler.
        /// </summary>
        private Inventor.Application _oApp;
        /// <summary>
        /// Button definition that starts this form; it stays disabled from construction until
        /// FormClosed.
        /// </summary>
        private ButtonDefinition _oButton;

        /// <summary>
        /// Win32 SetWindowLong, used here only to replace the form's owner window.
        /// </summary>
        [DllImport("user32.dll")]

        public static extern IntPtr SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);
        /// <summary>
        /// With index -8, SetWindowLong changes the window's owner rather than a style value.
        /// </summary>
        public static readonly int GWL_HWNDPARENT = -8;


        /// <summary>
        /// True only between a MouseDown and a MouseUp on the header, so plain mouse moves do not
        /// drag the window.
        /// </summary>
        bool mouseDown;
        /// <summary>
        /// Cursor position at MouseDown, in the client coordinates of the header control that was
        /// pressed; it serves as the grab offset while dragging.
        /// </summary>
        private Point lastLocation;
        /// <summary>
        /// Configuration name read in Load and passed to every cITKonfig pattern lookup and shown
        /// in messages.
        /// </summary>
        string KonfigName;

        public frmSofortOeffnen(Inventor.Application oApp, string sCaption, ButtonDefinition oButton)
        {
            _oApp = oApp;

            InitializeComponent();

            Text = sCaption;

            _oButton = oButton;
            // Disabled first so the command cannot be started again while this instance is open;
            // FormClosed enables it again.
            _oButton.Enabled = false;

            // Making Inventor's main frame the owner keeps this window above Inventor and ties its
            // minimizing to Inventor's window.
            SetWindowLong(Handle, GWL_HWNDPARENT, _oApp.MainFrameHWND);

            AutoScaleMode = AutoScaleMode.Dpi;

            // The header panel and its label share the same three handlers, so either one can be
            // used to drag the borderless form.
            panelHeader.MouseDown += panelHeader_MouseDown;
            panelHeader.MouseMove += panelHeader_MouseMove;
            panelHeader.MouseUp += panelHeader_MouseUp;

            labelHeader.MouseDown += panelHeader_MouseDown;
            labelHeader.MouseMove += panelHeader_MouseMove;
            labelHeader.MouseUp += panelHeader_MouseUp;

            btnFormClose.MouseEnter += new EventHandler(btnFormClose_MouseEnter);
            btnFormClose.MouseLeave += new EventHandler(btnFormClose_MouseLeave);
            btnFormClose.Click += new EventHandler(btnFormClose_Click);

            btnFormMinimize.MouseEnter += new EventHandler(btnFormMinimize_MouseEnter);
            btnFormMinimize.MouseLeave += new EventHandler(btnFormMinimize_MouseLeave);
            btnFormMinimize.Click += new EventHandler(btnFormMinimize_Click);

            lblInventorToolsLink.Click += new EventHandler(lblInventorToolsLink_Click);

            // The docked panels paint their own backgrounds, so this BackColor shows only as a
            // 4-pixel frame around them.
            Padding = new Padding(4);
            BackColor = Color.FromArgb(242, 197, 106);

            // Position saved by FormClosing in the previous session.
            Point oLocation = Properties.Settings.Default.LetztePos;

            bool tbOnScreen = false;
            // If a monitor was removed, the saved point may lie off-screen, for example (-1500,
            // 200). In that case the form opens 100 pixels right of and below Inventor's top-left
            // corner instead.
            foreach (Screen s in Screen.AllScreens)
            {
                if (s.WorkingArea.Contains(oLocation))
                {
                    tbOnScreen = true;
                    break;
                }
            }
            if (!tbOnScreen)
            {
                oLocation = new Point(oApp.Left + 100, oApp.Top + 100);
            }

            Location = oLocation;

        }

        private void panelHeader_MouseDown(object sender, MouseEventArgs e)
        {
            mouseDown = true;
            lastLocation = e.Location;
        }

        private void panelHeader_MouseMove(object sender, MouseEventArgs e)
        {
            if (mouseDown)
            {
                // The form moves by the cursor's offset from the grab point. A press at (10, 5)
                // followed by a move to (15, 7) shifts the form by (5, 2), and the grab point then
                // sits under the cursor again.
                Location = new Point(
                    (Location.X - lastLocation.X) + e.X, (Location.Y - lastLocation.Y) + e.Y);
                // Repaints at once so the window follows the cursor without lag during the drag.
                Update();
            }
        }

        private void panelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            mouseDown = false;
        }

        private void btnFormMinimize_MouseEnter(object sender, EventArgs e)
        {
            btnFormMinimize.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            btnFormMinimize.ForeColor = System.Drawing.Color.DarkRed;
        }

        private void btnFormMinimize_MouseLeave(object sender, EventArgs e)
        {
            btnFormMinimize.BackColor = System.Drawing.SystemColors.Control;
            btnFormMinimize.ForeColor = System.Drawing.SystemColors.ControlText;
        }

        private void btnFormMinimize_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void btnFormClose_MouseEnter(object sender, EventArgs e)
        {
            btnFormClose.ForeColor = System.Drawing.Color.White;
            btnFormClose.BackColor = System.Drawing.Color.DarkRed;
        }

        private void btnFormClose_MouseLeave(object sender, EventArgs e)
        {
            btnFormClose.ForeColor = System.Drawing.SystemColors.ControlText;
            btnFormClose.BackColor = System.Drawing.SystemColors.Control;
        }

        private void btnFormClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void lblInventorToolsLink_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.tools-site.example");
        }

        private void frmSofortOeffnen_Load(object sender, EventArgs e)
        {
            // Must run before any open button is used, because every pattern lookup depends on
            // KonfigName.
            KonfigName = cITKonfig.AktuellerKonfigurationsnameEinlesen(_oApp, "InventorTools2020.cfg");

            label1.Text = "(Verwendet \"" + KonfigName + "\")";

            textBox1.Text = Properties.Settings.Default.SofortOeffnenText;
            // Missing or unreadable settings fall back to asking about level of detail (true) but
            // not about deferred updates (false).
            Boolean b = true;
            try
            {
                b = Properties.Settings.Default.DetailgenauigkeitFragen;
            }
            catch
            {
                b = true;
            }
            // When the loaded value differs from the designer default of checked, assigning it
            // raises CheckedChanged, which writes the same value back to settings.
            cbDetailgenauigkeitFragen.Checked = b;
            b = false;
            try
            {
                b = Properties.Settings.Default.AktualisierungIDWFragen;
            }
            catch
            {
                b = false;
            }
            cbAktualisierungAufschiebenFragen.Checked = b;

        }

        private void btnIPTöffnen_Click(object sender, EventArgs e)
        {
            string sName = textBox1.Text;

            // An empty text box means browse: CancelError makes the dialog throw on Cancel, and
            // the catch ends the handler without opening anything.
            if (sName == "")
            {
                FileDialog oFileDlg;
                _oApp.CreateFileDialog(out oFileDlg);
                oFileDlg.FileName = "";
                oFileDlg.Filter = "Inventor Bauteile (*.ipt)|*.ipt";
                oFileDlg.DialogTitle = "Bauteile öffnen";
                oFileDlg.InitialDirectory = _oApp.FileLocations.Workspace;
                oFileDlg.CancelError = true;
                try
                {
                    oFileDlg.ShowOpen();
                }
                catch
                {
                    return;
                }
                _oApp.Documents.Open(oFileDlg.FileName, true);
            }
            else
            {

                // The pattern maps the typed name to a folder. If it yields nothing, the workspace
                // is used, so the name "4711" with workspace C:\Work becomes C:\Work\4711.ipt.
                string sPfad = cITKonfig.Pfad_aus_Muster_lesen(KonfigName, sName, "KonfigurationIPT_Pfad");
                if (sPfad == "")
                {
                    sPfad = _oApp.FileLocations.Workspace;
                    sPfad = sPfad + "\\";
                }

                string sPfadName = sPfad + sName + ".ipt";

                try
                {
                    _oApp.Documents.Open(sPfadName, true);
                }
                catch
                {

                    // Any failure of Open is reported as a missing file, including failures for
                    // other reasons.
                    MessageBoxEx.Show("Die Datei\n" + sPfadName + "\nist nicht vorhanden!", "Inventor-Tools 2022");
                }


            }

        }

        private void btnIAMöffnen_Click(object sender, EventArgs e)
        {
            string sPfadName;

            string sName = textBox1.Text;
            if (sName == "")
            {
                FileDialog oFileDlg;
                _oApp.CreateFileDialog(out oFileDlg);
                oFileDlg.FileName = "";
                oFileDlg.Filter = "Inventor Baugruppen (*.iam)|*.iam";
                oFileDlg.DialogTitle = "Baugruppen öffnen";
                oFileDlg.InitialDirectory = _oApp.FileLocations.Workspace;
                oFileDlg.CancelError = true;
                try
                {
                    oFileDlg.ShowOpen();
                }
                catch
                {
                    return;
                }
                sPfadName = oFileDlg.FileName;
            }
            else
            {
                string sPfad = cITKonfig.Pfad_aus_Muster_lesen(KonfigName, sName, "KonfigurationIAM_Pfad");
                if (sPfad == "")
                {
                    sPfad = _oApp.FileLocations.Workspace;
                    sPfad = sPfad + "\\";
                }

                sPfadName = sPfad + sName + ".iam";
            }

            // Checked before anything else, because the level-of-detail lookup below needs an
            // existing assembly file.
            if (!File.Exists(sPfadName))
            {
                MessageBoxEx.Show("Die Datei\n" + sPfadName + "\nist nicht vorhanden!", "Inventor-Tools 2022");
                return;
            }

            bool bGeometrieFragen = true;

            try
            {
                // Reads the stored setting rather than the checkbox; the two match because
                // CheckedChanged saves every change at once.
                bGeometrieFragen = Properties.Settings.Default.DetailgenauigkeitFragen;
            }
            catch
            { }

            string sPfadNameLOD;

            if (bGeometrieFragen)
            {


                FileManager oFileManager = _oApp.FileManager;

                string[] vLODs = oFileManager.GetLevelOfDetailRepresentations(sPfadName);
                string sLastActiveLOD = oFileManager.GetLastActiveLevelOfDetailRepresentation(sPfadName);
                int i = 0;
                int nLastActiveLOD = 0;

                // Finds the index of the level of detail that was last active, to preselect it.
                // For the list {Master, Simple} with Simple last active, index 1 is preselected; a
                // name not in the list leaves index 0.
                for (i = 0; i < vLODs.Length; i++)
                {
                    if (vLODs[i] == sLastActiveLOD)
                    {
                        nLastActiveLOD = i;
                        break;
                    }
                }

                string sLOD;

                frmSofortOeffnenLODs frmLODs = new frmSofortOeffnenLODs(vLODs, nLastActiveLOD);
                sLOD = frmLODs._ShowDialog();


                // Combines the assembly path and the chosen level-of-detail name into the full
                // document name that Open expects.
                sPfadNameLOD = oFileManager.GetFullDocumentName(sPfadName, sLOD);
            }
            else
            {
                sPfadNameLOD = sPfadName;
            }
            try
            {
                _oApp.Documents.Open(sPfadNameLOD, true);
            }
            catch
            {

                MessageBoxEx.Show("Das Dokument\n" + sPfadNameLOD + "\r\nkonnte nicht geöffnet werden!", "Inventor-Tools 2022");
            }
        }

        private void btnIPNöffnen_Click(object sender, EventArgs e)
        {
            string sName = textBox1.Text;

            if (sName == "")
            {
                FileDialog oFileDlg;
                _oApp.CreateFileDialog(out oFileDlg);
                oFileDlg.FileName = "";
                oFileDlg.Filter = "Inventor Präsentationen (*.ipn)|*.ipn";
                oFileDlg.DialogTitle = "Präsentationen öffnen";
                oFileDlg.InitialDirectory = _oApp.FileLocations.Workspace;
                oFileDlg.CancelError = true;
                try
                {
                    oFileDlg.ShowOpen();
                }
                catch
                {
                    return;
                }
                _oApp.Documents.Open(oFileDlg.FileName, true);
            }
            else
            {

                // Same lookup as for parts, but it uses the presentation path pattern and the .ipn
                // extension.
                string sPfad = cITKonfig.Pfad_aus_Muster_lesen(KonfigName, sName, "KonfigurationIPN_Pfad");
                if (sPfad == "")
                {
                    sPfad = _oApp.FileLocations.Workspace;
                    sPfad = sPfad + "\\";
                }

                string sPfadName = sPfad + sName + ".ipn";

                try
                {
                    _oApp.Documents.Open(sPfadName, true);
                }
                catch
                {

                    MessageBoxEx.Show("Die Datei\n" + sPfadName + "\nist nicht vorhanden!", "Inventor-Tools 2022");

                }
            }
        }

        /// <summary>
        /// Drawings use two patterns: one for the folder and one for the file name. A drawing is
        /// looked for as .idw first and then as .dwg. Opening goes through OpenWithOptions so that
        /// the deferred-update choice can be passed.
        /// </summary>
        private void btnIDWöffnen_Click(object sender, EventArgs e)
        {
            string sPfadName;
            string sName = textBox1.Text;

            if (sName == "")
            {
                FileDialog oFileDlg;
                _oApp.CreateFileDialog(out oFileDlg);
                oFileDlg.FileName = "";
                oFileDlg.Filter = "Inventor Zeichnungen (*.idw;*.dwg)|*.idw;*.dwg";
                oFileDlg.DialogTitle = "Zeichnungen öffnen";
                oFileDlg.InitialDirectory = _oApp.FileLocations.Workspace;
                oFileDlg.CancelError = true;
                try
                {
                    oFileDlg.ShowOpen();
                }
                catch
                {
                    return;
                }
                sPfadName = oFileDlg.FileName;

            }
            else
            {
                string sPfad = cITKonfig.Pfad_aus_Muster_lesen(KonfigName, sName, "KonfigurationIDW_Pfad");
                bool bPfadHinweis = true;
                if (sPfad == "")
                {
                    sPfad = _oApp.FileLocations.Workspace;
                    sPfad = sPfad + "\\";
                }
                // The file-name pattern lets a drawing's name differ from the typed name; if the
                // pattern yields nothing, the typed name is used as it stands.
                sPfadName = cITKonfig.Dateiname_aus_Muster_lesen(KonfigName, sName, "KonfigurationIDW_Dateiname");
                bool bNameHinweis = true;
                if (sPfadName == "")
                {
                    sPfadName = sName;
                }

                sPfadName = sPfad + sPfadName + ".idw";

                if (!File.Exists(sPfadName))
                {
                    // Falls back to a .dwg drawing of the same name, for example C:\Z\4711.idw
                    // becomes C:\Z\4711.dwg. If neither file exists, the message shows the .dwg
                    // path.
                    sPfadName = Path.ChangeExtension(sPfadName, ".dwg");

                    if (!File.Exists(sPfadName))
                    {
                        string sMessage = "Die Datei\n\n" + sPfadName + "\n\nist nicht vorhanden!\n\n";
                        // Adds a hint to the error message naming the pattern or patterns the path
                        // was built from, together with the configuration name.
                        if ((bNameHinweis) && (bPfadHinweis != false))
                        {
                            sMessage = sMessage + "Hinweis: Name und Pfad der IDW";
                        }
                        else
                        {
                            if (bNameHinweis)
                            {
                                sMessage = sMessage + "Hinweis: Name der IDW";
                            }
                            if (bPfadHinweis)
                            {
                                sMessage = sMessage + "Hinweis: Pfad der IDW";
                            }
                        }
                        sMessage = sMessage + " nach Muster (verwendet \"" + KonfigName + "\").";

                        MessageBoxEx.Show(sMessage, "Inventor-Tools 2022", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                }
            }

            // The options map carries DeferUpdates into OpenWithOptions; it is set on every path
            // that reaches the open call.
            NameValueMap oOptions = _oApp.TransientObjects.CreateNameValueMap();
            if (cbAktualisierungAufschiebenFragen.Checked == true)
            {
                // Yes defers updates, No opens normally and Cancel aborts. ServiceNotification
                // shows the box on the active desktop even though this form owns no message loop
                // of its own.
                DialogResult dlgResult = MessageBoxEx.Show("Aktualisierung der Zeichnung aufschieben?"
                                         + "\n\n(Diese Einstellung kann unter"
                                         + "\n Extras > Dokumenteinstellungen > Register Zeichnung"
                                         + "\n wieder aufgehoben werden.)", "Inventor-Tools 2022", MessageBoxButtons.YesNoCancel,
                                         MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                if (dlgResult == DialogResult.Cancel) { return; }

                oOptions.Add("DeferUpdates", dlgResult == DialogResult.Yes);

            }
            else
            {
                // Without the question, updates are never deferred.
                oOptions.Add("DeferUpdates", false);
            }

            _oApp.Documents.OpenWithOptions(sPfadName, oOptions, true);

        }

        /// <summary>
        /// Also runs on Escape, because the form's CancelButton is this button. The typed name is
        /// saved only here, not when the form is closed in other ways.
        /// </summary>
        private void btnBeenden_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.SofortOeffnenText = textBox1.Text;
            Properties.Settings.Default.Save();

            this.Close();
        }

        private void frmSofortOeffnen_HelpButtonClicked(object sender, CancelEventArgs e)
        {

            ITHilfe.Anzeigen(this.Name);

            // Cancelling stops Windows Forms from entering its context-help cursor mode after help
            // has been shown.
            e.Cancel = true;
        }

        /// <summary>
        /// Raised by F1 and opens the same help page as the help button.
        /// </summary>
        private void frmSofortOeffnen_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ITHilfe.Anzeigen(this.Name);
        }

        /// <summary>
        /// Every change is saved at once, so btnIAMöffnen_Click, which reads the setting, sees it
        /// right away.
        /// </summary>
        private void cbDetailgenauigkeitFragen_CheckedChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.DetailgenauigkeitFragen = cbDetailgenauigkeitFragen.Checked;
            Properties.Settings.Default.Save();
        }

        private void cbAktualisierungAufschiebenFragen_CheckedChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.AktualisierungIDWFragen = cbAktualisierungAufschiebenFragen.Checked;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Pairs with the constructor: the launching button becomes usable again only after the
        /// window is gone.
        /// </summary>
        private void frmSofortOeffnen_FormClosed(object sender, FormClosedEventArgs e)
        {
            _oButton.Enabled = true;
        }

        private void frmSofortOeffnen_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saves the current position so the constructor can restore it, after its on-screen
            // check, when the form is next opened.
            Properties.Settings.Default.LetztePos = Location;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Footer help button; it shows the same help page as F1.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            ITHilfe.Anzeigen(this.Name);
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases designer components only when disposing is true, meaning the form is being
        /// disposed rather than finalized.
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
        /// Designer layout: a header panel docked Top, a footer docked Bottom and a body docked
        /// Fill. The Fill panel is added first so that it is docked last and takes only the space
        /// the other two leave.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSofortOeffnen));
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.btnBeenden = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.cbDetailgenauigkeitFragen = new System.Windows.Forms.CheckBox();
            this.cbAktualisierungAufschiebenFragen = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panelHeader = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.btnFormMinimize = new System.Windows.Forms.Button();
            this.btnFormClose = new System.Windows.Forms.Button();
            this.labelHeader = new System.Windows.Forms.Label();
            this.lblInventorToolsLink = new System.Windows.Forms.LinkLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnIPTöffnen = new System.Windows.Forms.Button();
            this.btnIAMöffnen = new System.Windows.Forms.Button();
            this.btnIDWöffnen = new System.Windows.Forms.Button();
            this.btnIPNöffnen = new System.Windows.Forms.Button();
            this.panelHeader.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(16, 105);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(260, 22);
            this.textBox1.TabIndex = 4;
            // 
            // btnBeenden
            // 
            this.btnBeenden.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBeenden.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnBeenden.Location = new System.Drawing.Point(277, 11);
            this.btnBeenden.Name = "btnBeenden";
            this.btnBeenden.Size = new System.Drawing.Size(75, 23);
            this.btnBeenden.TabIndex = 5;
            this.btnBeenden.Text = "Beenden";
            this.btnBeenden.UseVisualStyleBackColor = true;
            this.btnBeenden.Click += new System.EventHandler(this.btnBeenden_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 84);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "(Verwendet ....)";
            // 
            // cbDetailgenauigkeitFragen
            // 
            this.cbDetailgenauigkeitFragen.AutoSize = true;
            this.cbDetailgenauigkeitFragen.Checked = true;
            this.cbDetailgenauigkeitFragen.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbDetailgenauigkeitFragen.Location = new System.Drawing.Point(15, 162);
            this.cbDetailgenauigkeitFragen.Name = "cbDetailgenauigkeitFragen";
            this.cbDetailgenauigkeitFragen.Size = new System.Drawing.Size(273, 17);
            this.cbDetailgenauigkeitFragen.TabIndex = 7;
            this.cbDetailgenauigkeitFragen.Text = "... Baugruppen nach \"Detailgenauigkeit\" fragen.";
            this.cbDetailgenauigkeitFragen.UseVisualStyleBackColor = true;
            this.cbDetailgenauigkeitFragen.CheckedChanged += new System.EventHandler(this.cbDetailgenauigkeitFragen_CheckedChanged);
            // 
            // cbAktualisierungAufschiebenFragen
            // 
            this.cbAktualisierungAufschiebenFragen.AutoSize = true;
            this.cbAktualisierungAufschiebenFragen.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.cbAktualisierungAufschiebenFragen.Checked = true;
            this.cbAktualisierungAufschiebenFragen.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbAktualisierungAufschiebenFragen.Location = new System.Drawing.Point(15, 185);
            this.cbAktualisierungAufschiebenFragen.Name = "cbAktualisierungAufschiebenFragen";
            this.cbAktualisierungAufschiebenFragen.Size = new System.Drawing.Size(215, 30);
            this.cbAktualisierungAufschiebenFragen.TabIndex = 8;
            this.cbAktualisierungAufschiebenFragen.Text = "... Zeichnungen nach \"Akualisierung \r\n    aufschieben?\" fragen.";
            this.cbAktualisierungAufschiebenFragen.UseVisualStyleBackColor = true;
            this.cbAktualisierungAufschiebenFragen.CheckedChanged += new System.EventHandler(this.cbAktualisierungAufschiebenFragen_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 143);
            this.label2.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(105, 13);
            this.label2.TabIndex = 9;
            this.label2.Text = "Beim Öffnen von ...";
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = System.Drawing.SystemColors.Control;
            this.panelHeader.Controls.Add(this.label5);
            this.panelHeader.Controls.Add(this.btnFormMinimize);
            this.panelHeader.Controls.Add(this.btnFormClose);
            this.panelHeader.Controls.Add(this.labelHeader);
            this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHeader.Location = new System.Drawing.Point(0, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(355, 69);
            this.panelHeader.TabIndex = 80;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(13, 43);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(104, 13);
            this.label5.TabIndex = 3;
            this.label5.Text = "Version 2020-03-23";
            // 
            // btnFormMinimize
            // 
            this.btnFormMinimize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFormMinimize.FlatAppearance.BorderSize = 0;
            this.btnFormMinimize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFormMinimize.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFormMinimize.Location = new System.Drawing.Point(301, 3);
            this.btnFormMinimize.Name = "btnFormMinimize";
            this.btnFormMinimize.Size = new System.Drawing.Size(24, 24);
            this.btnFormMinimize.TabIndex = 1;
            this.btnFormMinimize.Text = "―";
            this.btnFormMinimize.UseVisualStyleBackColor = true;
            // 
            // btnFormClose
            // 
            this.btnFormClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFormClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnFormClose.FlatAppearance.BorderSize = 0;
            this.btnFormClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFormClose.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFormClose.Location = new System.Drawing.Point(328, 3);
            this.btnFormClose.Name = "btnFormClose";
            this.btnFormClose.Size = new System.Drawing.Size(24, 24);
            this.btnFormClose.TabIndex = 2;
            this.btnFormClose.Text = "X";
            this.btnFormClose.UseVisualStyleBackColor = true;
            // 
            // labelHeader
            // 
            this.labelHeader.AutoSize = true;
            this.labelHeader.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHeader.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(82)))), ((int)(((byte)(161)))));
            this.labelHeader.Location = new System.Drawing.Point(3, 9);
            this.labelHeader.Name = "labelHeader";
            this.labelHeader.Size = new System.Drawing.Size(278, 30);
            this.labelHeader.TabIndex = 0;
            this.labelHeader.Text = "Inventor-Tools Sofort Öffnen";
            // 
            // lblInventorToolsLink
            // 
            this.lblInventorToolsLink.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInventorToolsLink.AutoSize = true;
            this.lblInventorToolsLink.Location = new System.Drawing.Point(25, 16);
            this.lblInventorToolsLink.Margin = new System.Windows.Forms.Padding(0);
            this.lblInventorToolsLink.Name = "lblInventorToolsLink";
            this.lblInventorToolsLink.Size = new System.Drawing.Size(126, 13);
            this.lblInventorToolsLink.TabIndex = 32;
            this.lblInventorToolsLink.TabStop = true;
            this.lblInventorToolsLink.Text = "www.tools-site.example";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.btnBeenden);
            this.panel1.Controls.Add(this.lblInventorToolsLink);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 301);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(355, 45);
            this.panel1.TabIndex = 81;
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.Image = global::InventorTools.Properties.Resources.Hilfe16;
            this.button1.Location = new System.Drawing.Point(247, 10);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(24, 24);
            this.button1.TabIndex = 50;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.Window;
            this.panel2.Controls.Add(this.btnIPTöffnen);
            this.panel2.Controls.Add(this.btnIAMöffnen);
            this.panel2.Controls.Add(this.btnIDWöffnen);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.btnIPNöffnen);
            this.panel2.Controls.Add(this.cbAktualisierungAufschiebenFragen);
            this.panel2.Controls.Add(this.textBox1);
            this.panel2.Controls.Add(this.cbDetailgenauigkeitFragen);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 69);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(355, 232);
            this.panel2.TabIndex = 82;
            // 
            // btnIPTöffnen
            // 
            this.btnIPTöffnen.Image = ((System.Drawing.Image)(resources.GetObject("btnIPTöffnen.Image")));
            this.btnIPTöffnen.Location = new System.Drawing.Point(15, 14);
            this.btnIPTöffnen.Margin = new System.Windows.Forms.Padding(6, 3, 9, 3);
            this.btnIPTöffnen.Name = "btnIPTöffnen";
            this.btnIPTöffnen.Size = new System.Drawing.Size(48, 48);
            this.btnIPTöffnen.TabIndex = 0;
            this.btnIPTöffnen.UseVisualStyleBackColor = true;
            this.btnIPTöffnen.Click += new System.EventHandler(this.btnIPTöffnen_Click);
            // 
            // btnIAMöffnen
            // 
            this.btnIAMöffnen.Image = ((System.Drawing.Image)(resources.GetObject("btnIAMöffnen.Image")));
            this.btnIAMöffnen.Location = new System.Drawing.Point(86, 14);
            this.btnIAMöffnen.Margin = new System.Windows.Forms.Padding(6, 3, 9, 3);
            this.btnIAMöffnen.Name = "btnIAMöffnen";
            this.btnIAMöffnen.Size = new System.Drawing.Size(48, 48);
            this.btnIAMöffnen.TabIndex = 1;
            this.btnIAMöffnen.UseVisualStyleBackColor = true;
            this.btnIAMöffnen.Click += new System.EventHandler(this.btnIAMöffnen_Click);
            // 
            // btnIDWöffnen
            // 
            this.btnIDWöffnen.Image = global::InventorTools.Properties.Resources.IDWDWG32;
            this.btnIDWöffnen.Location = new System.Drawing.Point(157, 14);
            this.btnIDWöffnen.Margin = new System.Windows.Forms.Padding(6, 3, 9, 3);
            this.btnIDWöffnen.Name = "btnIDWöffnen";
            this.btnIDWöffnen.Size = new System.Drawing.Size(48, 48);
            this.btnIDWöffnen.TabIndex = 2;
            this.btnIDWöffnen.UseVisualStyleBackColor = true;
            this.btnIDWöffnen.Click += new System.EventHandler(this.btnIDWöffnen_Click);
            // 
            // btnIPNöffnen
            // 
            this.btnIPNöffnen.Image = ((System.Drawing.Image)(resources.GetObject("btnIPNöffnen.Image")));
            this.btnIPNöffnen.Location = new System.Drawing.Point(228, 14);
            this.btnIPNöffnen.Margin = new System.Windows.Forms.Padding(6, 3, 9, 3);
            this.btnIPNöffnen.Name = "btnIPNöffnen";
            this.btnIPNöffnen.Size = new System.Drawing.Size(48, 48);
            this.btnIPNöffnen.TabIndex = 3;
            this.btnIPNöffnen.UseVisualStyleBackColor = true;
            this.btnIPNöffnen.Click += new System.EventHandler(this.btnIPNöffnen_Click);
            // 
            // frmSofortOeffnen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnBeenden;
            this.ClientSize = new System.Drawing.Size(355, 346);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelHeader);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(95)))), ((int)(((byte)(94)))));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSofortOeffnen";
            this.Text = "Inventor-Tools Sofort Öffnen";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.frmSofortOeffnen_HelpButtonClicked);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSofortOeffnen_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSofortOeffnen_FormClosed);
            this.Load += new System.EventHandler(this.frmSofortOeffnen_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmSofortOeffnen_HelpRequested);
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Designer-created controls. The four open buttons sit in the body panel and share
        /// textBox1 as their name input.
        /// </summary>
        private System.Windows.Forms.Button btnIPTöffnen;
        private System.Windows.Forms.Button btnIAMöffnen;
        private System.Windows.Forms.Button btnIDWöffnen;
        private System.Windows.Forms.Button btnIPNöffnen;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button btnBeenden;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox cbDetailgenauigkeitFragen;
        private System.Windows.Forms.CheckBox cbAktualisierungAufschiebenFragen;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panelHeader;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnFormMinimize;
        private System.Windows.Forms.Button btnFormClose;
        private System.Windows.Forms.Label labelHeader;
        private System.Windows.Forms.LinkLabel lblInventorToolsLink;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button button1;
    }
}

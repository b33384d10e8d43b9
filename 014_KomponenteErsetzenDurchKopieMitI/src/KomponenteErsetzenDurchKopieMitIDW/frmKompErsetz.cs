/*
 * Shows a borderless dialog owned by the Inventor main window in which the user picks a
 * replacement file for an assembly component and sees where the matching drawing copy would go.
 * The constructor restores the saved window position and display options, then loads a favourites
 * list from a file in the temp folder. Every edit of the new-file box runs
 * textBoxNeueDatei_TextChanged, which checks the path, turns the OK button on or off and calls
 * NeueIDWBerechnen to build the new drawing path. The favourites list box keeps its full paths in
 * a List<string> stored in Tag, while Items holds only the display text built by
 * BenutzerListeSetzen. The Inventor button is disabled while the form is open and enabled again in
 * FormClosed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Microsoft.WindowsAPICodePack.Shell;
using KomponenteErsetzenDurchKopieMitIDW.Properties;

namespace KomponenteErsetzenDurchKopieMitIDW
{
    public partial class frmKompErsetz : Form
    {
        /// <summary>
        /// Called in the constructor with GWL_HWNDPARENT (-8). For a top-level window this sets the
        /// owner, so the Inventor main frame owns the dialog and the dialog stays in front of it.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SetWindowLong")]
        public static extern IntPtr SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);
        /// <summary>
        /// Gives focus to the active Inventor view before CommandManager.Pick, so the user can
        /// select in the model straight away.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
        internal static extern IntPtr SetForegroundWindow(IntPtr hWnd);

        Inventor.Application m_inventorApp;
        /// <summary>
        /// The command button that opened the form; it is disabled for as long as the form lives,
        /// so the command cannot open a second instance.
        /// </summary>
        Inventor.ButtonDefinition buttonDef;

        Inventor.AssemblyDocument asmDoc;
        Inventor.AssemblyComponentDefinition asmDef;
        Inventor.ComponentOccurrence selectedOcc;
        Inventor.ComponentOccurrenceProxy occProxy;

        /// <summary>
        /// Configuration file passed to the KonfigHelper lookups in GetIDWFile and
        /// NeueIDWBerechnen.
        /// </summary>
        string konfigDatei;
        /// <summary>
        /// Number type and path handed to the number generator dialog in btnNummerngenerator_Click.
        /// </summary>
        string nummernTyp;
        string nummernPfad;
        DataTable dtStempelFaktoren = new DataTable();
        /// <summary>
        /// Stays true until the Shown event. While it is true, filling textBoxAusZuBlendenderPfad
        /// from settings cannot enable the apply button.
        /// </summary>
        bool blnInit = true;
        bool isMouseDown;
        /// <summary>
        /// Cursor position inside the header panel or title label at mouse-down. Each move is
        /// measured against it.
        /// </summary>
        Point mouseOffset;

        public static readonly int GWL_HWNDPARENT = -8;
        /// <summary>
        /// Static, so every instance of the form shares it. OnSaveDocument only acts while it is
        /// true, and it resets the flag after one use.
        /// </summary>
        private static bool blnReplace = false;
        private static bool blnDropReplaceNumberGenText = false;
        /// <summary>
        /// Name taken from the save-event context in OnSaveDocument, cut at the last match of a
        /// resolved separator string.
        /// </summary>
        private string droppedText = "";


        /// <summary>
        /// Needs a live Inventor application object and the button that started the command.
        /// Handlers are wired here after InitializeComponent, because the designer leaves the
        /// header controls unwired.
        /// </summary>
        public frmKompErsetz(Inventor.Application _oApp, Inventor.ButtonDefinition oButton)
        {
            InitializeComponent();

            m_inventorApp = _oApp;
            buttonDef = oButton;
            // FormClosed sets this back to true. Any path that ends the form runs that handler.
            buttonDef.Enabled = false;
            // Passing the Inventor main frame handle as GWL_HWNDPARENT makes that window the
            // owner, so the dialog minimises with Inventor and never falls behind it.
            SetWindowLong(this.Handle, GWL_HWNDPARENT, m_inventorApp.MainFrameHWND);
            this.AutoScaleMode = AutoScaleMode.Dpi;

            // The form has no border and no system title bar, so the header panel and the title
            // label both act as drag handles.
            panelKopf.MouseDown += new MouseEventHandler(this.frmKompErsetz_MouseDown);
            panelKopf.MouseMove += new MouseEventHandler(this.frmKompErsetz_MouseMove);
            panelKopf.MouseUp += new MouseEventHandler(this.frmKompErsetz_MouseUp);
            labelTitel.MouseDown += new MouseEventHandler(this.frmKompErsetz_MouseDown);
            labelTitel.MouseMove += new MouseEventHandler(this.frmKompErsetz_MouseMove);
            labelTitel.MouseUp += new MouseEventHandler(this.frmKompErsetz_MouseUp);
            btnSchliessen.MouseEnter += new EventHandler(this.btnSchliessen_MouseEnter);
            btnSchliessen.MouseLeave += new EventHandler(this.btnSchliessen_MouseLeave);
            btnSchliessen.Click += new EventHandler(this.btnSchliessen_Click);
            btnMinimieren.MouseEnter += new EventHandler(this.btnMinimieren_MouseEnter);
            btnMinimieren.MouseLeave += new EventHandler(this.btnMinimieren_MouseLeave);
            btnMinimieren.Click += new EventHandler(this.btnMinimieren_Click);
            linkLabelHilfe.Click += new EventHandler(this.linkLabelHilfe_Click);

            // A 4-pixel padding lets the form's own BackColor show around the docked panels, which
            // gives a coloured frame.
            this.Padding = new Padding(4);
            this.BackColor = Color.FromArgb(242, 197, 106);

            #region "Fenster ausrichten"
            // A saved position is used only if it lies in the working area of some connected
            // screen. For example, a point saved on a monitor that has since been unplugged is
            // replaced by a point 100 pixels right of and below the Inventor main frame's top-left
            // corner.
            Point formDisplayPos = Settings.Default.LetztePos;
            bool formPosFound = false;
            Screen[] screens = Screen.AllScreens;
            for (int i = 0; i < screens.Length; i++)
            {
                Rectangle desktopBounds = screens[i].WorkingArea;
                if (desktopBounds.Contains(formDisplayPos))
                {
                    formPosFound = true;
                    break;
                }
            }
            if (!formPosFound)
                formDisplayPos = new Point(m_inventorApp.MainFrameLeft + 100, m_inventorApp.MainFrameTop + 100);
            this.Location = formDisplayPos;
            #endregion

            // Only the favourites list accepts drops, but the handlers take any control.
            DragDropRegistrieren(listBoxFavoriten);

            // Setting Checked raises CheckedChanged, which calls ListeAktualisieren. At this point
            // Tag is not yet a List<string>, so nothing is rebuilt.
            radioButtonVollstaendigerPfad.Checked = Settings.Default.VollständigerPfad;
            radioButtonNurDateiname.Checked = Settings.Default.NurDateiname;
            radioButtonPfadTeilAusblenden.Checked = Settings.Default.PfadTeilAusblenden;

            // blnInit is still true here, so the TextChanged handler leaves btnPfadteilUebernehmen
            // disabled.
            textBoxAusZuBlendenderPfad.Text = Settings.Default.AuszublendenderPfadteil;

            #region Favoritenfenster
            // The favourites file lives in the user's temp folder under a resolved name. When it
            // is missing, the item added by the designer stays in the list and Tag stays unset.
            string favoritenDatei = Path.GetTempPath() + StringResolver.GetString(10245);
            List<string> favoriten = new List<string>();
            if (File.Exists(favoritenDatei))
            {
                listBoxFavoriten.Items.Clear();
                string[] zeilen = File.ReadAllLines(favoritenDatei, Encoding.Default);
                for (int i = 0; i < zeilen.Length; i++)
                {
                    string zeile = zeilen[i];
                    // Skips empty lines, and lines that become empty once every match of the
                    // resolved string is removed from them.
                    if (zeile.Length == 0 || zeile.Replace(StringResolver.GetString(11401), "").Length == 0)
                        continue;
                    // Drops paths that no longer exist as a file or folder, and collapses
                    // duplicates before anything is shown.
                    if (!File.Exists(zeile) && !Directory.Exists(zeile))
                        continue;
                    if (!favoriten.Contains(zeile))
                        favoriten.Add(zeile);
                }
                // Tag is set before the display loop, so BenutzerListeSetzen finds each path
                // already stored and does not add it twice. A stored file whose extension
                // BenutzerListeSetzen rejects stays in Tag but is not shown.
                listBoxFavoriten.Tag = favoriten;
                foreach (string favorit in favoriten)
                    BenutzerListeSetzen(favorit);
            }

            string tooltipFavoriten;
            // The tooltip text depends on whether any entry ended up visible.
            if (listBoxFavoriten.Items.Count == 0)
                tooltipFavoriten = StringResolver.GetString(11288);
            else
                tooltipFavoriten = StringResolver.GetString(11372);
            // This is a static setting of GuiManager, so it also applies to later callers of
            // AddNewLinesForTooltip elsewhere in the process.
            ITLib.GuiManager.maximumSingleLineTooltipLength = 40;
            tooltipFavoriten = ITLib.GuiManager.AddNewLinesForTooltip(tooltipFavoriten);
            toolTipUser.SetToolTip(listBoxFavoriten, tooltipFavoriten);
            #endregion

            textBoxNeueDatei.ReadOnly = false;
        }

        #region Fenster verschieben und Titelleiste
        /// <summary>
        /// e.Location is relative to the control that raised the event. Down and move events always
        /// come from the same control, so the offset stays consistent.
        /// </summary>
        private void frmKompErsetz_MouseDown(object sender, MouseEventArgs e)
        {
            isMouseDown = true;
            mouseOffset = e.Location;
        }
        private void frmKompErsetz_MouseMove(object sender, MouseEventArgs e)
        {
            if (isMouseDown)
            {
                // Moves the form by how far the cursor has moved since the press. For example, a
                // press at (10,5) and a move event at (15,9) shift the form by (5,4).
                this.Location = new Point(this.Location.X - mouseOffset.X + e.Location.X, this.Location.Y - mouseOffset.Y + e.Location.Y);
                // Repaints at once so the window follows the cursor without lagging.
                this.Update();
            }
        }
        private void frmKompErsetz_MouseUp(object sender, MouseEventArgs e)
        {
            isMouseDown = false;
        }
        private void btnMinimieren_MouseEnter(object sender, EventArgs e)
        {
            btnMinimieren.BackColor = Color.SteelBlue;
            btnMinimieren.ForeColor = Color.White;
        }
        private void btnMinimieren_MouseLeave(object sender, EventArgs e)
        {
            btnMinimieren.BackColor = Color.White;
            btnMinimieren.ForeColor = Color.Black;
        }
        private void btnMinimieren_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }
        private void btnSchliessen_MouseEnter(object sender, EventArgs e)
        {
            btnSchliessen.ForeColor = Color.Red;
            btnSchliessen.BackColor = Color.White;
        }
        private void btnSchliessen_MouseLeave(object sender, EventArgs e)
        {
            btnSchliessen.ForeColor = Color.Black;
            btnSchliessen.BackColor = Color.White;
        }
        private void btnSchliessen_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosed, which enables the Inventor button again.
            Close();
        }
        private void linkLabelHilfe_Click(object sender, EventArgs e)
        {
            // Starts whatever the resolved string names through the shell. The link label also has
            // LinkClicked wired to the help viewer, so one click runs both.
            System.Diagnostics.Process.Start(StringResolver.GetString(11707));
        }
        private void frmKompErsetz_Shown(object sender, EventArgs e)
        {
            // From here on, edits to the hidden-path box can enable the apply button.
            blnInit = false;
        }
        #endregion

        #region Neue Datei und IDW prüfen
        /// <summary>
        /// Looks for the component's drawing in a fixed order and returns the first path that
        /// exists, or an empty string. First it tries the document path with extension 12141, then
        /// downloads it by file name and checks again. Next it tries the configured folder plus the
        /// configured or component name with extension 12141. After that it repeats the same steps
        /// with extension 8355, each followed by a download and a second check.
        /// </summary>
        private string GetIDWFile(string docFile)
        {
            string idwFile = Path.ChangeExtension(docFile, StringResolver.GetString(12141));
            if (File.Exists(idwFile))
                return idwFile;
            // DownloadFiles gets the active document and only the bare file name. The check that
            // follows decides whether the download produced the file.
            ITLib.VaultTools.DownloadFiles(m_inventorApp.ActiveDocument, Path.GetFileName(idwFile));
            if (File.Exists(idwFile))
                return idwFile;

            string komponente = Path.GetFileNameWithoutExtension(docFile);
            // The folder and the name come from the configuration section named after the
            // component. An empty name falls back to the component name.
            string verzeichnis = ITKonfigHelper.KonfigHelper.LesePfad(konfigDatei, komponente, StringResolver.GetString(8333));
            string idwName = ITKonfigHelper.KonfigHelper.LeseWert(konfigDatei, komponente, StringResolver.GetString(8338));
            if (idwName == "")
                idwName = komponente;

            // The folder string is joined directly with the name, with no separator added, so it
            // is used exactly as LesePfad returns it.
            idwFile = verzeichnis + idwName + StringResolver.GetString(12141);
            if (File.Exists(idwFile))
                return idwFile;

            idwFile = Path.ChangeExtension(docFile, StringResolver.GetString(8355));
            if (File.Exists(idwFile))
                return idwFile;
            ITLib.VaultTools.DownloadFiles(m_inventorApp.ActiveDocument, Path.GetFileName(idwFile));
            if (File.Exists(idwFile))
                return idwFile;

            idwFile = verzeichnis + idwName + StringResolver.GetString(8355);
            if (File.Exists(idwFile))
                return idwFile;
            ITLib.VaultTools.DownloadFiles(m_inventorApp.ActiveDocument, Path.GetFileName(idwFile));
            if (File.Exists(idwFile))
                return idwFile;

            return "";
        }
        /// <summary>
        /// Both branches hide the error label and enable the drawing option. The config checkbox is
        /// enabled only when the new file already exists on disk.
        /// </summary>
        private void IDWOptionenFreigeben()
        {
            if (File.Exists(textBoxNeueDatei.Text))
            {
                labelFehlerIDW.Visible = false;
                checkBoxIDWOption.Enabled = true;
                checkBoxKonfigVerwenden.Enabled = true;
                return;
            }
            labelFehlerIDW.Visible = false;
            checkBoxIDWOption.Enabled = true;
        }
        /// <summary>
        /// Runs the checks in a fixed order and stops at the first failure. Any failure disables
        /// OK, clears the new drawing path, tints the box MistyRose and shows a resolved message.
        /// An exception anywhere is caught and ignored, which leaves the controls as they were at
        /// that point.
        /// </summary>
        private void textBoxNeueDatei_TextChanged(object sender, EventArgs e)
        {
            try
            {
                labelFehlerNeueDatei.ForeColor = Color.Red;
                labelFehlerNeueDatei.Font = new Font(labelFehlerNeueDatei.Font, FontStyle.Bold);

                if (textBoxNeueDatei.Text == textBoxAlteDatei.Text)
                {
                    btnOK.Enabled = false;
                    textBoxNeueIDW.Text = "";
                    textBoxNeueDatei.BackColor = Color.MistyRose;
                    labelFehlerNeueDatei.Text = StringResolver.GetString(8360);
                    return;
                }
                // The path must contain the resolved string 8388, otherwise it is rejected before
                // the extension check.
                if (!textBoxNeueDatei.Text.Contains(StringResolver.GetString(8388)))
                {
                    btnOK.Enabled = false;
                    textBoxNeueIDW.Text = "";
                    textBoxNeueDatei.BackColor = Color.MistyRose;
                    labelFehlerNeueDatei.Text = StringResolver.GetString(8390);
                    return;
                }

                string alteErweiterung = Path.GetExtension(textBoxAlteDatei.Text).ToLower();
                string neueErweiterung = Path.GetExtension(textBoxNeueDatei.Text).ToLower();
                // Both extensions are compared in lower case. The new one must equal the old one
                // and also be one of the two allowed extensions.
                if (neueErweiterung != alteErweiterung || (neueErweiterung != StringResolver.GetString(8440) && neueErweiterung != StringResolver.GetString(8445)))
                {
                    btnOK.Enabled = false;
                    textBoxNeueIDW.Text = "";
                    textBoxNeueDatei.BackColor = Color.MistyRose;
                    labelFehlerNeueDatei.Text = StringResolver.GetString(8418);
                    return;
                }

                if (Directory.Exists(Path.GetDirectoryName(textBoxNeueDatei.Text)))
                {
                    try
                    {
                        // Looks up an open document by the new file name plus the old extension.
                        // If the lookup succeeds, that name is already loaded in Inventor and the
                        // path is rejected. If it throws, the empty catch treats the name as not
                        // open and checking goes on.
                        Inventor.Document offenesDokument = m_inventorApp.Documents.ItemByName[Path.GetFileNameWithoutExtension(textBoxNeueDatei.Text) + alteErweiterung];
                        btnOK.Enabled = false;
                        textBoxNeueIDW.Text = "";
                        textBoxNeueDatei.BackColor = Color.MistyRose;
                        labelFehlerNeueDatei.Text = StringResolver.GetString(8192);
                        return;
                    }
                    catch { }

                    labelFehlerNeueDatei.Text = "";
                    textBoxNeueDatei.BackColor = SystemColors.Window;
                    btnOK.Enabled = true;
                    // When the new drawing box holds the resolved marker string 8231, the derived
                    // drawing path is left as it is.
                    if (textBoxNeueIDW.Text == StringResolver.GetString(8231))
                        return;
                    // The drawing path is recalculated only when drawing copy is checked and the
                    // old drawing exists.
                    if (checkBoxIDWKopieren.Checked && File.Exists(textBoxAlteIDW.Text))
                    {
                        checkBoxKonfigVerwenden.Enabled = true;
                        NeueIDWBerechnen();
                    }
                }
                else
                {
                    btnOK.Enabled = false;
                    textBoxNeueIDW.Text = "";
                    textBoxNeueDatei.BackColor = Color.MistyRose;
                    labelFehlerNeueDatei.Text = StringResolver.GetString(8257);
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// The number generator gets this form's handle as its parent. Cancelling clears the
        /// new-file box, which runs the TextChanged checks again.
        /// </summary>
        private void btnNummerngenerator_Click(object sender, EventArgs e)
        {
            InventorTools.frmNummerngenerator nummerngenerator = new InventorTools.frmNummerngenerator((int)this.Handle, nummernTyp, nummernPfad, StringResolver.GetString(8311), false);
            if (nummerngenerator.ShowDialog() == DialogResult.OK)
            {
                textBoxNeueDatei.Text = nummerngenerator.NeuerDateiname;
                // After a generated name is accepted, the browse button's click handler runs on
                // it.
                btnDurchsuchen.PerformClick();
            }
            else
                textBoxNeueDatei.Text = "";
        }
        /// <summary>
        /// Inventor save-event handler. It does nothing unless blnReplace is set and the event is
        /// the before-save call. In that case it takes the first context value (Inventor
        /// collections start at 1), cuts it at the last match of string 8604 (only when that match
        /// is past index 0), shows the result, cancels the save and clears blnReplace.
        /// </summary>
        private void OnSaveDocument(Inventor._Document DocumentObject, Inventor.EventTimingEnum BeforeOrAfter, Inventor.NameValueMap Context, out Inventor.HandlingCodeEnum HandlingCode)
        {
            // This flag is set on every save event, whether or not the name is taken over.
            blnDropReplaceNumberGenText = true;
            HandlingCode = Inventor.HandlingCodeEnum.kEventNotHandled;
            if (blnReplace && BeforeOrAfter == Inventor.EventTimingEnum.kBefore)
            {
                textBoxNeueDatei.ReadOnly = false;
                droppedText = (string)Context.Value[Context.Name[1]];
                int pos = droppedText.LastIndexOf(StringResolver.GetString(8604));
                if (pos > 0)
                    droppedText = droppedText.Substring(0, pos);
                textBoxNeueDatei.Text = droppedText;
                textBoxNeueDatei.SelectionStart = textBoxNeueDatei.Text.Length;
                // The text box ends up read-only, so the taken-over name cannot be edited by hand.
                textBoxNeueDatei.ReadOnly = true;
                HandlingCode = Inventor.HandlingCodeEnum.kEventCanceled;
                blnReplace = false;
            }
        }
        /// <summary>
        /// Runs only when the toggle becomes checked. Unchecking it at the end raises the event
        /// again, and that second call returns at once.
        /// </summary>
        private void checkBoxAuswaehlen_CheckedChanged(object sender, EventArgs e)
        {
            if (!checkBoxAuswaehlen.Checked)
                return;

            SetForegroundWindow(new IntPtr(m_inventorApp.ActiveView.HWND));
            Inventor.ComponentOccurrence occ = null;
            // Keeps asking for a pick until the user selects an occurrence whose document differs
            // from the old file. A cancelled pick returns null and exits with the toggle still
            // checked.
            while (true)
            {
                occ = (Inventor.ComponentOccurrence)m_inventorApp.CommandManager.Pick(Inventor.SelectionFilterEnum.kAssemblyOccurrenceFilter, StringResolver.GetString(8606));
                if (occ == null)
                    return;
                if (occ.ReferencedDocumentDescriptor.FullDocumentName != textBoxAlteDatei.Text)
                    break;
                MessageBox.Show(this, StringResolver.GetString(8611), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            textBoxNeueDatei.Text = occ.ReferencedDocumentDescriptor.FullDocumentName;
            checkBoxAuswaehlen.Image = Properties.Resources.BitmapG;
            checkBoxAuswaehlen.Checked = false;
        }
        /// <summary>
        /// Builds the new drawing path from the new component path. On bad input it only tints the
        /// box MistyRose and leaves the drawing path untouched.
        /// </summary>
        private void NeueIDWBerechnen()
        {
            string neueDatei = textBoxNeueDatei.Text;
            int pos = neueDatei.LastIndexOf(StringResolver.GetString(8703));
            // Needs at least one match of string 8703 and at least six characters in the path.
            if (pos < 0 || neueDatei.Length < 6)
            {
                textBoxNeueDatei.BackColor = Color.MistyRose;
                return;
            }
            if (Path.GetExtension(textBoxNeueDatei.Text).ToLower() != Path.GetExtension(textBoxAlteDatei.Text).ToLower())
            {
                textBoxNeueDatei.BackColor = Color.MistyRose;
                return;
            }
            string komponente = Path.GetFileNameWithoutExtension(textBoxNeueDatei.Text);
            if (komponente.Length < 1)
            {
                textBoxNeueDatei.BackColor = Color.MistyRose;
                return;
            }

            string verzeichnis = "";
            if (checkBoxKonfigVerwenden.Checked)
                verzeichnis = ITKonfigHelper.KonfigHelper.LesePfad(konfigDatei, komponente, StringResolver.GetString(8673));
            // Without a configured folder, the folder is the new path up to and including the last
            // match. For example, a match starting at index 9 yields the first 10 characters.
            if (verzeichnis == "")
                verzeichnis = neueDatei.Substring(0, pos + 1);

            string idwName = "";
            if (checkBoxKonfigVerwenden.Checked)
                idwName = ITKonfigHelper.KonfigHelper.LeseWert(konfigDatei, komponente, StringResolver.GetString(8471));
            if (idwName == "")
                idwName = komponente;

            // The drawing keeps the old drawing's extension whatever name was chosen.
            string neueIDW = Path.Combine(verzeichnis, idwName + Path.GetExtension(textBoxAlteIDW.Text));
            textBoxNeueIDW.Text = neueIDW;
            textBoxNeueIDW.SelectionStart = textBoxNeueIDW.Text.Length;
        }
        private void checkBoxAlteKomponente_CheckedChanged(object sender, EventArgs e)
        {
            // The hide and disable choices apply only while the old-component option is checked.
            radioButtonDeaktivieren.Enabled = checkBoxAlteKomponente.Checked;
            radioButtonUnsichtbar.Enabled = checkBoxAlteKomponente.Checked;
        }
        private void checkBoxKonfigVerwenden_CheckedChanged(object sender, EventArgs e)
        {
            // The recalculation ignores whether drawing copy is checked.
            NeueIDWBerechnen();
        }
        /// <summary>
        /// Walks the occurrence tree depth first. Suppressed occurrences are skipped together with
        /// their whole subtree. Every other occurrence is searched recursively, including matching
        /// ones.
        /// </summary>
        private void AlteKomponenteBearbeiten(Inventor.ComponentOccurrencesEnumerator occurrences, string fileName)
        {
            foreach (Inventor.ComponentOccurrence occ in occurrences)
            {
                if (occ.Suppressed)
                    continue;

                // Matches by the full file name of the occurrence's definition document, so every
                // instance of the same file is handled.
                if (((Inventor.Document)occ.Definition.Document).FullFileName == fileName)
                {
                    // A nested occurrence is changed through a proxy created in its parent
                    // occurrence's context, so the change applies within this assembly. Top-level
                    // occurrences are changed directly.
                    if (occ.ParentOccurrence != null)
                    {
                        object proxyObjekt;
                        occ.ParentOccurrence.CreateGeometryProxy(occ, out proxyObjekt);
                        Inventor.ComponentOccurrenceProxy proxy = proxyObjekt as Inventor.ComponentOccurrenceProxy;
                        if (proxy != null && checkBoxAlteKomponente.Checked)
                        {
                            if (radioButtonUnsichtbar.Checked)
                                proxy.Visible = false;
                            else
                                proxy.Enabled = false;
                        }
                    }
                    else if (checkBoxAlteKomponente.Checked)
                    {
                        if (radioButtonUnsichtbar.Checked)
                            occ.Visible = false;
                        else
                            occ.Enabled = false;
                    }
                    // The name is cleared for every match, even when the old-component option is
                    // off.
                    occ.Name = "";
                }
                AlteKomponenteBearbeiten(occ.SubOccurrences, fileName);
            }
        }
        #endregion

        #region Beim Schließen, Hilfe
        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            // Switches Inventor's silent mode off before the form closes.
            m_inventorApp.SilentOperation = false;
            Close();
        }
        private void frmKompErsetz_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The only place that enables the Inventor button again. It runs however the form
            // closes.
            buttonDef.Enabled = true;
        }
        private void frmKompErsetz_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            InventorTools.ITHilfe.Anzeigen(this.Name);
            // Cancelling stops the form from entering its default context-help mode after the help
            // viewer is opened.
            e.Cancel = true;
        }
        private void frmKompErsetz_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            InventorTools.ITHilfe.Anzeigen(this.Name);
        }
        private void LinkLabelHilfe_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            InventorTools.ITHilfe.Anzeigen(this.Name);
        }
        #endregion

        #region Fenstergröße umschalten
        /// <summary>
        /// Tag holds the expanded or collapsed state as a resolved string. It is null at first, so
        /// the first click takes the last branch. At designer sizes, expanding gives 69 + 649 + 12
        /// = 730, matching the designer ClientSize. Collapsing gives 69 + 406 + 18 = 493.
        /// </summary>
        private void btnOptionenUmschalten_Click(object sender, EventArgs e)
        {
            if (btnOptionenUmschalten.Tag is string)
            {
                if ((string)btnOptionenUmschalten.Tag == StringResolver.GetString(9733))
                {
                    this.ClientSize = new Size(this.ClientSize.Width, panelKopf.Height + btnOptionenUmschalten.Bottom + 18);
                    btnOptionenUmschalten.Tag = StringResolver.GetString(9740);
                    btnOptionenUmschalten.Text = StringResolver.GetString(9737);
                    // When collapsed, the favourites panel ends 3 pixels below the preview, which
                    // hides the display options group.
                    panelFavoriten.Height = pictureBoxVorschau.Bottom + 3;
                    return;
                }
                this.ClientSize = new Size(this.ClientSize.Width, panelKopf.Height + labelInfo3.Bottom + 12);
                btnOptionenUmschalten.Tag = StringResolver.GetString(9733);
                btnOptionenUmschalten.Text = StringResolver.GetString(9743);
                panelFavoriten.Height = groupBoxAnzeige.Bottom + 12;
                return;
            }
            // On the first click the header height is not added, so the height is
            // labelInfo3.Bottom + 12 (661 at designer sizes).
            this.ClientSize = new Size(this.ClientSize.Width, labelInfo3.Bottom + 12);
            btnOptionenUmschalten.Tag = StringResolver.GetString(9733);
            btnOptionenUmschalten.Text = StringResolver.GetString(9743);
        }
        /// <summary>
        /// Toggles the width to show or hide the favourites column and saves the choice at once. At
        /// designer sizes the hidden width is 496 + 24 = 520 and the shown width is 831, or 843 on
        /// the first click. The form's MinimumSize and MaximumSize still limit the result.
        /// </summary>
        private void btnFavoritenUmschalten_Click(object sender, EventArgs e)
        {
            if (btnFavoritenUmschalten.Tag is string)
            {
                if ((string)btnFavoritenUmschalten.Tag == StringResolver.GetString(9778))
                {
                    this.ClientSize = new Size(labelTitel.Right + 24, this.ClientSize.Height);
                    btnFavoritenUmschalten.Tag = StringResolver.GetString(9785);
                    btnFavoritenUmschalten.Text = StringResolver.GetString(9782);
                    Settings.Default.FavoritSichtbar = false;
                }
                else
                {
                    this.ClientSize = new Size(panelFavoriten.Right, this.ClientSize.Height);
                    btnFavoritenUmschalten.Tag = StringResolver.GetString(9778);
                    btnFavoritenUmschalten.Text = StringResolver.GetString(9788);
                    Settings.Default.FavoritSichtbar = true;
                }
            }
            else
            {
                this.ClientSize = new Size(panelFavoriten.Right + 12, this.ClientSize.Height);
                btnFavoritenUmschalten.Tag = StringResolver.GetString(9778);
                btnFavoritenUmschalten.Text = StringResolver.GetString(9788);
                Settings.Default.FavoritSichtbar = true;
            }
            Settings.Default.Save();
        }
        #endregion

        #region Favoritenliste
        private void listBoxFavoriten_Click(object sender, EventArgs e)
        {
            // Shows the preview only for a real selection with preview enabled. The preview
            // checkbox is hidden by the designer but starts checked.
            if (listBoxFavoriten.Tag is List<string> && listBoxFavoriten.SelectedIndex > -1 && checkBoxVorschau.Checked)
                VorschauAnzeigen();
        }
        private void listBoxFavoriten_DoubleClick(object sender, EventArgs e)
        {
            if (!(listBoxFavoriten.Tag is List<string>) || listBoxFavoriten.SelectedIndex <= -1)
                return;

            // Maps the display text back to the first stored path that contains it. With only file
            // names shown, two paths with the same file name resolve to whichever one comes first
            // in Tag.
            string datei = ((List<string>)listBoxFavoriten.Tag).Find(s => s.Contains(listBoxFavoriten.Text));
            if (datei == null)
                return;
            // A path that no longer exists gets Normal attributes, so it is handled as a missing
            // file below.
            FileAttributes attrib = (File.Exists(datei) || Directory.Exists(datei)) ? File.GetAttributes(datei) : FileAttributes.Normal;
            // The message is shown without returning, so the same path is still written into the
            // text box.
            if (textBoxAlteDatei.Text == datei)
                MessageBox.Show(StringResolver.GetString(9791), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);

            if (!attrib.HasFlag(FileAttributes.Directory) && !File.Exists(datei))
            {
                MessageBox.Show(StringResolver.GetString(9797) + datei + StringResolver.GetString(9840), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (!attrib.HasFlag(FileAttributes.Directory) && Path.GetExtension(textBoxAlteDatei.Text).ToLower() != Path.GetExtension(datei).ToLower())
            {
                MessageBox.Show(StringResolver.GetString(9826), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (attrib.HasFlag(FileAttributes.Directory) && !Directory.Exists(datei))
            {
                MessageBox.Show(StringResolver.GetString(10125) + datei + StringResolver.GetString(9840), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // A folder gets the resolved string 10174 appended, then the old file's extension.
            if (attrib.HasFlag(FileAttributes.Directory) && !datei.EndsWith(StringResolver.GetString(10174)))
                datei = datei + StringResolver.GetString(10174);

            textBoxNeueDatei.Text = datei;
            if (attrib.HasFlag(FileAttributes.Directory))
            {
                textBoxNeueDatei.Text = textBoxNeueDatei.Text + Path.GetExtension(textBoxAlteDatei.Text);
                // Puts the caret 4 characters from the end. With a four-character extension such
                // as ".ipt", the caret sits just before it, ready for typing a name.
                textBoxNeueDatei.SelectionStart = textBoxNeueDatei.Text.Length - 4;
            }
            else
                textBoxNeueDatei.SelectionStart = textBoxNeueDatei.Text.Length;
            textBoxNeueDatei.Focus();
        }
        private void checkBoxVorschau_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxVorschau.Checked)
            {
                VorschauAnzeigen();
                // When the options area is in the state marked by string 10144, the options toggle
                // is pressed so the preview becomes visible.
                if (btnOptionenUmschalten.Tag is string && (string)btnOptionenUmschalten.Tag == StringResolver.GetString(10144))
                {
                    btnOptionenUmschalten.PerformClick();
                    return;
                }
            }
            else
                pictureBoxVorschau.Image = null;
        }
        /// <summary>
        /// The image is cleared first, so a missing file or a failed thumbnail leaves the box
        /// empty.
        /// </summary>
        private void VorschauAnzeigen()
        {
            pictureBoxVorschau.Image = null;
            if (!(listBoxFavoriten.Tag is List<string>) || listBoxFavoriten.SelectedIndex <= -1)
                return;

            // Uses EndsWith, unlike the Contains match in the double-click handler, to find the
            // stored path for the selection.
            string datei = ((List<string>)listBoxFavoriten.Tag).Find(s => s.EndsWith(listBoxFavoriten.Text));
            if (File.Exists(datei))
            {
                try
                {
                    // The Windows shell thumbnail is read through ShellFile. Any exception is
                    // swallowed.
                    Bitmap vorschau = ShellFile.FromFilePath(datei).Thumbnail.LargeBitmap;
                    pictureBoxVorschau.Image = vorschau;
                }
                catch
                {
                }
            }
        }
        private void DragDropRegistrieren(Control control)
        {
            control.AllowDrop = true;
            control.DragEnter += new DragEventHandler(this.listBoxFavoriten_DragEnter);
            control.DragDrop += new DragEventHandler(this.listBoxFavoriten_DragDrop);
        }
        private void listBoxFavoriten_DragEnter(object sender, DragEventArgs e)
        {
            // Only file lists and text get the Copy effect. Other data keeps the default effect,
            // so dropping it is refused.
            if (!(e.Data.GetDataPresent(DataFormats.FileDrop) || (e.Data.GetDataPresent(DataFormats.Text))))
                return;
            e.Effect = DragDropEffects.Copy;
        }
        private void listBoxFavoriten_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // Each dropped path, file or folder, goes through BenutzerListeSetzen, which
                // applies the extension filter.
                String[] array = (String[])e.Data.GetData(DataFormats.FileDrop);
                for (int i = 0; i < array.Length; i++)
                    BenutzerListeSetzen(array[i]);
                return;
            }
            if (e.Data.GetDataPresent(DataFormats.Text))
            {
                string text = e.Data.GetData(DataFormats.Text) as string;
                // Dropped text is accepted only when it names an existing file, so a folder given
                // as text is ignored.
                if (File.Exists(text))
                    BenutzerListeSetzen(text);
            }
        }
        private void einfuegenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Einfuegen();
        }
        private void listBoxFavoriten_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete removes the selected entries. Any other key goes on to the Ctrl+V check.
            if (e.KeyCode == Keys.Delete)
            {
                if (listBoxFavoriten.Items.Count > 0 && listBoxFavoriten.Tag is List<string>)
                {
                    List<string> list = (List<string>)listBoxFavoriten.Tag;
                    // Removes from the highest selected index down so earlier removals do not
                    // shift the indices still to be processed; the stored entry whose displayed
                    // text matches the removed item is removed from the stored list.
                    int index = listBoxFavoriten.SelectedIndices.Count - 1;
                    for (; index >= 0; index--)
                    {
                        int selectedIndex = listBoxFavoriten.SelectedIndices[index];
                        string anzeige = listBoxFavoriten.Items[selectedIndex].ToString();
                        listBoxFavoriten.Items.RemoveAt(selectedIndex);
                        // The stored path is found by rebuilding its display text, so AnzeigeText
                        // has to match what BenutzerListeSetzen displayed for the entry to be
                        // removed from Tag.
                        int listIndex = list.FindIndex(s => AnzeigeText(s) == anzeige);
                        if (listIndex >= 0)
                            list.RemoveAt(listIndex);
                    }
                    listBoxFavoriten.Tag = list;
                }
                return;
            }
            if (e.Control && e.KeyCode == Keys.V)
                this.Einfuegen();
        }
        /// <summary>
        /// Builds the text shown for a stored path in the current display mode. Folders always keep
        /// the full path when only names are shown. Replace removes every match, not just a leading
        /// one, so hiding "C:\Daten\" turns "C:\Daten\A\b.ipt" into "A\b.ipt".
        /// </summary>
        private string AnzeigeText(string pfad)
        {
            if (radioButtonVollstaendigerPfad.Checked)
                return pfad;
            if (radioButtonNurDateiname.Checked)
                return Directory.Exists(pfad) ? pfad : Path.GetFileName(pfad);
            return textBoxAusZuBlendenderPfad.Text.Length > 0 ? pfad.Replace(textBoxAusZuBlendenderPfad.Text, "") : pfad;
        }
        /// <summary>
        /// Clipboard text takes priority. If the text is not an existing file, nothing is added,
        /// and the file list is not checked.
        /// </summary>
        private void Einfuegen()
        {
            if (Clipboard.ContainsText())
            {
                string aktuelleKomponente = Clipboard.GetText();
                if (File.Exists(aktuelleKomponente))
                {
                    this.BenutzerListeSetzen(aktuelleKomponente);
                    return;
                }
            }
            else if (Clipboard.ContainsFileDropList())
            {
                foreach (string aktuelleKomponente in Clipboard.GetFileDropList())
                    BenutzerListeSetzen(aktuelleKomponente);
            }
        }
        /// <summary>
        /// Stores a path in Tag and shows it in the current display mode. The path must exist,
        /// because File.GetAttributes is called on it first. Files pass only with one of the two
        /// resolved extensions; folders always pass.
        /// </summary>
        private void BenutzerListeSetzen(string addItem)
        {
            List<string> list = new List<string>();
            if (listBoxFavoriten.Tag is List<string>)
                list = (List<string>)listBoxFavoriten.Tag;

            FileAttributes attrib = File.GetAttributes(addItem);
            if (!attrib.HasFlag(FileAttributes.Directory))
            {
                string extension = Path.GetExtension(addItem).ToLower();
                if (extension != StringResolver.GetString(10147) && extension != StringResolver.GetString(10152))
                    return;
            }

            // Compares the raw path with the shown items, so it catches an earlier entry only when
            // full paths are displayed.
            if (listBoxFavoriten.Items.Contains(addItem))
                return;

            // Tag never holds a path twice, whatever the display mode.
            if (!list.Contains(addItem))
                list.Add(addItem);
            listBoxFavoriten.Tag = list;

            if (radioButtonVollstaendigerPfad.Checked)
            {
                listBoxFavoriten.Items.Add(addItem);
                return;
            }
            if (radioButtonNurDateiname.Checked)
            {
                if (attrib.HasFlag(FileAttributes.Directory))
                {
                    listBoxFavoriten.Items.Add(addItem);
                    return;
                }
                listBoxFavoriten.Items.Add(Path.GetFileName(addItem));
                return;
            }
            // With path hiding chosen but an empty hide text, the path is stored but nothing is
            // shown. The list box is sorted, so display order can differ from Tag order.
            if (textBoxAusZuBlendenderPfad.Text.Length > 0)
                listBoxFavoriten.Items.Add(addItem.Replace(textBoxAusZuBlendenderPfad.Text, ""));
        }
        #endregion

        #region Anzeigeoptionen der Favoritenliste
        private void radioButtonVollstaendigerPfad_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires for the button being unchecked too, so only the newly checked
            // one rebuilds the list.
            if (radioButtonVollstaendigerPfad.Checked)
                ListeAktualisieren();
        }
        private void radioButtonNurDateiname_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonNurDateiname.Checked)
                ListeAktualisieren();
        }
        private void radioButtonPfadTeilAusblenden_CheckedChanged(object sender, EventArgs e)
        {
            // The hide text box is editable only in path-hiding mode.
            textBoxAusZuBlendenderPfad.Enabled = radioButtonPfadTeilAusblenden.Checked;
            if (radioButtonPfadTeilAusblenden.Checked)
                ListeAktualisieren();
        }
        private void textBoxAusZuBlendenderPfad_TextChanged(object sender, EventArgs e)
        {
            // The apply button turns on only after start-up, while the user is typing in the box,
            // and only when the text is an existing folder.
            if (!blnInit)
                btnPfadteilUebernehmen.Enabled = textBoxAusZuBlendenderPfad.Focused && Directory.Exists(textBoxAusZuBlendenderPfad.Text);
        }
        private void btnPfadteilUebernehmen_Click(object sender, EventArgs e)
        {
            ListeAktualisieren();
            btnPfadteilUebernehmen.Enabled = false;
        }
        /// <summary>
        /// Rebuilds the display from the stored list. Every item is already in that list, so
        /// BenutzerListeSetzen never adds to it, and the foreach is never broken by a change to the
        /// list.
        /// </summary>
        private void ListeAktualisieren()
        {
            if (listBoxFavoriten.Tag is List<string>)
            {
                List<string> list = (List<string>)listBoxFavoriten.Tag;
                listBoxFavoriten.Items.Clear();
                foreach (string item in list)
                    BenutzerListeSetzen(item);
            }
        }
        private void panelInhalt_Paint(object sender, PaintEventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// The components container disposes the tooltip and the context menu that were created
        /// with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Designer
        private IContainer components;
        private CheckBox checkBoxKonfigVerwenden;
        private CheckBox checkBoxIDWKopieren;
        private Label labelInfo1;
        private Label labelInfo2;
        private Label labelInfo3;
        private CheckBox checkBoxIDWOption;
        private CheckBox checkBoxAlteKomponente;
        private RadioButton radioButtonUnsichtbar;
        private RadioButton radioButtonDeaktivieren;
        private ToolTip toolTipUser;
        private ListBox listBoxFavoriten;
        private GroupBox groupBoxAnzeige;
        private TextBox textBoxAusZuBlendenderPfad;
        private RadioButton radioButtonPfadTeilAusblenden;
        private RadioButton radioButtonNurDateiname;
        private RadioButton radioButtonVollstaendigerPfad;
        private ContextMenuStrip contextMenuFavoriten;
        private ToolStripMenuItem einfuegenToolStripMenuItem;
        private Button btnPfadteilUebernehmen;
        private PictureBox pictureBoxVorschau;
        private CheckBox checkBoxVorschau;
        private Panel panelKopf;
        private Button btnMinimieren;
        private Button btnSchliessen;
        private Label labelTitel;
        private LinkLabel linkLabelHilfe;
        private Label labelUeberschriftOptionen;
        private Panel panelTrennlinie;
        private Label labelUeberschriftFavoriten;
        private Panel panelInhalt;
        private Panel panelFavoriten;
        private Label labelUntertitel;
        private PictureBox pictureBoxAlteDatei;
        private Button btnFavoritenUmschalten;
        private Label labelAlteDatei;
        private TextBox textBoxAlteDatei;
        private Label labelUeberschriftKomponente;
        private Button btnOptionenUmschalten;
        private Label labelAlteIDW;
        private Label labelUeberschriftIDW;
        private TextBox textBoxNeueDatei;
        private Label labelFehlerNeueDatei;
        private CheckBox checkBoxAuswaehlen;
        private Button btnDurchsuchen;
        private PictureBox pictureBoxNeueDatei;
        private Button btnNummerngenerator;
        private Button btnAbbrechen;
        private TextBox textBoxNeueIDW;
        private Label labelNeueDatei;
        private Button btnOK;
        private TextBox textBoxAlteIDW;
        private Label labelFehlerIDW;
        private Label labelNeueIDW;
        private Panel panelOptionAlteKomponente;
        private TableLayoutPanel tableLayoutFavoriten;

        /// <summary>
        /// Creates and places every control and wires most event handlers, including
        /// textBoxNeueDatei_TextChanged and the favourites handlers. It sets the form to no border,
        /// 835 by 730 client pixels, DPI scaling and size limits. The list box is sorted with
        /// multi-selection. Drawing copy and config use start checked, and the preview checkbox
        /// starts checked but hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmKompErsetz));
            this.checkBoxKonfigVerwenden = new CheckBox();
            this.checkBoxIDWKopieren = new CheckBox();
            this.labelInfo1 = new Label();
            this.labelInfo2 = new Label();
            this.labelInfo3 = new Label();
            this.checkBoxIDWOption = new CheckBox();
            this.checkBoxAlteKomponente = new CheckBox();
            this.radioButtonUnsichtbar = new RadioButton();
            this.radioButtonDeaktivieren = new RadioButton();
            this.toolTipUser = new ToolTip(this.components);
            this.textBoxAusZuBlendenderPfad = new TextBox();
            this.listBoxFavoriten = new ListBox();
            this.contextMenuFavoriten = new ContextMenuStrip(this.components);
            this.einfuegenToolStripMenuItem = new ToolStripMenuItem();
            this.groupBoxAnzeige = new GroupBox();
            this.btnPfadteilUebernehmen = new Button();
            this.radioButtonPfadTeilAusblenden = new RadioButton();
            this.radioButtonNurDateiname = new RadioButton();
            this.radioButtonVollstaendigerPfad = new RadioButton();
            this.checkBoxVorschau = new CheckBox();
            this.panelKopf = new Panel();
            this.labelUntertitel = new Label();
            this.btnMinimieren = new Button();
            this.btnSchliessen = new Button();
            this.labelTitel = new Label();
            this.linkLabelHilfe = new LinkLabel();
            this.labelUeberschriftOptionen = new Label();
            this.panelTrennlinie = new Panel();
            this.labelUeberschriftFavoriten = new Label();
            this.pictureBoxVorschau = new PictureBox();
            this.panelInhalt = new Panel();
            this.panelOptionAlteKomponente = new Panel();
            this.pictureBoxAlteDatei = new PictureBox();
            this.btnFavoritenUmschalten = new Button();
            this.labelAlteDatei = new Label();
            this.textBoxAlteDatei = new TextBox();
            this.labelUeberschriftKomponente = new Label();
            this.btnOptionenUmschalten = new Button();
            this.labelAlteIDW = new Label();
            this.labelUeberschriftIDW = new Label();
            this.textBoxNeueDatei = new TextBox();
            this.labelFehlerNeueDatei = new Label();
            this.checkBoxAuswaehlen = new CheckBox();
            this.btnDurchsuchen = new Button();
            this.pictureBoxNeueDatei = new PictureBox();
            this.btnNummerngenerator = new Button();
            this.btnAbbrechen = new Button();
            this.textBoxNeueIDW = new TextBox();
            this.labelNeueDatei = new Label();
            this.btnOK = new Button();
            this.textBoxAlteIDW = new TextBox();
            this.labelFehlerIDW = new Label();
            this.labelNeueIDW = new Label();
            this.panelFavoriten = new Panel();
            this.tableLayoutFavoriten = new TableLayoutPanel();
            this.contextMenuFavoriten.SuspendLayout();
            this.groupBoxAnzeige.SuspendLayout();
            this.panelKopf.SuspendLayout();
            ((ISupportInitialize)(this.pictureBoxVorschau)).BeginInit();
            this.panelInhalt.SuspendLayout();
            this.panelOptionAlteKomponente.SuspendLayout();
            ((ISupportInitialize)(this.pictureBoxAlteDatei)).BeginInit();
            ((ISupportInitialize)(this.pictureBoxNeueDatei)).BeginInit();
            this.panelFavoriten.SuspendLayout();
            this.tableLayoutFavoriten.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBoxKonfigVerwenden
            // 
            this.checkBoxKonfigVerwenden.AutoSize = true;
            this.checkBoxKonfigVerwenden.Checked = true;
            this.checkBoxKonfigVerwenden.CheckState = CheckState.Checked;
            this.checkBoxKonfigVerwenden.Location = new Point(59, 483);
            this.checkBoxKonfigVerwenden.Name = StringResolver.GetString(14563);
            this.checkBoxKonfigVerwenden.Size = new Size(203, 17);
            this.checkBoxKonfigVerwenden.TabIndex = 14;
            this.checkBoxKonfigVerwenden.Text = StringResolver.GetString(15071);
            this.checkBoxKonfigVerwenden.UseVisualStyleBackColor = true;
            this.checkBoxKonfigVerwenden.CheckedChanged += new EventHandler(this.checkBoxKonfigVerwenden_CheckedChanged);
            // 
            // checkBoxIDWKopieren
            // 
            this.checkBoxIDWKopieren.AutoSize = true;
            this.checkBoxIDWKopieren.Checked = true;
            this.checkBoxIDWKopieren.CheckState = CheckState.Checked;
            this.checkBoxIDWKopieren.Location = new Point(59, 460);
            this.checkBoxIDWKopieren.Name = StringResolver.GetString(15072);
            this.checkBoxIDWKopieren.Size = new Size(154, 17);
            this.checkBoxIDWKopieren.TabIndex = 13;
            this.checkBoxIDWKopieren.Text = StringResolver.GetString(14864);
            this.checkBoxIDWKopieren.UseVisualStyleBackColor = true;
            this.checkBoxIDWKopieren.CheckedChanged += new EventHandler(this.checkBoxIDWKopieren_CheckedChanged);
            // 
            // labelInfo1
            // 
            this.labelInfo1.AutoSize = true;
            this.labelInfo1.Location = new Point(14, 598);
            this.labelInfo1.Name = StringResolver.GetString(14858);
            this.labelInfo1.Size = new Size(64, 13);
            this.labelInfo1.TabIndex = 0;
            this.labelInfo1.Text = StringResolver.GetString(14906);
            // 
            // labelInfo2
            // 
            this.labelInfo2.AutoSize = true;
            this.labelInfo2.Location = new Point(14, 617);
            this.labelInfo2.Margin = new Padding(3, 6, 3, 0);
            this.labelInfo2.Name = StringResolver.GetString(15777);
            this.labelInfo2.Size = new Size(83, 13);
            this.labelInfo2.TabIndex = 1;
            this.labelInfo2.Text = StringResolver.GetString(15827);
            // 
            // labelInfo3
            // 
            this.labelInfo3.AutoSize = true;
            this.labelInfo3.Location = new Point(14, 636);
            this.labelInfo3.Margin = new Padding(3, 6, 3, 0);
            this.labelInfo3.Name = StringResolver.GetString(15809);
            this.labelInfo3.Size = new Size(115, 13);
            this.labelInfo3.TabIndex = 2;
            this.labelInfo3.Text = StringResolver.GetString(15864);
            // 
            // checkBoxIDWOption
            // 
            this.checkBoxIDWOption.AutoSize = true;
            this.checkBoxIDWOption.CheckAlign = ContentAlignment.TopLeft;
            this.checkBoxIDWOption.Checked = true;
            this.checkBoxIDWOption.CheckState = CheckState.Checked;
            this.checkBoxIDWOption.Location = new Point(59, 506);
            this.checkBoxIDWOption.Name = StringResolver.GetString(15851);
            this.checkBoxIDWOption.Size = new Size(284, 30);
            this.checkBoxIDWOption.TabIndex = 17;
            this.checkBoxIDWOption.Text = StringResolver.GetString(15646);
            this.checkBoxIDWOption.TextAlign = ContentAlignment.TopLeft;
            this.checkBoxIDWOption.UseVisualStyleBackColor = true;
            // 
            // checkBoxAlteKomponente
            // 
            this.checkBoxAlteKomponente.AutoSize = true;
            this.checkBoxAlteKomponente.Location = new Point(59, 542);
            this.checkBoxAlteKomponente.Name = StringResolver.GetString(14613);
            this.checkBoxAlteKomponente.Size = new Size(278, 17);
            this.checkBoxAlteKomponente.TabIndex = 6;
            this.checkBoxAlteKomponente.Text = StringResolver.GetString(14603);
            this.checkBoxAlteKomponente.UseVisualStyleBackColor = true;
            this.checkBoxAlteKomponente.CheckedChanged += new EventHandler(this.checkBoxAlteKomponente_CheckedChanged);
            // 
            // radioButtonUnsichtbar
            // 
            this.radioButtonUnsichtbar.AutoSize = true;
            this.radioButtonUnsichtbar.Checked = true;
            this.radioButtonUnsichtbar.Location = new Point(0, 2);
            this.radioButtonUnsichtbar.Name = StringResolver.GetString(14680);
            this.radioButtonUnsichtbar.Size = new Size(107, 17);
            this.radioButtonUnsichtbar.TabIndex = 7;
            this.radioButtonUnsichtbar.TabStop = true;
            this.radioButtonUnsichtbar.Text = StringResolver.GetString(14664);
            this.radioButtonUnsichtbar.UseVisualStyleBackColor = true;
            // 
            // radioButtonDeaktivieren
            // 
            this.radioButtonDeaktivieren.AutoSize = true;
            this.radioButtonDeaktivieren.Location = new Point(113, 1);
            this.radioButtonDeaktivieren.Name = StringResolver.GetString(14713);
            this.radioButtonDeaktivieren.Size = new Size(88, 17);
            this.radioButtonDeaktivieren.TabIndex = 8;
            this.radioButtonDeaktivieren.TabStop = true;
            this.radioButtonDeaktivieren.Text = StringResolver.GetString(14694);
            this.radioButtonDeaktivieren.UseVisualStyleBackColor = true;
            // 
            // textBoxAusZuBlendenderPfad
            // 
            this.textBoxAusZuBlendenderPfad.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.textBoxAusZuBlendenderPfad.Enabled = false;
            this.textBoxAusZuBlendenderPfad.Location = new Point(20, 88);
            this.textBoxAusZuBlendenderPfad.Name = StringResolver.GetString(10070);
            this.textBoxAusZuBlendenderPfad.Size = new Size(245, 22);
            this.textBoxAusZuBlendenderPfad.TabIndex = 3;
            this.toolTipUser.SetToolTip(this.textBoxAusZuBlendenderPfad, StringResolver.GetString(10059));
            this.textBoxAusZuBlendenderPfad.TextChanged += new EventHandler(this.textBoxAusZuBlendenderPfad_TextChanged);
            // 
            // listBoxFavoriten
            // 
            this.listBoxFavoriten.ContextMenuStrip = this.contextMenuFavoriten;
            this.listBoxFavoriten.Dock = DockStyle.Fill;
            this.listBoxFavoriten.FormattingEnabled = true;
            this.listBoxFavoriten.HorizontalScrollbar = true;
            this.listBoxFavoriten.Items.AddRange(new object[] {
            StringResolver.GetString(14490)});
            this.listBoxFavoriten.Location = new Point(3, 43);
            this.listBoxFavoriten.Name = StringResolver.GetString(14535);
            this.listBoxFavoriten.SelectionMode = SelectionMode.MultiExtended;
            this.listBoxFavoriten.Size = new Size(300, 358);
            this.listBoxFavoriten.Sorted = true;
            this.listBoxFavoriten.TabIndex = 81;
            this.listBoxFavoriten.Click += new EventHandler(this.listBoxFavoriten_Click);
            this.listBoxFavoriten.DoubleClick += new EventHandler(this.listBoxFavoriten_DoubleClick);
            this.listBoxFavoriten.KeyDown += new KeyEventHandler(this.listBoxFavoriten_KeyDown);
            // 
            // contextMenuFavoriten
            // 
            this.contextMenuFavoriten.Items.AddRange(new ToolStripItem[] {
            this.einfuegenToolStripMenuItem});
            this.contextMenuFavoriten.Name = StringResolver.GetString(14576);
            this.contextMenuFavoriten.Size = new Size(122, 26);
            // 
            // einfuegenToolStripMenuItem
            // 
            this.einfuegenToolStripMenuItem.Name = StringResolver.GetString(15128);
            this.einfuegenToolStripMenuItem.Size = new Size(121, 22);
            this.einfuegenToolStripMenuItem.Text = StringResolver.GetString(15155);
            this.einfuegenToolStripMenuItem.Click += new EventHandler(this.einfuegenToolStripMenuItem_Click);
            // 
            // groupBoxAnzeige
            // 
            this.groupBoxAnzeige.Controls.Add(this.textBoxAusZuBlendenderPfad);
            this.groupBoxAnzeige.Controls.Add(this.btnPfadteilUebernehmen);
            this.groupBoxAnzeige.Controls.Add(this.radioButtonPfadTeilAusblenden);
            this.groupBoxAnzeige.Controls.Add(this.radioButtonNurDateiname);
            this.groupBoxAnzeige.Controls.Add(this.radioButtonVollstaendigerPfad);
            this.groupBoxAnzeige.Dock = DockStyle.Fill;
            this.groupBoxAnzeige.Location = new Point(3, 535);
            this.groupBoxAnzeige.Name = StringResolver.GetString(15165);
            this.groupBoxAnzeige.Size = new Size(300, 117);
            this.groupBoxAnzeige.TabIndex = 83;
            this.groupBoxAnzeige.TabStop = false;
            this.groupBoxAnzeige.Text = StringResolver.GetString(15187);
            // 
            // btnPfadteilUebernehmen
            // 
            this.btnPfadteilUebernehmen.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnPfadteilUebernehmen.Enabled = false;
            this.btnPfadteilUebernehmen.Image = Properties.Resources.BitmapE;
            this.btnPfadteilUebernehmen.Location = new Point(271, 85);
            this.btnPfadteilUebernehmen.Name = StringResolver.GetString(15177);
            this.btnPfadteilUebernehmen.Size = new Size(23, 23);
            this.btnPfadteilUebernehmen.TabIndex = 85;
            this.btnPfadteilUebernehmen.UseVisualStyleBackColor = true;
            this.btnPfadteilUebernehmen.Click += new EventHandler(this.btnPfadteilUebernehmen_Click);
            // 
            // radioButtonPfadTeilAusblenden
            // 
            this.radioButtonPfadTeilAusblenden.AutoSize = true;
            this.radioButtonPfadTeilAusblenden.Location = new Point(6, 65);
            this.radioButtonPfadTeilAusblenden.Name = StringResolver.GetString(14886);
            this.radioButtonPfadTeilAusblenden.Size = new Size(204, 17);
            this.radioButtonPfadTeilAusblenden.TabIndex = 2;
            this.radioButtonPfadTeilAusblenden.TabStop = true;
            this.radioButtonPfadTeilAusblenden.Text = StringResolver.GetString(14939);
            this.radioButtonPfadTeilAusblenden.UseVisualStyleBackColor = true;
            this.radioButtonPfadTeilAusblenden.CheckedChanged += new EventHandler(this.radioButtonPfadTeilAusblenden_CheckedChanged);
            // 
            // radioButtonNurDateiname
            // 
            this.radioButtonNurDateiname.AutoSize = true;
            this.radioButtonNurDateiname.Location = new Point(6, 42);
            this.radioButtonNurDateiname.Name = StringResolver.GetString(14974);
            this.radioButtonNurDateiname.Size = new Size(181, 17);
            this.radioButtonNurDateiname.TabIndex = 1;
            this.radioButtonNurDateiname.TabStop = true;
            this.radioButtonNurDateiname.Text = StringResolver.GetString(14957);
            this.radioButtonNurDateiname.UseVisualStyleBackColor = true;
            this.radioButtonNurDateiname.CheckedChanged += new EventHandler(this.radioButtonNurDateiname_CheckedChanged);
            // 
            // radioButtonVollstaendigerPfad
            // 
            this.radioButtonVollstaendigerPfad.AutoSize = true;
            this.radioButtonVollstaendigerPfad.Location = new Point(6, 19);
            this.radioButtonVollstaendigerPfad.Name = StringResolver.GetString(15241);
            this.radioButtonVollstaendigerPfad.Size = new Size(171, 17);
            this.radioButtonVollstaendigerPfad.TabIndex = 0;
            this.radioButtonVollstaendigerPfad.TabStop = true;
            this.radioButtonVollstaendigerPfad.Text = StringResolver.GetString(14380);
            this.radioButtonVollstaendigerPfad.UseVisualStyleBackColor = true;
            this.radioButtonVollstaendigerPfad.CheckedChanged += new EventHandler(this.radioButtonVollstaendigerPfad_CheckedChanged);
            // 
            // checkBoxVorschau
            // 
            this.checkBoxVorschau.AutoSize = true;
            this.checkBoxVorschau.Checked = true;
            this.checkBoxVorschau.CheckState = CheckState.Checked;
            this.checkBoxVorschau.Location = new Point(14, 632);
            this.checkBoxVorschau.Name = StringResolver.GetString(14409);
            this.checkBoxVorschau.Size = new Size(222, 17);
            this.checkBoxVorschau.TabIndex = 85;
            this.checkBoxVorschau.Text = StringResolver.GetString(14452);
            this.checkBoxVorschau.UseVisualStyleBackColor = true;
            this.checkBoxVorschau.Visible = false;
            this.checkBoxVorschau.CheckedChanged += new EventHandler(this.checkBoxVorschau_CheckedChanged);
            // 
            // panelKopf
            // 
            this.panelKopf.BackColor = Color.White;
            this.panelKopf.Controls.Add(this.labelUntertitel);
            this.panelKopf.Controls.Add(this.btnMinimieren);
            this.panelKopf.Controls.Add(this.btnSchliessen);
            this.panelKopf.Controls.Add(this.labelTitel);
            this.panelKopf.Controls.Add(this.linkLabelHilfe);
            this.panelKopf.Dock = DockStyle.Top;
            this.panelKopf.Location = new Point(0, 0);
            this.panelKopf.Name = StringResolver.GetString(14745);
            this.panelKopf.Size = new Size(835, 69);
            this.panelKopf.TabIndex = 86;
            // 
            // labelUntertitel
            // 
            this.labelUntertitel.AutoSize = true;
            this.labelUntertitel.Location = new Point(15, 45);
            this.labelUntertitel.Margin = new Padding(6);
            this.labelUntertitel.Name = StringResolver.GetString(10157);
            this.labelUntertitel.Size = new Size(104, 13);
            this.labelUntertitel.TabIndex = 33;
            this.labelUntertitel.Text = StringResolver.GetString(10196);
            // 
            // btnMinimieren
            // 
            this.btnMinimieren.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnMinimieren.FlatAppearance.BorderSize = 0;
            this.btnMinimieren.FlatStyle = FlatStyle.Flat;
            this.btnMinimieren.Font = new Font(StringResolver.GetString(10183), 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnMinimieren.Location = new Point(781, 3);
            this.btnMinimieren.Name = StringResolver.GetString(10230);
            this.btnMinimieren.Size = new Size(24, 24);
            this.btnMinimieren.TabIndex = 1;
            this.btnMinimieren.Text = StringResolver.GetString(10214);
            this.btnMinimieren.UseVisualStyleBackColor = true;
            // 
            // btnSchliessen
            // 
            this.btnSchliessen.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnSchliessen.DialogResult = DialogResult.Cancel;
            this.btnSchliessen.FlatAppearance.BorderSize = 0;
            this.btnSchliessen.FlatStyle = FlatStyle.Flat;
            this.btnSchliessen.Font = new Font(StringResolver.GetString(10183), 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnSchliessen.Location = new Point(808, 3);
            this.btnSchliessen.Name = StringResolver.GetString(14725);
            this.btnSchliessen.Size = new Size(24, 24);
            this.btnSchliessen.TabIndex = 2;
            this.btnSchliessen.Text = StringResolver.GetString(14770);
            this.btnSchliessen.UseVisualStyleBackColor = true;
            // 
            // labelTitel
            // 
            this.labelTitel.AutoSize = true;
            this.labelTitel.Font = new Font(StringResolver.GetString(14772), 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelTitel.ForeColor = Color.FromArgb(8, 82, 161);
            this.labelTitel.Location = new Point(3, 9);
            this.labelTitel.Name = StringResolver.GetString(14781);
            this.labelTitel.Size = new Size(493, 30);
            this.labelTitel.TabIndex = 0;
            this.labelTitel.Text = StringResolver.GetString(14761);
            // 
            // linkLabelHilfe
            // 
            this.linkLabelHilfe.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.linkLabelHilfe.AutoSize = true;
            this.linkLabelHilfe.Location = new Point(795, 45);
            this.linkLabelHilfe.Margin = new Padding(0);
            this.linkLabelHilfe.Name = StringResolver.GetString(14842);
            this.linkLabelHilfe.Size = new Size(31, 13);
            this.linkLabelHilfe.TabIndex = 32;
            this.linkLabelHilfe.TabStop = true;
            this.linkLabelHilfe.Text = StringResolver.GetString(14831);
            this.linkLabelHilfe.LinkClicked += new LinkLabelLinkClickedEventHandler(this.LinkLabelHilfe_LinkClicked);
            // 
            // labelUeberschriftOptionen
            // 
            this.labelUeberschriftOptionen.AutoSize = true;
            this.labelUeberschriftOptionen.Font = new Font(StringResolver.GetString(15321), 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelUeberschriftOptionen.ForeColor = Color.FromArgb(45, 107, 174);
            this.labelUeberschriftOptionen.Location = new Point(55, 426);
            this.labelUeberschriftOptionen.Margin = new Padding(3, 12, 3, 6);
            this.labelUeberschriftOptionen.Name = StringResolver.GetString(15520);
            this.labelUeberschriftOptionen.Size = new Size(87, 25);
            this.labelUeberschriftOptionen.TabIndex = 87;
            this.labelUeberschriftOptionen.Text = StringResolver.GetString(15528);
            // 
            // panelTrennlinie
            // 
            this.panelTrennlinie.BorderStyle = BorderStyle.FixedSingle;
            this.panelTrennlinie.Location = new Point(14, 591);
            this.panelTrennlinie.Margin = new Padding(3, 3, 3, 6);
            this.panelTrennlinie.Name = StringResolver.GetString(15570);
            this.panelTrennlinie.Size = new Size(466, 1);
            this.panelTrennlinie.TabIndex = 88;
            // 
            // labelUeberschriftFavoriten
            // 
            this.labelUeberschriftFavoriten.AutoSize = true;
            this.labelUeberschriftFavoriten.Font = new Font(StringResolver.GetString(15321), 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelUeberschriftFavoriten.ForeColor = Color.FromArgb(45, 107, 174);
            this.labelUeberschriftFavoriten.Location = new Point(3, 12);
            this.labelUeberschriftFavoriten.Margin = new Padding(3, 12, 3, 6);
            this.labelUeberschriftFavoriten.Name = StringResolver.GetString(15577);
            this.labelUeberschriftFavoriten.Size = new Size(85, 22);
            this.labelUeberschriftFavoriten.TabIndex = 87;
            this.labelUeberschriftFavoriten.Text = StringResolver.GetString(15553);
            // 
            // pictureBoxVorschau
            // 
            this.pictureBoxVorschau.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBoxVorschau.Location = new Point(32, 407);
            this.pictureBoxVorschau.Margin = new Padding(32, 3, 3, 3);
            this.pictureBoxVorschau.Name = StringResolver.GetString(15563);
            this.pictureBoxVorschau.Size = new Size(128, 122);
            this.pictureBoxVorschau.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBoxVorschau.TabIndex = 84;
            this.pictureBoxVorschau.TabStop = false;
            // 
            // panelInhalt
            // 
            this.panelInhalt.BackColor = SystemColors.Window;
            this.panelInhalt.Controls.Add(this.panelOptionAlteKomponente);
            this.panelInhalt.Controls.Add(this.pictureBoxAlteDatei);
            this.panelInhalt.Controls.Add(this.btnFavoritenUmschalten);
            this.panelInhalt.Controls.Add(this.labelAlteDatei);
            this.panelInhalt.Controls.Add(this.textBoxAlteDatei);
            this.panelInhalt.Controls.Add(this.labelUeberschriftKomponente);
            this.panelInhalt.Controls.Add(this.btnOptionenUmschalten);
            this.panelInhalt.Controls.Add(this.labelAlteIDW);
            this.panelInhalt.Controls.Add(this.labelUeberschriftIDW);
            this.panelInhalt.Controls.Add(this.textBoxNeueDatei);
            this.panelInhalt.Controls.Add(this.labelFehlerNeueDatei);
            this.panelInhalt.Controls.Add(this.checkBoxAuswaehlen);
            this.panelInhalt.Controls.Add(this.btnDurchsuchen);
            this.panelInhalt.Controls.Add(this.pictureBoxNeueDatei);
            this.panelInhalt.Controls.Add(this.btnNummerngenerator);
            this.panelInhalt.Controls.Add(this.btnAbbrechen);
            this.panelInhalt.Controls.Add(this.textBoxNeueIDW);
            this.panelInhalt.Controls.Add(this.labelNeueDatei);
            this.panelInhalt.Controls.Add(this.btnOK);
            this.panelInhalt.Controls.Add(this.textBoxAlteIDW);
            this.panelInhalt.Controls.Add(this.labelFehlerIDW);
            this.panelInhalt.Controls.Add(this.labelNeueIDW);
            this.panelInhalt.Controls.Add(this.panelFavoriten);
            this.panelInhalt.Controls.Add(this.labelInfo1);
            this.panelInhalt.Controls.Add(this.labelInfo3);
            this.panelInhalt.Controls.Add(this.labelInfo2);
            this.panelInhalt.Controls.Add(this.checkBoxAlteKomponente);
            this.panelInhalt.Controls.Add(this.checkBoxIDWOption);
            this.panelInhalt.Controls.Add(this.checkBoxKonfigVerwenden);
            this.panelInhalt.Controls.Add(this.checkBoxIDWKopieren);
            this.panelInhalt.Controls.Add(this.panelTrennlinie);
            this.panelInhalt.Controls.Add(this.labelUeberschriftOptionen);
            this.panelInhalt.Dock = DockStyle.Fill;
            this.panelInhalt.Location = new Point(0, 69);
            this.panelInhalt.Name = StringResolver.GetString(14373);
            this.panelInhalt.Size = new Size(835, 661);
            this.panelInhalt.TabIndex = 89;
            this.panelInhalt.Paint += new PaintEventHandler(this.panelInhalt_Paint);
            // 
            // panelOptionAlteKomponente
            // 
            this.panelOptionAlteKomponente.Controls.Add(this.radioButtonUnsichtbar);
            this.panelOptionAlteKomponente.Controls.Add(this.radioButtonDeaktivieren);
            this.panelOptionAlteKomponente.Location = new Point(79, 563);
            this.panelOptionAlteKomponente.Name = StringResolver.GetString(14363);
            this.panelOptionAlteKomponente.Size = new Size(283, 22);
            this.panelOptionAlteKomponente.TabIndex = 111;
            // 
            // pictureBoxAlteDatei
            // 
            this.pictureBoxAlteDatei.Image = Properties.Resources.BitmapD;
            this.pictureBoxAlteDatei.Location = new Point(14, 14);
            this.pictureBoxAlteDatei.Margin = new Padding(6);
            this.pictureBoxAlteDatei.Name = StringResolver.GetString(14338);
            this.pictureBoxAlteDatei.Size = new Size(32, 32);
            this.pictureBoxAlteDatei.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBoxAlteDatei.TabIndex = 103;
            this.pictureBoxAlteDatei.TabStop = false;
            // 
            // btnFavoritenUmschalten
            // 
            this.btnFavoritenUmschalten.Location = new Point(438, 150);
            this.btnFavoritenUmschalten.Name = StringResolver.GetString(14350);
            this.btnFavoritenUmschalten.Size = new Size(38, 23);
            this.btnFavoritenUmschalten.TabIndex = 108;
            this.btnFavoritenUmschalten.Text = StringResolver.GetString(14395);
            this.btnFavoritenUmschalten.UseVisualStyleBackColor = true;
            this.btnFavoritenUmschalten.Click += new EventHandler(this.btnFavoritenUmschalten_Click);
            // 
            // labelAlteDatei
            // 
            this.labelAlteDatei.AutoSize = true;
            this.labelAlteDatei.Location = new Point(57, 49);
            this.labelAlteDatei.Margin = new Padding(3, 4, 3, 6);
            this.labelAlteDatei.Name = StringResolver.GetString(14398);
            this.labelAlteDatei.Size = new Size(118, 13);
            this.labelAlteDatei.TabIndex = 90;
            this.labelAlteDatei.Text = StringResolver.GetString(15224);
            // 
            // textBoxAlteDatei
            // 
            this.textBoxAlteDatei.Location = new Point(60, 71);
            this.textBoxAlteDatei.Name = StringResolver.GetString(15213);
            this.textBoxAlteDatei.ReadOnly = true;
            this.textBoxAlteDatei.Size = new Size(417, 22);
            this.textBoxAlteDatei.TabIndex = 91;
            // 
            // labelUeberschriftKomponente
            // 
            this.labelUeberschriftKomponente.AutoSize = true;
            this.labelUeberschriftKomponente.Font = new Font(StringResolver.GetString(15321), 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelUeberschriftKomponente.ForeColor = Color.FromArgb(45, 107, 174);
            this.labelUeberschriftKomponente.Location = new Point(55, 14);
            this.labelUeberschriftKomponente.Margin = new Padding(3, 12, 3, 6);
            this.labelUeberschriftKomponente.Name = StringResolver.GetString(15488);
            this.labelUeberschriftKomponente.Size = new Size(117, 25);
            this.labelUeberschriftKomponente.TabIndex = 110;
            this.labelUeberschriftKomponente.Text = StringResolver.GetString(15495);
            // 
            // btnOptionenUmschalten
            // 
            this.btnOptionenUmschalten.Location = new Point(438, 383);
            this.btnOptionenUmschalten.Name = StringResolver.GetString(15538);
            this.btnOptionenUmschalten.Size = new Size(39, 23);
            this.btnOptionenUmschalten.TabIndex = 107;
            this.btnOptionenUmschalten.Text = StringResolver.GetString(14395);
            this.btnOptionenUmschalten.UseVisualStyleBackColor = true;
            this.btnOptionenUmschalten.Click += new EventHandler(this.btnOptionenUmschalten_Click);
            // 
            // labelAlteIDW
            // 
            this.labelAlteIDW.AutoSize = true;
            this.labelAlteIDW.Location = new Point(57, 249);
            this.labelAlteIDW.Margin = new Padding(3, 4, 3, 6);
            this.labelAlteIDW.Name = StringResolver.GetString(15294);
            this.labelAlteIDW.Size = new Size(107, 13);
            this.labelAlteIDW.TabIndex = 96;
            this.labelAlteIDW.Text = StringResolver.GetString(15269);
            // 
            // labelUeberschriftIDW
            // 
            this.labelUeberschriftIDW.AutoSize = true;
            this.labelUeberschriftIDW.Font = new Font(StringResolver.GetString(15321), 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelUeberschriftIDW.ForeColor = Color.FromArgb(45, 107, 174);
            this.labelUeberschriftIDW.Location = new Point(55, 214);
            this.labelUeberschriftIDW.Margin = new Padding(3, 12, 3, 6);
            this.labelUeberschriftIDW.Name = StringResolver.GetString(15304);
            this.labelUeberschriftIDW.Size = new Size(195, 25);
            this.labelUeberschriftIDW.TabIndex = 109;
            this.labelUeberschriftIDW.Text = StringResolver.GetString(15311);
            // 
            // textBoxNeueDatei
            // 
            this.textBoxNeueDatei.Location = new Point(60, 122);
            this.textBoxNeueDatei.Name = StringResolver.GetString(15333);
            this.textBoxNeueDatei.Size = new Size(417, 22);
            this.textBoxNeueDatei.TabIndex = 93;
            this.textBoxNeueDatei.TextChanged += new EventHandler(this.textBoxNeueDatei_TextChanged);
            // 
            // labelFehlerNeueDatei
            // 
            this.labelFehlerNeueDatei.AutoSize = true;
            this.labelFehlerNeueDatei.Location = new Point(57, 155);
            this.labelFehlerNeueDatei.Margin = new Padding(3);
            this.labelFehlerNeueDatei.Name = StringResolver.GetString(15422);
            this.labelFehlerNeueDatei.Size = new Size(10, 13);
            this.labelFehlerNeueDatei.TabIndex = 95;
            this.labelFehlerNeueDatei.Text = StringResolver.GetString(15400);
            // 
            // checkBoxAuswaehlen
            // 
            this.checkBoxAuswaehlen.Appearance = Appearance.Button;
            this.checkBoxAuswaehlen.AutoSize = true;
            this.checkBoxAuswaehlen.Image = Properties.Resources.BitmapF;
            this.checkBoxAuswaehlen.Location = new Point(404, 150);
            this.checkBoxAuswaehlen.Name = StringResolver.GetString(15402);
            this.checkBoxAuswaehlen.Size = new Size(28, 30);
            this.checkBoxAuswaehlen.TabIndex = 106;
            this.checkBoxAuswaehlen.UseVisualStyleBackColor = true;
            this.checkBoxAuswaehlen.CheckedChanged += new EventHandler(this.checkBoxAuswaehlen_CheckedChanged);
            // 
            // btnDurchsuchen
            // 
            this.btnDurchsuchen.Location = new Point(483, 122);
            this.btnDurchsuchen.Name = StringResolver.GetString(15426);
            this.btnDurchsuchen.Size = new Size(27, 23);
            this.btnDurchsuchen.TabIndex = 94;
            this.btnDurchsuchen.Text = StringResolver.GetString(15476);
            this.btnDurchsuchen.UseVisualStyleBackColor = true;
            this.btnDurchsuchen.Click += new EventHandler(this.btnDurchsuchen_Click);
            // 
            // pictureBoxNeueDatei
            // 
            this.pictureBoxNeueDatei.Image = Properties.Resources.BitmapC;
            this.pictureBoxNeueDatei.Location = new Point(14, 206);
            this.pictureBoxNeueDatei.Name = StringResolver.GetString(15480);
            this.pictureBoxNeueDatei.Size = new Size(32, 32);
            this.pictureBoxNeueDatei.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBoxNeueDatei.TabIndex = 104;
            this.pictureBoxNeueDatei.TabStop = false;
            // 
            // btnNummerngenerator
            // 
            this.btnNummerngenerator.Location = new Point(282, 150);
            this.btnNummerngenerator.Name = StringResolver.GetString(14996);
            this.btnNummerngenerator.Size = new Size(116, 23);
            this.btnNummerngenerator.TabIndex = 105;
            this.btnNummerngenerator.Text = StringResolver.GetString(14984);
            this.btnNummerngenerator.UseVisualStyleBackColor = true;
            this.btnNummerngenerator.Click += new EventHandler(this.btnNummerngenerator_Click);
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.DialogResult = DialogResult.Cancel;
            this.btnAbbrechen.Location = new Point(357, 383);
            this.btnAbbrechen.Name = StringResolver.GetString(15033);
            this.btnAbbrechen.Size = new Size(75, 23);
            this.btnAbbrechen.TabIndex = 102;
            this.btnAbbrechen.Text = StringResolver.GetString(15016);
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            this.btnAbbrechen.Click += new EventHandler(this.btnAbbrechen_Click);
            // 
            // textBoxNeueIDW
            // 
            this.textBoxNeueIDW.Location = new Point(58, 345);
            this.textBoxNeueIDW.Name = StringResolver.GetString(15059);
            this.textBoxNeueIDW.ReadOnly = true;
            this.textBoxNeueIDW.Size = new Size(419, 22);
            this.textBoxNeueIDW.TabIndex = 100;
            // 
            // labelNeueDatei
            // 
            this.labelNeueDatei.AutoSize = true;
            this.labelNeueDatei.Location = new Point(57, 100);
            this.labelNeueDatei.Margin = new Padding(3, 4, 3, 6);
            this.labelNeueDatei.Name = StringResolver.GetString(10218);
            this.labelNeueDatei.Size = new Size(125, 13);
            this.labelNeueDatei.TabIndex = 92;
            this.labelNeueDatei.Text = StringResolver.GetString(10001);
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(276, 383);
            this.btnOK.Name = StringResolver.GetString(9990);
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 101;
            this.btnOK.Text = StringResolver.GetString(10037);
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // textBoxAlteIDW
            // 
            this.textBoxAlteIDW.Location = new Point(62, 271);
            this.textBoxAlteIDW.Name = StringResolver.GetString(10016);
            this.textBoxAlteIDW.ReadOnly = true;
            this.textBoxAlteIDW.Size = new Size(415, 22);
            this.textBoxAlteIDW.TabIndex = 97;
            // 
            // labelFehlerIDW
            // 
            this.labelFehlerIDW.AutoSize = true;
            this.labelFehlerIDW.Location = new Point(57, 300);
            this.labelFehlerIDW.Margin = new Padding(3, 4, 3, 6);
            this.labelFehlerIDW.Name = StringResolver.GetString(10028);
            this.labelFehlerIDW.Size = new Size(10, 13);
            this.labelFehlerIDW.TabIndex = 98;
            this.labelFehlerIDW.Text = StringResolver.GetString(15400);
            // 
            // labelNeueIDW
            // 
            this.labelNeueIDW.AutoSize = true;
            this.labelNeueIDW.Location = new Point(57, 323);
            this.labelNeueIDW.Margin = new Padding(3, 4, 3, 6);
            this.labelNeueIDW.Name = StringResolver.GetString(15463);
            this.labelNeueIDW.Size = new Size(104, 13);
            this.labelNeueIDW.TabIndex = 99;
            this.labelNeueIDW.Text = StringResolver.GetString(15470);
            // 
            // panelFavoriten
            // 
            this.panelFavoriten.AutoScroll = true;
            this.panelFavoriten.Controls.Add(this.tableLayoutFavoriten);
            this.panelFavoriten.Controls.Add(this.checkBoxVorschau);
            this.panelFavoriten.Location = new Point(525, 3);
            this.panelFavoriten.Name = StringResolver.GetString(15744);
            this.panelFavoriten.Size = new Size(306, 655);
            this.panelFavoriten.TabIndex = 89;
            // 
            // tableLayoutFavoriten
            // 
            this.tableLayoutFavoriten.ColumnCount = 1;
            this.tableLayoutFavoriten.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutFavoriten.Controls.Add(this.labelUeberschriftFavoriten, 0, 0);
            this.tableLayoutFavoriten.Controls.Add(this.groupBoxAnzeige, 0, 3);
            this.tableLayoutFavoriten.Controls.Add(this.listBoxFavoriten, 0, 1);
            this.tableLayoutFavoriten.Controls.Add(this.pictureBoxVorschau, 0, 2);
            this.tableLayoutFavoriten.Dock = DockStyle.Fill;
            this.tableLayoutFavoriten.Location = new Point(0, 0);
            this.tableLayoutFavoriten.Name = StringResolver.GetString(15759);
            this.tableLayoutFavoriten.RowCount = 4;
            this.tableLayoutFavoriten.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tableLayoutFavoriten.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutFavoriten.RowStyles.Add(new RowStyle(SizeType.Absolute, 128F));
            this.tableLayoutFavoriten.RowStyles.Add(new RowStyle(SizeType.Absolute, 123F));
            this.tableLayoutFavoriten.Size = new Size(306, 655);
            this.tableLayoutFavoriten.TabIndex = 88;
            // 
            // frmKompErsetz
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = SystemColors.Window;
            this.ClientSize = new Size(835, 730);
            this.Controls.Add(this.panelInhalt);
            this.Controls.Add(this.panelKopf);
            this.Font = new Font(StringResolver.GetString(14772), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = Color.FromArgb(96, 95, 94);
            this.FormBorderStyle = FormBorderStyle.None;
            this.HelpButton = true;
            this.Icon = ((Icon)(resources.GetObject(StringResolver.GetString(15607))));
            this.MaximizeBox = false;
            this.MaximumSize = new Size(835, 1500);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(527, 485);
            this.Name = StringResolver.GetString(15586);
            this.Text = StringResolver.GetString(15376);
            this.HelpButtonClicked += new CancelEventHandler(this.frmKompErsetz_HelpButtonClicked);
            this.FormClosing += new FormClosingEventHandler(this.frmKompErsetz_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.frmKompErsetz_FormClosed);
            this.Load += new EventHandler(this.frmKompErsetz_Load);
            this.Shown += new EventHandler(this.frmKompErsetz_Shown);
            this.HelpRequested += new HelpEventHandler(this.frmKompErsetz_HelpRequested);
            this.contextMenuFavoriten.ResumeLayout(false);
            this.groupBoxAnzeige.ResumeLayout(false);
            this.groupBoxAnzeige.PerformLayout();
            this.panelKopf.ResumeLayout(false);
            this.panelKopf.PerformLayout();
            ((ISupportInitialize)(this.pictureBoxVorschau)).EndInit();
            this.panelInhalt.ResumeLayout(false);
            this.panelInhalt.PerformLayout();
            this.panelOptionAlteKomponente.ResumeLayout(false);
            this.panelOptionAlteKomponente.PerformLayout();
            ((ISupportInitialize)(this.pictureBoxAlteDatei)).EndInit();
            ((ISupportInitialize)(this.pictureBoxNeueDatei)).EndInit();
            this.panelFavoriten.ResumeLayout(false);
            this.panelFavoriten.PerformLayout();
            this.tableLayoutFavoriten.ResumeLayout(false);
            this.tableLayoutFavoriten.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Converts a GDI+ Image into an OLE IPictureDisp for COM interfaces. It derives from
        /// AxHost only to reach that class's protected static converter, and the private
        /// constructor means no instance is ever created.
        /// </summary>
        public sealed class ImageToPictureConverter : AxHost
        {
            private ImageToPictureConverter() : base((string)null)
            {
            }
            public static stdole.IPictureDisp Convert(Image image)
            {
                return (stdole.IPictureDisp)GetIPictureDispFromPicture(image);
            }
        }

        /// <summary>
        /// Converts an OLE IPictureDisp back to a GDI+ Image through AxHost's protected static
        /// helper. Like the other converter, it is used only through its static method.
        /// </summary>
        public sealed class PictureToImageConverter : AxHost
        {
            private PictureToImageConverter() : base((string)null)
            {
            }
            public static Image Convert(stdole.IPictureDisp iPictureDisp)
            {
                return GetPictureFromIPicture(iPictureDisp);
            }
        }
    }
}

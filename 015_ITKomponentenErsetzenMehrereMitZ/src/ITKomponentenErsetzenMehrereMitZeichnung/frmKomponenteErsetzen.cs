/*
 * Drives a window that copies an Inventor assembly, its components and the drawings found beside
 * them to new names or folders, then points the references at the copies. On load the form checks
 * a licence, accepts only a master positional representation and a plain level of detail, and
 * takes the single selected occurrence. With nothing selected it can instead wrap the active
 * assembly in a hidden temporary assembly. It fills the tree grid with the bill of materials as
 * node 0 and the found drawings as node 1. New names and folders in columns 2 and 3 come from
 * manual edits, paste or the rule catalogue button, and m_bIgnoreCellChange keeps the cell-change
 * cascade from running on its own writes. The OK button then copies files, replaces the
 * occurrence, rewires references and saves changed drawings, collecting a log in m_sProtokoll that
 * is shown at the end.
 */
using AdvancedDataGridView;
using ITKomponentenErsetzenMehrereRegeleditor;
using ITKonfigHelperGDK1;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace ITKomponentenErsetzenMehrereMitZeichnung
{
    public partial class frmKomponenteErsetzen : Form
    {
        /// <summary>
        /// The running Inventor session. Every document lookup, open and option change goes through
        /// it, and the load handler casts its active document to an assembly without a type check.
        /// </summary>
        private Inventor.Application m_inventorApplication;
        /// <summary>
        /// Command button handed in by the caller. It is redefined with false when the form is
        /// built and with true when the form has closed.
        /// </summary>
        private Inventor.ButtonDefinition m_buttonDefinition;
        /// <summary>
        /// The document that was active at load time. It receives Update after a replacement, and
        /// its component definition holds the occurrences searched when no proxy was selected.
        /// </summary>
        private Inventor.AssemblyDocument m_assemblyDocument;
        /// <summary>
        /// Temporary assembly, set only when nothing was selected. It holds one occurrence of the
        /// active assembly and is closed without saving after a run or when the form closes.
        /// </summary>
        private Inventor.AssemblyDocument m_assyDoc;
        /// <summary>
        /// The occurrence that gets replaced. For a proxy selection this is the proxy's native
        /// object, not the proxy itself.
        /// </summary>
        private Inventor.ComponentOccurrence m_oCompOcc;
        /// <summary>
        /// Set only when the selection was a proxy. Its containing occurrence then supplies the
        /// assembly definition whose occurrences are searched and replaced.
        /// </summary>
        private Inventor.ComponentOccurrenceProxy m_proxy;
        /// <summary>
        /// Style for a cell whose new value differs from its original: blue bold text. It is built
        /// by cloning the grid default in the load handler.
        /// </summary>
        DataGridViewCellStyle dgvColorCellOk;
        /// <summary>
        /// Style with a misty rose background and bold text, cloned from the grid default like
        /// dgvColorCellOk.
        /// </summary>
        DataGridViewCellStyle dgvColorCellNok;
        /// <summary>
        /// Overlay editor bound to the new-folder column. It is shown in place of the in-cell
        /// editor and carries a browse button and a text box.
        /// </summary>
        GridEditor _gridEditor;
        /// <summary>
        /// Flag read from the config file at load. When true, cb_Auswahl is shown and closing the
        /// form writes true back to the file.
        /// </summary>
        bool _RegelkatalogAusDefaultGeladen;
        /// <summary>
        /// Full path of the config file: the folder from clsKonfig.KonfigPfad plus
        /// KomponentenErsetzen.config.
        /// </summary>
        string _RegelkatalogAusDefaudDateiname;

        /// <summary>
        /// The open rule editor, or null. Its FormClosing handler clears this field, so the next
        /// click on the rule button creates a fresh editor.
        /// </summary>
        private frmKompErsetzMehrfachRegeleditor m_frmRegeleditor;
        /// <summary>
        /// New name of the row at the start of an edit. The cell-change cascade uses it to find
        /// drawing references and to keep the file extension; paste and the rule button set it as
        /// well.
        /// </summary>
        private string m_sAlterName;
        /// <summary>
        /// New folder of the row at the start of an edit; it is the text the overlay editor starts
        /// with.
        /// </summary>
        private string m_sAlterPfad;
        /// <summary>
        /// Once the overwrite dialog returns with its remember option set, later existing targets
        /// are handled without asking, reusing m_bUeberschreiben. Only that dialog sets this field.
        /// </summary>
        private bool m_bEntscheidungMerken;
        /// <summary>
        /// Overwrite answer for the current existing target. copyFile resets it to false after each
        /// file unless the decision is remembered.
        /// </summary>
        private bool m_bUeberschreiben;
        /// <summary>
        /// Set when the user cancels the overwrite dialog. Each copy loop checks it after every
        /// copy and stops, and the OK button clears it at the start of each run.
        /// </summary>
        private bool m_bAbgebrochen;
        /// <summary>
        /// Starts true so that filling the grid in the load handler does not run the cascade; the
        /// load handler clears it at the end. The cascade and the rule button raise it while they
        /// write cells themselves.
        /// </summary>
        private bool m_bIgnoreCellChange = true;
        /// <summary>
        /// Log for one OK run. Copy failures, open failures, completed copies and reference swaps
        /// are appended, and a non-empty log is shown in frmProtokoll.
        /// </summary>
        private string m_sProtokoll = "";

        /// <summary>
        /// Selects the direction of replaceInColumn. WholeWord turns the given text into the %PFAD%
        /// placeholder, and Substring turns the placeholder back into the text.
        /// </summary>
        private enum MatchMode : int
        {
            Substring = 0,
            WholeWord = 1
        }

        /// <summary>
        /// Parameterless constructor that leaves the Inventor session unset. The load handler uses
        /// that session throughout.
        /// </summary>
        public frmKomponenteErsetzen()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the session and, when a button is given, calls ButtonRedefine with false on it;
        /// the closed handler makes the matching call with true.
        /// </summary>
        public frmKomponenteErsetzen(Inventor.Application _inventorapp, Inventor.ButtonDefinition oButton = null)
        {
            InitializeComponent();

            m_inventorApplication = _inventorapp;

            if (oButton != null)
            {
                m_buttonDefinition = oButton;
                clsKommandoButton.ButtonRedefine(m_buttonDefinition, false);
            }

        }

        /// <summary>
        /// Window message number and hit-test codes. Answering WM_NCHITTEST with one of these makes
        /// Windows treat the point as a resize edge or corner of this borderless form.
        /// </summary>
        const int WM_NCHITTEST = 132;
        const int HTLEFT = 10;
        const int HTRIGHT = 11;

        const int HTTOP = 12;
        const int HTTOPLEFT = 13;
        const int HTTOPRIGHT = 14;
        const int HTBOTTOM = 15;
        const int HTBOTTOMLEFT = 16;
        const int HTBOTTOMRIGHT = 17;

        /// <summary>
        /// Used in the load handler with GWL_HWNDPARENT to make Inventor's main frame the owner
        /// window of this form.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern IntPtr SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        public static readonly int GWL_HWNDPARENT = -8;

        /// <summary>
        /// The form has no border, so resizing is emulated here. After default handling, a hit test
        /// within 5 pixels of an edge is answered with the edge or corner code, and other points
        /// keep the default result. Example: with a client size of 979 by 582, the point (977, 300)
        /// has X &gt;= 974 and Y between 5 and 577, so HTRIGHT is returned.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);

            if (m.Msg == WM_NCHITTEST)
            {
                // LParam holds screen coordinates, x in the low word and y in the high word. Each
                // word is read as a signed value, so coordinates on monitors to the left or above
                // stay negative.
                Point pos = new Point(unchecked((short)(m.LParam.ToInt64() & 0xffff)), unchecked((short)(m.LParam.ToInt64() >> 16 & 0xffff)));
                // The screen point is turned into client coordinates so that it can be compared
                // with ClientSize.
                pos = this.PointToClient(pos);

                // On each side the corner tests come first, so a point within 5 pixels of two
                // edges gets the corner code rather than a single edge.
                if (pos.X <= 5)
                {
                    if (pos.Y <= 5)
                    {
                        m.Result = (IntPtr)HTTOPLEFT;
                    }
                    else if (pos.Y >= ClientSize.Height - 5)
                    {
                        m.Result = (IntPtr)HTBOTTOMLEFT;
                    }
                    else
                    {
                        m.Result = (IntPtr)HTLEFT;
                    }
                }
                else if (pos.X >= ClientSize.Width - 5)
                {
                    if (pos.Y <= 5)
                    {
                        m.Result = (IntPtr)HTTOPRIGHT;
                    }
                    else if (pos.Y >= ClientSize.Height - 5)
                    {
                        m.Result = (IntPtr)HTBOTTOMRIGHT;
                    }
                    else
                    {
                        m.Result = (IntPtr)HTRIGHT;
                    }
                }

                else if (pos.Y <= 5)
                {
                    m.Result = (IntPtr)HTTOP;
                }
                else if (pos.Y >= ClientSize.Height - 5)
                {
                    m.Result = (IntPtr)HTBOTTOM;
                }
            }
        }

        /// <summary>
        /// True only while a mouse button is held on the top panel or the title label;
        /// pnlMove_MouseMove moves the form only then.
        /// </summary>
        bool normalSize;
        private void pnlMove_MouseDown(object sender, MouseEventArgs e)
        {
            normalSize = true;
            // The press point, relative to the control under the mouse. Later moves shift the form
            // by the distance from this point.
            this.mouseOffset = e.Location;
        }
        Point mouseOffset;
        private void pnlMove_MouseMove(object sender, MouseEventArgs e)
        {
            if (normalSize)
            {
                // Example: pressed at (100, 10), and the mouse is now at (130, 15) in the same
                // control, so the form moves 30 right and 5 down. The control moves with the form,
                // so the press point stays the reference.
                this.Location = new Point(Location.X - mouseOffset.X + e.X, Location.Y - mouseOffset.Y + e.Y);
                // Repaints at once so the form keeps up with the mouse during the drag.
                this.Update();
            }
        }

        private void pnlMove_MouseUp(object sender, MouseEventArgs e)
        {
            normalSize = false;
        }
        /// <summary>
        /// Hover colours for the custom minimise and close buttons; the load handler wires these
        /// handlers.
        /// </summary>
        private void btn_Min_MouseEnter(object sender, EventArgs e)
        {
            this.btn_Min.BackColor = Color.Gray;
            this.btn_Min.ForeColor = Color.White;
        }

        private void btn_Min_MouseLeave(object sender, EventArgs e)
        {
            this.btn_Min.BackColor = Color.WhiteSmoke;
            this.btn_Min.ForeColor = Color.Black;
        }

        private void btn_Min_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }
        private void btn_Close_MouseEnter(object sender, EventArgs e)
        {
            this.btn_Close.ForeColor = Color.Red;
            this.btn_Close.BackColor = Color.White;
        }

        private void btn_Close_MouseLeave(object sender, EventArgs e)
        {
            this.btn_Close.ForeColor = Color.Black;
            this.btn_Close.BackColor = Color.WhiteSmoke;
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void lnkLblHelp_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://gdk-software.example/help.php?path=Komponentenersetzen+mit+Zeichnung");
        }

        /// <summary>
        /// Sets everything up in a fixed order: licence check, grid columns, overlay editor, saved
        /// options, selection checks, the component and drawing trees, the config flag, the owner
        /// window, drag and button events, and the saved window position. Each failed check shows a
        /// message and closes the form before any later step runs.
        /// </summary>
        private void frmKomponenteErsetzen_Load(object sender, EventArgs e)
        {
            bool bAutorisiert = false;
            // The licence file is looked for in the folder of this assembly's code base, converted
            // to a local path.
            string sLizenzDatei = Path.GetDirectoryName(new Uri(typeof(frmKomponenteErsetzen).Assembly.CodeBase).LocalPath) + "\\Lizenz.txt";

            if (File.Exists(sLizenzDatei))
            {
                string sInhalt = File.ReadAllText(sLizenzDatei);
                string sSchluessel;
                // An empty licence file falls back to the fixed key. An exception from the checker
                // is swallowed and leaves bAutorisiert false.
                if (sInhalt.Length > 0)
                {
                    sSchluessel = sInhalt;
                }
                else
                {
                    sSchluessel = "Standard";
                }
                try
                {
                    bAutorisiert = new InventorTools.AuthorizationChecker("Produkt").ist_autorisiert("Modul", sSchluessel, "");
                }
                catch { }
            }
            // A missing file, a rejected key and a checker failure all end up here.
            if (!bAutorisiert)
            {
                MessageBox.Show(this, "Der Autostart ist nicht definiert!\nBitte kontaktieren Sie den Administrator!", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Close();
                return;
            }

            // Shows the last used rule file and its write time in the status label, but only when
            // that file exists.
            string sRegelDatei = ITKomponentenErsetzenMehrereRegeleditor.Properties.Settings.Default.ZuletztVerwendetesRegelwerk;
            if (File.Exists(sRegelDatei))
            {
                System.IO.FileInfo ff = new System.IO.FileInfo(sRegelDatei);
                lblStatus.Text = "LDatei:" + sRegelDatei + "\n" + ff.LastWriteTime.ToString();
            }

            #region Tabellenaufbau
            // Column order matters: the rest of the form addresses cells by index, with 0 the old
            // name, 1 the old folder, 2 the new name and 3 the new folder. The first column is the
            // tree column and stays frozen.
            TreeGridColumn colOldNr = new TreeGridColumn();
            colOldNr.DefaultNodeImage = null;
            colOldNr.Name = "colOldNr";
            colOldNr.HeaderText = "Nr.(alt)";
            setReadOnly(colOldNr);
            colOldNr.SortMode = DataGridViewColumnSortMode.NotSortable;
            colOldNr.Width = 200;
            colOldNr.Frozen = true;
            dgvKomp.Columns.Add(colOldNr);
            colOldNr.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            DataGridViewTextBoxColumn colOldPfad = new DataGridViewTextBoxColumn();
            colOldPfad.Name = "colOldPfad";
            colOldPfad.HeaderText = "Pfad (alt)";
            setReadOnly(colOldPfad);
            colOldPfad.Width = 350;
            dgvKomp.Columns.Add(colOldPfad);

            DataGridViewTextBoxColumn colNewNr = new DataGridViewTextBoxColumn();
            colNewNr.Name = "colNewNr";
            colNewNr.HeaderText = "Nr.(neu)";
            colNewNr.Width = 100;
            dgvKomp.Columns.Add(colNewNr);
            colNewNr.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            DataGridViewTextBoxColumn colPropWert = new DataGridViewTextBoxColumn();
            colPropWert.Name = "colPropWert";
            colPropWert.HeaderText = "Pfad (neu)";
            colPropWert.Width = 350;
            // Only the new-folder column gets the copy and paste context menu.
            colPropWert.ContextMenuStrip = cMS_Pwert;
            dgvKomp.Columns.Add(colPropWert);
            colPropWert.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            // The styles are clones, so changing their colour and font leaves the grid default
            // untouched.
            dgvColorCellOk = dgvKomp.DefaultCellStyle.Clone();
            dgvColorCellOk.ForeColor = Color.Blue;
            dgvColorCellOk.Font = new Font(dgvKomp.Font, FontStyle.Bold);
            dgvColorCellNok = dgvKomp.DefaultCellStyle.Clone();
            dgvColorCellNok.BackColor = Color.MistyRose;
            dgvColorCellNok.Font = new Font(dgvKomp.Font, FontStyle.Bold);
            #endregion

            // The overlay editor is tied to the new-folder column, and its browse button and
            // text-box keys are wired here.
            _gridEditor = new GridEditor(dgvKomp, colPropWert.Index);
            _gridEditor.BrowseButton.Click += new EventHandler(gridEditorBrowse_Click);
            _gridEditor.EditBox.KeyDown += new KeyEventHandler(gridEditorTextBox_KeyDown);

            // When cbFrage is checked, copyFile overwrites existing targets without asking. The
            // radio buttons only matter while marking is on, so their Enabled state follows
            // cb_Markieren.
            cbFrage.Checked = Properties.Settings.Default.UngefragtÜberschreiben;
            cb_Markieren.Checked = Properties.Settings.Default.Ersetzte_markieren;
            rdb_Sicht.Checked = Properties.Settings.Default.Sichtbarkeit;
            rdb_Visib.Checked = !rdb_Sicht.Checked;
            rdb_Visib.Enabled = cb_Markieren.Checked;
            rdb_Sicht.Enabled = cb_Markieren.Checked;
            cb_NurKopieren.Checked = Properties.Settings.Default.NurKopieren_NichtErsetzen;

            Inventor.ComponentOccurrence oOcc = null;
            // Brings the Inventor session forward when one was passed.
            if (m_inventorApplication != null)
            {
                clsInventorAplication.Aktivieren(m_inventorApplication);
            }

            // The active document must be an assembly; the cast throws for any other document
            // type.
            Inventor.AssemblyDocument oAsmDoc = (Inventor.AssemblyDocument)m_inventorApplication.ActiveDocument;
            Inventor.RepresentationsManager oRepMgr = oAsmDoc.ComponentDefinition.RepresentationsManager;

            #region Assemblykopf
            // Only the master positional representation is accepted, together with a level of
            // detail that is neither custom, substitute nor transient.
            if (!oRepMgr.ActivePositionalRepresentation.Master)
            {
                MessageBox.Show(this, "Aus dem Dokument kann der Stücklistenbaum nicht extrahiert werden.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                Close();
                return;
            }
            if (oRepMgr.ActiveLevelOfDetailRepresentation.LevelOfDetail == Inventor.LevelOfDetailEnum.kCustomLevelOfDetail || oRepMgr.ActiveLevelOfDetailRepresentation.LevelOfDetail == Inventor.LevelOfDetailEnum.kSubstituteLevelOfDetail)
            {
                MessageBox.Show(this, "Aus dem Dokument kann der Stücklistenbaum nicht extrahiert werden.\nSie ist kein Iam Baugruppe!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                Close();
                return;
            }
            if (oRepMgr.ActiveLevelOfDetailRepresentation.LevelOfDetail == Inventor.LevelOfDetailEnum.kTransientLevelOfDetail)
            {
                MessageBox.Show(this, "Aus dem Dokument kann der Stücklistenbaum nicht extrahiert werden.\nSie ist eine Ipn Baugruppe!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                Close();
                return;
            }

            // Selection rules: more than one selected item closes the form, and a single item must
            // be an occurrence. With nothing selected, the user may choose to wrap the whole
            // active assembly.
            Inventor.SelectSet oSelectSet = m_inventorApplication.ActiveDocument.SelectSet;
            if (oSelectSet.Count > 1)
            {
                MessageBox.Show(this, "Es ist mehr als eine Baugruppe ausgewählt!!", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Close();
                return;
            }
            else if (oSelectSet.Count == 1)
            {
                if (!(oSelectSet[1] is Inventor.ComponentOccurrence))
                {
                    MessageBox.Show(this, "Es ist mehr als eine Baugruppe ausgewählt!!", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    Close();
                    return;
                }
            }
            else if (oSelectSet.Count == 0)
            {
                if (MessageBox.Show(this, "Soll die 'aktive' Assembly, die kein Bestandteil einer Baugruppe ist, ersetzt werden?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    try
                    {
                        // Creates an invisible assembly from the default template and places the
                        // active assembly in it with an identity matrix. The rest of the code can
                        // then treat it as a selected occurrence.
                        m_assyDoc = m_inventorApplication.Documents.Add(Inventor.DocumentTypeEnum.kAssemblyDocumentObject, m_inventorApplication.FileManager.GetTemplateFile(Inventor.DocumentTypeEnum.kAssemblyDocumentObject), false) as Inventor.AssemblyDocument;
                    }
                    catch
                    {
                        MessageBox.Show("Die Baugruppenvorlage konnte nicht geöffnet werden.");
                        Close();
                        return;
                    }
                    Inventor.Matrix m_identityMatrix = m_inventorApplication.TransientGeometry.CreateMatrix();

                    Inventor.ComponentOccurrence occ = m_assyDoc.ComponentDefinition.Occurrences.AddByComponentDefinition(oAsmDoc.ComponentDefinition, m_identityMatrix);
                    // From here on the selection comes from the temporary assembly.
                    oSelectSet = m_assyDoc.SelectSet;
                    oSelectSet.Select(occ);
                }
                else
                {
                    Close();
                    return;
                }
            }

            // A proxy selection is resolved to its native occurrence for the replacement, while
            // oOcc itself is still used below to read the definition.
            if (oSelectSet[1] is Inventor.ComponentOccurrence)
            {
                oOcc = (Inventor.ComponentOccurrence)oSelectSet[1];

                if (oOcc is Inventor.ComponentOccurrenceProxy)
                {
                    m_proxy = (Inventor.ComponentOccurrenceProxy)oOcc;
                    m_oCompOcc = m_proxy.NativeObject;
                }
                else if (oOcc != null)
                {
                    m_oCompOcc = oOcc;
                }
            }
            // Stays the active document even when a temporary assembly was created.
            m_assemblyDocument = (Inventor.AssemblyDocument)m_inventorApplication.ActiveDocument;
            #endregion

            // The occurrence must be an assembly. The first BOM view of its definition feeds the
            // tree, and node 0 is that assembly itself, with old and new values equal at the
            // start.
            Inventor.BOMView bomView = ((Inventor.AssemblyComponentDefinition)oOcc.Definition).BOM.BOMViews[1];
            Inventor.Document oDoc = (Inventor.Document)oOcc.Definition.Document;

            TreeGridNode tgNode = dgvKomp.Nodes.Add(Path.GetFileName(oDoc.FullFileName));
            tgNode.Tag = oDoc;
            tgNode.Image = Properties.Resources.ICO_Iam;
            tgNode.Cells[0].Style.BackColor = Color.Gainsboro;
            tgNode.Cells[0].Style.Font = new Font(dgvKomp.DefaultCellStyle.Font, FontStyle.Bold);
            tgNode.Cells[1].Value = Path.GetDirectoryName(oDoc.FullFileName);
            tgNode.Cells[2].Value = Path.GetFileName(oDoc.FullFileName);
            // Tags keep the original name and folder. The rule button rebuilds old paths from
            // them, and the cascade compares new values against them to pick a style.
            tgNode.Cells[2].Tag = tgNode.Cells[2].Value;
            tgNode.Cells[3].Value = Path.GetDirectoryName(oDoc.FullFileName);
            tgNode.Cells[3].Tag = tgNode.Cells[3].Value;
            // The hidden text boxes receive the assembly folder, which replaceInColumn uses as its
            // search or replacement text.
            tb_twVergl.Text = Path.GetDirectoryName(oDoc.FullFileName);
            txtTw.Text = Path.GetDirectoryName(oDoc.FullFileName);

            createBomTree(tgNode, bomView.BOMRows);

            // Node 1 collects the drawings. Its tag string marks where the component rows end, and
            // its own cells are read-only.
            TreeGridNode tgZeichnungen = dgvKomp.Nodes.Add("Zeichnungen");
            tgZeichnungen.Tag = "Zeichnungen";
            tgZeichnungen.Image = Properties.Resources.ICO_Idw;
            tgZeichnungen.Cells[0].Style.BackColor = Color.Gainsboro;
            tgZeichnungen.Cells[0].Style.Font = new Font(dgvKomp.DefaultCellStyle.Font, FontStyle.Bold);
            setReadOnly(tgZeichnungen.Cells[1]);
            setReadOnly(tgZeichnungen.Cells[2]);
            setReadOnly(tgZeichnungen.Cells[3]);
            // Expanding first gives every component a grid row, so the loop below sees all of
            // them.
            expandTree(dgvKomp);

            // For each component row, a drawing with the same base name in the same folder is
            // looked for, .idw before .dwg. Example: old folder D:\A with name Welle.ipt tries
            // D:\A\Welle.idw first, then D:\A\Welle.dwg.
            foreach (DataGridViewRow row in dgvKomp.Rows)
            {
                TreeGridNode node = dgvKomp.GetNodeForRow(row);
                if (node.Tag is string)
                {
                    if (string.Equals((string)node.Tag, "Zeichnungen"))
                    {
                        // Rows from the drawings node on are not components, so the scan stops
                        // there.
                        break;
                    }
                }
                if (node.Tag is Inventor.Document)
                {
                    string sBasis = (string)node.Cells[1].Value + "\\" + (string)node.Cells[0].Value;
                    string sIdw = Path.ChangeExtension(sBasis, ".idw");
                    string sDwg = Path.ChangeExtension(sBasis, ".dwg");
                    if (File.Exists(sIdw))
                    {
                        createDrawingNode(tgZeichnungen, sIdw);
                    }
                    else if (File.Exists(sDwg))
                    {
                        createDrawingNode(tgZeichnungen, sDwg);
                    }
                }
            }
            tgNode.Expand();
            tgZeichnungen.Expand();
            // Cell changes are only acted on once both trees are complete.
            m_bIgnoreCellChange = false;

            // If the flag cannot be read as a boolean, cb_Auswahl keeps its designer visibility
            // and the field stays false.
            string sKonfigPfad = clsKonfig.KonfigPfad(m_inventorApplication, "KomponentenErsetzen");
            string sKonfigDatei = "\\KomponentenErsetzen";
            _RegelkatalogAusDefaudDateiname = sKonfigPfad + sKonfigDatei + ".config";
            if (bool.TryParse(clsKonfig.Lesen("KomponentenErsetzen", _RegelkatalogAusDefaudDateiname), out _RegelkatalogAusDefaultGeladen))
            {
                cb_Auswahl.Visible = _RegelkatalogAusDefaultGeladen;
            }

            // Makes Inventor's main window the owner of this form.
            SetWindowLong(this.Handle, GWL_HWNDPARENT, m_inventorApplication.MainFrameHWND);

            this.AutoScaleMode = AutoScaleMode.Dpi;
            // The top panel and the title label act as the title bar for dragging.
            panel1.MouseDown += new MouseEventHandler(pnlMove_MouseDown);
            panel1.MouseMove += new MouseEventHandler(pnlMove_MouseMove);
            panel1.MouseUp += new MouseEventHandler(pnlMove_MouseUp);
            lblVersion.MouseDown += new MouseEventHandler(pnlMove_MouseDown);
            lblVersion.MouseMove += new MouseEventHandler(pnlMove_MouseMove);
            lblVersion.MouseUp += new MouseEventHandler(pnlMove_MouseUp);
            btn_Close.MouseEnter += new EventHandler(btn_Close_MouseEnter);
            btn_Close.MouseLeave += new EventHandler(btn_Close_MouseLeave);
            btn_Close.Click += new EventHandler(btn_Close_Click);
            btn_Min.MouseEnter += new EventHandler(btn_Min_MouseEnter);
            btn_Min.MouseLeave += new EventHandler(btn_Min_MouseLeave);
            btn_Min.Click += new EventHandler(btn_Min_Click);
            linkLabel1.Click += new EventHandler(lnkLblHelp_Click);
            this.Padding = new Padding(4);
            this.BackColor = Color.FromArgb(242, 197, 106);

            #region Speicher der Windows
            // Negative saved coordinates are clamped to 0 before the saved position and size are
            // applied.
            Point letztePos = Properties.Settings.Default.LetztePos;
            if (letztePos.X < 0)
                letztePos.X = 0;
            if (letztePos.Y < 0)
                letztePos.Y = 0;
            this.Location = letztePos;
            this.Size = Properties.Settings.Default.LetzteSize;
            #endregion
            // The minimise button is wired above but hidden.
            btn_Min.Visible = false;
        }

        /// <summary>
        /// This method adds one row for each component of the bill of materials and recurses into the
        /// rows of each subassembly. Unlike the rows of searchNextTreeStep, these rows are not marked,
        /// so the rule button handles them.
        /// </summary>
        private void createBomTree(TreeGridNode tgNodeParent, Inventor.BOMRowsEnumerator oBomRows)
        {
            foreach (Inventor.BOMRow oBomRow in oBomRows)
            {
                // Only the first component definition of each BOM row is read.
                Inventor.Document oDoc = (Inventor.Document)oBomRow.ComponentDefinitions[1].Document;
                TreeGridNode pNode = tgNodeParent.Nodes.Add(Path.GetFileName(oDoc.FullFileName));
                pNode.Tag = oDoc;
                pNode.Cells[1].Value = Path.GetDirectoryName(oDoc.FullFileName);
                pNode.Cells[2].Value = Path.GetFileName(oDoc.FullFileName);
                pNode.Cells[2].Tag = pNode.Cells[2].Value;
                pNode.Cells[3].Value = Path.GetDirectoryName(oDoc.FullFileName);
                pNode.Cells[3].Tag = pNode.Cells[3].Value;
                // The icon follows the document type, with a generic icon for anything that is
                // neither a part nor an assembly.
                if (oDoc.DocumentType == Inventor.DocumentTypeEnum.kPartDocumentObject)
                {
                    pNode.Image = Properties.Resources.ICO_Ipt;
                }
                else if (oDoc.DocumentType == Inventor.DocumentTypeEnum.kAssemblyDocumentObject)
                {
                    pNode.Image = Properties.Resources.ICO_Iam;
                }
                else
                {
                    pNode.Image = Properties.Resources.ICO_UnkownDoucmentIcon;
                }
                // Part rows have no child rows.
                if (oBomRow.ChildRows != null)
                {
                    createBomTree(pNode, oBomRow.ChildRows);
                }
            }
        }

        /// <summary>
        /// Builds rows from the files a document references instead of from BOM rows, recursing
        /// into each one. A file referenced from several parents therefore appears once under each
        /// of them. Every row gets an empty-string tag in cell 0.
        /// </summary>
        private void searchNextTreeStep(TreeGridNode tgNodeParent)
        {
            foreach (Inventor.FileDescriptor fDescriptor in ((Inventor.Document)tgNodeParent.Tag).File.ReferencedFileDescriptors)
            {
                // The lower-cased extension must occur in the text ".ipt .iam"; other references
                // are skipped.
                if (!".ipt .iam".Contains(Path.GetExtension(fDescriptor.FullFileName).ToLower()))
                    continue;

                TreeGridNode pNode = tgNodeParent.Nodes.Add(Path.GetFileName(fDescriptor.FullFileName));
                // ItemByName looks the file up among the documents already open in the session.
                Inventor.Document oDoc = m_inventorApplication.Documents.ItemByName[fDescriptor.FullFileName];
                pNode.Tag = oDoc;
                pNode.Cells[0].Tag = "";
                pNode.Cells[1].Value = Path.GetDirectoryName(fDescriptor.FullFileName);
                pNode.Cells[2].Value = Path.GetFileName(fDescriptor.FullFileName);
                pNode.Cells[2].Tag = pNode.Cells[2].Value;
                pNode.Cells[3].Value = Path.GetDirectoryName(fDescriptor.FullFileName);
                pNode.Cells[3].Tag = pNode.Cells[3].Value;
                pNode.Image = Properties.Resources.ICO_UnkownDoucmentIcon;

                searchNextTreeStep(pNode);
            }
        }

        /// <summary>
        /// Adds a drawing row under the drawings node, with one read-only child for each document
        /// the drawing references. A drawing that is not yet open is opened silently with deferred
        /// updates and closed again at the end of the scan.
        /// </summary>
        private void createDrawingNode(TreeGridNode tgParent, string sDatei)
        {
            Inventor.DrawingDocument oDrawing = null;
            bool bSelbstGeoeffnet = false;
            TreeGridNode tgNode = tgParent.Nodes.Add(Path.GetFileName(sDatei));
            // Tag strings tell the row kinds apart: "Zeichnung" here and "Zeichnungsreferenz" for
            // the children. The OK button and the cascade rely on them.
            tgNode.Tag = "Zeichnung";
            tgNode.Cells[1].Value = Path.GetDirectoryName(sDatei);
            tgNode.Cells[2].Value = Path.GetFileName(sDatei);
            tgNode.Cells[2].Tag = tgNode.Cells[2].Value;
            tgNode.Cells[3].Value = Path.GetDirectoryName(sDatei);
            tgNode.Cells[3].Tag = tgNode.Cells[3].Value;

            try
            {
                // ItemByName throws when the drawing is not open, and that exception is the cue to
                // open it here.
                oDrawing = (Inventor.DrawingDocument)m_inventorApplication.Documents.ItemByName[sDatei];
            }
            catch
            {
                Inventor.NameValueMap oOptionen = m_inventorApplication.TransientObjects.CreateNameValueMap();
                oOptionen.Add("DeferUpdates", true);
                // SilentOperation suppresses dialogs during the open and is switched off again
                // right after.
                m_inventorApplication.SilentOperation = true;
                oDrawing = (Inventor.DrawingDocument)m_inventorApplication.Documents.OpenWithOptions(sDatei, oOptionen, false);
                bSelbstGeoeffnet = true;
                m_inventorApplication.SilentOperation = false;
            }

            tgNode.Image = Properties.Resources.ICO_Idw;
            // A drawing that needs an update gets a different icon.
            if (oDrawing.RequiresUpdate)
            {
                tgNode.Image = Properties.Resources.ICO_IdwAktualisieren;
            }

            foreach (Inventor.DocumentDescriptor oDocDescriptor in oDrawing.ReferencedDocumentDescriptors)
            {
                Inventor.Document oRefDoc = (Inventor.Document)oDocDescriptor.ReferencedDocument;
                TreeGridNode pNode = tgNode.Nodes.Add(Path.GetFileName(oDocDescriptor.FullDocumentName));
                pNode.Tag = "Zeichnungsreferenz";
                pNode.Cells[1].Value = Path.GetDirectoryName(oDocDescriptor.FullDocumentName);
                pNode.Cells[2].Value = Path.GetFileName(oDocDescriptor.FullDocumentName);
                pNode.Cells[2].Tag = pNode.Cells[2].Value;
                pNode.Cells[3].Value = Path.GetDirectoryName(oDocDescriptor.FullDocumentName);
                pNode.Cells[3].Tag = pNode.Cells[3].Value;
                // Reference rows are read-only in the grid; their new name and folder are set only
                // by the cascade and by the rule button.
                setReadOnly(pNode.Cells[2]);
                setReadOnly(pNode.Cells[3]);

                // A .ipt reference gets the part icon, and every other extension gets the assembly
                // icon.
                if (Path.GetExtension(oDocDescriptor.FullDocumentName).ToLower().Equals(".ipt"))
                {
                    pNode.Image = Properties.Resources.ICO_Ipt;
                }
                else
                {
                    pNode.Image = Properties.Resources.ICO_Iam;
                }
            }
            // A drawing opened here is closed without saving. The true argument skips the save prompt.
            if (bSelbstGeoeffnet)
            {
                oDrawing.Close(true);
            }
        }

        /// <summary>
        /// The three overloads mark a column or a single cell read-only and grey. The
        /// TreeGridColumn overload serves the tree column.
        /// </summary>
        private void setReadOnly(TreeGridColumn col)
        {
            col.ReadOnly = true;
            col.DefaultCellStyle.BackColor = Color.Gainsboro;
            col.DefaultCellStyle.ForeColor = Color.DimGray;
        }

        private void setReadOnly(DataGridViewColumn col)
        {
            col.ReadOnly = true;
            col.DefaultCellStyle.BackColor = Color.Gainsboro;
            col.DefaultCellStyle.ForeColor = Color.DimGray;
        }

        private void setReadOnly(DataGridViewCell cell)
        {
            cell.ReadOnly = true;
            cell.Style.BackColor = Color.Gainsboro;
            cell.Style.ForeColor = Color.DimGray;
        }

        /// <summary>
        /// Handler for the rule editor's XlsxChanged event. It refreshes the status line in the
        /// same way the load handler does.
        /// </summary>
        private void regelDateiStatusAnzeigen(object sender, EventArgs e)
        {
            string sRegelDatei = ITKomponentenErsetzenMehrereRegeleditor.Properties.Settings.Default.ZuletztVerwendetesRegelwerk;
            if (File.Exists(sRegelDatei))
            {
                System.IO.FileInfo ff = new System.IO.FileInfo(sRegelDatei);
                lblStatus.Text = "LDatei:" + sRegelDatei + "\n" + ff.LastWriteTime.ToString();
            }
        }

        /// <summary>
        /// Writes the inverse of the toggle to the config file, so a checked toggle stores false.
        /// The closing handler writes true again if the flag was true at load.
        /// </summary>
        private void cb_Auswahl_CheckedChanged(object sender, EventArgs e)
        {
            clsKonfig.Schreiben("KomponentenErsetzen", _RegelkatalogAusDefaudDateiname, (!cb_Auswahl.Checked).ToString());
        }

        private void frmRegeleditor_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_frmRegeleditor = null;
        }

        /// <summary>
        /// Opens the rule editor beside this form, or brings the open one to the front. A rule set saved
        /// there is shown in the status line.
        /// </summary>
        private void btQuitt_Click(object sender, EventArgs e)
        {
            // Only one editor exists at a time. It receives the status label and the session, and
            // its XlsxChanged event refreshes the status line here.
            if (m_frmRegeleditor == null)
            {
                m_frmRegeleditor = new frmKompErsetzMehrfachRegeleditor(lblStatus, m_inventorApplication);
                m_frmRegeleditor.FormClosing += new FormClosingEventHandler(frmRegeleditor_FormClosing);
                m_frmRegeleditor.XlsxChanged += new EventHandler(regelDateiStatusAnzeigen);
                m_frmRegeleditor.Show(this);
            }
            m_frmRegeleditor.BringToFront();
        }

        /// <summary>
        /// This button only closes the form.
        /// </summary>
        private void btn_Bauen_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Remembers the row's current new name and folder before any edit. Both stay empty unless
        /// both cells hold strings. In the new-folder column, the overlay editor takes the place of
        /// the in-cell editor: it receives the folder text, is placed over the row and takes focus.
        /// </summary>
        private void dgvKomp_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            m_sAlterName = "";
            m_sAlterPfad = "";
            if (dgvKomp[2, e.RowIndex].Value as string != null)
            {
                if (dgvKomp[3, e.RowIndex].Value is string)
                {
                    m_sAlterName = (string)dgvKomp[2, e.RowIndex].Value;
                    m_sAlterPfad = (string)dgvKomp[3, e.RowIndex].Value;
                }
            }
            if (e.ColumnIndex == _gridEditor.ColumnIndex)
            {
                _gridEditor.EditBox.Text = m_sAlterPfad;
                _gridEditor.Visible = true;
                _gridEditor.ShowAtRow(e.RowIndex);
                _gridEditor.EditBox.Focus();
                _gridEditor.BringToFront();
            }
        }

        /// <summary>
        /// Ending the edit of the new-path column takes the overlay's text into the cell, which starts the
        /// cascade in dgvKomp_CellValueChanged.
        /// </summary>
        private void dgvKomp_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == _gridEditor.ColumnIndex && _gridEditor.Visible)
            {
                _gridEditor.Visible = false;
                dgvKomp[e.ColumnIndex, e.RowIndex].Value = _gridEditor.EditBox.Text;
            }
        }

        /// <summary>
        /// A new name with characters a file name cannot hold, or a new folder with characters a path
        /// cannot hold, keeps the cell in edit mode. An empty value passes and falls back to the old one.
        /// </summary>
        private void dgvKomp_CellValueValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (!dgvKomp.IsCurrentCellInEditMode)
                return;
            // For the new-folder column the overlay's text is checked instead of the formatted
            // value, because the typing happens in the overlay.
            string sWert = e.ColumnIndex == _gridEditor.ColumnIndex ? _gridEditor.EditBox.Text : Convert.ToString(e.FormattedValue);
            if (sWert.Length == 0)
                return;
            if ((e.ColumnIndex == 2 && !isValidFileName(sWert)) || (e.ColumnIndex == 3 && !isValidPath(sWert)))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Keys in the overlay text box: Shift+Ctrl+End selects to the end, Shift+Ctrl+Home moves
        /// the selection start to 0, Ctrl+C copies a non-empty selection, and plain Home and End
        /// move the caret. Any other Shift or Ctrl combination returns without action here.
        /// </summary>
        private void gridEditorTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Shift)
            {
                if (e.KeyCode == Keys.End)
                {
                    if (e.Control)
                    {
                        _gridEditor.EditBox.SelectionLength = _gridEditor.EditBox.TextLength - _gridEditor.EditBox.SelectionStart;
                    }
                    return;
                }
                if (e.KeyCode == Keys.Home && e.Control)
                {
                    _gridEditor.EditBox.SelectionStart = 0;
                }
                return;
            }
            if (e.Control)
            {
                if (e.KeyCode == Keys.C && _gridEditor.EditBox.SelectionLength > 0)
                {
                    Clipboard.SetText(_gridEditor.EditBox.SelectedText);
                }
                return;
            }
            if (e.KeyCode == Keys.End)
            {
                _gridEditor.EditBox.SelectionStart = _gridEditor.EditBox.Text.Length;
            }
            else if (e.KeyCode == Keys.Home)
            {
                _gridEditor.EditBox.SelectionStart = 0;
            }
        }

        private void frmKomponenteErsetzen_Resize(object sender, EventArgs e)
        {
            // Keeps the overlay over its row when the form changes size; before the load handler
            // has built it, nothing happens.
            if (_gridEditor != null)
            {
                if (_gridEditor.Visible)
                {
                    _gridEditor.ShowAtRow(_gridEditor.RowIndex);
                }
            }
        }

        /// <summary>
        /// Opens the folder dialog at the active project's workspace. A chosen folder goes into the
        /// overlay and straight into the cell, which starts the cascade.
        /// </summary>
        private void gridEditorBrowse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            Inventor.DesignProjectManager oProjektManager = m_inventorApplication.DesignProjectManager;
            fbd.SelectedPath = oProjektManager.ActiveDesignProject.WorkspacePath;
            if (fbd.ShowDialog() != DialogResult.OK)
                return;
            _gridEditor.EditBox.Text = fbd.SelectedPath;
            dgvKomp[_gridEditor.ColumnIndex, _gridEditor.RowIndex].Value = _gridEditor.EditBox.Text;
        }

        /// <summary>
        /// Spreads a changed new name or folder from one row to the rows under the drawings node.
        /// The flag is raised first so that writes inside do not re-enter this handler, and it is
        /// lowered at the end. An empty value falls back to the old name in cell 0 or the old
        /// folder in cell 1.
        /// </summary>
        private void dgvKomp_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (m_bIgnoreCellChange)
                return;

            m_bIgnoreCellChange = true;
            DataGridViewCell cell = dgvKomp[e.ColumnIndex, e.RowIndex];

            if (cell.Value == null || ((string)cell.Value).Length == 0)
            {
                if (e.ColumnIndex == 2)
                {
                    cell.Value = cell.OwningRow.Cells[0].Value;
                }
                else if (e.ColumnIndex == 3)
                {
                    cell.Value = cell.OwningRow.Cells[1].Value;
                }
                // The comparison with the original in the tag ignores case.
                if (string.Equals(((string)cell.Tag).ToLower(), ((string)cell.Value).ToLower()))
                {
                    cell.Style = dgvKomp.DefaultCellStyle;
                }
                else
                {
                    cell.Style = dgvColorCellOk;
                }
            }
            cell.Style = dgvColorCellNok;

            // A new name keeps the original extension: Welle.ipt renamed to Achse becomes
            // Achse.ipt. Each drawing reference whose new name equals the old name takes the new
            // name. Its drawing's new name then has the old base name replaced, so Welle.idw
            // becomes Achse.idw.
            if (e.ColumnIndex == 2)
            {
                string sNeuerName = combineNameWithExtension((string)cell.Value, Path.GetExtension(m_sAlterName));
                cell.Value = sNeuerName;
                // The drawing nodes are expanded so that each has a grid row, and the scan starts
                // at the row of the first drawing. With no drawings, nothing is scanned.
                expandNodes(dgvKomp.Nodes[1].Nodes);
                if (dgvKomp.Nodes[1].Nodes.Count > 0)
                {
                    for (int i = dgvKomp.Nodes[1].Nodes[0].RowIndex; i < dgvKomp.Rows.Count; i++)
                    {
                        DataGridViewRow row = dgvKomp.Rows[i];
                        TreeGridNode node = dgvKomp.GetNodeForRow(row);
                        if (node.Tag is string)
                        {
                            if (string.Equals((string)node.Tag, "Zeichnungsreferenz"))
                            {
                                if (string.Equals((string)node.Cells[2].Value, m_sAlterName))
                                {
                                    node.Cells[2].Value = sNeuerName;
                                    if (string.Equals(((string)node.Cells[2].Tag).ToLower(), sNeuerName.ToLower()))
                                    {
                                        node.Cells[2].Style = dgvKomp.DefaultCellStyle;
                                    }
                                    else
                                    {
                                        node.Cells[2].Style = dgvColorCellOk;
                                    }
                                    string sZeichnung = (string)node.Parent.Cells[2].Value;
                                    node.Parent.Cells[2].Value = sZeichnung.Replace(Path.GetFileNameWithoutExtension(m_sAlterName), Path.GetFileNameWithoutExtension(sNeuerName));
                                }
                            }
                        }
                    }
                }
            }
            else if (e.ColumnIndex == 3)
            {
                // For a new folder, every row from the first drawing on whose new name equals the
                // old name gets the same folder.
                string sNeuerPfad = (string)cell.Value;
                expandNodes(dgvKomp.Nodes[1].Nodes);
                if (dgvKomp.Nodes[1].Nodes.Count > 0)
                {
                    for (int i = dgvKomp.Nodes[1].Nodes[0].RowIndex; i < dgvKomp.Rows.Count; i++)
                    {
                        DataGridViewRow row = dgvKomp.Rows[i];
                        TreeGridNode node = dgvKomp.GetNodeForRow(row);
                        if (string.Equals((string)node.Cells[2].Value, m_sAlterName))
                        {
                            node.Cells[3].Value = sNeuerPfad;
                            // A folder equal to the original, ignoring case, gets the default
                            // style; any other folder gets the blue style.
                            if (string.Equals(((string)node.Cells[3].Tag).ToLower(), sNeuerPfad.ToLower()))
                            {
                                node.Cells[3].Style = dgvKomp.DefaultCellStyle;
                            }
                            else
                            {
                                node.Cells[3].Style = dgvColorCellOk;
                            }
                        }
                    }
                }
            }
            m_bIgnoreCellChange = false;
        }

        /// <summary>
        /// Enables paste only when the clipboard text has at least one line made of valid path
        /// characters. When the clipboard holds no text, Enabled stays as it was.
        /// </summary>
        private void cMS_Pwert_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (Clipboard.ContainsText(TextDataFormat.Text))
            {
                // Splitting on both CR and LF with empty entries removed turns each CRLF-ended
                // line into a single entry.
                string[] sText = Clipboard.GetText(TextDataFormat.Text).Split(Environment.NewLine.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

                int i = 0;
                foreach (string s in sText)
                {
                    if (isValidPath(s))
                    {
                        i++;
                    }
                }
                this.colPaste.Enabled = i > 0;
            }
        }

        private void cMSen_kopieren_Click(object sender, EventArgs e)
        {
            copyColumn(3);
        }

        private void colPaste_Click(object sender, EventArgs e)
        {
            pasteColumn(3);
        }

        /// <summary>
        /// Ctrl+C copies the new-folder column. Ctrl+V pastes into it only when the context menu
        /// last left paste enabled.
        /// </summary>
        private void dgvKomp_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control)
            {
                if (e.KeyCode == Keys.C)
                {
                    copyColumn(3);
                    return;
                }
                if (e.KeyCode == Keys.V)
                {
                    if (colPaste.Enabled)
                    {
                        pasteColumn(3);
                    }
                }
            }
        }

        /// <summary>
        /// Copies the column's values for every row from the lowest to the highest selected index,
        /// one per line, including unselected rows in between. Example: selected rows 2 and 5 copy
        /// rows 2, 3, 4 and 5. Without selected rows the clipboard is left unchanged.
        /// </summary>
        private void copyColumn(int iSpalte)
        {
            if (dgvKomp.SelectedRows.Count > 0)
            {
                int iMin = 10000;
                int iMax = 0;
                foreach (DataGridViewRow row in dgvKomp.SelectedRows)
                {
                    if (row.Index < iMin)
                        iMin = row.Index;
                    if (row.Index > iMax)
                        iMax = row.Index;
                }
                Clipboard.Clear();
                string sText = "";
                for (int i = iMin; i <= iMax; i++)
                {
                    sText = sText + (string)dgvKomp.Rows[i].Cells[iSpalte].Value + Environment.NewLine;
                }
                Clipboard.SetText(sText);
            }
        }

        /// <summary>
        /// Writes the first valid path line from the clipboard into the column of every selected
        /// row; later lines are ignored. Before each write, m_sAlterName is set to that row's new
        /// name, so the cascade spreads the folder to matching drawing references.
        /// </summary>
        private void pasteColumn(int iSpalte)
        {
            string[] sZeilen = Clipboard.GetText(TextDataFormat.Text).Split(Environment.NewLine.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            List<string> lWerte = new List<string>();
            foreach (string s in sZeilen)
            {
                if (isValidPath(s))
                {
                    lWerte.Add(s);
                }
            }
            if (lWerte.Count > 0 && dgvKomp.SelectedRows.Count > 0)
            {
                foreach (DataGridViewRow row in dgvKomp.SelectedRows)
                {
                    m_sAlterName = (string)row.Cells[2].Value;
                    row.Cells[iSpalte].Value = lWerte[0];
                }
            }
            // An open overlay shows the pasted text too.
            if (_gridEditor.Visible && lWerte.Count > 0)
            {
                _gridEditor.EditBox.Text = lWerte[0];
            }
        }

        /// <summary>
        /// Switches the new-folder column between real folder text and the %PFAD% placeholder. When
        /// checked, the text from tb_twVergl becomes the placeholder; when unchecked, the
        /// placeholder turns back into that text.
        /// </summary>
        private void cbAlleErsetzen_CheckedChanged(object sender, EventArgs e)
        {
            if (cbAlleErsetzen.Checked)
            {
                replaceInColumn(tb_twVergl.Text, "colPropWert", MatchMode.WholeWord);
                return;
            }
            replaceInColumn(tb_twVergl.Text, "colPropWert", MatchMode.Substring);
        }

        /// <summary>
        /// The same switch using the text from txtTw, with the direction taken from cbAlleErsetzen.
        /// </summary>
        private void cbPrivoteINfo_CheckedChanged(object sender, EventArgs e)
        {
            if (cbAlleErsetzen.Checked)
            {
                replaceInColumn(txtTw.Text, "colPropWert", MatchMode.WholeWord);
                return;
            }
            replaceInColumn(txtTw.Text, "colPropWert", MatchMode.Substring);
        }

        /// <summary>
        /// Example with sText D:\A: WholeWord turns D:\A\B into %PFAD%\B, and Substring turns it
        /// back. Rows whose cell holds no string are skipped, and each write passes through the
        /// cell-change handler.
        /// </summary>
        private void replaceInColumn(string sText, string sSpalte, MatchMode eModus)
        {
            foreach (DataGridViewRow row in dgvKomp.Rows)
            {
                if (row.Cells[sSpalte].Value as string == null)
                    continue;

                if (eModus == MatchMode.WholeWord)
                {
                    row.Cells[sSpalte].Value = ((string)row.Cells[sSpalte].Value).Replace(sText, "%PFAD%");
                }
                else
                {
                    row.Cells[sSpalte].Value = ((string)row.Cells[sSpalte].Value).Replace("%PFAD%", sText);
                }
            }
        }

        /// <summary>
        /// Applies the last used rule catalogue to every row. It refuses to run while the open
        /// editor marks its rules as changed. It does nothing when the rule file is missing or
        /// yields no table, and stops with a message when loading throws.
        /// </summary>
        private void btn_SperreStellenSpeichern_Click(object sender, EventArgs e)
        {
            if (m_frmRegeleditor != null)
            {
                if (string.Equals((string)m_frmRegeleditor.btn_RegelnSpeichern.Tag, "geändert"))
                {
                    MessageBox.Show(this, "Bitte zuerst die Regeln im Regeleditor speichern.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }

            DataTable dtRegeln = null;
            string sRegelDatei = ITKomponentenErsetzenMehrereRegeleditor.Properties.Settings.Default.ZuletztVerwendetesRegelwerk;
            if (File.Exists(sRegelDatei))
            {
                try
                {
                    dtRegeln = frmKompErsetzMehrfachRegeleditor.ErsetzungsregelnImportieren(sRegelDatei);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(string.Concat(new string[] { "Der Regelkatalog konnte nicht geladen werden: ", sRegelDatei, "\n", ex.GetType().ToString(), "\n", ex.Message }), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }
            if (dtRegeln == null)
                return;

            // Expanding every node gives each tree node a grid row so the loop reaches all of
            // them, and DoEvents lets the grid build those rows first. The raised flag keeps these
            // writes from running the cascade, because every row receives its value directly.
            expandNodes(dgvKomp.Nodes);
            Application.DoEvents();
            m_bIgnoreCellChange = true;

            foreach (DataGridViewRow row in dgvKomp.Rows)
            {
                // Rows whose cell 0 tag is the empty string are skipped, as are rows without
                // original tags, such as the drawings node.
                if (string.Equals((string)row.Cells[0].Tag, ""))
                    continue;
                if (row.Cells[2].Tag == null || row.Cells[3].Tag == null)
                    continue;

                // Example: tag folder D:\A and tag name Welle.ipt give D:\A\Welle.ipt; a folder
                // that already ends in a backslash gets no second one.
                string sAlt = (string)row.Cells[3].Tag;
                if (sAlt.EndsWith("\\"))
                {
                    sAlt = sAlt + (string)row.Cells[2].Tag;
                }
                else
                {
                    sAlt = sAlt + "\\" + (string)row.Cells[2].Tag;
                }
                // The rule lookup gets the full original path and returns the full new path, which
                // is split into name and folder below.
                string sNeu = frmKompErsetzMehrfachRegeleditor.AusAltMachNeu(dtRegeln, sAlt);
                // A row without a rule match is skipped and keeps its current values.
                if (string.Equals(sNeu, ""))
                    continue;

                string sNeuerName = Path.GetFileName(sNeu);
                string sNeuerPfad = Path.GetDirectoryName(sNeu);

                if ((string)row.Cells[2].Value != sNeuerName)
                {
                    m_sAlterName = (string)row.Cells[2].Value;
                    // Read-only cells, such as drawing references, are unlocked for the write and
                    // locked again afterwards.
                    if (row.Cells[2].ReadOnly)
                    {
                        row.Cells[2].ReadOnly = false;
                        row.Cells[2].Value = Path.GetFileName(sNeu);
                        row.Cells[2].ReadOnly = true;
                    }
                    else
                    {
                        row.Cells[2].Value = Path.GetFileName(sNeu);
                    }
                    row.Cells[2].Style = dgvColorCellOk;
                }
                else
                {
                    row.Cells[2].Style = dgvKomp.DefaultCellStyle;
                }

                if ((string)row.Cells[3].Value != sNeuerPfad)
                {
                    if (row.Cells[3].ReadOnly)
                    {
                        row.Cells[3].ReadOnly = false;
                        row.Cells[3].Value = Path.GetDirectoryName(sNeu);
                        row.Cells[3].ReadOnly = true;
                    }
                    else
                    {
                        row.Cells[3].Value = Path.GetDirectoryName(sNeu);
                    }
                    row.Cells[3].Style = dgvColorCellOk;
                }
                else
                {
                    row.Cells[3].Style = dgvKomp.DefaultCellStyle;
                }
            }
            m_bIgnoreCellChange = false;
            // Clearing ÄnderungErfolgt tells the OK button that the current rules have been
            // applied to the grid.
            frmKompErsetzMehrfachRegeleditor.ÄnderungErfolgt = false;
        }

        /// <summary>
        /// Runs the whole replacement. It copies and opens the top assembly under its new path, and
        /// swaps the selected occurrence to it unless only copying. Next it copies every changed
        /// component below, points references at the new files, and then handles drawings. Finally
        /// it opens the copy and closes the temporary assembly if one was used. It refuses to start
        /// while ÄnderungErfolgt is set.
        /// </summary>
        private void btn_ErsetzteDateienLoeschen_Click(object sender, EventArgs e)
        {
            string sAlt = null, sNeu = null;
            Inventor.Document oNeuDoc = null;

            if (frmKompErsetzMehrfachRegeleditor.ÄnderungErfolgt)
            {
                MessageBox.Show(this, "Die Regeln wurden geändert und noch nicht übernommen.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            m_sProtokoll = "";
            m_bAbgebrochen = false;
            // Node 0 is the selected assembly itself, and its old and new full paths decide
            // whether anything under it is processed.
            getPaths(dgvKomp.Nodes[0], out sAlt, out sNeu);
            oNeuDoc = null;

            // Nothing under node 0 is copied or rewired unless the top assembly gets a different
            // path, compared ignoring case. The drawings below are processed either way.
            if (sAlt != null && sNeu != null && sAlt.ToLower() != sNeu.ToLower())
            {
                oNeuDoc = copyAndOpen(sAlt, sNeu, false);
                // A cancelled overwrite dialog, or a failed copy or open, stops the run before
                // anything is replaced.
                if (m_bAbgebrochen)
                    return;
                if (oNeuDoc == null)
                    return;

                if (!cb_NurKopieren.Checked)
                {
                    Inventor.AssemblyComponentDefinition oDef;
                    // With a proxy selection, the occurrences are searched in the assembly of its
                    // containing occurrence; otherwise they are searched in the active assembly.
                    if (m_proxy != null)
                    {
                        oDef = (Inventor.AssemblyComponentDefinition)m_proxy.ContainingOccurrence.Definition;
                    }
                    else
                    {
                        oDef = m_assemblyDocument.ComponentDefinition;
                    }
                    Inventor.Document oAltDoc = (Inventor.Document)m_oCompOcc.Definition.Document;
                    oDef.Occurrences.AllReferencedOccurrences(oAltDoc);
                    Inventor.ComponentOccurrencesEnumerator oVorkommen = oDef.Occurrences.AllReferencedOccurrences(oAltDoc);
                    // With only one occurrence of the old document no question is asked, and the
                    // No branch replaces just the selected occurrence. The dialog returns Yes for
                    // all, No for one, or Cancel.
                    DialogResult dr = DialogResult.No;
                    if (oVorkommen.Count > 1)
                    {
                        dr = new frmErsetzenEinzelnAlle().ShowDialog(this);
                    }
                    switch (dr)
                    {
                        case DialogResult.Yes:
                            // Replace with true swaps every occurrence of the old file. Each
                            // unsuppressed occurrence that now points at the new file is then
                            // hidden or disabled when marking is on, and its name is set to an
                            // empty string.
                            m_oCompOcc.Replace(sNeu, true);
                            foreach (Inventor.ComponentOccurrence occ in oDef.Occurrences)
                            {
                                if (occ.Suppressed)
                                    continue;
                                if (string.Equals(Path.GetFullPath(((Inventor.Document)occ.Definition.Document).FullFileName), Path.GetFullPath(sNeu)))
                                {
                                    if (cb_Markieren.Checked)
                                    {
                                        if (rdb_Sicht.Checked)
                                        {
                                            occ.Visible = false;
                                        }
                                        else
                                        {
                                            occ.Enabled = false;
                                        }
                                    }
                                    occ.Name = "";
                                }
                            }
                            break;
                        case DialogResult.No:
                            m_oCompOcc.Replace(sNeu, false);
                            m_oCompOcc.Name = "";
                            break;
                        case DialogResult.Cancel:
                            return;
                    }
                }
                // Update runs whether or not a replacement happened, including when only copying.
                m_assemblyDocument.Update();

                // First pass: copies every changed child file of the top assembly and,
                // recursively, of its subassemblies, stopping as soon as the user cancels.
                foreach (TreeGridNode node in dgvKomp.Nodes[0].Nodes)
                {
                    string sKindAlt, sKindNeu;
                    getPaths(node, out sKindAlt, out sKindNeu);
                    if (sKindAlt != null && sKindNeu != null && sKindAlt.ToLower() != sKindNeu.ToLower())
                    {
                        copyAndOpen(sKindAlt, sKindNeu, false);
                        if (m_bAbgebrochen)
                            return;
                    }
                    if (node.Nodes.Count > 0)
                    {
                        copySubTree(node);
                        if (m_bAbgebrochen)
                            return;
                    }
                }

                // Second pass: runs only after all copies exist, so every new target file is
                // present when the references are switched over.
                foreach (TreeGridNode node in dgvKomp.Nodes[0].Nodes)
                {
                    string sKindAlt, sKindNeu;
                    getPaths(node, out sKindAlt, out sKindNeu);
                    if (sKindAlt != null && sKindNeu != null && sKindAlt.ToLower() != sKindNeu.ToLower())
                    {
                        int iIndex = node.Index - dgvKomp.Nodes[0].Index;
                        // References of the copied top assembly are switched to the copied
                        // children.
                        replaceReference(oNeuDoc, iIndex, sKindAlt, sKindNeu);
                    }
                    if (node.Nodes.Count > 0)
                    {
                        replaceReferencesInSubTree(node);
                    }
                }
            }

            // Each drawing whose target differs is taken from the open documents if it is already
            // there; otherwise it is copied and opened with deferred updates. If no document comes
            // back, the handler returns at this point.
            foreach (TreeGridNode drwNode in dgvKomp.Nodes[1].Nodes)
            {
                string sDrwAlt, sDrwNeu;
                getPaths(drwNode, out sDrwAlt, out sDrwNeu);
                if (sDrwAlt != null && sDrwNeu != null && sDrwAlt.ToLower() != sDrwNeu.ToLower())
                {
                    Inventor.Document oDrwDoc;
                    try
                    {
                        oDrwDoc = m_inventorApplication.Documents.ItemByName[sDrwNeu];
                    }
                    catch
                    {
                        oDrwDoc = copyAndOpen(sDrwAlt, sDrwNeu, false);
                    }
                    if (oDrwDoc == null)
                        return;

                    // Each changed reference of the drawing is pointed at its new file. Then
                    // deferred updates are switched off and the drawing is saved.
                    foreach (TreeGridNode child in drwNode.Nodes)
                    {
                        string sRefAlt, sRefNeu;
                        getPaths(child, out sRefAlt, out sRefNeu);
                        if (sRefAlt != null && sRefNeu != null && sRefAlt.ToLower() != sRefNeu.ToLower())
                        {
                            int iIndex = child.Index - drwNode.Index;
                            replaceReference(oDrwDoc, iIndex, sRefAlt, sRefNeu);
                        }
                    }
                    ((Inventor.DrawingDocument)oDrwDoc).DrawingSettings.DeferUpdates = false;
                    oDrwDoc.Save();
                }
            }

            // With a temporary assembly, the copied assembly is opened visibly and the temporary
            // one is closed without saving. Clearing the field keeps the closed handler from
            // closing it again.
            if (m_assyDoc != null && oNeuDoc != null)
            {
                m_inventorApplication.Documents.Open(oNeuDoc.FullFileName, true);
                m_assyDoc.Close(true);
                m_assyDoc = null;
            }

            if (m_sProtokoll.Length > 0)
            {
                frmProtokoll frmProt = new frmProtokoll(m_sProtokoll);
                frmProt.Owner = this;
                frmProt.txtProtokoll.SelectionStart = frmProt.txtProtokoll.Text.Length;
                frmProt.txtProtokoll.ScrollToCaret();
                frmProt.Show();
            }
        }

        /// <summary>
        /// Copies every changed descendant depth first and returns as soon as m_bAbgebrochen is
        /// set. The opened documents are not kept; the reference pass finds them again by name.
        /// </summary>
        private void copySubTree(TreeGridNode tgNode)
        {
            foreach (TreeGridNode child in tgNode.Nodes)
            {
                string sAlt, sNeu;
                getPaths(child, out sAlt, out sNeu);
                if (sAlt != null && sNeu != null && sAlt.ToLower() != sNeu.ToLower())
                {
                    copyAndOpen(sAlt, sNeu, false);
                    if (m_bAbgebrochen)
                        return;
                }
                if (child.Nodes.Count > 0)
                {
                    copySubTree(child);
                    if (m_bAbgebrochen)
                        return;
                }
            }
        }

        /// <summary>
        /// Copies a source to a target and returns whether the target now holds the wanted file.
        /// The target's folder is created when needed, and the copy's read-only flag is cleared.
        /// When the user declines to overwrite, the existing file counts as done and true is
        /// returned. Failures go to the log and return false, and cancelling the dialog also sets
        /// m_bAbgebrochen.
        /// </summary>
        private bool copyFile(string sQuelle, string sZiel)
        {
            bool bKopiert = false;
            // A null source or target, or paths that are equal ignoring case, return false without
            // copying.
            if (sQuelle != null & sZiel != null)
            {
                if (sQuelle.ToLower() != sZiel.ToLower())
                {
                    bKopiert = false;
                    if (File.Exists(sZiel))
                    {
                        // When cbFrage is checked, no question is asked and the existing file is
                        // overwritten.
                        if (!cbFrage.Checked)
                        {
                            if (!m_bEntscheidungMerken)
                            {
                                frmDateiÜberschreibenFragen frmFrage = new frmDateiÜberschreibenFragen();
                                frmFrage.Datei = sZiel;
                                if (frmFrage.ShowDialog() == DialogResult.Cancel)
                                {
                                    m_bAbgebrochen = true;
                                    return false;
                                }
                                // With the remember option set, the dialog is not shown again for
                                // later targets and its overwrite answer is reused.
                                m_bEntscheidungMerken = frmFrage.EntscheidungMerken;
                                m_bUeberschreiben = frmFrage.Überschreiben;
                            }
                        }
                        else
                        {
                            m_bUeberschreiben = true;
                        }
                    }

                    if (File.Exists(sZiel))
                    {
                        if (m_bUeberschreiben)
                        {
                            try
                            {
                                File.Copy(sQuelle, sZiel, true);
                                new FileInfo(sZiel).IsReadOnly = false;
                                bKopiert = true;
                            }
                            catch (Exception ex)
                            {
                                m_sProtokoll += "Fehler beim Kopieren";
                                m_sProtokoll += "\r\n";
                                m_sProtokoll += "  " + sZiel + "\r\n";
                                m_sProtokoll += "  " + ex.Message + "\r\n";
                                bKopiert = false;
                            }
                        }
                        else
                        {
                            bKopiert = true;
                        }
                    }
                    else
                    {
                        try
                        {
                            string sOrdner = Path.GetDirectoryName(sZiel);
                            if (!Directory.Exists(sOrdner))
                            {
                                Directory.CreateDirectory(sOrdner);
                            }
                            File.Copy(sQuelle, sZiel, true);
                            new FileInfo(sZiel).IsReadOnly = false;
                            bKopiert = true;
                        }
                        catch (Exception ex)
                        {
                            m_sProtokoll += "Fehler beim Kopieren";
                            m_sProtokoll += "\r\n";
                            m_sProtokoll += "  " + sZiel + "\r\n";
                            m_sProtokoll += "  " + ex.Message + "\r\n";
                            bKopiert = false;
                        }
                    }

                    // Without a remembered decision, the answer applies to this file only.
                    if (!m_bEntscheidungMerken)
                    {
                        m_bUeberschreiben = false;
                    }
                }
            }
            return bKopiert;
        }

        /// <summary>
        /// Opens nothing itself: the node's document under its new path is looked up among the open
        /// documents, where copyAndOpen left it. Each changed child reference in it is swapped, and
        /// then the method recurses into that child. If the lookup fails, oDoc stays null and
        /// replaceReference logs a failure for each changed child.
        /// </summary>
        private void replaceReferencesInSubTree(TreeGridNode tgNode)
        {
            string sAlt, sNeu;
            getPaths(tgNode, out sAlt, out sNeu);
            Inventor.Document oDoc = null;
            try
            {
                oDoc = m_inventorApplication.Documents.ItemByName[sNeu];
            }
            catch { }

            foreach (TreeGridNode child in tgNode.Nodes)
            {
                string sKindAlt, sKindNeu;
                getPaths(child, out sKindAlt, out sKindNeu);
                if (sKindAlt != null && sKindNeu != null && sKindAlt.ToLower() != sKindNeu.ToLower())
                {
                    int iIndex = child.Index - tgNode.Index;
                    replaceReference(oDoc, iIndex, sKindAlt, sKindNeu);
                }
                if (child.Nodes.Count > 0)
                {
                    replaceReferencesInSubTree(child);
                }
            }
        }

        /// <summary>
        /// Builds the old full path from cells 1 and 0 and the new full path from cells 3 and 2,
        /// adding a backslash only when the folder lacks one. Any null cell leaves both outputs
        /// null, which every caller treats as nothing to do. Example: D:\A with Welle.ipt gives
        /// D:\A\Welle.ipt.
        /// </summary>
        private void getPaths(TreeGridNode tgNode, out string sAlt, out string sNeu)
        {
            sAlt = null;
            sNeu = null;
            if (tgNode.Cells[0].Value == null)
                return;
            if (tgNode.Cells[1].Value == null)
                return;
            if (tgNode.Cells[2].Value == null)
                return;
            if (tgNode.Cells[3].Value == null)
                return;

            sAlt = (string)tgNode.Cells[1].Value;
            if (sAlt.EndsWith("\\"))
            {
                sAlt = sAlt + (string)tgNode.Cells[0].Value;
            }
            else
            {
                sAlt = sAlt + "\\" + (string)tgNode.Cells[0].Value;
            }

            sNeu = (string)tgNode.Cells[3].Value;
            if (sNeu.EndsWith("\\"))
            {
                sNeu = sNeu + (string)tgNode.Cells[2].Value;
                return;
            }
            sNeu = sNeu + "\\" + (string)tgNode.Cells[2].Value;
        }

        /// <summary>
        /// Copies the file, then opens the target, trying up to three times with a pause of 1000 ms
        /// (3000 / 3) after each failure. Drawings ending in .idw or .dwg open silently with
        /// deferred updates. On success the copy is logged and the document's properties are
        /// stamped.
        /// </summary>
        private Inventor.Document copyAndOpen(string sQuelle, string sZiel, bool bSichtbar = false)
        {
            if (!copyFile(sQuelle, sZiel))
                return null;

            int iWarten = 3000;
            Inventor.Document oDoc = null;
            int i;

            if (sQuelle.ToLower().EndsWith(".idw") || sQuelle.ToLower().EndsWith(".dwg"))
            {
                Inventor.NameValueMap oOptionen = m_inventorApplication.TransientObjects.CreateNameValueMap();
                oOptionen.Add("DeferUpdates", true);
                m_inventorApplication.SilentOperation = true;
                for (i = 0; i < 3; i++)
                {
                    try
                    {
                        oDoc = m_inventorApplication.Documents.OpenWithOptions(sZiel, oOptionen, bSichtbar);
                        break;
                    }
                    catch
                    {
                        Thread.Sleep(iWarten / 3);
                    }
                }
                m_inventorApplication.SilentOperation = false;
            }
            else
            {
                for (i = 0; i < 3; i++)
                {
                    try
                    {
                        oDoc = m_inventorApplication.Documents.Open(sZiel, bSichtbar);
                        break;
                    }
                    catch
                    {
                        Thread.Sleep(iWarten / 3);
                    }
                }
            }

            // After the loop, i equals 3 only when every attempt threw, because a successful open
            // breaks out with i below 3.
            if (i == 3)
            {
                m_sProtokoll += "\r\n";
                m_sProtokoll += "Die Datei konnte nicht geöffnet werden:\r\n";
                m_sProtokoll += "  " + sZiel + "\r\n";
                m_sProtokoll += "  Wartezeit [ms]: " + iWarten.ToString() + "\r\n";
                return null;
            }

            m_sProtokoll += "\r\n";
            m_sProtokoll += "Datei kopiert:\r\n";
            m_sProtokoll += "  Quelle: " + sQuelle + "\r\n";
            m_sProtokoll += "  Ziel: " + sZiel + "\r\n";
            m_sProtokoll += "\r\n";
            if (oDoc != null)
            {
                setProperties(oDoc, sQuelle);
            }
            return oDoc;
        }

        /// <summary>
        /// Sets the author to the session user name, the creation time to now, and the part number
        /// to the file name without extension. Each of the four copy properties in the fourth
        /// property set is written if it exists and added if it does not; Add takes the value first
        /// and the name second.
        /// </summary>
        private void setProperties(Inventor.Document oDoc, string sQuelle)
        {
            Inventor.Property oAutor = oDoc.PropertySets[1]["Author"];
            oAutor.Value = m_inventorApplication.GeneralOptions.UserName;
            Inventor.Property oErstellt = oDoc.PropertySets[3]["Creation Time"];
            oErstellt.Value = DateTime.Now;
            oDoc.PropertySets[3]["Part Number"].Value = Path.GetFileNameWithoutExtension(oDoc.FullFileName);

            try
            {
                // Clearing the display name may throw, and that error is ignored.
                oDoc.DisplayName = "";
            }
            catch { }

            Inventor.PropertySet oBenutzer = oDoc.PropertySets[4];
            try
            {
                oBenutzer["Kopiert von"].Value = m_inventorApplication.GeneralOptions.UserName;
            }
            catch
            {
                oBenutzer.Add(m_inventorApplication.GeneralOptions.UserName, "Kopiert von", null);
            }
            try
            {
                oBenutzer["Kopiert am"].Value = DateTime.Now.ToString("dd.MM.yyyy HH:mm");
            }
            catch
            {
                oBenutzer.Add(DateTime.Now.ToString("dd.MM.yyyy HH:mm"), "Kopiert am", null);
            }
            try
            {
                oBenutzer["Quelldatei"].Value = sQuelle;
            }
            catch
            {
                oBenutzer.Add(sQuelle, "Quelldatei", null);
            }
            try
            {
                oBenutzer["Zieldatei"].Value = oDoc.FullFileName;
            }
            catch
            {
                oBenutzer.Add(oDoc.FullFileName, "Zieldatei", null);
            }
        }

        /// <summary>
        /// Swaps the first reference of the document whose file name matches that of sAlt to sNeu,
        /// and logs the swap. Only the file name is compared, ignoring case and folder, so the
        /// first reference with that name is taken. Any exception, including one from a null
        /// document, is caught and logged as a failure. The result tells whether a swap happened.
        /// </summary>
        private bool replaceReference(Inventor.Document oDoc, int iStart, string sAlt, string sNeu)
        {
            Inventor.FileDescriptor oFileDescriptor;
            bool bErsetzt = false;
            try
            {
                Inventor.File oFile = oDoc.File;
                m_sProtokoll += "Referenzen in: " + oFile.FullFileName + "\r\n";
                for (int i = 1; i <= oFile.ReferencedFileDescriptors.Count; i++)
                {
                    oFileDescriptor = oFile.ReferencedFileDescriptors[i];
                    if (string.Equals(Path.GetFileName(oFileDescriptor.FullFileName).ToLower(), Path.GetFileName(sAlt).ToLower()))
                    {
                        oFileDescriptor.ReplaceReference(sNeu);
                        m_sProtokoll += "  alt: " + sAlt + "\r\n";
                        m_sProtokoll += "  neu: " + sNeu + "\r\n";
                        m_sProtokoll += "\r\n";
                        bErsetzt = true;
                        break;
                    }
                }
            }
            catch
            {
                m_sProtokoll += "Fehler beim Ersetzen der Referenz\r\n";
                m_sProtokoll += "  alt: " + sAlt + "\r\n";
                m_sProtokoll += "  neu: " + sNeu + "\r\n";
                m_sProtokoll += "\r\n";
            }
            return bErsetzt;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Expands every node that has children, depth first. The row loops in this form call it
        /// first so that every node has a grid row.
        /// </summary>
        private void expandNodes(TreeGridNodeCollection nodes)
        {
            foreach (TreeGridNode node in nodes)
            {
                if (node.Nodes.Count > 0)
                {
                    node.Expand();
                    expandNodes(node.Nodes);
                }
            }
        }

        /// <summary>
        /// Expands each top-level node that has children, then all of their descendants through
        /// expandNodes.
        /// </summary>
        private void expandTree(TreeGridView tgv)
        {
            foreach (TreeGridNode node in tgv.Nodes)
            {
                if (node.Nodes.Count > 0)
                {
                    node.Expand();
                    expandNodes(node.Nodes);
                }
            }
        }

        /// <summary>
        /// Empty or null names fail. Otherwise a name passes when it contains none of the
        /// characters that Path reports as invalid in file names.
        /// </summary>
        private bool isValidFileName(string sName)
        {
            return !string.IsNullOrEmpty(sName) && sName.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;
        }

        /// <summary>
        /// The same test with the characters that Path reports as invalid in paths, so backslashes
        /// and colons pass here.
        /// </summary>
        private bool isValidPath(string sPfad)
        {
            return !string.IsNullOrEmpty(sPfad) && sPfad.IndexOfAny(Path.GetInvalidPathChars()) < 0;
        }

        /// <summary>
        /// Drops any extension of the typed name and appends the given one: Achse.txt with .ipt
        /// gives Achse.ipt, and Achse with .ipt gives the same.
        /// </summary>
        private string combineNameWithExtension(string sName, string sEndung)
        {
            return Path.GetFileNameWithoutExtension(sName) + sEndung;
        }

        private void cb_Markieren_CheckedChanged(object sender, EventArgs e)
        {
            rdb_Visib.Enabled = cb_Markieren.Checked;
            rdb_Sicht.Enabled = cb_Markieren.Checked;
        }

        /// <summary>
        /// Closes the temporary assembly without saving if it is still open, then calls
        /// ButtonRedefine with true on the button passed to the constructor.
        /// </summary>
        private void frmKomponenteErsetzen_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (m_assyDoc != null)
            {
                m_assyDoc.Close(true);
            }
            clsKommandoButton.ButtonRedefine(m_buttonDefinition, true);
        }

        /// <summary>
        /// Writes true to the config file on close, but only when the flag read at load was true.
        /// </summary>
        private void frmKomponenteErsetzen_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_RegelkatalogAusDefaultGeladen)
            {
                bool b = true;
                clsKonfig.Schreiben("KomponentenErsetzen", _RegelkatalogAusDefaudDateiname, b.ToString());
            }
        }

        private void frmKomponenteErsetzen_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            InventorTools.ITHilfe.Anzeigen(this.Name);
        }

        /// <summary>
        /// Shows help for this form, and cancelling the event stops the default help handling of
        /// the caption button.
        /// </summary>
        private void frmKomponenteErsetzen_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            InventorTools.ITHilfe.Anzeigen(this.Name);
            e.Cancel = true;
        }

        /// <summary>
        /// The config button also only shows the help for this form.
        /// </summary>
        private void btn_Config_Click(object sender, EventArgs e)
        {
            InventorTools.ITHilfe.Anzeigen(this.Name);
        }

        /// <summary>
        /// Disposes the components container, which holds the context menu, the timer and the
        /// tooltip, and then the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

/*
 * Shows a borderless window over Inventor for reviewing and editing the iProperties of the active
 * document, or of the model shown in the active drawing's first view. On load it reads
 * per-workstation settings and a spreadsheet definition file. From these it builds one label and
 * one input per defined property in the lower panel, then fills them from the document's current
 * property values. Combo boxes of one definition block are chained through their Tag, so each
 * choice filters the list of the next. On finish it checks the required inputs and writes every
 * input back according to its configured type; the closing handler stores the window geometry in
 * the user settings. The form draws its own title bar and answers WM_NCHITTEST itself, so it can
 * still be dragged and resized.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Drawing;
using InventorTools;

namespace InventorTools
{
    public partial class frmEigenschaftenNeu : Form
    {
        #region "Felder"
        /// <summary>
        /// Inventor session. It is set by the main constructor or, if still null at load, taken
        /// from the running instance.
        /// </summary>
        Inventor.Application oInvApp;
        /// <summary>
        /// One table of choices per definition block, in file order. FillDataGrid fills it, and
        /// ComboAuswahl_SelectedIndexChanged finds a block's rows here by table name.
        /// </summary>
        System.Collections.Generic.List<System.Data.DataTable> oListe;
        /// <summary>
        /// One row per defined property: name, display text, required flag, type and default. Rows
        /// are added in the same order as the block columns, and FillDataGrid relies on that when
        /// it matches labels to rows by index.
        /// </summary>
        System.Data.DataTable oKonfig;
        /// <summary>
        /// Controls of the upper panel of splitContainerEigenschaften. All generated labels and
        /// inputs live here and are looked up either by name or by position.
        /// </summary>
        System.Windows.Forms.Control.ControlCollection ControlManager;
        /// <summary>
        /// File name given to the constructor. It is only used to show a name for a document that
        /// was never saved; left empty, the document's display name is shown instead.
        /// </summary>
        string fullFileNameNEU;
        /// <summary>
        /// Document whose properties are shown and written. For a drawing, the option radio buttons
        /// switch it between the drawing and its referenced model.
        /// </summary>
        Inventor.Document oDoc;
        /// <summary>
        /// Workstation-specific prefix from PropertiesHelper.getPCpart. Every settings key read at
        /// load is this prefix plus a resource suffix.
        /// </summary>
        string ordnerRes;
        /// <summary>
        /// Settings table that cITKonfig.ZeileEnthält searches with those prefixed keys.
        /// </summary>
        System.Data.DataTable oKonfigEigenschaftenVerbergen;
        private const string sEigschErstellerHinweisFalsch = ":Eigenschaften:";
        /// <summary>
        /// Index passed to SetWindowLong to set the window's owner.
        /// </summary>
        public static readonly int GWL_HWNDPARENT = -8;
        /// <summary>
        /// Windows message that asks which part of the window lies under the pointer. WndProc
        /// answers it to make the borderless edges act as resize handles.
        /// </summary>
        const int WM_NCHITTEST = 132;
        const int cMouseNoActiv = 10;
        const int cMouseActiv = 11;
        const int cMouseOverOben = 12;
        const int cMouseOverUnten = 13;
        const int cMouseOverLinks = 14;
        const int cMouseOverRechts = 15;
        const int cMouseOverUntenLinks = 16;
        const int cMouseOverUntenRechts = 17;
        /// <summary>
        /// True between MouseDown and MouseUp on the title bar; only then does MouseMove drag the
        /// form.
        /// </summary>
        bool mouseIstAktiv;
        /// <summary>
        /// Pointer position at MouseDown, relative to the pressed control, kept fixed for the whole
        /// drag.
        /// </summary>
        Point mouseLetzteKoordinaten;
        /// <summary>
        /// Set when the required-field check fails, so that the next FormClosing caused by the
        /// finish button's DialogResult is cancelled once.
        /// </summary>
        bool bÄnderung = false;
        bool bPropertiesannehmen = true;
        /// <summary>
        /// Passed to PropertiesHelper.RohabmaßeAuslesen. It defaults to true and is overridden by a
        /// boolean setting when one is present.
        /// </summary>
        bool bRohmasseRunden = true;

        private System.ComponentModel.IContainer components;
        private Label lblEigenschaften;
        private CheckBox cBoxDateiname;
        private TextBox textBoxDokumentName;
        private Label lblDokumentName;
        private GroupBox grpBauteil;
        private Button btnBauteilnummerAusDatei;
        private TextBox tbBauteilnummer;
        private Label lblBauteilnummer;
        private ComboBox cb_MaterialList;
        private Label lblMaterial;
        private TextBox tbGewicht;
        private Label lblGewicht;
        private PictureBox picAbmessungen;
        private TextBox tbHoehe;
        private TextBox tbBreite;
        private TextBox tbLaenge;
        private TextBox tbRohmass;
        private TextBox tbOberflaeche;
        private Label lblHoehe;
        private Label lblBreite;
        private Label lblLaenge;
        private Label lblRohmass;
        private Label lblOberflaeche;
        private Panel pnlZeichnungsauswahl;
        private RadioButton uCB_EinstllenInIDWvonZeichn;
        private RadioButton rB_BlattTeilELuL;
        private Label label10;
        private Label lbl_Bemerkungen;
        private Button cmdBtn_Abbrechen;
        private Button cmdBtn_FertigBeenden;
        private TextBox tbBemerkungen;
        private ToolTip toolTip1;
        private PictureBox picDokumentTyp;
        private SplitContainer splitContainerHaupt;
        private SplitContainer splitContainerEigenschaften;
        private ComboBox cb_AssetList;
        private Label lblDarstellung;
        private Panel pnlTitelleiste;
        private Label lblUntertitel;
        private Button btnMinimieren;
        private Button btnSchliessen;
        private Label lblTitel;
        private LinkLabel llbHomepage;
        private Button btnHilfe;
        #endregion Felder

        /// <summary>
        /// Links a generated combo box to the previous and next combo of the same block. It is
        /// stored boxed in the combo's Tag, so changing a link means reading a copy, editing it and
        /// writing it back.
        /// </summary>
        public struct verketten
        {
            public System.Windows.Forms.ComboBox Vorher;
            public System.Windows.Forms.ComboBox Nächste;
        }

        #region "Konstruktor"
        /// <summary>
        /// SetWindowLong from user32. Here it is only used with GWL_HWNDPARENT, to make Inventor's
        /// main window the owner of this form.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern IntPtr SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);
        /// <summary>
        /// Parameterless constructor that only builds the designer controls. oInvApp stays null, so
        /// Frm_Eigenschaften_Load looks up the running Inventor instance itself.
        /// </summary>
        public frmEigenschaftenNeu()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Main constructor. It stores the session, the document and the optional new file name,
        /// makes Inventor's main window the owner, and wires the custom title bar. It then restores
        /// the last position, size and splitter distance from the user settings.
        /// </summary>
        public frmEigenschaftenNeu(Inventor.Application inventorApp, Inventor.Document docVerwenden, string _fullFileNameNEU = "") : this()
        {
            oInvApp = inventorApp;
            fullFileNameNEU = _fullFileNameNEU;
            oDoc = docVerwenden;
            // With Inventor's main frame as owner, the form stays in front of Inventor and is
            // hidden together with it when Inventor is minimized.
            SetWindowLong(this.Handle, GWL_HWNDPARENT, oInvApp.MainFrameHWND);
            this.AutoScaleMode = AutoScaleMode.Dpi;

            // The title bar panel and the title label both start, follow and end a drag, so the
            // window can be moved by either of them.
            pnlTitelleiste.MouseDown += SplitConainerHaupt_MouseDown;
            pnlTitelleiste.MouseMove += SplitConainerHaupt_MouseMove;
            pnlTitelleiste.MouseUp += SplitConainerHaupt_MouseUp;
            lblTitel.MouseDown += SplitConainerHaupt_MouseDown;
            lblTitel.MouseMove += SplitConainerHaupt_MouseMove;
            lblTitel.MouseUp += SplitConainerHaupt_MouseUp;
            btnSchliessen.MouseEnter += btnSchliessen_MouseEnter;
            btnSchliessen.MouseLeave += btnSchliessen_MouseLeave;
            btnSchliessen.Click += btnSchliessen_Click;
            btnMinimieren.MouseEnter += btnMinimieren_MouseEnter;
            btnMinimieren.MouseLeave += btnMinimieren_MouseLeave;
            btnMinimieren.Click += btnMinimieren_Click;
            llbHomepage.Click += llbHomepage_Click;
            // The 4-pixel padding leaves a strip of the form's own back colour around the content.
            // WndProc treats the outer 5 pixels as resize edges.
            this.Padding = new Padding(4);
            this.BackColor = Color.FromArgb(242, 197, 106);

            Point p = InventorTools.Properties.Settings.Default.LetztePos;
            // Negative saved coordinates are clamped to 0, so a stored (-20, 150) becomes (0, 150)
            // and the window doesn't open partly off the left or top of the screen.
            if (p.X < 0)
            {
                p.X = 0;
            }
            if (p.Y < 0)
            {
                p.Y = 0;
            }
            this.Location = p;
            this.Size = InventorTools.Properties.Settings.Default.LetzteSize;
            // A stored splitter distance of 0 means nothing was saved yet; the designer value of
            // 480 is then kept.
            if (InventorTools.Properties.Settings.Default.LetzteSplitterPosEigschNeu > 0)
            {
                this.splitContainerHaupt.SplitterDistance = InventorTools.Properties.Settings.Default.LetzteSplitterPosEigschNeu;
            }
        }
        #endregion Konstruktor

        #region "Overrides"
        /// <summary>
        /// The base class answers first. For WM_NCHITTEST the result is then replaced when the
        /// pointer is within 5 pixels of an edge.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            // Rahmen zum Ändern der Größe
            switch (m.Msg)
            {
                case (WM_NCHITTEST):
                    {
                        // LParam packs screen coordinates as low word X and high word Y. Each word
                        // is read as a signed 16-bit value, so positions on a monitor left of or
                        // above the primary screen stay negative.
                        Point mousePos = new Point(unchecked((short)(m.LParam.ToInt64() & 0xFFFF)), unchecked((short)(m.LParam.ToInt64() >> 16 & 0xFFFF)));
                        // The point is converted to client coordinates. Without a border the
                        // client area matches Size, so the comparisons below use Size.Width and
                        // Size.Height.
                        mousePos = this.PointToClient(mousePos);
                        int border = 5;
                        // The left column (X ≤ 5), the middle column and the right column (X ≥
                        // Width − 5) are each split into a top, a bottom and a middle row. With a
                        // width of 487, X = 484 falls in the right column and X = 200 in the
                        // middle one. The codes set are the standard Windows hit-test codes for
                        // the matching edge or corner, so Windows starts a resize drag there.
                        if (mousePos.X <= border)
                        {
                            if (mousePos.Y <= border)
                            {
                                m.Result = (IntPtr)13;
                            }
                            else if (mousePos.Y >= this.Size.Height - border)
                            {
                                m.Result = (IntPtr)16;
                            }
                            else
                            {
                                m.Result = (IntPtr)10;
                            }
                        }
                        else if (mousePos.X < this.Size.Width - border)
                        {
                            // In the middle column only the top and bottom strips change the
                            // result. Elsewhere the base result is kept, so clicks on the content
                            // behave normally.
                            if (mousePos.Y <= border)
                            {
                                m.Result = (IntPtr)12;
                            }
                            else if (mousePos.Y >= this.Size.Height - border)
                            {
                                m.Result = (IntPtr)15;
                            }
                        }
                        else
                        {
                            if (mousePos.Y <= border)
                            {
                                m.Result = (IntPtr)14;
                            }
                            else if (mousePos.Y >= this.Size.Height - border)
                            {
                                m.Result = (IntPtr)17;
                            }
                            else
                            {
                                m.Result = (IntPtr)11;
                            }
                        }
                        break;
                    }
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
        #endregion Overrides

        #region "Eventhandler-Sachen"
        /// <summary>
        /// Starts a drag from the title bar or the title label: it records that the button is down
        /// and where it was pressed.
        /// </summary>
        private void SplitConainerHaupt_MouseDown(System.Object sender, MouseEventArgs e)
        {
            mouseIstAktiv = true;
            mouseLetzteKoordinaten = e.Location;
        }

        private void SplitConainerHaupt_MouseMove(System.Object sender, MouseEventArgs m)
        {
            if (!mouseIstAktiv)
                return;
            // Moves the form by the pointer's offset from the press point. The pressed control
            // moves with the form, so the press point stays under the pointer. Pressed at (100,
            // 20) and now at (110, 25), the form moves 10 pixels right and 5 down.
            this.Location = new Point(Location.X - mouseLetzteKoordinaten.X + (m.X), this.Location.Y - mouseLetzteKoordinaten.Y + (m.Y));
            // Update repaints the invalidated areas right away instead of waiting for the message
            // queue.
            this.Update();
        }
        private void SplitConainerHaupt_MouseUp(System.Object sender, MouseEventArgs e)
        {
            mouseIstAktiv = false;
        }

        /// <summary>
        /// Hover colours for the custom minimize and close buttons are set on enter and reset to
        /// the plain look on leave.
        /// </summary>
        private void btnMinimieren_MouseEnter(object sender, EventArgs e)
        {
            btnMinimieren.BackColor = Color.LightGray;
            btnMinimieren.ForeColor = Color.Red;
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
            btnSchliessen.ForeColor = Color.White;
            btnSchliessen.BackColor = Color.Red;
        }

        private void btnSchliessen_MouseLeave(object sender, EventArgs e)
        {
            btnSchliessen.ForeColor = Color.Black;
            btnSchliessen.BackColor = Color.White;
        }

        private void btnSchliessen_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, where the window geometry is saved.
            this.Close();
        }

        private void llbHomepage_Click(object sender, EventArgs e)
        {
            // Hands the resource string to the shell, so its default handler opens it.
            System.Diagnostics.Process.Start(StringResourceLookup.Get(23536));
        }

        /// <summary>
        /// Attached to splitContainerHaupt.Paint, not to the title bar. It draws three 4×4 squares
        /// as a grip, centred on the splitter and 10 pixels apart along it. For the horizontal
        /// splitter with width 487, distance 480 and splitter width 6, the middle square sits at
        /// (243, 483) and the others at x 233 and 253.
        /// </summary>
        private void pnlTitelleiste_Paint(object sender, PaintEventArgs e)
        {
            // Only usable as a SplitContainer Paint handler, since the sizes below are read from
            // sender.
            SplitContainer sp = sender as SplitContainer;
            Point[] points = new Point[3];

            int width = sp.Width;
            int height = sp.Height;
            int abstandSplitter = sp.SplitterDistance;
            int breiteSplitter = sp.SplitterWidth;

            if (sp.Orientation == Orientation.Horizontal)
            {
                points[0] = new Point(width / 2, abstandSplitter + breiteSplitter / 2);
                points[1] = new Point(points[0].X - 10, points[0].Y);
                points[2] = new Point(points[0].X + 10, points[0].Y);
            }
            else
            {
                points[0] = new Point(abstandSplitter + breiteSplitter / 2, height / 2);
                points[1] = new Point(points[0].X, points[0].Y - 10);
                points[2] = new Point(points[0].X, points[0].Y + 10);
            }

            foreach (var p in points)
            {
                e.Graphics.DrawRectangle(Pens.Black, new Rectangle(p, new Size(4, 4)));
            }
        }

        private void frmEigenschaftenNeu_Resize(object sender, EventArgs e)
        {
            // Redraws the split container so the grip follows the new centre.
            splitContainerHaupt.Invalidate();
        }

        #region "Eigenschaften-auslesen"
        /// <summary>
        /// Runs on the Load event, and again with a null sender whenever the drawing option changes
        /// and oDoc is swapped. It finds the Inventor session if needed, reads the settings and
        /// picks the document. It then fills the material, appearance, part number, dimension and
        /// comment fields, builds the dynamic inputs with FillDataGrid and loads their values with
        /// LeseWerteEin. Any failure in the main part is reported in one message box and leaves the
        /// form open.
        /// </summary>
        private void Frm_Eigenschaften_Load(object m, System.EventArgs e)
        {
            // Outputs of PropertiesHelper.RohabmaßeAuslesen, starting empty.
            string sRohmass = "", sOberflaeche = "", sGewicht = "", sLaenge = "", sBreite = "", sHoehe = "";
            // The dynamic inputs go into the upper panel of splitContainerEigenschaften.
            ControlManager = this.splitContainerEigenschaften.Panel1.Controls;
            try
            {
                // Only the parameterless constructor leaves oInvApp null. The running Inventor
                // instance is then fetched via COM and its active document is used; if that fails,
                // the form reports the error and closes.
                if (this.oInvApp == null)
                {
                    this.oInvApp = System.Runtime.InteropServices.Marshal.GetActiveObject(StringResourceLookup.Get(23506)) as Inventor.Application;
                    this.oDoc = this.oInvApp.ActiveDocument;
                }
            }
            catch
            {
                MessageBox.Show(this, StringResourceLookup.Get(21541), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
                return;
            }

            try
            {
                // Only the real Load event passes a sender. The reloads from
                // rB_BlattTeilELuL_CheckedChanged pass null, so the saved setting does not
                // overwrite the user's current choice.
                if (m != null)
                {
                    uCB_EinstllenInIDWvonZeichn.Checked = InventorTools.Properties.Settings.Default.EigenschaftenInIDWvonZeichn;
                    rB_BlattTeilELuL.Checked = !uCB_EinstllenInIDWvonZeichn.Checked;
                }

                // Both the settings table and the path of the definition file depend on the
                // workstation prefix.
                ordnerRes = PropertiesHelper.getPCpart(oInvApp, StringResourceLookup.Get(21523));
                oKonfigEigenschaftenVerbergen = cITKonfig.LeseTabelle(StringResourceLookup.Get(21523), ordnerRes, "");
                this.Text = string.Concat(StringResourceLookup.Get(21605), ordnerRes, StringResourceLookup.Get(21589));

                string sKonfigDatei = cITKonfig.ZeileEnthält(oKonfigEigenschaftenVerbergen, ordnerRes + StringResourceLookup.Get(21675));
                // Without a definition file there is nothing to build, so the form closes.
                if (!File.Exists(sKonfigDatei))
                {
                    MessageBox.Show(this, StringResourceLookup.Get(21635), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Close();
                    return;
                }

                //Überschrift ändern
                var Fenstertitel = cITKonfig.LeseZeile(StringResourceLookup.Get(21866), StringResourceLookup.Get(21884));
                // An empty caption hides the label rather than showing only the prefix and suffix
                // texts.
                if (Fenstertitel == "")
                {
                    lblEigenschaften.Visible = false;
                }
                else
                {
                    lblEigenschaften.Text = string.Concat(StringResourceLookup.Get(21839), Fenstertitel, StringResourceLookup.Get(21923));
                }

                // Each optional setting below is read inside its own try/catch, so a missing or
                // unreadable value keeps the default set just before it. Convert.ToBoolean throws
                // on text that isn't a boolean.
                cBoxDateiname.Checked = true;
                try
                {
                    cBoxDateiname.Checked = System.Convert.ToBoolean(cITKonfig.ZeileEnthält(oKonfigEigenschaftenVerbergen, ordnerRes + StringResourceLookup.Get(21921)));
                }
                catch
                {
                }
                try
                {
                    bRohmasseRunden = System.Convert.ToBoolean(cITKonfig.ZeileEnthält(oKonfigEigenschaftenVerbergen, ordnerRes + StringResourceLookup.Get(21917)));
                }
                catch
                {
                }
                bool bAbmessungen = true;
                try
                {
                    bAbmessungen = System.Convert.ToBoolean(cITKonfig.ZeileEnthält(oKonfigEigenschaftenVerbergen, ordnerRes + StringResourceLookup.Get(22001)));
                }
                catch
                {
                }
                bool bAufrunden = false;
                try
                {
                    // TryParse sets the out value to false on failure, which equals the default
                    // here.
                    bool.TryParse(cITKonfig.ZeileEnthält(oKonfigEigenschaftenVerbergen, ordnerRes + StringResourceLookup.Get(21974)), out bAufrunden);
                }
                catch
                {
                }
                int iRundung = 0;
                try
                {
                    // A missing value gives 0 through TryParse.
                    int.TryParse(cITKonfig.ZeileEnthält(oKonfigEigenschaftenVerbergen, ordnerRes + StringResourceLookup.Get(22069)), out iRundung);
                }
                catch
                {
                }
                bool bZugabe = false;
                try
                {
                    bool.TryParse(cITKonfig.ZeileEnthält(oKonfigEigenschaftenVerbergen, ordnerRes + StringResourceLookup.Get(22115)), out bZugabe);
                }
                catch
                {
                }
                double dSchrittweite = 10d;
                try
                {
                    // TryParse yields 0 for a missing value, and the check below turns anything
                    // under 0.001, including that 0, back into 10. A setting of 0.5 is kept.
                    double.TryParse(cITKonfig.ZeileEnthält(oKonfigEigenschaftenVerbergen, ordnerRes + StringResourceLookup.Get(22083)), out dSchrittweite);
                    if (dSchrittweite < 0.001)
                    {
                        dSchrittweite = 10d;
                    }
                }
                catch
                {
                }

                // The option panel is enabled again on every load and only disabled when the
                // drawing references no model.
                pnlZeichnungsauswahl.Enabled = true;
                // For a drawing, the referenced model is looked up first. If the model option is
                // chosen but there is no model, the drawing option gets checked instead. Since the
                // two options are radio buttons, this unchecks the model option, and its
                // CheckedChanged handler reloads the form for the drawing itself. If the drawing
                // option is chosen, oDoc goes back to the drawing, and the option panel is greyed
                // out when no model exists.
                if (oInvApp.ActiveDocumentType == Inventor.DocumentTypeEnum.kDrawingDocumentObject)
                {
                    Inventor.DrawingDocument oZ = (Inventor.DrawingDocument)oInvApp.ActiveDocument;
                    oDoc = GetReferenziertesDokument(oZ);
                    if (rB_BlattTeilELuL.Checked)
                    {
                        if (oDoc == null)
                        {
                            uCB_EinstllenInIDWvonZeichn.Checked = true;
                            pnlZeichnungsauswahl.Enabled = false;
                        }
                    }
                    else
                    {
                        if (oDoc == null)
                        {
                            rB_BlattTeilELuL.ForeColor = Color.Gray;
                            uCB_EinstllenInIDWvonZeichn.ForeColor = Color.Gray;
                            rB_BlattTeilELuL.BackColor = Color.White;
                            uCB_EinstllenInIDWvonZeichn.BackColor = Color.White;
                            pnlZeichnungsauswahl.BackColor = Color.White;
                            pnlZeichnungsauswahl.Enabled = false;
                        }
                        oDoc = oInvApp.ActiveDocument;
                    }
                    // The option panel is shown only for drawings.
                    pnlZeichnungsauswahl.Visible = true;
                }
                else
                {
                    pnlZeichnungsauswahl.Visible = false;
                }

                // The icon shows the type of the document being edited. For a drawing with the
                // model option chosen, that is the model.
                if (oDoc.DocumentType == Inventor.DocumentTypeEnum.kPartDocumentObject)
                {
                    picDokumentTyp.Image = InventorTools.Properties.Resources.IconBauteil;
                }
                else if (oDoc.DocumentType == Inventor.DocumentTypeEnum.kAssemblyDocumentObject)
                {
                    picDokumentTyp.Image = InventorTools.Properties.Resources.IconBaugruppe;
                }
                else if (oDoc.DocumentType == Inventor.DocumentTypeEnum.kPresentationDocumentObject)
                {
                    picDokumentTyp.Image = InventorTools.Properties.Resources.IconPraesentation;
                }
                else if (oDoc.DocumentType == Inventor.DocumentTypeEnum.kDrawingDocumentObject)
                {
                    if (((Inventor.DrawingDocument)oDoc).RequiresUpdate)
                    {
                        picDokumentTyp.Image = InventorTools.Properties.Resources.IconZeichnungAktualisieren;
                    }
                    else
                    {
                        picDokumentTyp.Image = InventorTools.Properties.Resources.IconZeichnung;
                    }
                }
                else
                {
                    // Other document types get a message, and the form stays without property
                    // inputs.
                    MessageBox.Show(this, StringResourceLookup.Get(22177), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // A read-only document overrides the type icon.
                if (!oDoc.IsModifiable)
                {
                    picDokumentTyp.Image = InventorTools.Properties.Resources.IconSchreibgeschuetzt;
                }

                // Materials and appearances are only offered for parts; for every other type both
                // lists stay disabled.
                if (oDoc.DocumentType == Inventor.DocumentTypeEnum.kPartDocumentObject)
                {
                    Inventor.PartDocument oPart = (Inventor.PartDocument)oDoc;

                    try
                    {
                        Inventor.AssetLibrary oMatLib = oInvApp.ActiveMaterialLibrary;
                        Inventor.AssetLibrary oAppearanceLib = oInvApp.ActiveAppearanceLibrary;
                        Inventor.AssetsEnumerator oDokMaterialien = oPart.MaterialAssets;
                        Inventor.AssetsEnumerator oDokAussehen = oPart.AppearanceAssets;
                        int iMaxLength = 0;

                        // Material
                        cb_MaterialList.Sorted = false;
                        // The document's own materials come first and the library's follow, each
                        // block sorted on its own. Sorted is off, so the two blocks keep this
                        // order in the list.
                        List<string> oMatListChoises = new List<string>();
                        foreach (Inventor.Asset oAsset in oDokMaterialien)
                        {
                            oMatListChoises.Add(oAsset.DisplayName);
                            // label10 is a hidden auto-size label used only to measure text. Its
                            // width after each assignment is the pixel width of that name, and the
                            // widest one becomes the drop-down width.
                            label10.Text = oAsset.DisplayName;
                            if (label10.Width > iMaxLength)
                            {
                                iMaxLength = label10.Width;
                            }
                        }
                        oMatListChoises.Sort();
                        this.cb_MaterialList.Items.AddRange(oMatListChoises.ToArray());
                        oMatListChoises.Clear();

                        foreach (Inventor.Asset oAsset in oMatLib.MaterialAssets)
                        {
                            oMatListChoises.Add(oAsset.DisplayName);
                            label10.Text = oAsset.DisplayName;
                            if (label10.Width > iMaxLength)
                            {
                                iMaxLength = label10.Width;
                            }
                        }
                        oMatListChoises.Sort();
                        this.cb_MaterialList.Items.AddRange(oMatListChoises.ToArray());

                        if (iMaxLength > 0)
                        {
                            this.cb_MaterialList.DropDownWidth = iMaxLength;
                        }

                        // Selecting the current material raises
                        // cb_MaterialList_SelectedIndexChanged when the selection changes. That
                        // handler assigns the material again and writes the weight; the weight
                        // text is set again further down from RohabmaßeAuslesen.
                        cb_MaterialList.SelectedItem = oPart.ActiveMaterial.DisplayName;

                        toolTip1.SetToolTip(cb_MaterialList, cb_MaterialList.Text);
                        cb_MaterialList.Enabled = true;

                        iMaxLength = 0;

                        // Aussehen
                        cb_AssetList.Sorted = false;
                        oMatListChoises.Clear();
                        // When the appearance doesn't come from the material, an extra resource
                        // entry is put first, ahead of the sorted names.
                        if (oPart.AppearanceSourceType != Inventor.AppearanceSourceTypeEnum.kMaterialAppearance)
                        {
                            this.cb_AssetList.Items.Add(StringResourceLookup.Get(22153));
                        }

                        foreach (Inventor.Asset oAsset in oDokAussehen)
                        {
                            oMatListChoises.Add(oAsset.DisplayName);
                            label10.Text = oAsset.DisplayName;
                            if (label10.Width > iMaxLength)
                            {
                                iMaxLength = label10.Width;
                            }
                        }
                        oMatListChoises.Sort();
                        this.cb_AssetList.Items.AddRange(oMatListChoises.ToArray());
                        oMatListChoises.Clear();

                        foreach (Inventor.Asset oAsset in oAppearanceLib.AppearanceAssets)
                        {
                            oMatListChoises.Add(oAsset.DisplayName);
                            label10.Text = oAsset.DisplayName;
                            if (label10.Width > iMaxLength)
                            {
                                iMaxLength = label10.Width;
                            }
                        }
                        oMatListChoises.Sort();
                        this.cb_AssetList.Items.AddRange(oMatListChoises.ToArray());

                        if (iMaxLength > 0)
                        {
                            this.cb_AssetList.DropDownWidth = iMaxLength;
                        }

                        this.cb_AssetList.SelectedItem = oPart.ActiveAppearance.DisplayName;
                        toolTip1.SetToolTip(cb_AssetList, cb_AssetList.Text);
                        cb_AssetList.Enabled = true;
                        bPropertiesannehmen = false;
                    }
                    catch
                    {
                        // A failure in the material or appearance part shows its own message, and
                        // loading continues with the part number.
                        String sausgabe = StringResourceLookup.Get(22167);
                        MessageBox.Show(this, sausgabe, StringResourceLookup.Get(22382), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    cb_MaterialList.Enabled = false;
                    cb_AssetList.Enabled = false;
                }

                // A document saved at least once has a file name, which the button can copy
                // without extension into the part number via its Tag. An unsaved one shows its
                // display name, or the name of the new file passed to the constructor, and the
                // button is disabled.
                if (oDoc.FileSaveCounter > 0)
                {
                    tbBauteilnummer.Text = (string)oDoc.PropertySets[3][StringResourceLookup.Get(22350)].Value;
                    btnBauteilnummerAusDatei.Enabled = true;
                    btnBauteilnummerAusDatei.Tag = Path.GetFileNameWithoutExtension(oDoc.FullFileName);
                }
                else
                {
                    if (this.fullFileNameNEU.Length == 0)
                    {
                        textBoxDokumentName.Text = oDoc.DisplayName;
                    }
                    else
                    {
                        textBoxDokumentName.Text = Path.GetFileNameWithoutExtension(fullFileNameNEU);
                    }
                    btnBauteilnummerAusDatei.Enabled = false;
                }
                textBoxDokumentName.ReadOnly = true;

                // The part number is read from the third property set in both cases.
                tbBauteilnummer.Text = (string)oDoc.PropertySets[3][StringResourceLookup.Get(22350)].Value;

                // Reads the raw dimensions with the rounding settings read above. An empty weight
                // disables its box.
                PropertiesHelper.RohabmaßeAuslesen(oDoc, bRohmasseRunden, bAbmessungen, out sRohmass, out sOberflaeche, out sGewicht, out sLaenge, out sBreite, out sHoehe, iRundung, bAufrunden, bZugabe, dSchrittweite);
                if (sGewicht.Length > 0)
                {
                    tbGewicht.Text = sGewicht;
                }
                else
                {
                    tbGewicht.Text = "";
                    tbGewicht.Enabled = false;
                }

                tbRohmass.Text = sRohmass;
                tbRohmass.ReadOnly = true;

                // Parts and assemblies read the same keys, each under its own section prefix. In
                // single-line mode, length, width and height share one box, joined by a resource
                // separator: 100, 50 and 20 become 100, separator, 50, separator, 20. Otherwise
                // each value gets its own labelled box. Label texts come from the settings, fall
                // back to resource texts when empty, and other document types keep the designer
                // labels.
                if (oDoc.DocumentType == Inventor.DocumentTypeEnum.kPartDocumentObject)
                {
                    string sAbschnitt = StringResourceLookup.Get(22362);
                    bool bEinzeilig = true;
                    try
                    {
                        // Single-line mode is the default when the setting is missing or not a
                        // boolean.
                        bEinzeilig = System.Convert.ToBoolean(cITKonfig.ZeileEnthält(oKonfigEigenschaftenVerbergen, string.Concat(ordnerRes, sAbschnitt, StringResourceLookup.Get(22357))));
                    }
                    catch
                    {
                    }
                    if (bEinzeilig)
                    {
                        string sText = cITKonfig.ZeileEnthält(oKonfigEigenschaftenVerbergen, string.Concat(ordnerRes, sAbschnitt, StringResourceLookup.Get(22457)));
                        if (sText.Length == 0)
                        {
                            sText = StringResourceLookup.Get(22455);
                        }
                        lblLaenge.Text = sText + StringResourceLookup.Get(22414);
                        lblBreite.Visible = false;
                        lblHoehe.Visible = false;
                        tbLaenge.Text = string.Concat(new string[] { sLaenge, StringResourceLookup.Get(22412), sBreite, StringResourceLookup.Get(22412), sHoehe });
                        tbBreite.Visible = false;
                        tbHoehe.Visible = false;
                    }
                    else
                    {
                        string sTextLaenge = cITKonfig.ZeileEnthält(oKonfigEigenschaftenVerbergen, string.Concat(ordnerRes, sAbschnitt, StringResourceLookup.Get(22400)));
                        if (sTextLaenge.Length == 0)
                        {
                            sTextLaenge = StringResourceLookup.Get(22426);
                        }
                        string sTextBreite = cITKonfig.ZeileEnthält(oKonfigEigenschaftenVerbergen, string.Concat(ordnerRes, sAbschnitt, StringResourceLookup.Get(22431)));
                        if (sTextBreite.Length == 0)
                        {
                            sTextBreite = StringResourceLookup.Get(22417);
                        }
                        string sTextHoehe = cITKonfig.ZeileEnthält(oKonfigEigenschaftenVerbergen, string.Concat(ordnerRes, sAbschnitt, StringResourceLookup.Get(22422)));
                        if (sTextHoehe.Length == 0)
                        {
                            sTextHoehe = StringResourceLookup.Get(22504);
                        }
                        lblLaenge.Text = sTextLaenge + StringResourceLookup.Get(22414);
                        lblBreite.Text = sTextBreite + StringResourceLookup.Get(22414);
                        lblHoehe.Text = sTextHoehe + StringResourceLookup.Get(22414);
                        lblBreite.Visible = true;
                        lblHoehe.Visible = true;
                        tbLaenge.Text = sLaenge;
                        tbBreite.Text = sBreite;
                        tbHoehe.Text = sHoehe;
                        tbBreite.Visible = true;
                        tbHoehe.Visible = true;
                    }
                }
                else if (oDoc.DocumentType == Inventor.DocumentTypeEnum.kAssemblyDocumentObject)
                {
                    // Same layout rules as for parts, read from the assembly section.
                    string sAbschnitt = StringResourceLookup.Get(22509);
                    bool bEinzeilig = true;
                    try
                    {
                        bEinzeilig = System.Convert.ToBoolean(cITKonfig.ZeileEnthält(oKonfigEigenschaftenVerbergen, string.Concat(ordnerRes, sAbschnitt, StringResourceLookup.Get(22357))));
                    }
                    catch
                    {
                    }
                    if (bEinzeilig)
                    {
                        string sText = cITKonfig.ZeileEnthält(oKonfigEigenschaftenVerbergen, string.Concat(ordnerRes, sAbschnitt, StringResourceLookup.Get(22457)));
                        if (sText.Length == 0)
                        {
                            sText = StringResourceLookup.Get(22455);
                        }
                        lblLaenge.Text = sText + StringResourceLookup.Get(22414);
                        lblBreite.Visible = false;
                        lblHoehe.Visible = false;
                        tbLaenge.Text = string.Concat(new string[] { sLaenge, StringResourceLookup.Get(22412), sBreite, StringResourceLookup.Get(22412), sHoehe });
                        tbBreite.Visible = false;
                        tbHoehe.Visible = false;
                    }
                    else
                    {
                        string sTextLaenge = cITKonfig.ZeileEnthält(oKonfigEigenschaftenVerbergen, string.Concat(ordnerRes, sAbschnitt, StringResourceLookup.Get(22400)));
                        if (sTextLaenge.Length == 0)
                        {
                            sTextLaenge = StringResourceLookup.Get(22426);
                        }
                        string sTextBreite = cITKonfig.ZeileEnthält(oKonfigEigenschaftenVerbergen, string.Concat(ordnerRes, sAbschnitt, StringResourceLookup.Get(22431)));
                        if (sTextBreite.Length == 0)
                        {
                            sTextBreite = StringResourceLookup.Get(22417);
                        }
                        string sTextHoehe = cITKonfig.ZeileEnthält(oKonfigEigenschaftenVerbergen, string.Concat(ordnerRes, sAbschnitt, StringResourceLookup.Get(22422)));
                        if (sTextHoehe.Length == 0)
                        {
                            sTextHoehe = StringResourceLookup.Get(22504);
                        }
                        lblLaenge.Text = sTextLaenge + StringResourceLookup.Get(22414);
                        lblBreite.Text = sTextBreite + StringResourceLookup.Get(22414);
                        lblHoehe.Text = sTextHoehe + StringResourceLookup.Get(22414);
                        lblBreite.Visible = true;
                        lblHoehe.Visible = true;
                        tbLaenge.Text = sLaenge;
                        tbBreite.Text = sBreite;
                        tbHoehe.Text = sHoehe;
                        tbBreite.Visible = true;
                        tbHoehe.Visible = true;
                    }
                }

                tbOberflaeche.Text = sOberflaeche;
                // The comment is read from the first property set.
                tbBemerkungen.Text = (string)oDoc.PropertySets[1][StringResourceLookup.Get(22526)].Value;
                // The order matters: FillDataGrid creates the inputs that LeseWerteEin then fills
                // from the document.
                FillDataGrid(sKonfigDatei);
                LeseWerteEin();
            }
            catch (Exception ex)
            {
                String sausgabe = StringResourceLookup.Get(22517) + ex.Message;
                MessageBox.Show(this, sausgabe, StringResourceLookup.Get(22382), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Activate brings the form to the front, also after an error message.
            this.Activate();
        }

        /// <summary>
        /// Returns the model shown in the first view of the active sheet; Inventor collections
        /// count from 1. It returns null when the sheet has no views, when the reference isn't
        /// loaded, or when the view shows anything other than a part, assembly or presentation.
        /// </summary>
        private Inventor.Document GetReferenziertesDokument(Inventor.DrawingDocument oZeichnung)
        {
            Inventor.Document oErgebnis = null;
            Inventor.Sheet oBlatt = oZeichnung.ActiveSheet;
            if (oBlatt.DrawingViews.Count <= 0)
            {
                return oErgebnis;
            }
            Inventor.DocumentDescriptor oDescriptor = oBlatt.DrawingViews[1].ReferencedDocumentDescriptor;
            if (oDescriptor == null || oDescriptor.ReferencedDocument == null)
            {
                return oErgebnis;
            }
            Inventor.DocumentTypeEnum typ = oDescriptor.ReferencedDocumentType;
            if (typ == Inventor.DocumentTypeEnum.kAssemblyDocumentObject || typ == Inventor.DocumentTypeEnum.kPartDocumentObject || typ == Inventor.DocumentTypeEnum.kPresentationDocumentObject)
            {
                oErgebnis = (Inventor.Document)oDescriptor.ReferencedDocument;
            }
            return oErgebnis;
        }
        #endregion

        #region "Eigenschaften-Schreiben"
        /// <summary>
        /// Applies the chosen material to the part by looking it up by name among the part's
        /// materials. It then shows the new mass rounded to two decimals with a unit suffix, so
        /// 1.23456 becomes 1.23. It also runs when the load code selects the current material.
        /// </summary>
        private void cb_MaterialList_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (oDoc.DocumentType != Inventor.DocumentTypeEnum.kPartDocumentObject)
            {
                return;
            }
            Inventor.PartDocument oPart = (Inventor.PartDocument)oDoc;
            Inventor.PartComponentDefinition oPartDef = oPart.ComponentDefinition;
            Inventor.Material oM = oPart.Materials[cb_MaterialList.Text];
            oPartDef.Material = oM;
            cb_MaterialList.SelectedItem = oM.Name;
            toolTip1.SetToolTip(cb_MaterialList, cb_MaterialList.Text);
            double dMasse = Math.Round(oPartDef.MassProperties.Mass * 1d, 2);
            tbGewicht.Text = dMasse.ToString() + StringResourceLookup.Get(20587);
        }

        private void btnBauteilnummerAusDatei_Click(object sender, EventArgs e)
        {
            // Tag holds the file name without extension, set at load for saved documents.
            tbBauteilnummer.Text = (string)btnBauteilnummerAusDatei.Tag;
        }

        /// <summary>
        /// Runs when this option is checked or unchecked, that is on every switch between the two
        /// options. When checked, oDoc is expected to hold the drawing; the model in the first view
        /// of its active sheet becomes oDoc, found among the open documents by its full file name.
        /// When unchecked, the drawing itself becomes oDoc. Either way the form is loaded again
        /// with a null sender.
        /// </summary>
        private void rB_BlattTeilELuL_CheckedChanged(object sender, EventArgs e)
        {
            if (rB_BlattTeilELuL.Checked)
            {
                Inventor.DrawingDocument oZ = (Inventor.DrawingDocument)oDoc;
                Inventor.DrawingView oView = null;
                Inventor.Sheet OSheet = oZ.ActiveSheet;
                if (OSheet.DrawingViews.Count <= 0)
                {
                    // A sheet without views shows a note and keeps the current document.
                    MessageBox.Show(this, StringResourceLookup.Get(27979), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                oView = OSheet.DrawingViews[1];
                // An unloaded reference leaves everything as it is.
                if (oView.ReferencedDocumentDescriptor.ReferencedDocument == null)
                {
                    return;
                }
                Inventor.ReferencedFileDescriptor oDatei = oView.ReferencedFile;
                if (oDatei.ReferencedDocumentType == Inventor.DocumentTypeEnum.kAssemblyDocumentObject
                    || oDatei.ReferencedDocumentType == Inventor.DocumentTypeEnum.kPartDocumentObject
                    || oDatei.ReferencedDocumentType == Inventor.DocumentTypeEnum.kPresentationDocumentObject)
                {
                    oDoc = oInvApp.Documents.get_ItemByName(oDatei.FullFileName);
                    Frm_Eigenschaften_Load(null, null);
                }
                return;
            }
            oDoc = oInvApp.ActiveDocument;
            Frm_Eigenschaften_Load(null, null);
        }

        /// <summary>
        /// Toggles a text box between its value and its formula by swapping the box's text with the
        /// button's Tag. The text box is found by stripping the button's name-prefix characters and
        /// adding the text-box prefix. Starting with the value shown and the formula in Tag, one
        /// click shows the formula and a second click shows the value again.
        /// </summary>
        private void chkVerknuepfung_Click(object sender, EventArgs e)
        {
            CheckBox oCheck = (CheckBox)sender;
            string sName = oCheck.Name.TrimStart(StringResourceLookup.Get(27904).ToCharArray());
            string sTextboxName = StringResourceLookup.Get(28011) + sName;
            TextBox oText = (TextBox)ControlManager[sTextboxName];
            string sMerker = (string)oCheck.Tag;
            oCheck.Tag = oText.Text;
            oText.Text = sMerker;
        }

        /// <summary>
        /// Checks the required inputs, then writes everything back and closes. Writing only starts
        /// when every required input is filled.
        /// </summary>
        private void cmdBtn_FertigBeenden_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                int iFehlend = 0;
                // First pass: counts required inputs left empty. Labels, formula icons, link
                // buttons and controls without a label name are skipped, and PruefeEingabe marks
                // or unmarks the label of each input it checks.
                foreach (Control c in ControlManager)
                {
                    if (c is Label || c.Name.StartsWith(StringResourceLookup.Get(28070)) || c.Name.StartsWith(StringResourceLookup.Get(28037)))
                    {
                        continue;
                    }
                    string sName;
                    bool bPflicht;
                    LeseLabelInfo(c, out sName, out bPflicht);
                    if (sName.Length <= 0)
                    {
                        continue;
                    }
                    if (!bPflicht || PruefeEingabe(c))
                    {
                        continue;
                    }
                    iFehlend++;
                }

                if (iFehlend > 0)
                {
                    // If the form is shown modally, the button's DialogResult closes it after this
                    // handler. The flag makes frmEigenschaften_Closing cancel that close once, so
                    // the user can fill in the marked inputs.
                    bÄnderung = true;
                    MessageBox.Show(this, StringResourceLookup.Get(28136), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // With the file-name option on, a display name that differs from the file name is
                // set to empty. If that assignment fails, nothing is written.
                if (cBoxDateiname.Checked)
                {
                    try
                    {
                        if (oDoc.DisplayName != Path.GetFileName(oDoc.FullFileName))
                        {
                            oDoc.DisplayName = "";
                        }
                    }
                    catch
                    {
                        return;
                    }
                }

                // Part number and comment are written first, to the third and the first property
                // sets.
                frmEigenschaften.SetProperty(oDoc.PropertySets[3][StringResourceLookup.Get(28120)], tbBauteilnummer.Text);
                frmEigenschaften.SetProperty(oDoc.PropertySets[1][StringResourceLookup.Get(28116)], tbBemerkungen.Text);

                // Second pass: every input that has a label name, a value and a configured type is
                // written. Combo boxes without a selection give no value and are skipped.
                foreach (Control c in ControlManager)
                {
                    if (c is Label)
                    {
                        continue;
                    }
                    if (c.Name.StartsWith(StringResourceLookup.Get(28070)) || c.Name.StartsWith(StringResourceLookup.Get(28037)))
                    {
                        continue;
                    }
                    string sName;
                    bool bPflicht;
                    LeseLabelInfo(c, out sName, out bPflicht);
                    object oWert;
                    string sAusdruck;
                    LeseControlWert(c, out oWert, out sAusdruck);
                    if (sName.Length <= 0 || oWert == null)
                    {
                        continue;
                    }
                    string sTyp = LeseKonfigTyp(sName);
                    if (sTyp == null)
                    {
                        continue;
                    }
                    // The first type writes the value or, when LeseControlWert returned a formula,
                    // the formula instead.
                    if (sTyp == StringResourceLookup.Get(28195))
                    {
                        SetzeProperty(oDoc, sName, oWert, sAusdruck);
                    }
                    else if (sTyp == StringResourceLookup.Get(28198))
                    {
                        // For the date type only a date picker is written. An unchecked picker
                        // writes 1 January 1601 instead of the shown date.
                        if (c is DateTimePicker)
                        {
                            DateTimePicker oDatum = (DateTimePicker)c;
                            object oDatumWert = oDatum.Value;
                            if (!oDatum.Checked)
                            {
                                oDatumWert = new DateTime(1601, 1, 1);
                            }
                            SetzeProperty(oDoc, sName, oDatumWert, "");
                        }
                    }
                    else if (sTyp == StringResourceLookup.Get(28216))
                    {
                        // Integer type: text that doesn't parse shows an error naming the
                        // property. The loop carries on, and the form still closes afterwards.
                        int iWert;
                        if (int.TryParse(Convert.ToString(oWert), out iWert))
                        {
                            SetzeProperty(oDoc, sName, iWert, "");
                        }
                        else
                        {
                            MessageBox.Show(this, string.Concat(StringResourceLookup.Get(28164), sName, StringResourceLookup.Get(28180)), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else if (sTyp == StringResourceLookup.Get(28209))
                    {
                        // Decimal type: characters not in the allowed set from the resources are
                        // dropped, and only what remains is parsed. If that fails, an error is
                        // shown and the property is left unchanged.
                        char[] zeichen = Convert.ToString(oWert).ToCharArray();
                        string sZahl = "";
                        foreach (char z in zeichen)
                        {
                            if (StringResourceLookup.Get(28247).Contains(z))
                            {
                                sZahl = sZahl + z.ToString();
                            }
                        }
                        decimal dWert;
                        if (decimal.TryParse(sZahl, out dWert))
                        {
                            SetzeProperty(oDoc, sName, dWert, "");
                        }
                        else
                        {
                            MessageBox.Show(this, string.Concat(StringResourceLookup.Get(28164), sName, StringResourceLookup.Get(28323)), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else if (sTyp == StringResourceLookup.Get(28169))
                    {
                        // Last type: the value is written as it is, such as a check box's bool.
                        SetzeProperty(oDoc, sName, oWert, "");
                    }
                }

                // Stored in the settings here and written to disk by the closing handler.
                InventorTools.Properties.Settings.Default.EigenschaftenInIDWvonZeichn = uCB_EinstllenInIDWvonZeichn.Checked;
                this.Close();
            }
            catch (Exception ex)
            {
                // A failure while writing shows the message and stack trace, and the Close call is
                // skipped.
                string sausgabe = string.Concat(StringResourceLookup.Get(28414), ex.Message, StringResourceLookup.Get(28525), ex.StackTrace);
                MessageBox.Show(this, sausgabe, StringResourceLookup.Get(28514), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cmdBtn_Abbrechen_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        /// <summary>
        /// Saves position, size and splitter distance together with all other user settings; the
        /// cancel button's close saves them too. If the finish button flagged missing input, this
        /// one close is cancelled and the flag reset instead.
        /// </summary>
        private void frmEigenschaften_Closing(System.Object sender, FormClosingEventArgs e)
        {
            if (bÄnderung == false)
            {
                InventorTools.Properties.Settings.Default.LetztePos = this.Location;
                InventorTools.Properties.Settings.Default.LetzteSize = this.Size;
                InventorTools.Properties.Settings.Default.LetzteSplitterPosEigschNeu = this.splitContainerHaupt.SplitterDistance;
                InventorTools.Properties.Settings.Default.Save();
            }
            else
            {
                bÄnderung = false;
                e.Cancel = true;
            }
        }

        #region "Hilfe"
        /// <summary>
        /// F1 help: the topic depends on the type of Inventor's active document, not on oDoc, so a
        /// drawing edited through its model still gets the drawing topic.
        /// </summary>
        private void frmEigenschaftenNeu_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            if (oInvApp.ActiveDocument is Inventor.PartDocument)
            {
                ITHilfe.Anzeigen(this.Name + StringResourceLookup.Get(28616));
                return;
            }
            if (oInvApp.ActiveDocument is Inventor.AssemblyDocument)
            {
                ITHilfe.Anzeigen(this.Name + StringResourceLookup.Get(28620));
                return;
            }
            if (oInvApp.ActiveDocument is Inventor.DrawingDocument)
            {
                ITHilfe.Anzeigen(this.Name + StringResourceLookup.Get(28608));
            }
        }

        /// <summary>
        /// The same choice for the caption help button. Setting e.Cancel stops WinForms from
        /// entering its own help mode.
        /// </summary>
        private void frmEigenschaftenNeu_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (oInvApp.ActiveDocument is Inventor.PartDocument)
            {
                ITHilfe.Anzeigen(this.Name + StringResourceLookup.Get(28612));
            }
            else if (oInvApp.ActiveDocument is Inventor.AssemblyDocument)
            {
                ITHilfe.Anzeigen(this.Name + StringResourceLookup.Get(28632));
            }
            else if (oInvApp.ActiveDocument is Inventor.DrawingDocument)
            {
                ITHilfe.Anzeigen(this.Name + StringResourceLookup.Get(28636));
            }
            e.Cancel = true;
        }

        /// <summary>
        /// The same choice for the help button in the lower panel, each case with its own topic
        /// suffix.
        /// </summary>
        private void btnHilfe_Click(object sender, EventArgs e)
        {
            if (oInvApp.ActiveDocument is Inventor.PartDocument)
            {
                ITHilfe.Anzeigen(this.Name + StringResourceLookup.Get(28624));
                return;
            }
            if (oInvApp.ActiveDocument is Inventor.AssemblyDocument)
            {
                ITHilfe.Anzeigen(this.Name + StringResourceLookup.Get(28628));
                return;
            }
            if (oInvApp.ActiveDocument is Inventor.DrawingDocument)
            {
                ITHilfe.Anzeigen(this.Name + StringResourceLookup.Get(26664));
            }
        }
        #endregion
        #endregion

        #region "Initialisieren Eigenschaften auffüllen"
        /// <summary>
        /// Reads the definition workbook and builds the property inputs in three steps. First it
        /// parses every sheet into blocks, giving oKonfig one row per property and oListe one table
        /// of choices per block. Then it creates one label per property and one input per column.
        /// Last, it fills the combo boxes and applies the defaults. An error in the file shows a
        /// message naming sheet, row and column, and building stops.
        /// </summary>
        private void FillDataGrid(string sDatei)
        {
            // Rebuilt on every call, so each reload reads the file anew.
            oKonfig = new DataTable();
            // The name column is unique. A property defined twice anywhere in the file makes
            // Rows.Add throw, and the catch around each column reports it.
            oKonfig.Columns.Add(StringResourceLookup.Get(20560), typeof(string)).Unique = true;
            oKonfig.Columns.Add(StringResourceLookup.Get(20594), typeof(string));
            oKonfig.Columns.Add(StringResourceLookup.Get(20550), typeof(bool));
            oKonfig.Columns.Add(StringResourceLookup.Get(20603), typeof(string));
            oKonfig.Columns.Add(StringResourceLookup.Get(20591), typeof(string));
            oListe = new List<DataTable>();
            DataSet oDaten = new DataSet();
            // Each worksheet becomes one DataTable. Cells are accessed below with 1-based row and
            // column numbers minus one.
            OpenXmlImportHelper.TabellenblätterEinlesen(sDatei, oDaten, false);

            try
            {
                // Block counter over all sheets. Tables are named with a resource prefix plus this
                // number, so names stay distinct across sheets.
                int iTabelle = 0;
                for (int t = 1; t <= oDaten.Tables.Count; t++)
                {
                    DataTable oBlatt = oDaten.Tables[t - 1];
                    // A sheet's first block starts on its first row; later blocks start where the
                    // row loop below leaves zeile.
                    int zeile = 1;
                    bool bWeitereTabelle = true;
                    while (bWeitereTabelle)
                    {
                        iTabelle++;
                        DataTable oTabelle = new DataTable(StringResourceLookup.Get(20654) + iTabelle.ToString());
                        int spalte = 2;
                        List<string> oSpalten = new List<string>();
                        // Reads the block's names row from the second column on, up to the first
                        // empty cell. Each name becomes a column of the block table, and an empty
                        // second cell means no columns, which aborts with a message.
                        do
                        {
                            if (oBlatt.Rows[zeile - 1][spalte - 1] is DBNull)
                            {
                                break;
                            }
                            oSpalten.Add((string)oBlatt.Rows[zeile - 1][spalte - 1]);
                            spalte++;
                        } while (spalte <= oBlatt.Columns.Count);

                        if (oSpalten.Count == 0)
                        {
                            MessageBox.Show(this, StringResourceLookup.Get(20664) + oBlatt.TableName, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        // A repeated name within the row makes Columns.Add throw, and the message
                        // names the column.
                        for (int i = 0; i < oSpalten.Count; i++)
                        {
                            try
                            {
                                oTabelle.Columns.Add(oSpalten[i], typeof(string));
                            }
                            catch (Exception ex)
                            {
                                string sSpalte = Convert.ToChar(i + 1 + 64).ToString();
                                MessageBox.Show(this, string.Concat(StringResourceLookup.Get(20612), sSpalte, StringResourceLookup.Get(20705), ex.Message), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }

                        // Column A of the five rows starting at zeile must hold the expected
                        // captions.
                        if (!PruefeKopfzeilen(oBlatt, zeile))
                        {
                            return;
                        }

                        // versatz counts the header rows read for the current column. Each column
                        // reads name, display text, required flag, type and default in that order,
                        // so versatz ends at 5.
                        int versatz = 0;
                        for (int sp = 1; sp < oSpalten.Count + 1; sp++)
                        {
                            versatz = 0;
                            string sSpalte = Convert.ToChar(sp + 64).ToString();
                            try
                            {
                                // Row zeile is the names row read above, so the property name
                                // equals the block's column name.
                                string sName = (string)oBlatt.Rows[zeile + versatz - 1][sp];
                                versatz++;
                                if (sName == null)
                                {
                                    MessageBox.Show(this, string.Concat(new string[] { StringResourceLookup.Get(20710), oBlatt.TableName, StringResourceLookup.Get(20700), zeile.ToString(), StringResourceLookup.Get(20779), sSpalte }), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                                if (!PruefeName(sName))
                                {
                                    return;
                                }

                                string sAnzeige = (string)oBlatt.Rows[zeile + versatz - 1][sp];
                                versatz++;
                                if (sAnzeige == null)
                                {
                                    MessageBox.Show(this, string.Concat(new string[] { StringResourceLookup.Get(20769), oBlatt.TableName, StringResourceLookup.Get(20700), zeile.ToString(), StringResourceLookup.Get(20779), sSpalte }), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }

                                string sPflicht = (string)oBlatt.Rows[zeile + versatz - 1][sp];
                                versatz++;
                                bool bPflicht = false;
                                // The required flag must be one of two resource texts. Anything
                                // else, or an empty cell, aborts with a message whose wording
                                // differs for the two cases.
                                if (sPflicht == StringResourceLookup.Get(20754))
                                {
                                    bPflicht = true;
                                }
                                else if (sPflicht == StringResourceLookup.Get(20759))
                                {
                                    bPflicht = false;
                                }
                                else
                                {
                                    string sText = sPflicht == null ? StringResourceLookup.Get(20842) : StringResourceLookup.Get(20816);
                                    MessageBox.Show(this, string.Concat(new string[] { sText, oBlatt.TableName, StringResourceLookup.Get(20700), zeile.ToString(), StringResourceLookup.Get(20779), sSpalte, StringResourceLookup.Get(20852) }), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }

                                string sTyp = (string)oBlatt.Rows[zeile + versatz - 1][sp];
                                versatz++;
                                if (sTyp == null)
                                {
                                    MessageBox.Show(this, string.Concat(new string[] { StringResourceLookup.Get(20916), oBlatt.TableName, StringResourceLookup.Get(20700), zeile.ToString(), StringResourceLookup.Get(20779), sSpalte }), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }

                                string sZusatz;
                                // An empty default cell gives an empty default.
                                if (oBlatt.Rows[zeile + versatz - 1][sp] is DBNull)
                                {
                                    sZusatz = "";
                                }
                                else
                                {
                                    sZusatz = (string)oBlatt.Rows[zeile + versatz - 1][sp];
                                }
                                versatz++;

                                DataRow oZeile = oKonfig.NewRow();
                                oZeile[StringResourceLookup.Get(20560)] = sName;
                                // The display text gets the resource suffix appended unless it
                                // already ends with it, so entries written with or without it look
                                // alike.
                                if (!sAnzeige.EndsWith(StringResourceLookup.Get(20885)))
                                {
                                    sAnzeige = sAnzeige + StringResourceLookup.Get(20885);
                                }
                                oZeile[StringResourceLookup.Get(20594)] = sAnzeige;
                                oZeile[StringResourceLookup.Get(20550)] = bPflicht;
                                oZeile[StringResourceLookup.Get(20603)] = sTyp;
                                oZeile[StringResourceLookup.Get(20591)] = sZusatz;
                                oKonfig.Rows.Add(oZeile);
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(this, string.Concat(new string[] { StringResourceLookup.Get(20971), oBlatt.TableName, StringResourceLookup.Get(20960), zeile.ToString(), StringResourceLookup.Get(20779), sSpalte, StringResourceLookup.Get(20991), ex.Message }), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }

                        // zeile now points to the last header row; the loop below steps to the
                        // first data row before reading.
                        zeile += versatz - 1;
                        // oVorher holds the previous data row, used to carry values down into
                        // empty cells.
                        object[] oVorher = new object[oSpalten.Count];
                        bool bWeiter = false;
                        do
                        {
                            zeile++;
                            object[] oWerte = new object[oSpalten.Count];
                            int iLeer = 0;
                            for (int sp = 1; sp < oSpalten.Count + 1; sp++)
                            {
                                // Text cells are taken as they are; any other cell counts as
                                // empty. From the second data row on, an empty first cell repeats
                                // the value from the row above.
                                if (oBlatt.Rows[zeile - 1][sp] is string)
                                {
                                    oWerte[sp - 1] = (string)oBlatt.Rows[zeile - 1][sp];
                                }
                                else
                                {
                                    iLeer++;
                                    if (oTabelle.Rows.Count > 0)
                                    {
                                        if (sp == 1)
                                        {
                                            oWerte[sp - 1] = oVorher[sp - 1];
                                        }
                                        else if (sp > 1)
                                        {
                                            // An empty later cell repeats the value above only if
                                            // the cell to its left is the same object as in the
                                            // row above. On object, == compares references, so
                                            // this holds when that left cell was itself carried
                                            // down. Rows "A","X" then empty,empty give "A","X";
                                            // "B" then empty gives "B","".
                                            if (oWerte[sp - 2] == oVorher[sp - 2])
                                            {
                                                oWerte[sp - 1] = oVorher[sp - 1];
                                            }
                                            else
                                            {
                                                oWerte[sp - 1] = "";
                                            }
                                        }
                                    }
                                }
                            }

                            // A row with every cell empty ends the block. Another block follows
                            // only if that row's column A holds the end marker and the next row's
                            // column A holds the start marker; the next row is then the new names
                            // row. A data row followed by a start marker is kept, and the new
                            // block begins there. Otherwise the row is kept and reading goes on
                            // while rows remain.
                            int naechste = zeile + 1;
                            if (oSpalten.Count - iLeer == 0)
                            {
                                bWeiter = false;
                                bWeitereTabelle = false;
                                if (!(oBlatt.Rows[zeile - 1][0] is DBNull) && (string)oBlatt.Rows[zeile - 1][0] == StringResourceLookup.Get(20979)
                                    && naechste <= oBlatt.Rows.Count && !(oBlatt.Rows[naechste - 1][0] is DBNull) && (string)oBlatt.Rows[naechste - 1][0] == StringResourceLookup.Get(20938))
                                {
                                    bWeitereTabelle = true;
                                    zeile = naechste;
                                }
                            }
                            else if (naechste <= oBlatt.Rows.Count && !(oBlatt.Rows[naechste - 1][0] is DBNull) && (string)oBlatt.Rows[naechste - 1][0] == StringResourceLookup.Get(20938))
                            {
                                oTabelle.Rows.Add(oWerte);
                                bWeitereTabelle = true;
                                bWeiter = false;
                                zeile = naechste;
                            }
                            else
                            {
                                oTabelle.Rows.Add(oWerte);
                                bWeiter = naechste <= oBlatt.Rows.Count;
                                bWeitereTabelle = bWeiter;
                            }
                            // The current row becomes the reference for the next one, including
                            // the values it carried down.
                            oWerte.CopyTo(oVorher, 0);
                        } while (bWeiter);
                        // A block is added even without data rows; it then gets a plain text box.
                        oListe.Add(oTabelle);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Layout: labels sit at x 3, in rows 27 pixels apart starting at y 12. Inputs start
            // right of the widest label plus 24 and end 25 pixels short of the panel's right side.
            int XM = 3;
            int iRandRechts = 25;
            int m = 12;
            int A = 27;
            // Removes the controls of an earlier load, so a reload starts from an empty panel.
            ControlManager.Clear();
            int iZeile = 0;
            int iLabelBreite = 0;
            foreach (DataTable oTabelle in oListe)
            {
                // One label per block column. oKonfig got its rows in the same order as these
                // columns, so row iZeile belongs to this column.
                foreach (DataColumn oSpalte in oTabelle.Columns)
                {
                    Label L = new Label();
                    L.AutoSize = true;
                    // Each label sits 3 pixels below its input's top. LeseLabelInfo and
                    // MarkiereLabel find it by probing the point (12, input top + 6).
                    L.Location = new Point(XM, m + 3);
                    L.Text = (string)oKonfig.Rows[iZeile][StringResourceLookup.Get(20594)];
                    // The Tag holds name, separator and required flag. LeseLabelInfo splits it at
                    // the same separator.
                    L.Tag = string.Concat((string)oKonfig.Rows[iZeile][StringResourceLookup.Get(20560)], StringResourceLookup.Get(20954), Convert.ToString(oKonfig.Rows[iZeile][StringResourceLookup.Get(20550)]));
                    iZeile++;
                    ControlManager.Add(L);
                    if (L.Width > iLabelBreite)
                    {
                        iLabelBreite = L.Width;
                    }
                    m += A;
                }
            }

            // With a widest label of 120 pixels, every input starts at x 3 + 144 = 147.
            iLabelBreite += 24;
            // m restarts at 12 and grows by 27 per column below, so each input lines up with its
            // label.
            m = 12;

            foreach (DataTable oTabelle in oListe)
            {
                ComboBox oVorherige = null;
                // A block with no data rows gets one free text box, named after its first column.
                if (oTabelle.Rows.Count == 0)
                {
                    TextBox oText = new TextBox();
                    oText.Name = StringResourceLookup.Get(20952) + oTabelle.Columns[0].ColumnName;
                    oText.Location = new Point(XM + iLabelBreite, m);
                    // A panel 487 pixels wide with the input at x 147 gives a width of 487 − 25 −
                    // 147 = 315 pixels.
                    oText.Width = splitContainerEigenschaften.Width - iRandRechts - oText.Left;
                    ControlManager.Add(oText);
                    m += A;
                    continue;
                }
                for (int i = 0; i < oTabelle.Columns.Count; i++)
                {
                    DataColumn oSpalte = oTabelle.Columns[i];
                    // The last column becomes a text box instead of a combo box when every data
                    // row matches the filter built from its name. All other columns become chained
                    // drop-down lists.
                    string sFilter = string.Concat(StringResourceLookup.Get(20957), oTabelle.Columns[i].ColumnName, StringResourceLookup.Get(20947));
                    DataRow[] oTreffer = oTabelle.Select(sFilter);
                    if (i == oTabelle.Columns.Count - 1 && oTabelle.Rows.Count == oTreffer.Length)
                    {
                        TextBox oText = new TextBox();
                        oText.Name = StringResourceLookup.Get(20952) + oSpalte.ColumnName;
                        oText.Location = new Point(XM + iLabelBreite, m);
                        oText.Width = splitContainerEigenschaften.Width - iRandRechts - oText.Left;
                        ControlManager.Add(oText);
                    }
                    else
                    {
                        ComboBox oCombo = new ComboBox();
                        // The combo name holds the block table name and the column name.
                        // ComboAuswahl_SelectedIndexChanged splits it at ':' to get both back.
                        oCombo.Name = string.Concat(StringResourceLookup.Get(21033), oTabelle.TableName, StringResourceLookup.Get(20885), oSpalte.ColumnName);
                        oCombo.DropDownStyle = ComboBoxStyle.DropDownList;
                        oCombo.Location = new Point(XM + iLabelBreite, m);
                        oCombo.Width = splitContainerEigenschaften.Width - iRandRechts - oCombo.Left;
                        // The previous combo's link is a boxed struct, so a copy is read, given
                        // its Nächste and stored back into Tag. The new combo points back to the
                        // previous one and has no next combo yet.
                        if (oVorherige != null)
                        {
                            verketten vVorher = (verketten)oVorherige.Tag;
                            vVorher.Nächste = oCombo;
                            oVorherige.Tag = vVorher;
                        }
                        verketten vNeu = default(verketten);
                        vNeu.Vorher = oVorherige;
                        oCombo.Tag = vNeu;
                        oVorherige = oCombo;
                        ControlManager.Add(oCombo);
                    }
                    m += A;
                }
            }

            // Third pass: fills each combo from its block and applies the defaults. The handler is
            // attached before a default is set, so selecting a default immediately filters the
            // next combo of the chain.
            foreach (DataTable oTabelle in oListe)
            {
                for (int i = 0; i < oTabelle.Columns.Count; i++)
                {
                    DataColumn oSpalte = oTabelle.Columns[i];
                    string sVorgabe = LeseVorgabewert(oSpalte.ColumnName);
                    string sComboName = string.Concat(StringResourceLookup.Get(21033), oTabelle.TableName, StringResourceLookup.Get(20885), oSpalte.ColumnName);
                    if (!(ControlManager[sComboName] is ComboBox))
                    {
                        continue;
                    }
                    ComboBox oCombo = (ComboBox)ControlManager[sComboName];
                    oCombo.SelectedIndexChanged += ComboAuswahl_SelectedIndexChanged;
                    string sLetzter = "";
                    // Only empty combos are filled from all rows. A combo that its predecessor's
                    // handler has already filled keeps that filtered list.
                    if (oCombo.Items.Count == 0)
                    {
                        foreach (DataRow oZeile in oTabelle.Rows)
                        {
                            string sEintrag = Convert.ToString(oZeile[oSpalte]);
                            if (sEintrag.Length > 0)
                            {
                                // Entries are distinct and non-empty. FindStringExact ignores
                                // case, so "Steel" and "steel" give one entry, whichever comes
                                // first.
                                if (sEintrag != sLetzter && oCombo.FindStringExact(sEintrag) == -1)
                                {
                                    oCombo.Items.Add(sEintrag);
                                    sLetzter = sEintrag;
                                }
                            }
                        }
                    }
                    if (sVorgabe.Length > 0)
                    {
                        // A default that isn't in the list gives index -1.
                        oCombo.SelectedIndex = oCombo.FindStringExact(sVorgabe);
                    }
                    // Without a selection, every later combo in the chain is disabled until a
                    // choice is made.
                    if (oCombo.SelectedIndex == -1)
                    {
                        ComboBox oAktuell = oCombo;
                        while (true)
                        {
                            verketten v = (verketten)oAktuell.Tag;
                            if (v.Nächste == null)
                            {
                                break;
                            }
                            oAktuell = v.Nächste;
                            oAktuell.Enabled = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Compares column A of the five header rows starting at zeile with the expected captions;
        /// the third row also accepts an alternative caption. On a mismatch it shows the caption
        /// found, with the sheet and 1-based row, and returns false.
        /// </summary>
        private bool PruefeKopfzeilen(DataTable oBlatt, int zeile)
        {
            string[] erwartet = new string[5];
            erwartet[0] = StringResourceLookup.Get(21002);
            erwartet[1] = StringResourceLookup.Get(21112);
            erwartet[2] = StringResourceLookup.Get(21018);
            erwartet[3] = StringResourceLookup.Get(21093);
            erwartet[4] = StringResourceLookup.Get(21098);
            for (int i = 0; i < 5; i++)
            {
                string sKopf = (string)oBlatt.Rows[zeile + i - 1][0];
                if (sKopf != erwartet[i])
                {
                    if (i == 2 && sKopf == StringResourceLookup.Get(21059))
                    {
                        continue;
                    }
                    MessageBox.Show(this, string.Concat(new string[] { StringResourceLookup.Get(21074), sKopf, StringResourceLookup.Get(21156), oBlatt.TableName, StringResourceLookup.Get(21135), (zeile + i).ToString(), StringResourceLookup.Get(21145) }), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            return true;
        }

        private bool PruefeName(string sName)
        {
            return true;
        }

        /// <summary>
        /// Refills the next combo of a chain after a choice. It walks back to the first combo and
        /// builds a filter requiring every combo, from the first to this one, to match its selected
        /// value. The matching rows of the block table give the distinct non-empty values of the
        /// next column. All combos after that are cleared and disabled, because their lists
        /// depended on the old choice. For a chain A, B, C, choosing A = "X" lists the B values of
        /// rows with A = "X" and empties C.
        /// </summary>
        private void ComboAuswahl_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox oCombo = (ComboBox)sender;
            List<ComboBox> oKette = new List<ComboBox>();
            oKette.Add(oCombo);
            verketten v = (verketten)oCombo.Tag;
            ComboBox oNaechste = v.Nächste;
            // The last combo of a chain has nothing to refill.
            if (oNaechste == null)
            {
                return;
            }

            string sSpalte = "";
            string sWert = "";
            while (true)
            {
                v = (verketten)oCombo.Tag;
                ComboBox oVorher = v.Vorher;
                if (oVorher == null)
                {
                    break;
                }
                oKette.Add(oVorher);
                oCombo = oVorher;
            }
            // Reversed so the filter clauses run from the first combo to the changed one.
            oKette.Reverse();

            string sFilter = "";
            for (int i = 0; i < oKette.Count; i++)
            {
                ComboBox oGlied = oKette[i];
                sSpalte = oGlied.Name.Split(':')[1];
                // Single quotes are doubled, as DataTable.Select string literals require, so a
                // value containing an apostrophe still forms a valid filter.
                sWert = Convert.ToString(oGlied.SelectedItem).Replace("'", "''");
                sFilter = string.Concat(new string[] { sFilter, StringResourceLookup.Get(21143), sSpalte, StringResourceLookup.Get(21141), sWert, StringResourceLookup.Get(21225) });
                // Clauses are joined by a resource connector; none follows the last one.
                if (i < oKette.Count - 1)
                {
                    sFilter = sFilter + StringResourceLookup.Get(21231);
                }
            }

            // After the walk, oCombo is the first combo of the chain, and the part of its name
            // before ':' is the block table name.
            string sTabelle = oCombo.Name.TrimStart(StringResourceLookup.Get(21217).ToCharArray());
            sTabelle = sTabelle.Split(':')[0];
            DataRow[] oZeilen = oListe.Find(t => t.TableName == sTabelle).Select(sFilter);

            oNaechste.Items.Clear();
            sSpalte = oNaechste.Name.Split(':')[1];
            string sLetzter = "";
            for (int z = 0; z < oZeilen.Length; z++)
            {
                string sEintrag = Convert.ToString(oZeilen[z][sSpalte]);
                if (sEintrag.Length > 0)
                {
                    if (sEintrag != sLetzter && oNaechste.FindStringExact(sEintrag) == -1)
                    {
                        oNaechste.Items.Add(sEintrag);
                        sLetzter = sEintrag;
                    }
                }
            }
            // An empty result disables the next combo.
            if (oNaechste.Items.Count > 0)
            {
                oNaechste.Enabled = true;
            }
            else
            {
                oNaechste.Enabled = false;
            }

            while (true)
            {
                v = (verketten)oNaechste.Tag;
                if (v.Nächste == null)
                {
                    break;
                }
                oNaechste = v.Nächste;
                oNaechste.Items.Clear();
                oNaechste.Enabled = false;
            }
        }

        /// <summary>
        /// Reads the property name and required flag from the Tag of the label beside ctl. The
        /// defaults are an empty name, which makes callers skip the control, and required = true.
        /// When a flag part is present, TryParse decides it, and text that isn't a boolean leaves
        /// it false.
        /// </summary>
        private void LeseLabelInfo(Control ctl, out string sName, out bool bPflicht)
        {
            sName = "";
            bPflicht = true;
            // The probe point (12, Top + 6) lies inside a label placed at (3, Top + 3) as long as
            // the label is more than 9 pixels wide and 3 high.
            Control oGefunden = SucheLabel(ControlManager, ctl, new Point(12, ctl.Top + 6));
            if (!(oGefunden is Label))
            {
                // No label at that point is logged and treated as no name.
                ErrorLogger.Log(StringResourceLookup.Get(21220), StringResourceLookup.Get(21295));
                return;
            }
            Label oLabel = (Label)oGefunden;
            if (!(oLabel.Tag is string))
            {
                return;
            }
            string[] teile = Convert.ToString(oLabel.Tag).Split(new[] { StringResourceLookup.Get(20954) }, StringSplitOptions.None);
            sName = teile[0];
            if (teile.Length == 2)
            {
                bool.TryParse(teile[1], out bPflicht);
            }
        }

        /// <summary>
        /// Returns the first label in the collection whose bounds contain the point, or null if
        /// there is none.
        /// </summary>
        private Control SucheLabel(Control.ControlCollection oControls, Control ctl, Point punkt)
        {
            Control oErgebnis = null;
            foreach (Control c in oControls)
            {
                if (c is Label)
                {
                    if (c.Bounds.Contains(punkt))
                    {
                        oErgebnis = c;
                        break;
                    }
                }
            }
            return oErgebnis;
        }

        /// <summary>
        /// Fills the generated inputs from the document's properties and swaps an input when the
        /// property's type needs another control. It walks by index because a date or boolean
        /// property replaces its control at the same index. Formula icons and link buttons added on
        /// the way go to the end; the loop reaches them later and skips them by their name
        /// prefixes.
        /// </summary>
        private void LeseWerteEin()
        {
            for (int i = 0; i < ControlManager.Count; i++)
            {
                Control ctl = ControlManager[i];
                if (ctl is Label || ctl.Name.StartsWith(StringResourceLookup.Get(21297)) || ctl.Name.StartsWith(StringResourceLookup.Get(21264)))
                {
                    continue;
                }
                string sName;
                bool bPflicht;
                LeseLabelInfo(ctl, out sName, out bPflicht);
                if (sName.Length == 0)
                {
                    continue;
                }
                LeseVorgabewert(sName);
                Type typ;
                string sWert;
                string sAusdruck;
                LeseProperty(oDoc, sName, out typ, out sWert, out sAusdruck);
                string sKonfigTyp = LeseKonfigTyp(sName);

                // When the property exists, its value type must match the configured type. An
                // unknown configured type or a mismatch shows a message and stops filling the
                // remaining inputs. When the property doesn't exist, the configured type decides
                // the control.
                if (typ != null)
                {
                    Type erwartet;
                    if (sKonfigTyp == StringResourceLookup.Get(21371))
                    {
                        erwartet = typeof(string);
                    }
                    else if (sKonfigTyp == StringResourceLookup.Get(21374))
                    {
                        erwartet = typeof(DateTime);
                    }
                    else if (sKonfigTyp == StringResourceLookup.Get(21360))
                    {
                        erwartet = typeof(int);
                    }
                    else if (sKonfigTyp == StringResourceLookup.Get(21321))
                    {
                        erwartet = typeof(decimal);
                    }
                    else if (sKonfigTyp == StringResourceLookup.Get(21313))
                    {
                        erwartet = typeof(bool);
                    }
                    else
                    {
                        string sausgabe = string.Concat(new string[] { StringResourceLookup.Get(21340), sName, StringResourceLookup.Get(21420), sKonfigTyp, StringResourceLookup.Get(21382) });
                        MessageBox.Show(this, sausgabe, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    if (typ != erwartet)
                    {
                        string sausgabe = string.Concat(new string[] { StringResourceLookup.Get(27687), sName, StringResourceLookup.Get(27703), sKonfigTyp, StringResourceLookup.Get(27750), sKonfigTyp, StringResourceLookup.Get(27732) });
                        MessageBox.Show(this, sausgabe, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                else if (sKonfigTyp != null)
                {
                    if (sKonfigTyp == StringResourceLookup.Get(21371))
                    {
                        typ = typeof(string);
                    }
                    else if (sKonfigTyp == StringResourceLookup.Get(21374))
                    {
                        typ = typeof(DateTime);
                    }
                    else if (sKonfigTyp == StringResourceLookup.Get(21360))
                    {
                        typ = typeof(int);
                    }
                    else if (sKonfigTyp == StringResourceLookup.Get(21321))
                    {
                        typ = typeof(decimal);
                    }
                    else if (sKonfigTyp == StringResourceLookup.Get(21313))
                    {
                        typ = typeof(bool);
                    }
                }

                // Dates get a date picker with a check box in the same place. The resource value
                // for no date, or text that doesn't parse, leaves it unchecked.
                if (typ == typeof(DateTime))
                {
                    DateTimePicker oDatum = new DateTimePicker();
                    oDatum.ShowCheckBox = true;
                    oDatum.Location = ctl.Location;
                    oDatum.Size = ctl.Size;
                    DateTime dDatum;
                    if (sWert == StringResourceLookup.Get(27804))
                    {
                        oDatum.Checked = false;
                    }
                    else if (DateTime.TryParse(sWert, out dDatum))
                    {
                        oDatum.Value = dDatum;
                        oDatum.Checked = true;
                    }
                    else
                    {
                        oDatum.Checked = false;
                    }
                    // RemoveAt, Add and SetChildIndex put the new control at index i, so the
                    // loop's next index is still the next original control.
                    ControlManager.RemoveAt(i);
                    ControlManager.Add(oDatum);
                    ControlManager.SetChildIndex(oDatum, i);
                    continue;
                }

                // Booleans become a check box, checked only when the value text equals the
                // resource text.
                if (typ == typeof(bool))
                {
                    CheckBox oCheck = new CheckBox();
                    oCheck.Location = ctl.Location;
                    oCheck.AutoSize = true;
                    oCheck.Text = "";
                    oCheck.Checked = string.Equals(StringResourceLookup.Get(27872), sWert);
                    ControlManager.RemoveAt(i);
                    ControlManager.Add(oCheck);
                    ControlManager.SetChildIndex(oCheck, i);
                    continue;
                }

                // An empty value leaves the input as it was created.
                if (sWert.Length <= 0)
                {
                    continue;
                }

                if (ctl is TextBox)
                {
                    decimal dWert;
                    // One specific decimal property is rounded to two places before display.
                    // decimal.Round rounds halves to even, so 2.345 shows as 2.34 and 2.355 as
                    // 2.36.
                    if (typ == typeof(decimal) && string.Equals(StringResourceLookup.Get(27901), sName) && decimal.TryParse(sWert, out dWert))
                    {
                        decimal dGerundet = decimal.Round(dWert, 2);
                        sWert = dGerundet.ToString(StringResourceLookup.Get(27850));
                    }
                    ((TextBox)ctl).Text = sWert;

                    // A model parameter of the same name adds a formula icon right of the box, and
                    // the box is narrowed by the icon's width plus 3 to make room.
                    if (HatFormel(oDoc, sName))
                    {
                        PictureBox oFormel = new PictureBox();
                        oFormel.Name = StringResourceLookup.Get(21297) + sName;
                        oFormel.Image = InventorTools.Properties.Resources.IconFormel;
                        oFormel.Size = new Size(13, 20);
                        oFormel.SizeMode = PictureBoxSizeMode.AutoSize;
                        oFormel.TabStop = false;
                        toolTip1.SetToolTip(oFormel, StringResourceLookup.Get(27848));
                        ctl.Width = ctl.Width - (oFormel.Width + 3);
                        oFormel.Location = new Point(ctl.Right + 3, ctl.Top);
                        ControlManager.Add(oFormel);
                    }

                    // Only a property with a formula gets the link button.
                    if (sAusdruck.Length <= 0)
                    {
                        continue;
                    }

                    // The link button starts unchecked with the formula in its Tag.
                    // chkVerknuepfung_Click and LeseControlWert rely on this and read the Tag
                    // according to Checked.
                    CheckBox oVerknuepfung = new CheckBox();
                    oVerknuepfung.Name = StringResourceLookup.Get(21264) + sName;
                    oVerknuepfung.Appearance = Appearance.Button;
                    oVerknuepfung.FlatAppearance.BorderSize = 0;
                    oVerknuepfung.FlatAppearance.CheckedBackColor = Color.LightGray;
                    oVerknuepfung.FlatStyle = FlatStyle.Flat;
                    oVerknuepfung.Image = InventorTools.Properties.Resources.IconVerknuepfung;
                    oVerknuepfung.Size = new Size(20, 18);
                    oVerknuepfung.Checked = false;
                    oVerknuepfung.Click += chkVerknuepfung_Click;
                    ctl.Width = ctl.Width - (oVerknuepfung.Width + 3);
                    oVerknuepfung.Location = new Point(ctl.Right + 3, ctl.Top + 1);
                    oVerknuepfung.Tag = sAusdruck;
                    ControlManager.Add(oVerknuepfung);
                }
                else if (ctl is ComboBox)
                {
                    ComboBox oCombo = (ComboBox)ctl;
                    // Matching ignores case; an unknown value leaves the default selection or
                    // none.
                    int index = oCombo.FindStringExact(sWert);
                    if (index > -1)
                    {
                        oCombo.SelectedIndex = index;
                    }
                }
            }
        }
        #endregion Initialisieren Eigenschaften auffüllen

        #region "Werte prüfen und schreiben"
        /// <summary>
        /// Returns what an input holds: the value to write and, for text boxes, a formula. A text
        /// box with a link button returns both: when checked, the box shows the formula and the Tag
        /// holds the value; when unchecked, the reverse. Without a link button, text starting with
        /// the formula marker is also returned as the formula. A combo box without a selection
        /// gives null, which makes the writer skip it.
        /// </summary>
        private void LeseControlWert(Control c, out object oWert, out string sAusdruck)
        {
            oWert = null;
            sAusdruck = "";
            if (c is TextBox)
            {
                TextBox oText = (TextBox)c;
                oWert = oText.Text;
                string sName = oText.Name.TrimStart(StringResourceLookup.Get(28482).ToCharArray());
                // The key lookup gives null when no link button exists for this name.
                CheckBox oCheck = (CheckBox)ControlManager[StringResourceLookup.Get(28487) + sName];
                if (oCheck != null)
                {
                    if (oCheck.Checked)
                    {
                        oWert = oCheck.Tag;
                        sAusdruck = oText.Text;
                        return;
                    }
                    sAusdruck = (string)oCheck.Tag;
                    oWert = oText.Text;
                    return;
                }
                if (oText.Text.StartsWith(StringResourceLookup.Get(28586)))
                {
                    sAusdruck = oText.Text;
                }
                return;
            }
            if (c is ComboBox)
            {
                ComboBox oCombo = (ComboBox)c;
                if (oCombo.SelectedItem != null)
                {
                    oWert = Convert.ToString(oCombo.SelectedItem);
                }
                return;
            }
            if (c is DateTimePicker)
            {
                oWert = ((DateTimePicker)c).Value;
                return;
            }
            if (c is CheckBox)
            {
                oWert = ((CheckBox)c).Checked;
            }
        }

        /// <summary>
        /// Required check: empty text, no combo selection or an unchecked date picker fails and
        /// marks the label, while success removes the mark. Check boxes and any other controls
        /// always pass.
        /// </summary>
        private bool PruefeEingabe(Control c)
        {
            bool bOk = true;
            if (c is TextBox)
            {
                TextBox oText = (TextBox)c;
                if (oText.Text.Length == 0)
                {
                    bOk = false;
                    MarkiereLabel(oText, true);
                }
                else
                {
                    MarkiereLabel(oText, false);
                }
            }
            else if (c is ComboBox)
            {
                ComboBox oCombo = (ComboBox)c;
                if (oCombo.SelectedIndex == -1)
                {
                    bOk = false;
                    MarkiereLabel(oCombo, true);
                }
                else
                {
                    MarkiereLabel(oCombo, false);
                }
            }
            else if (c is DateTimePicker)
            {
                DateTimePicker oDatum = (DateTimePicker)c;
                if (!oDatum.Checked)
                {
                    bOk = false;
                    MarkiereLabel(oDatum, true);
                }
                else
                {
                    MarkiereLabel(oDatum, false);
                }
            }
            return bOk;
        }

        /// <summary>
        /// Finds the label the same way as LeseLabelInfo and shows a failed check in bold red.
        /// Color.Empty makes the label take its parent's colour again.
        /// </summary>
        private void MarkiereLabel(Control c, bool bMarkieren)
        {
            Control oGefunden = SucheLabel(ControlManager, c, new Point(12, c.Top + 6));
            if (!(oGefunden is Label))
            {
                ErrorLogger.Log(StringResourceLookup.Get(28593), StringResourceLookup.Get(28644));
                return;
            }
            Label oLabel = (Label)oGefunden;
            if (bMarkieren)
            {
                oLabel.ForeColor = Color.Red;
                oLabel.Font = new Font(oLabel.Font, FontStyle.Bold);
            }
            else
            {
                oLabel.ForeColor = Color.Empty;
                oLabel.Font = new Font(oLabel.Font, FontStyle.Regular);
            }
        }

        /// <summary>
        /// Writes to the first property, in any set, whose internal or display name matches. A
        /// non-empty formula is set as the expression instead of the value. A name found nowhere is
        /// added to the fourth property set of oDoc with the value, then given the formula if there
        /// is one. Returns the property written.
        /// </summary>
        private Inventor.Property SetzeProperty(Inventor.Document doc, string sName, object oWert, string sAusdruck = "")
        {
            Inventor.PropertySets oSets = doc.PropertySets;
            Inventor.Property oGefunden = null;
            foreach (Inventor.PropertySet oSet in oSets)
            {
                foreach (Inventor.Property oProp in oSet)
                {
                    if (oProp.Name == sName || oProp.DisplayName == sName)
                    {
                        oGefunden = oProp;
                        if (sAusdruck.Length == 0)
                        {
                            frmEigenschaften.SetProperty(oProp, oWert);
                        }
                        else
                        {
                            oProp.Expression = sAusdruck;
                        }
                        break;
                    }
                }
                if (oGefunden != null)
                {
                    break;
                }
            }

            if (oGefunden == null)
            {
                oGefunden = oDoc.PropertySets[4].Add(oWert, sName, null);
                if (sAusdruck.Length != 0)
                {
                    oGefunden.Expression = sAusdruck;
                }
            }
            return oGefunden;
        }

        /// <summary>Die Zeile der Definitionsdatei für die Eigenschaft; null, wenn sie sie nicht kennt.</summary>
        private DataRow KonfigZeile(string sName)
        {
            // Linear, case-sensitive search. The first row with that name wins, and the column
            // constraint keeps names unique.
            foreach (DataRow oZeile in oKonfig.Rows)
            {
                if ((string)oZeile[StringResourceLookup.Get(20560)] == sName)
                {
                    return oZeile;
                }
            }
            return null;
        }

        /// <summary>Der Typ, den die Definitionsdatei für die Eigenschaft angibt; null, wenn sie sie nicht kennt.</summary>
        private string LeseKonfigTyp(string sName)
        {
            DataRow oZeile = KonfigZeile(sName);
            return oZeile == null ? null : (string)oZeile[StringResourceLookup.Get(20603)];
        }

        /// <summary>Der Vorgabewert (Zusatzzeile der Definitionsdatei) der Eigenschaft, sonst "".</summary>
        private string LeseVorgabewert(string sName)
        {
            DataRow oZeile = KonfigZeile(sName);
            return oZeile == null ? "" : (string)oZeile[StringResourceLookup.Get(20591)];
        }

        /// <summary>
        /// Sucht die Eigenschaft nach Name oder Anzeigename in allen Sätzen: Typ und Text ihres Werts, ihre Formel
        /// ("=...", sonst ""). Ohne die Eigenschaft ist der Typ null und der Wert "".
        /// </summary>
        private void LeseProperty(Inventor.Document doc, string sName, out Type typ, out string sWert, out string sAusdruck)
        {
            typ = null;
            sWert = "";
            sAusdruck = "";
            Inventor.Property oProp = PropertiesHelper.FindeProperty(doc, sName);
            if (oProp != null)
            {
                // A property whose value is null still gives a null type, so LeseWerteEin then
                // takes the type from the definition file.
                typ = oProp.Value == null ? null : oProp.Value.GetType();
                sWert = Convert.ToString(oProp.Value);
                // Only expressions beginning with = count as formulas; any other expression is
                // ignored.
                if (oProp.Expression.StartsWith("="))
                {
                    sAusdruck = oProp.Expression;
                }
            }
        }

        /// <summary>Wird die Eigenschaft von einem gleichnamigen Modellparameter gefüllt?</summary>
        private bool HatFormel(Inventor.Document doc, string sName)
        {
            // Only parts and assemblies have parameters. For other documents the result is false,
            // as it is for any error from the parameter lookup.
            Inventor.ComponentDefinition oDef = doc is Inventor.PartDocument ? (Inventor.ComponentDefinition)((Inventor.PartDocument)doc).ComponentDefinition
                : doc is Inventor.AssemblyDocument ? ((Inventor.AssemblyDocument)doc).ComponentDefinition : null;
            try
            {
                return oDef != null && oDef.Parameters[sName] != null;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region "Designer"
        /// <summary>
        /// Designer layout. The form has no border, so the title bar panel and WndProc provide
        /// moving and resizing, and the constructor replaces the red back colour.
        /// splitContainerHaupt's Paint event is wired to pnlTitelleiste_Paint for its grip. The
        /// upper panel of splitContainerEigenschaften starts empty and receives the generated
        /// inputs. The finish and cancel buttons carry DialogResult values, which the closing
        /// handler takes into account.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblEigenschaften = new System.Windows.Forms.Label();
            this.cBoxDateiname = new System.Windows.Forms.CheckBox();
            this.textBoxDokumentName = new System.Windows.Forms.TextBox();
            this.lblDokumentName = new System.Windows.Forms.Label();
            this.grpBauteil = new System.Windows.Forms.GroupBox();
            this.cb_AssetList = new System.Windows.Forms.ComboBox();
            this.lblDarstellung = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.tbHoehe = new System.Windows.Forms.TextBox();
            this.tbBreite = new System.Windows.Forms.TextBox();
            this.tbLaenge = new System.Windows.Forms.TextBox();
            this.tbRohmass = new System.Windows.Forms.TextBox();
            this.tbOberflaeche = new System.Windows.Forms.TextBox();
            this.lblHoehe = new System.Windows.Forms.Label();
            this.picAbmessungen = new System.Windows.Forms.PictureBox();
            this.lblBreite = new System.Windows.Forms.Label();
            this.lblLaenge = new System.Windows.Forms.Label();
            this.lblRohmass = new System.Windows.Forms.Label();
            this.lblOberflaeche = new System.Windows.Forms.Label();
            this.tbGewicht = new System.Windows.Forms.TextBox();
            this.lblGewicht = new System.Windows.Forms.Label();
            this.cb_MaterialList = new System.Windows.Forms.ComboBox();
            this.lblMaterial = new System.Windows.Forms.Label();
            this.btnBauteilnummerAusDatei = new System.Windows.Forms.Button();
            this.tbBauteilnummer = new System.Windows.Forms.TextBox();
            this.lblBauteilnummer = new System.Windows.Forms.Label();
            this.pnlZeichnungsauswahl = new System.Windows.Forms.Panel();
            this.uCB_EinstllenInIDWvonZeichn = new System.Windows.Forms.RadioButton();
            this.rB_BlattTeilELuL = new System.Windows.Forms.RadioButton();
            this.lbl_Bemerkungen = new System.Windows.Forms.Label();
            this.cmdBtn_Abbrechen = new System.Windows.Forms.Button();
            this.cmdBtn_FertigBeenden = new System.Windows.Forms.Button();
            this.tbBemerkungen = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.splitContainerHaupt = new System.Windows.Forms.SplitContainer();
            this.picDokumentTyp = new System.Windows.Forms.PictureBox();
            this.splitContainerEigenschaften = new System.Windows.Forms.SplitContainer();
            this.btnHilfe = new System.Windows.Forms.Button();
            this.pnlTitelleiste = new System.Windows.Forms.Panel();
            this.llbHomepage = new System.Windows.Forms.LinkLabel();
            this.lblUntertitel = new System.Windows.Forms.Label();
            this.btnMinimieren = new System.Windows.Forms.Button();
            this.btnSchliessen = new System.Windows.Forms.Button();
            this.lblTitel = new System.Windows.Forms.Label();
            this.grpBauteil.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAbmessungen)).BeginInit();
            this.pnlZeichnungsauswahl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerHaupt)).BeginInit();
            this.splitContainerHaupt.Panel1.SuspendLayout();
            this.splitContainerHaupt.Panel2.SuspendLayout();
            this.splitContainerHaupt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDokumentTyp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerEigenschaften)).BeginInit();
            this.splitContainerEigenschaften.Panel2.SuspendLayout();
            this.splitContainerEigenschaften.SuspendLayout();
            this.pnlTitelleiste.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblEigenschaften
            // 
            this.lblEigenschaften.AutoSize = true;
            this.lblEigenschaften.Location = new System.Drawing.Point(1, 29);
            this.lblEigenschaften.Name = StringResourceLookup.Get(27435);
            this.lblEigenschaften.Size = new System.Drawing.Size(74, 13);
            this.lblEigenschaften.TabIndex = 0;
            this.lblEigenschaften.Text = StringResourceLookup.Get(27435);
            // 
            // cBoxDateiname
            // 
            this.cBoxDateiname.AutoSize = true;
            this.cBoxDateiname.Location = new System.Drawing.Point(6, 46);
            this.cBoxDateiname.Name = StringResourceLookup.Get(27451);
            this.cBoxDateiname.Size = new System.Drawing.Size(149, 17);
            this.cBoxDateiname.TabIndex = 1;
            this.cBoxDateiname.Text = StringResourceLookup.Get(27404);
            this.cBoxDateiname.UseVisualStyleBackColor = true;
            // 
            // textBoxDokumentName
            // 
            this.textBoxDokumentName.BackColor = System.Drawing.Color.White;
            this.textBoxDokumentName.Location = new System.Drawing.Point(108, 69);
            this.textBoxDokumentName.Name = StringResourceLookup.Get(27412);
            this.textBoxDokumentName.ReadOnly = true;
            this.textBoxDokumentName.Size = new System.Drawing.Size(253, 20);
            this.textBoxDokumentName.TabIndex = 3;
            // 
            // lblDokumentName
            // 
            this.lblDokumentName.AutoSize = true;
            this.lblDokumentName.Location = new System.Drawing.Point(3, 73);
            this.lblDokumentName.Name = StringResourceLookup.Get(27288);
            this.lblDokumentName.Size = new System.Drawing.Size(61, 13);
            this.lblDokumentName.TabIndex = 2;
            this.lblDokumentName.Text = StringResourceLookup.Get(27267);
            // 
            // grpBauteil
            // 
            this.grpBauteil.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpBauteil.BackColor = System.Drawing.Color.WhiteSmoke;
            this.grpBauteil.Controls.Add(this.cb_AssetList);
            this.grpBauteil.Controls.Add(this.lblDarstellung);
            this.grpBauteil.Controls.Add(this.label10);
            this.grpBauteil.Controls.Add(this.tbHoehe);
            this.grpBauteil.Controls.Add(this.tbBreite);
            this.grpBauteil.Controls.Add(this.tbLaenge);
            this.grpBauteil.Controls.Add(this.tbRohmass);
            this.grpBauteil.Controls.Add(this.tbOberflaeche);
            this.grpBauteil.Controls.Add(this.lblHoehe);
            this.grpBauteil.Controls.Add(this.picAbmessungen);
            this.grpBauteil.Controls.Add(this.lblBreite);
            this.grpBauteil.Controls.Add(this.lblLaenge);
            this.grpBauteil.Controls.Add(this.lblRohmass);
            this.grpBauteil.Controls.Add(this.lblOberflaeche);
            this.grpBauteil.Controls.Add(this.tbGewicht);
            this.grpBauteil.Controls.Add(this.lblGewicht);
            this.grpBauteil.Controls.Add(this.cb_MaterialList);
            this.grpBauteil.Controls.Add(this.lblMaterial);
            this.grpBauteil.Location = new System.Drawing.Point(4, 128);
            this.grpBauteil.Name = StringResourceLookup.Get(27226);
            this.grpBauteil.Size = new System.Drawing.Size(458, 269);
            this.grpBauteil.TabIndex = 4;
            this.grpBauteil.TabStop = false;
            this.grpBauteil.Text = StringResourceLookup.Get(27216);
            // 
            // cb_AssetList
            // 
            this.cb_AssetList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_AssetList.FormattingEnabled = true;
            this.cb_AssetList.Location = new System.Drawing.Point(104, 48);
            this.cb_AssetList.Name = StringResourceLookup.Get(27324);
            this.cb_AssetList.Size = new System.Drawing.Size(176, 21);
            this.cb_AssetList.Sorted = true;
            this.cb_AssetList.TabIndex = 55;
            // 
            // lblDarstellung
            // 
            this.lblDarstellung.AutoSize = true;
            this.lblDarstellung.Location = new System.Drawing.Point(8, 48);
            this.lblDarstellung.Name = StringResourceLookup.Get(27560);
            this.lblDarstellung.Size = new System.Drawing.Size(63, 13);
            this.lblDarstellung.TabIndex = 54;
            this.lblDarstellung.Text = StringResourceLookup.Get(27553);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(336, 224);
            this.label10.Name = StringResourceLookup.Get(27580);
            this.label10.Size = new System.Drawing.Size(57, 13);
            this.label10.TabIndex = 47;
            this.label10.Text = StringResourceLookup.Get(27533);
            this.label10.Visible = false;
            // 
            // tbHoehe
            // 
            this.tbHoehe.Location = new System.Drawing.Point(104, 240);
            this.tbHoehe.Name = StringResourceLookup.Get(27545);
            this.tbHoehe.ReadOnly = true;
            this.tbHoehe.Size = new System.Drawing.Size(177, 20);
            this.tbHoehe.TabIndex = 22;
            this.tbHoehe.Visible = false;
            // 
            // tbBreite
            // 
            this.tbBreite.Location = new System.Drawing.Point(104, 208);
            this.tbBreite.Name = StringResourceLookup.Get(27381);
            this.tbBreite.ReadOnly = true;
            this.tbBreite.Size = new System.Drawing.Size(177, 20);
            this.tbBreite.TabIndex = 23;
            this.tbBreite.Visible = false;
            // 
            // tbLaenge
            // 
            this.tbLaenge.Location = new System.Drawing.Point(104, 176);
            this.tbLaenge.Name = StringResourceLookup.Get(27336);
            this.tbLaenge.ReadOnly = true;
            this.tbLaenge.Size = new System.Drawing.Size(177, 20);
            this.tbLaenge.TabIndex = 24;
            // 
            // tbRohmass
            // 
            this.tbRohmass.Location = new System.Drawing.Point(104, 144);
            this.tbRohmass.Name = StringResourceLookup.Get(27335);
            this.tbRohmass.ReadOnly = true;
            this.tbRohmass.Size = new System.Drawing.Size(177, 20);
            this.tbRohmass.TabIndex = 18;
            // 
            // tbOberflaeche
            // 
            this.tbOberflaeche.Location = new System.Drawing.Point(104, 112);
            this.tbOberflaeche.Name = StringResourceLookup.Get(27357);
            this.tbOberflaeche.ReadOnly = true;
            this.tbOberflaeche.Size = new System.Drawing.Size(177, 20);
            this.tbOberflaeche.TabIndex = 16;
            // 
            // lblHoehe
            // 
            this.lblHoehe.AutoSize = true;
            this.lblHoehe.Location = new System.Drawing.Point(8, 240);
            this.lblHoehe.Name = StringResourceLookup.Get(26668);
            this.lblHoehe.Size = new System.Drawing.Size(23, 13);
            this.lblHoehe.TabIndex = 20;
            this.lblHoehe.Text = StringResourceLookup.Get(26661);
            this.lblHoehe.Visible = false;
            // 
            // picAbmessungen
            // 
            this.picAbmessungen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picAbmessungen.Image = InventorTools.Properties.Resources.BildAbmessungen;
            this.picAbmessungen.Location = new System.Drawing.Point(361, 48);
            this.picAbmessungen.Name = StringResourceLookup.Get(26681);
            this.picAbmessungen.Size = new System.Drawing.Size(96, 130);
            this.picAbmessungen.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picAbmessungen.TabIndex = 53;
            this.picAbmessungen.TabStop = false;
            // 
            // lblBreite
            // 
            this.lblBreite.AutoSize = true;
            this.lblBreite.Location = new System.Drawing.Point(8, 208);
            this.lblBreite.Name = StringResourceLookup.Get(26878);
            this.lblBreite.Size = new System.Drawing.Size(23, 13);
            this.lblBreite.TabIndex = 19;
            this.lblBreite.Text = StringResourceLookup.Get(26871);
            this.lblBreite.Visible = false;
            // 
            // lblLaenge
            // 
            this.lblLaenge.AutoSize = true;
            this.lblLaenge.Location = new System.Drawing.Point(8, 176);
            this.lblLaenge.Name = StringResourceLookup.Get(26827);
            this.lblLaenge.Size = new System.Drawing.Size(57, 13);
            this.lblLaenge.TabIndex = 21;
            this.lblLaenge.Text = StringResourceLookup.Get(26816);
            // 
            // lblRohmass
            // 
            this.lblRohmass.AutoSize = true;
            this.lblRohmass.Location = new System.Drawing.Point(8, 144);
            this.lblRohmass.Name = StringResourceLookup.Get(26846);
            this.lblRohmass.Size = new System.Drawing.Size(42, 13);
            this.lblRohmass.TabIndex = 17;
            this.lblRohmass.Text = StringResourceLookup.Get(26838);
            // 
            // lblOberflaeche
            // 
            this.lblOberflaeche.AutoSize = true;
            this.lblOberflaeche.Location = new System.Drawing.Point(8, 112);
            this.lblOberflaeche.Name = StringResourceLookup.Get(26693);
            this.lblOberflaeche.Size = new System.Drawing.Size(51, 13);
            this.lblOberflaeche.TabIndex = 15;
            this.lblOberflaeche.Text = StringResourceLookup.Get(26717);
            // 
            // tbGewicht
            // 
            this.tbGewicht.Location = new System.Drawing.Point(104, 80);
            this.tbGewicht.Name = StringResourceLookup.Get(26708);
            this.tbGewicht.ReadOnly = true;
            this.tbGewicht.Size = new System.Drawing.Size(177, 20);
            this.tbGewicht.TabIndex = 8;
            // 
            // lblGewicht
            // 
            this.lblGewicht.AutoSize = true;
            this.lblGewicht.Location = new System.Drawing.Point(8, 80);
            this.lblGewicht.Name = StringResourceLookup.Get(26786);
            this.lblGewicht.Size = new System.Drawing.Size(75, 13);
            this.lblGewicht.TabIndex = 9;
            this.lblGewicht.Text = StringResourceLookup.Get(26811);
            // 
            // cb_MaterialList
            // 
            this.cb_MaterialList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_MaterialList.FormattingEnabled = true;
            this.cb_MaterialList.Location = new System.Drawing.Point(104, 19);
            this.cb_MaterialList.Name = StringResourceLookup.Get(27034);
            this.cb_MaterialList.Size = new System.Drawing.Size(253, 21);
            this.cb_MaterialList.TabIndex = 5;
            this.cb_MaterialList.SelectedIndexChanged += new System.EventHandler(this.cb_MaterialList_SelectedIndexChanged);
            // 
            // lblMaterial
            // 
            this.lblMaterial.AutoSize = true;
            this.lblMaterial.Location = new System.Drawing.Point(8, 24);
            this.lblMaterial.Name = StringResourceLookup.Get(27028);
            this.lblMaterial.Size = new System.Drawing.Size(56, 13);
            this.lblMaterial.TabIndex = 6;
            this.lblMaterial.Text = StringResourceLookup.Get(27117);
            // 
            // btnBauteilnummerAusDatei
            // 
            this.btnBauteilnummerAusDatei.Location = new System.Drawing.Point(368, 93);
            this.btnBauteilnummerAusDatei.Name = StringResourceLookup.Get(27130);
            this.btnBauteilnummerAusDatei.Size = new System.Drawing.Size(94, 24);
            this.btnBauteilnummerAusDatei.TabIndex = 17;
            this.btnBauteilnummerAusDatei.Text = StringResourceLookup.Get(27072);
            this.btnBauteilnummerAusDatei.UseVisualStyleBackColor = true;
            this.btnBauteilnummerAusDatei.Click += new System.EventHandler(this.btnBauteilnummerAusDatei_Click);
            // 
            // tbBauteilnummer
            // 
            this.tbBauteilnummer.Location = new System.Drawing.Point(108, 95);
            this.tbBauteilnummer.Name = StringResourceLookup.Get(27100);
            this.tbBauteilnummer.Size = new System.Drawing.Size(253, 20);
            this.tbBauteilnummer.TabIndex = 16;
            // 
            // lblBauteilnummer
            // 
            this.lblBauteilnummer.AutoSize = true;
            this.lblBauteilnummer.Location = new System.Drawing.Point(3, 99);
            this.lblBauteilnummer.Name = StringResourceLookup.Get(26804);
            this.lblBauteilnummer.Size = new System.Drawing.Size(79, 13);
            this.lblBauteilnummer.TabIndex = 18;
            this.lblBauteilnummer.Text = StringResourceLookup.Get(26765);
            // 
            // pnlZeichnungsauswahl
            // 
            this.pnlZeichnungsauswahl.BackColor = System.Drawing.Color.Transparent;
            this.pnlZeichnungsauswahl.Controls.Add(this.uCB_EinstllenInIDWvonZeichn);
            this.pnlZeichnungsauswahl.Controls.Add(this.rB_BlattTeilELuL);
            this.pnlZeichnungsauswahl.Location = new System.Drawing.Point(192, 9);
            this.pnlZeichnungsauswahl.Name = StringResourceLookup.Get(26782);
            this.pnlZeichnungsauswahl.Size = new System.Drawing.Size(265, 45);
            this.pnlZeichnungsauswahl.TabIndex = 59;
            this.pnlZeichnungsauswahl.Visible = false;
            // 
            // uCB_EinstllenInIDWvonZeichn
            // 
            this.uCB_EinstllenInIDWvonZeichn.AutoSize = true;
            this.uCB_EinstllenInIDWvonZeichn.BackColor = System.Drawing.Color.Transparent;
            this.uCB_EinstllenInIDWvonZeichn.Font = new System.Drawing.Font(StringResourceLookup.Get(26647), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uCB_EinstllenInIDWvonZeichn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.uCB_EinstllenInIDWvonZeichn.Location = new System.Drawing.Point(3, 3);
            this.uCB_EinstllenInIDWvonZeichn.Name = StringResourceLookup.Get(27180);
            this.uCB_EinstllenInIDWvonZeichn.Size = new System.Drawing.Size(177, 17);
            this.uCB_EinstllenInIDWvonZeichn.TabIndex = 56;
            this.uCB_EinstllenInIDWvonZeichn.Text = StringResourceLookup.Get(27184);
            this.uCB_EinstllenInIDWvonZeichn.UseVisualStyleBackColor = false;
            // 
            // rB_BlattTeilELuL
            // 
            this.rB_BlattTeilELuL.AutoSize = true;
            this.rB_BlattTeilELuL.BackColor = System.Drawing.Color.Transparent;
            this.rB_BlattTeilELuL.Checked = true;
            this.rB_BlattTeilELuL.Font = new System.Drawing.Font(StringResourceLookup.Get(26647), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rB_BlattTeilELuL.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.rB_BlattTeilELuL.Location = new System.Drawing.Point(3, 25);
            this.rB_BlattTeilELuL.Name = StringResourceLookup.Get(27164);
            this.rB_BlattTeilELuL.Size = new System.Drawing.Size(243, 17);
            this.rB_BlattTeilELuL.TabIndex = 57;
            this.rB_BlattTeilELuL.TabStop = true;
            this.rB_BlattTeilELuL.Text = StringResourceLookup.Get(27235);
            this.rB_BlattTeilELuL.UseVisualStyleBackColor = false;
            this.rB_BlattTeilELuL.CheckedChanged += new System.EventHandler(this.rB_BlattTeilELuL_CheckedChanged);
            // 
            // lbl_Bemerkungen
            // 
            this.lbl_Bemerkungen.AutoSize = true;
            this.lbl_Bemerkungen.Location = new System.Drawing.Point(6, 403);
            this.lbl_Bemerkungen.Name = StringResourceLookup.Get(27281);
            this.lbl_Bemerkungen.Size = new System.Drawing.Size(63, 13);
            this.lbl_Bemerkungen.TabIndex = 61;
            this.lbl_Bemerkungen.Text = StringResourceLookup.Get(27369);
            // 
            // cmdBtn_Abbrechen
            // 
            this.cmdBtn_Abbrechen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdBtn_Abbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdBtn_Abbrechen.Location = new System.Drawing.Point(379, 3);
            this.cmdBtn_Abbrechen.Name = StringResourceLookup.Get(27366);
            this.cmdBtn_Abbrechen.Size = new System.Drawing.Size(83, 23);
            this.cmdBtn_Abbrechen.TabIndex = 64;
            this.cmdBtn_Abbrechen.Text = StringResourceLookup.Get(27391);
            this.cmdBtn_Abbrechen.UseVisualStyleBackColor = true;
            this.cmdBtn_Abbrechen.Click += new System.EventHandler(this.cmdBtn_Abbrechen_Click);
            // 
            // cmdBtn_FertigBeenden
            // 
            this.cmdBtn_FertigBeenden.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdBtn_FertigBeenden.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdBtn_FertigBeenden.Location = new System.Drawing.Point(287, 3);
            this.cmdBtn_FertigBeenden.Name = StringResourceLookup.Get(26925);
            this.cmdBtn_FertigBeenden.Size = new System.Drawing.Size(83, 23);
            this.cmdBtn_FertigBeenden.TabIndex = 63;
            this.cmdBtn_FertigBeenden.Text = StringResourceLookup.Get(26925);
            this.cmdBtn_FertigBeenden.UseVisualStyleBackColor = true;
            this.cmdBtn_FertigBeenden.Click += new System.EventHandler(this.cmdBtn_FertigBeenden_Click);
            // 
            // tbBemerkungen
            // 
            this.tbBemerkungen.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbBemerkungen.Location = new System.Drawing.Point(5, 422);
            this.tbBemerkungen.MinimumSize = new System.Drawing.Size(4, 50);
            this.tbBemerkungen.Multiline = true;
            this.tbBemerkungen.Name = StringResourceLookup.Get(26914);
            this.tbBemerkungen.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tbBemerkungen.Size = new System.Drawing.Size(457, 50);
            this.tbBemerkungen.TabIndex = 65;
            // 
            // splitContainerHaupt
            // 
            this.splitContainerHaupt.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainerHaupt.BackColor = System.Drawing.Color.WhiteSmoke;
            this.splitContainerHaupt.Location = new System.Drawing.Point(0, 69);
            this.splitContainerHaupt.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainerHaupt.Name = StringResourceLookup.Get(26942);
            this.splitContainerHaupt.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerHaupt.Panel1
            // 
            this.splitContainerHaupt.Panel1.AutoScroll = true;
            this.splitContainerHaupt.Panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.splitContainerHaupt.Panel1.Controls.Add(this.picDokumentTyp);
            this.splitContainerHaupt.Panel1.Controls.Add(this.cBoxDateiname);
            this.splitContainerHaupt.Panel1.Controls.Add(this.lblDokumentName);
            this.splitContainerHaupt.Panel1.Controls.Add(this.tbBemerkungen);
            this.splitContainerHaupt.Panel1.Controls.Add(this.textBoxDokumentName);
            this.splitContainerHaupt.Panel1.Controls.Add(this.grpBauteil);
            this.splitContainerHaupt.Panel1.Controls.Add(this.lblBauteilnummer);
            this.splitContainerHaupt.Panel1.Controls.Add(this.lbl_Bemerkungen);
            this.splitContainerHaupt.Panel1.Controls.Add(this.tbBauteilnummer);
            this.splitContainerHaupt.Panel1.Controls.Add(this.pnlZeichnungsauswahl);
            this.splitContainerHaupt.Panel1.Controls.Add(this.btnBauteilnummerAusDatei);
            this.splitContainerHaupt.Panel1MinSize = 125;
            // 
            // splitContainerHaupt.Panel2
            // 
            this.splitContainerHaupt.Panel2.BackColor = System.Drawing.Color.White;
            this.splitContainerHaupt.Panel2.Controls.Add(this.splitContainerEigenschaften);
            this.splitContainerHaupt.Size = new System.Drawing.Size(487, 746);
            this.splitContainerHaupt.SplitterDistance = 480;
            this.splitContainerHaupt.SplitterWidth = 6;
            this.splitContainerHaupt.TabIndex = 67;
            this.splitContainerHaupt.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlTitelleiste_Paint);
            // 
            // picDokumentTyp
            // 
            this.picDokumentTyp.Image = InventorTools.Properties.Resources.IconBauteil;
            this.picDokumentTyp.Location = new System.Drawing.Point(6, 5);
            this.picDokumentTyp.Name = StringResourceLookup.Get(27065);
            this.picDokumentTyp.Size = new System.Drawing.Size(32, 32);
            this.picDokumentTyp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picDokumentTyp.TabIndex = 0;
            this.picDokumentTyp.TabStop = false;
            // 
            // splitContainerEigenschaften
            // 
            this.splitContainerEigenschaften.BackColor = System.Drawing.Color.White;
            this.splitContainerEigenschaften.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerEigenschaften.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainerEigenschaften.IsSplitterFixed = true;
            this.splitContainerEigenschaften.Location = new System.Drawing.Point(0, 0);
            this.splitContainerEigenschaften.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainerEigenschaften.Name = StringResourceLookup.Get(27018);
            this.splitContainerEigenschaften.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerEigenschaften.Panel1
            // 
            this.splitContainerEigenschaften.Panel1.AutoScroll = true;
            this.splitContainerEigenschaften.Panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            // 
            // splitContainerEigenschaften.Panel2
            // 
            this.splitContainerEigenschaften.Panel2.Controls.Add(this.btnHilfe);
            this.splitContainerEigenschaften.Panel2.Controls.Add(this.lblEigenschaften);
            this.splitContainerEigenschaften.Panel2.Controls.Add(this.cmdBtn_Abbrechen);
            this.splitContainerEigenschaften.Panel2.Controls.Add(this.cmdBtn_FertigBeenden);
            this.splitContainerEigenschaften.Panel2MinSize = 48;
            this.splitContainerEigenschaften.Size = new System.Drawing.Size(487, 260);
            this.splitContainerEigenschaften.SplitterDistance = 208;
            this.splitContainerEigenschaften.TabIndex = 0;
            // 
            // btnHilfe
            // 
            this.btnHilfe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHilfe.Image = InventorTools.Properties.Resources.IconHilfe;
            this.btnHilfe.Location = new System.Drawing.Point(257, 2);
            this.btnHilfe.Name = StringResourceLookup.Get(26894);
            this.btnHilfe.Size = new System.Drawing.Size(24, 24);
            this.btnHilfe.TabIndex = 65;
            this.btnHilfe.UseVisualStyleBackColor = true;
            this.btnHilfe.Click += new System.EventHandler(this.btnHilfe_Click);
            // 
            // pnlTitelleiste
            // 
            this.pnlTitelleiste.BackColor = System.Drawing.Color.White;
            this.pnlTitelleiste.Controls.Add(this.llbHomepage);
            this.pnlTitelleiste.Controls.Add(this.lblUntertitel);
            this.pnlTitelleiste.Controls.Add(this.btnMinimieren);
            this.pnlTitelleiste.Controls.Add(this.btnSchliessen);
            this.pnlTitelleiste.Controls.Add(this.lblTitel);
            this.pnlTitelleiste.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitelleiste.Location = new System.Drawing.Point(0, 0);
            this.pnlTitelleiste.Name = StringResourceLookup.Get(26886);
            this.pnlTitelleiste.Size = new System.Drawing.Size(487, 69);
            this.pnlTitelleiste.TabIndex = 80;
            // 
            // llbHomepage
            // 
            this.llbHomepage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.llbHomepage.AutoSize = true;
            this.llbHomepage.Font = new System.Drawing.Font(StringResourceLookup.Get(26647), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.llbHomepage.Location = new System.Drawing.Point(350, 43);
            this.llbHomepage.Margin = new System.Windows.Forms.Padding(0);
            this.llbHomepage.Name = StringResourceLookup.Get(26898);
            this.llbHomepage.Size = new System.Drawing.Size(126, 13);
            this.llbHomepage.TabIndex = 33;
            this.llbHomepage.TabStop = true;
            this.llbHomepage.Text = StringResourceLookup.Get(26981);
            // 
            // lblUntertitel
            // 
            this.lblUntertitel.AutoSize = true;
            this.lblUntertitel.Location = new System.Drawing.Point(13, 43);
            this.lblUntertitel.Name = StringResourceLookup.Get(26959);
            this.lblUntertitel.Size = new System.Drawing.Size(99, 13);
            this.lblUntertitel.TabIndex = 3;
            this.lblUntertitel.Text = StringResourceLookup.Get(26944);
            // 
            // btnMinimieren
            // 
            this.btnMinimieren.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMinimieren.FlatAppearance.BorderSize = 0;
            this.btnMinimieren.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMinimieren.Font = new System.Drawing.Font(StringResourceLookup.Get(26677), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMinimieren.Location = new System.Drawing.Point(433, 3);
            this.btnMinimieren.Name = StringResourceLookup.Get(26965);
            this.btnMinimieren.Size = new System.Drawing.Size(24, 24);
            this.btnMinimieren.TabIndex = 1;
            this.btnMinimieren.Text = StringResourceLookup.Get(27045);
            this.btnMinimieren.UseVisualStyleBackColor = true;
            // 
            // btnSchliessen
            // 
            this.btnSchliessen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSchliessen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSchliessen.FlatAppearance.BorderSize = 0;
            this.btnSchliessen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSchliessen.Font = new System.Drawing.Font(StringResourceLookup.Get(26677), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSchliessen.Location = new System.Drawing.Point(460, 3);
            this.btnSchliessen.Name = StringResourceLookup.Get(26630);
            this.btnSchliessen.Size = new System.Drawing.Size(24, 24);
            this.btnSchliessen.TabIndex = 2;
            this.btnSchliessen.Text = StringResourceLookup.Get(26641);
            this.btnSchliessen.UseVisualStyleBackColor = true;
            // 
            // lblTitel
            // 
            this.lblTitel.AutoSize = true;
            this.lblTitel.Font = new System.Drawing.Font(StringResourceLookup.Get(26647), 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(82)))), ((int)(((byte)(161)))));
            this.lblTitel.Location = new System.Drawing.Point(3, 9);
            this.lblTitel.Name = StringResourceLookup.Get(26734);
            this.lblTitel.Size = new System.Drawing.Size(281, 30);
            this.lblTitel.TabIndex = 0;
            this.lblTitel.Text = StringResourceLookup.Get(26746);
            // 
            // frmEigenschaftenNeu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Red;
            this.ClientSize = new System.Drawing.Size(487, 815);
            this.Controls.Add(this.pnlTitelleiste);
            this.Controls.Add(this.splitContainerHaupt);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(95)))), ((int)(((byte)(94)))));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(600, 1400);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(487, 350);
            this.Name = StringResourceLookup.Get(27488);
            this.Text = StringResourceLookup.Get(27508);
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.frmEigenschaftenNeu_HelpButtonClicked);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmEigenschaften_Closing);
            this.Load += new System.EventHandler(this.Frm_Eigenschaften_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmEigenschaftenNeu_HelpRequested);
            this.Resize += new System.EventHandler(this.frmEigenschaftenNeu_Resize);
            this.grpBauteil.ResumeLayout(false);
            this.grpBauteil.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAbmessungen)).EndInit();
            this.pnlZeichnungsauswahl.ResumeLayout(false);
            this.pnlZeichnungsauswahl.PerformLayout();
            this.splitContainerHaupt.Panel1.ResumeLayout(false);
            this.splitContainerHaupt.Panel1.PerformLayout();
            this.splitContainerHaupt.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerHaupt)).EndInit();
            this.splitContainerHaupt.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picDokumentTyp)).EndInit();
            this.splitContainerEigenschaften.Panel2.ResumeLayout(false);
            this.splitContainerEigenschaften.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerEigenschaften)).EndInit();
            this.splitContainerEigenschaften.ResumeLayout(false);
            this.pnlTitelleiste.ResumeLayout(false);
            this.pnlTitelleiste.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}

/*
 * Shows a borderless Windows Forms dialog inside an Inventor add-in that renames features in the
 * browser tree. Each new name is built from the feature's dimensions, chamfer values or thread
 * data, plus a running counter. konfigLesen fills the check boxes and search text from a
 * configuration table. BauteilelementeUmbenennen checks the document, renames the chosen feature
 * kinds inside one Inventor transaction, and then writes the check box states back. Each rename
 * helper tries counter 1, 2, 3 and so on until Inventor accepts the name.
 * BauteilelementeVerlasseneGefilter decides which feature collection may be touched, skipping
 * documents that carry the lock attribute and library content members.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Inventor;
using InventorTools.Properties;
using System.Diagnostics;
using Point = System.Drawing.Point;
using Color = System.Drawing.Color;
using TextBox = System.Windows.Forms.TextBox;

namespace InventorTools
{
    public partial class frmBrowsernamenIPT : Form
    {
        /// <summary>
        /// Inventor session. Every document lookup in this form reads ActiveDocument,
        /// ActiveEditDocument or ActiveEditObject at the moment of the call, so the form works on
        /// whatever is active then, not on the document open when it was created.
        /// </summary>
        Inventor.Application oApp;
        /// <summary>
        /// Ribbon button that opened the form. It is disabled in the constructor and enabled again
        /// in FormClosed, so it cannot be clicked while this form is open.
        /// </summary>
        ButtonDefinition oButton;
        UnitsOfMeasure oUOM;		//Längeneinheit von Inventor
        /// <summary>
        /// Configuration table loaded by konfigLesen. Its columns are looked up by keys made of
        /// konfigPfad, "_" and a fixed suffix.
        /// </summary>
        DataTable dt = new DataTable();
        /// <summary>
        /// Base caption passed in by the caller. konfigLesen appends the configuration path to it
        /// for the window text, and the help handlers put it in front of their help keys.
        /// </summary>
        string sCaption;
        #region Variablen frmBrowsernamenIpt
        /// <summary>
        /// Configuration file path returned by Utilities.myKonfigPath. It is set in konfigLesen,
        /// and btnEinstellungen_Click needs it for its read-only test.
        /// </summary>
        string konfigPfad;
        /// <summary>
        /// True from MouseDown until MouseUp on the header or title label, while the borderless
        /// window is being dragged.
        /// </summary>
        bool verschieben;
        /// <summary>
        /// Mouse position inside the pressed control at MouseDown. Each drag step measures its
        /// offset from this anchor.
        /// </summary>
        Point posi;
        /// <summary>
        /// Designer component container released in Dispose. It may stay null, and Dispose checks
        /// for that.
        /// </summary>
        IContainer components;
        CheckBox cb_Fillet;
        CheckBox cb_Chamfer;
        CheckBox cb_Bohrung;
        CheckBox cb_Gewinde;
        Button btn_Abbrechen;
        TextBox tb_prefix;
        CheckBox cb_prefix;
        Label label3;
        Panel panel2;
        CheckBox cb_prefixstd;
        CheckBox cb_prefixsweep;
        CheckBox cb_prefixpreset;
        CheckBox cb_prefixattach;
        TextBox tb_custom;
        Label label1;
        CheckBox cb_custom;
        Label label5;
        CheckBox cb_Arbeitsebenen;
        CheckBox cb_active;
        public Button btn_ok;
        CheckBox cb_Toleranz;
        CheckBox cb_suppress;
        Panel header;
        Label lab_titel;
        Button btn_close;
        Button btn_min;
        Label lab_hilfe;
        LinkLabel LinkLabelBEK;
        Panel panel1;
        Button btn_Einstellungen;
        Panel panel3;
        PictureBox pictureBox2;
        Button btn_Hilfe;
        #endregion

        /// <summary>
        /// Requires an active document, because its unit-of-measure object is read before anything
        /// else. InitializeComponent must run before the handlers below are attached and before
        /// Handle is used.
        /// </summary>
        public frmBrowsernamenIPT(Inventor.Application oApp, string sCaption, ButtonDefinition oButton)
        {
            this.oApp = oApp;
            oUOM = oApp.ActiveDocument.UnitsOfMeasure;
            this.sCaption = sCaption;
            InitializeComponent();
            //Starteinstellungen
            this.Text = sCaption;
            // Sets Inventor's main window as the owner of this form, so the dialog stays in front
            // of Inventor instead of behaving like a separate top-level window.
            SetWindowLong(Handle, GWL_HWNDPARENT, oApp.MainFrameHWND);
            this.oButton = oButton;
            this.oButton.Enabled = false;
            // The header panel and the title label share one set of drag handlers. The form has
            // FormBorderStyle None and no system title bar, so this is how it is moved.
            this.header.MouseDown += new MouseEventHandler(label2_MouseDown);
            this.header.MouseMove += new MouseEventHandler(label2_MouseMove);
            this.header.MouseUp += new MouseEventHandler(label2_MouseUp);
            this.lab_titel.MouseDown += new MouseEventHandler(label2_MouseDown);
            this.lab_titel.MouseMove += new MouseEventHandler(label2_MouseMove);
            this.lab_titel.MouseUp += new MouseEventHandler(label2_MouseUp);
            this.btn_close.MouseEnter += new EventHandler(this.btnClose_MouseEnter);
            this.btn_close.MouseLeave += new EventHandler(this.btnClose_MouseLeave);
            this.btn_close.Click += new EventHandler(this.btnClose_Click);
            this.btn_min.MouseEnter += new EventHandler(this.btnMin_MouseEnter);
            this.btn_min.MouseLeave += new EventHandler(this.btnMin_MouseLeave);
            this.btn_min.Click += new EventHandler(this.btn_min_Click);
            this.LinkLabelBEK.Click += new EventHandler(this.LinkLabelBEK_Click);
            // With the 4-pixel padding, the orange form BackColor shows as a thin frame around the
            // docked header, content and button panels.
            this.Padding = new System.Windows.Forms.Padding(4);
            this.BackColor = Color.FromArgb(242, 197, 106);
            // Restores the last saved position. Negative coordinates are clamped to 0, so (-120,
            // 300) becomes (0, 300). Values beyond the right or bottom edge are not changed.
            Point sizepos = Settings.Default.BrowsernamenIptLetztePos;
            if (sizepos.X < 0) sizepos.X = 0;
            if (sizepos.Y < 0) sizepos.Y = 0;
            this.Location = sizepos;
        }
        /// <summary>
        /// Win32 call used here only with GWL_HWNDPARENT to set the owner window. The int from
        /// MainFrameHWND is passed as the new value.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SetWindowLong")]
        public static extern IntPtr SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);
        /// <summary>
        /// Win32 index that makes SetWindowLong change the window's owner handle.
        /// </summary>
        public static readonly int GWL_HWNDPARENT = -8;
        /// <summary>
        /// Starts a drag and remembers where inside the header or title the button was pressed.
        /// </summary>
        private void label2_MouseDown(object sender, MouseEventArgs e)
        {
            this.verschieben = true;
            this.posi = e.Location;
        }
        /// <summary>
        /// Moves the form by the distance the mouse has moved from the anchor. The anchor and
        /// e.X/e.Y are both in the same control's coordinates, so the control's own offset cancels
        /// out.
        /// </summary>
        private void label2_MouseMove(object sender, MouseEventArgs e)
        {
            if (verschieben)
            {
                // Example: pressed at (10, 5) and now at (15, 8), a form at (200, 100) moves to
                // (205, 103). The anchor stays the same, because the control moves along with the
                // form.
                this.Location = new Point(this.Location.X - this.posi.X + e.X,
                                          this.Location.Y - this.posi.Y + e.Y);
                // Repaints at once, so the window contents keep up while it is dragged.
                this.Update();
            }
        }
        /// <summary>
        /// Ends the drag, so further mouse moves over the header no longer shift the window.
        /// </summary>
        private void label2_MouseUp(object sender, MouseEventArgs e)
        {
            this.verschieben = false;
        }
        #region Schließ-Knöpfe
        /// <summary>
        /// Hover colours for the minimize button. They are set back to white and black on
        /// MouseLeave.
        /// </summary>
        private void btnMin_MouseEnter(object sender, System.EventArgs e)
        {
            this.btn_min.BackColor = Color.DarkGray;
            this.btn_min.ForeColor = Color.IndianRed;
        }
        private void btnMin_MouseLeave(object sender, System.EventArgs e)
        {
            this.btn_min.BackColor = Color.White;
            this.btn_min.ForeColor = Color.Black;
        }
        /// <summary>
        /// The form has no system buttons, so this button is the only way shown here to minimize
        /// it.
        /// </summary>
        private void btn_min_Click(object sender, System.EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }
        /// <summary>
        /// Hover colours for the close button. They are set back on MouseLeave.
        /// </summary>
        private void btnClose_MouseEnter(object sender, System.EventArgs e)
        {
            this.btn_close.ForeColor = Color.White;
            this.btn_close.BackColor = Color.IndianRed;
        }
        private void btnClose_MouseLeave(object sender, System.EventArgs e)
        {
            this.btn_close.ForeColor = Color.Black;
            this.btn_close.BackColor = Color.White;
        }
        /// <summary>
        /// Closing raises FormClosing, which saves the position, and FormClosed, which enables the
        /// ribbon button again.
        /// </summary>
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            Close();
        }
        #endregion
        /// <summary>
        /// Opens the online help page through the shell, which normally means the default browser.
        /// </summary>
        private void LinkLabelBEK_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.werkzeuge.example/Browsernamen_ändern");
        }

        /// <summary>
        /// True when any object in the document has an attribute named "Sperre" in the attribute
        /// set "Browsernamen". Type.Missing leaves the value unfiltered, so any value counts.
        /// Documents for which this is true are treated as locked against renaming.
        /// </summary>
        private bool HatAttribut(Document dokument)
        {
            return dokument.AttributeManager.FindObjects("Browsernamen", "Sperre", Type.Missing).Count > 0;
        }

        /// <summary>
        /// Returns at most one non-null collection: PartFeatures when a part can be renamed, or the
        /// assembly's Features when the assembly itself is edited at top level. Both stay null for
        /// locked documents, content members, in-place edited sub-assemblies and any other document
        /// type.
        /// </summary>
        private void BauteilelementeVerlasseneGefilter(out PartFeatures BauteilelementeSammlung, out Features DokumentFunktionenSammlung)
        {
            BauteilelementeSammlung = null;
            DokumentFunktionenSammlung = null;
            // A standalone part is skipped when it is locked or is a library content member.
            if (oApp.ActiveDocumentType == DocumentTypeEnum.kPartDocumentObject)
            {
                PartComponentDefinition oCompDef = ((PartDocument)oApp.ActiveDocument).ComponentDefinition;
                if (HatAttribut(oApp.ActiveDocument) || oCompDef.IsContentMember)
                    return;
                BauteilelementeSammlung = oCompDef.Features;
            }
            else if (oApp.ActiveDocumentType == DocumentTypeEnum.kAssemblyDocumentObject)
            {
                AssemblyComponentDefinition oAsmDef = ((AssemblyDocument)oApp.ActiveDocument).ComponentDefinition;
                // No active occurrence means the assembly itself is being edited, so its own
                // assembly-level features are returned unless it is locked.
                if (oAsmDef.ActiveOccurrence == null)
                {
                    if (HatAttribut(oApp.ActiveDocument))
                        return;
                    DokumentFunktionenSammlung = oAsmDef.Features;
                    return;
                }
                ComponentOccurrence oOcc = oAsmDef.ActiveOccurrence;
                // In-place editing of a sub-assembly returns with both collections null.
                if (oOcc.DefinitionDocumentType == DocumentTypeEnum.kAssemblyDocumentObject)
                    return;
                // The occurrence is known to be a part here, so its definition is cast to a part
                // definition. The lock and content checks then run against that part's own
                // document.
                PartComponentDefinition oPartDef = (PartComponentDefinition)oOcc.Definition;
                if (HatAttribut((Document)oPartDef.Document) || oPartDef.IsContentMember)
                    return;
                BauteilelementeSammlung = oPartDef.Features;
            }
        }

        /// <summary>
        /// Also runs on Enter, because btn_ok is the form's AcceptButton.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            BauteilelementeUmbenennen();
        }

        #region Konfiguration lesen und schreiben
        /// <summary>
        /// Must run before the rename, so the check boxes show the stored choices. For each key, a
        /// missing or non-boolean value leaves the default that is set just before the read.
        /// </summary>
        public void konfigLesen()
        {
            konfigPfad = Utilities.myKonfigPath(oApp, Utilities.XML_BAUTEILE);
            this.dt = Utilities.KonfigLaden(Utilities.XML_BAUTEILE, konfigPfad);
            this.Text = sCaption + " (" + konfigPfad + ")";
            // A non-empty "Hinweis" setting is shown in parentheses under the buttons. An empty
            // one hides the label.
            string Value = Utilities.EinstellungLesen("Browsernamen", "Hinweis");
            if (Value == "")
                this.label5.Visible = false;
            else
                this.label5.Text = "(" + Value + ")";
            string trenner = "_";
            // If the "prefix" value cannot be parsed, the whole block is skipped, so the box stays
            // checked and enabled. If only "prefix1" fails, Checked is set but Tag stays unset and
            // the box stays enabled.
            this.cb_suppress.Checked = true;
            try
            {
                this.cb_suppress.Checked = System.Boolean.Parse(Utilities.SpalteLesen(dt, konfigPfad + trenner + "prefix"));
                // Tag holds a second flag that BauteilelementeUmbenennen reads to decide whether
                // to ask before working on a marked document. A Tag that is not a bool is treated
                // there like true.
                this.cb_suppress.Tag = System.Boolean.Parse(Utilities.SpalteLesen(dt, konfigPfad + trenner + "prefix1"));
                this.cb_suppress.Enabled = false;
            }
            catch
            {
            }
            // The following blocks repeat the pattern: set a default, then overwrite it only when
            // the stored string parses as a boolean.
            this.cb_Bohrung.Checked = false;
            try
            {
                this.cb_Bohrung.Checked = System.Boolean.Parse(Utilities.SpalteLesen(dt, konfigPfad + trenner + "prefix4"));
            }
            catch
            {
            }
            this.cb_Toleranz.Checked = false;
            try
            {
                this.cb_Toleranz.Checked = System.Boolean.Parse(Utilities.SpalteLesen(dt, konfigPfad + trenner + "prefix6"));
            }
            catch
            {
            }
            this.cb_Chamfer.Checked = false;
            try
            {
                this.cb_Chamfer.Checked = System.Boolean.Parse(Utilities.SpalteLesen(dt, konfigPfad + trenner + "prefix5"));
            }
            catch
            {
            }
            this.cb_Fillet.Checked = false;
            try
            {
                this.cb_Fillet.Checked = System.Boolean.Parse(Utilities.SpalteLesen(dt, konfigPfad + trenner + "prefix2"));
            }
            catch
            {
            }
            this.cb_Gewinde.Checked = false;
            try
            {
                this.cb_Gewinde.Checked = System.Boolean.Parse(Utilities.SpalteLesen(dt, konfigPfad + trenner + "prefix3"));
            }
            catch
            {
            }
            this.cb_custom.Checked = false;
            try
            {
                this.cb_custom.Checked = System.Boolean.Parse(Utilities.SpalteLesen(dt, konfigPfad + trenner + "prefix40"));
            }
            catch
            {
            }
            // TryParse sets test to false on failure, so a missing "suffix" or "prefix7" value
            // leaves that box unchecked. The same variable is reused for both reads.
            bool test = false;
            Boolean.TryParse(Utilities.SpalteLesen(dt, konfigPfad + trenner + "suffix"), out test);
            this.cb_Arbeitsebenen.Checked = test;
            Boolean.TryParse(Utilities.SpalteLesen(dt, konfigPfad + trenner + "prefix7"), out test);
            this.cb_active.Checked = test;
            // The work plane and assembly-check options act only while a part is the edit target,
            // so they are greyed out while an assembly is edited.
            if (oApp.ActiveEditObject is AssemblyDocument)
            {
                this.cb_Arbeitsebenen.Enabled = false;
                this.cb_active.Enabled = false;
            }
            // The search term is copied unchanged from the table.
            tb_custom.Text = Utilities.SpalteLesen(dt, konfigPfad + trenner + "prefix42");
        }
        #endregion

        #region Portionierung für Parameter-basierte Bohrungs- und Gewindenamen

        /// <summary>
        /// Returns an empty string when the tolerance box is unchecked. Otherwise it returns "_(" +
        /// text + ")", where symmetric types give "±" plus the upper value, and deviation and limit
        /// types give upper "/" lower. Values are rounded to 4 decimals and formatted as mm.
        /// </summary>
        private string formatToleranz(Tolerance toleranz)
        {
            if (cb_Toleranz.Checked == false) { return ""; } //Abbruchsbedingung

            string Tolerance = "";
            string toleranzOben = "";
            string toleranzUnten = "";

            switch (toleranz.ToleranceType)
            {
                case ToleranceTypeEnum.kSymmetricTolerance:
                    toleranzOben = oUOM.GetStringFromValue(Math.Round((double)toleranz.Upper, 4), "mm");
                    Tolerance = "±" + toleranzOben;
                    break;

                case ToleranceTypeEnum.kDeviationTolerance:
                case ToleranceTypeEnum.kLimitLinearTolerance:
                case ToleranceTypeEnum.kLimitsStackedTolerance:
                    toleranzOben = oUOM.GetStringFromValue(Math.Round((double)toleranz.Upper, 4), "mm");
                    toleranzUnten = oUOM.GetStringFromValue(Math.Round((double)toleranz.Lower, 4), "mm");
                    Tolerance = toleranzOben + "/" + toleranzUnten;
                    break;

                // For fit types, the hole and shaft class strings are joined without a separator,
                // so hole "H7" and an empty shaft give "_(H7)". Types not listed leave the text
                // empty and give "_()".
                case ToleranceTypeEnum.kLimitsFitsLinearTolerance:
                case ToleranceTypeEnum.kLimitsFitsShowSizeTolerance:
                case ToleranceTypeEnum.kLimitsFitsShowTolerance:
                case ToleranceTypeEnum.kLimitsFitsStackedTolerance:
                    toleranzOben = toleranz.HoleTolerance;
                    toleranzUnten = toleranz.ShaftTolerance;
                    Tolerance = toleranzOben + toleranzUnten;
                    break;
            }

            return "_(" + Tolerance + ")";
        }
        #endregion

        /// <summary>
        /// Public entry point for the whole rename, also reached through the OK button. It always
        /// ends by saving the options and closing the form, unless one of the early checks returns
        /// first.
        /// </summary>
        public void BauteilelementeUmbenennen()
        {
            #region Startüberprüfung
            // A marked document that is not a part triggers a confirmation only while
            // cb_suppress.Tag is true or not a bool. Cancel stops before anything changes.
            if (HatAttribut(oApp.ActiveDocument))
                if (oApp.ActiveDocumentType != DocumentTypeEnum.kPartDocumentObject)
                    if (!(cb_suppress.Tag is bool) || (bool)cb_suppress.Tag)
                        if (MessageBox.Show("Browsernamen nur für Bauteilsfunktionen durchführen?", "", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2, MessageBoxOptions.ServiceNotification) == DialogResult.Cancel)
                            return;
            #endregion
            // Resets the browser names before any renaming, so the search for the term further
            // down sees the reset names.
            if (this.cb_custom.Checked)
                Utilities.BrowsernamenZuruecksetzen(oApp.ActiveDocument, "");
            string value = "";
            string konfigName = Utilities.myKonfigPath(oApp, Utilities.XML_BAUTEILE);
            // The search term typed in the dialog wins. Only when the box is empty is the value
            // read from the stored setting.
            if (tb_custom.Text != "")
                value = tb_custom.Text;
            else
                value = Utilities.EinstellungLesen(Utilities.XML_BAUTEILE, konfigName + "Browsername.prefix8");
            // Runs only when the add-in's last command differs from that key, the assembly check
            // is enabled and a part is being edited. A failed check shows a message and returns
            // before the transaction starts.
            if (StandardAddInServer.lastCommand != "Browsername.prefix9")
                if (cb_active.Checked)
                    if (oApp.ActiveEditObject is PartDocument)
                        if (!Utilities.BrowsernamenDerAssemblyfunktionenÜberprüfen(oApp.ActiveDocument, false))
                        {
                            MessageBox.Show(this, "Browsername.prefix10", "Browsernamen", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }

            // All renames run inside this one transaction, so Inventor can undo them together.
            Transaction Fertig = oApp.TransactionManager.StartTransaction(oApp.ActiveDocument, "Browsername.prefix11");

            PartFeatures BauteilelementeSammlung; Features DokumentFunktionenSammlung;
            try
            {
                // Work planes are renamed only in an edited part. The loop starts at 4, which
                // skips the first three planes in the collection.
                if (cb_Arbeitsebenen.Checked)
                    if (oApp.ActiveEditDocument is PartDocument)
                    {
                        PartComponentDefinition oCompDef = ((PartDocument)oApp.ActiveEditDocument).ComponentDefinition;
                        int abzug;
                        // For versions above major 13, three planes per user coordinate system are
                        // left out at the end of the collection.
                        if (oApp.SoftwareVersion.Major > 13)
                            abzug = oCompDef.UserCoordinateSystems.Count * 3;
                        else
                            abzug = 0;
                        // Example: 10 work planes and 2 user coordinate systems give abzug = 6, so
                        // only plane 4 is visited. With 3 systems the upper bound is 1 and the
                        // loop does not run.
                        for (int i = 4; i <= oCompDef.WorkPlanes.Count - abzug; i++)
                        {
                            WorkPlane Arbeitsebene = oCompDef.WorkPlanes[i];
                            ArbeitsebeneUmbenennen(Arbeitsebene, value);
                        }
                    }
                // At most one of the two collections comes back non-null, so each feature kind
                // below is renamed from a single source.
                this.BauteilelementeVerlasseneGefilter(out BauteilelementeSammlung, out DokumentFunktionenSammlung);
                #region Bauteilfunktionen
                // Each block runs only when its box is checked. Both collections are tested for
                // null, and the assembly collection is iterated as object because it holds mixed
                // feature types.
                if (cb_Fillet.Checked)
                {
                    if (BauteilelementeSammlung != null)
                        foreach (PartFeature Funktion in BauteilelementeSammlung)
                            if (Funktion is FilletFeature)
                            {
                                FilletFeature Rundung = (FilletFeature)Funktion;
                                renameFillet(Rundung, value);
                            }
                    if (DokumentFunktionenSammlung != null)
                        foreach (object Funktion in DokumentFunktionenSammlung)
                            if (Funktion is FilletFeature)
                            {
                                FilletFeature Rundung = (FilletFeature)Funktion;
                                renameFillet(Rundung, value);
                            }
                }
                if (cb_Chamfer.Checked)
                {
                    if (BauteilelementeSammlung != null)
                        foreach (PartFeature Funktion in BauteilelementeSammlung)
                            if (Funktion is ChamferFeature)
                            {
                                ChamferFeature Fase = (ChamferFeature)Funktion;
                                renameChamfer(Fase, value);
                            }
                    if (DokumentFunktionenSammlung != null)
                        foreach (object Funktion in DokumentFunktionenSammlung)
                            if (Funktion is ChamferFeature)
                            {
                                ChamferFeature Fase = (ChamferFeature)Funktion;
                                renameChamfer(Fase, value);
                            }
                }
                // Holes are renamed by BohrungUmbenennen with the same search term as the other
                // kinds.
                if (cb_Bohrung.Checked)
                {
                    if (BauteilelementeSammlung != null)
                        foreach (PartFeature Funktion in BauteilelementeSammlung)
                            if (Funktion is HoleFeature)
                            {
                                HoleFeature Bohrung = (HoleFeature)Funktion;
                                BohrungUmbenennen(Bohrung, value);
                            }
                    if (DokumentFunktionenSammlung != null)
                        foreach (object Funktion in DokumentFunktionenSammlung)
                            if (Funktion is HoleFeature)
                            {
                                HoleFeature Bohrung = (HoleFeature)Funktion;
                                BohrungUmbenennen(Bohrung, value);
                            }
                }
                if (cb_Gewinde.Checked)
                {
                    if (BauteilelementeSammlung != null)
                        foreach (PartFeature Funktion in BauteilelementeSammlung)
                            if (Funktion is ThreadFeature)
                            {
                                ThreadFeature Gewinde = (ThreadFeature)Funktion;
                                renameThread(Gewinde, value);
                            }
                    if (DokumentFunktionenSammlung != null)
                        foreach (object Funktion in DokumentFunktionenSammlung)
                            if (Funktion is ThreadFeature)
                            {
                                ThreadFeature Gewinde = (ThreadFeature)Funktion;
                                renameThread(Gewinde, value);
                            }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Any exception that escapes a helper stops the remaining kinds, but the code
                // after this catch still runs.
                MessageBox.Show(this, "Fehler beim Umbenennen: " + ex.Message, "Browsernamen", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
            // Ends the transaction after both success and failure, so renames done before an error
            // are kept.
            Fertig.End();
            DataTable XMLtabelle;
            XMLtabelle = new DataTable();
            // Reloads the table from the file instead of reusing dt, so the check box states are
            // written into the current file content.
            XMLtabelle = Utilities.KonfigLaden(Utilities.XML_BAUTEILE, konfigName);
            string trenner = "_";
            // Each call's bool result is ORed in, and the file is written only when at least one
            // call returned true. The tolerance and cb_suppress states are not part of this list.
            bool geaendert = false;
            geaendert |= Utilities.LeseSpalteOderErstelle(XMLtabelle, konfigName + trenner + "prefix4", this.cb_Bohrung.Checked.ToString());
            geaendert |= Utilities.LeseSpalteOderErstelle(XMLtabelle, konfigName + trenner + "prefix5", this.cb_Chamfer.Checked.ToString());
            geaendert |= Utilities.LeseSpalteOderErstelle(XMLtabelle, konfigName + trenner + "prefix2", this.cb_Fillet.Checked.ToString());
            geaendert |= Utilities.LeseSpalteOderErstelle(XMLtabelle, konfigName + trenner + "prefix3", this.cb_Gewinde.Checked.ToString());
            geaendert |= Utilities.LeseSpalteOderErstelle(XMLtabelle, konfigName + trenner + "prefix40", this.cb_custom.Checked.ToString());
            geaendert |= Utilities.LeseSpalteOderErstelle(XMLtabelle, konfigName + trenner + "suffix", this.cb_Arbeitsebenen.Checked.ToString());
            geaendert |= Utilities.LeseSpalteOderErstelle(XMLtabelle, konfigName + trenner + "prefix7", this.cb_active.Checked.ToString());
            geaendert |= Utilities.LeseSpalteOderErstelle(XMLtabelle, konfigName + trenner + "prefix42", tb_custom.Text);
            if (geaendert)
                Utilities.KonfigSpeichern(Utilities.XML_BAUTEILE, XMLtabelle);
            // Closing triggers the position save in FormClosing and enables the ribbon button
            // again in FormClosed.
            Close();
        }
        #region Bauteilelemente umbenennen

        //cb_fillet
        private void renameFillet(FilletFeature rundung, string value)
        {
            // Builds "Rundung R<radius>_<n><tail>", or "Rundung_<n><tail>" when no dimension can
            // be read. For example, radius text "2 mm", counter 1 and the old name "Rundung5#A"
            // with term "#" give "Rundung R2 mm_1#A".
            try
            {
                // Skips features that are neither up to date nor suppressed. Suppressed features
                // are renamed even when their health is not up to date.
                if (rundung.HealthStatus != HealthStatusEnum.kUpToDateHealthStatus && !rundung.Suppressed)
                    return;

                string BauteilelementeFormat = "";
                // Keeps the old name from the first occurrence of the search term onward, so a tag
                // typed after the term survives the rename. An empty term or no match adds
                // nothing.
                if (value != "")
                {
                    int expressionIndex = rundung.Name.IndexOf(value);
                    if (expressionIndex > -1)
                        BauteilelementeFormat = rundung.Name.Substring(expressionIndex);
                }

                string RundungRadius = "";
                int anzahl = 0;
                FeatureDimensions bemassungen = null;
                // Reading the dimensions or their count can throw for some fillets. Those failures
                // fall back to the name without a radius instead of aborting.
                try
                {
                    bemassungen = rundung.FeatureDimensions;
                }
                catch
                {
                }
                if (bemassungen != null)
                {
                    try
                    {
                        anzahl = bemassungen.Count;
                    }
                    catch
                    {
                    }
                    // Only the first dimension is used, so fillets with several radii are named
                    // after the first one.
                    if (anzahl > 0)
                        RundungRadius = oUOM.GetStringFromValue((double)rundung.FeatureDimensions[1].Parameter.Value, "mm");
                }
                int counter = 1;
                bool umbenannt = false;
                // The loop retries with a higher counter until Inventor accepts the name. The
                // setter throws when the name is already taken, so "_1", "_2" and so on are tried
                // in turn. If the setter also rejects the feature's current name, the error is
                // passed on and the loop ends.
                do
                {
                    try
                    {
                        if (RundungRadius.Length > 0)
                            rundung.Name = string.Concat(new string[] { "Rundung R", RundungRadius, "_", counter.ToString(), BauteilelementeFormat });
                        else
                            rundung.Name = "Rundung_" + counter.ToString() + BauteilelementeFormat;
                        umbenannt = true;
                    }
                    catch
                    {
                        rundung.Name = rundung.Name;
                        counter++;
                    }
                } while (!umbenannt);
            }
            catch
            {
                // Any error that escapes, including one from the retry loop, becomes a single
                // warning naming the fillet, and the caller goes on to the next feature.
                MessageBox.Show(this, "Die Rundung " + rundung.Name + " konnte nicht umbenannt werden.", "Rundung", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Names a chamfer after its values, following the same search-term tail and counter rules
        /// as renameFillet.
        /// </summary>
        private void renameChamfer(ChamferFeature fase, string value)
        {
            try
            {
                // As with fillets, features that are neither up to date nor suppressed are left
                // unchanged.
                if (fase.HealthStatus != HealthStatusEnum.kUpToDateHealthStatus && !fase.Suppressed)
                    return;

                string Expression = "";
                if (value != "")
                {
                    int expressionIndex = fase.Name.IndexOf(value);
                    if (expressionIndex > -1)
                        Expression = fase.Name.Substring(expressionIndex);
                }
                int counter = 1;
                bool umbenannt = false;
                string abstand1;
                string abstand2;
                // The name depends on the chamfer type: one distance, a distance and an angle in
                // degrees, or two distances. Chamfer types not listed keep their name.
                switch (fase.DefinitionType)
                {
                    case ChamferTypeEnum.kDistance:
                        abstand1 = oUOM.GetStringFromValue((double)fase.FeatureDimensions[1].Parameter.Value, "mm");
                        // Example: distance "1 mm" gives "Fase 1 mm_1" and, if that is taken,
                        // "Fase 1 mm_2". The retry works like the fillet loop.
                        do
                        {
                            try
                            {
                                fase.Name = string.Concat(new string[] { "Fase ", abstand1, "_", counter.ToString(), Expression });
                                umbenannt = true;
                            }
                            catch
                            {
                                fase.Name = fase.Name;
                                counter++;
                            }
                        } while (!umbenannt);
                        break;

                    case ChamferTypeEnum.kDistanceAndAngle:
                        abstand1 = oUOM.GetStringFromValue((double)fase.FeatureDimensions[1].Parameter.Value, "mm");
                        // The second dimension of this type is an angle, so it is formatted in
                        // "deg" instead of "mm".
                        abstand2 = oUOM.GetStringFromValue((double)fase.FeatureDimensions[2].Parameter.Value, "deg");
                        do
                        {
                            try
                            {
                                fase.Name = string.Concat(new string[] { "Fase ", abstand1, " x ", abstand2, "_", counter.ToString(), Expression });
                                umbenannt = true;
                            }
                            catch
                            {
                                fase.Name = fase.Name;
                                counter++;
                            }
                        } while (!umbenannt);
                        break;

                    // Example: "1 mm" and "2 mm" give "Fase 1 mm x 2 mm_1", plus any search-term
                    // tail.
                    case ChamferTypeEnum.kTwoDistances:
                        abstand1 = oUOM.GetStringFromValue((double)fase.FeatureDimensions[1].Parameter.Value, "mm");
                        abstand2 = oUOM.GetStringFromValue((double)fase.FeatureDimensions[2].Parameter.Value, "mm");
                        do
                        {
                            try
                            {
                                fase.Name = string.Concat(new string[] { "Fase ", abstand1, " x ", abstand2, "_", counter.ToString(), Expression });
                                umbenannt = true;
                            }
                            catch
                            {
                                fase.Name = fase.Name;
                                counter++;
                            }
                        } while (!umbenannt);
                        break;
                }
            }
            catch
            {
                // Errors such as a missing dimension end up here as a warning naming the chamfer.
                MessageBox.Show(this, "Die Fase " + fase.Name + " konnte nicht umbenannt werden.", "Fase", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }

        //cb_gewinde
        private void renameThread(ThreadFeature Gewinde, string value)
        {
            // Names a thread after its designation, adding " x <length>" when it does not run the
            // full length, then "_<n>" and the search-term tail.
            try
            {
                if (Gewinde.HealthStatus != HealthStatusEnum.kUpToDateHealthStatus && !Gewinde.Suppressed)
                    return;

                string Expression = "";
                if (value != "")
                {
                    int expressionIndex = Gewinde.Name.IndexOf(value);
                    if (expressionIndex > -1)
                        Expression = Gewinde.Name.Substring(expressionIndex);
                }
                int counter = 1;
                // Example: designation "M8", length "12 mm" and not full length give "M8 x 12
                // mm_1".
                string gewindeName = Gewinde.ThreadInfo.ThreadDesignation;
                if (!Gewinde.FullLength)
                    gewindeName = gewindeName + " x " + oUOM.GetStringFromValue((double)Gewinde.ThreadLength.Value, "mm");
                string neuerName;
                // The loop ends only when the feature's name reads back as the name just tried.
                // After a rejected name the counter is raised and the candidate is rebuilt.
                do
                {
                    neuerName = gewindeName + "_" + counter.ToString() + Expression;
                    try
                    {
                        Gewinde.Name = neuerName;
                    }
                    catch
                    {
                        Gewinde.Name = Gewinde.Name;
                        counter++;
                    }
                } while (Gewinde.Name != neuerName);
            }
            catch
            {
                // Failures while reading the thread data or renaming become a warning naming the
                // thread.
                MessageBox.Show(this, "Das Gewinde " + Gewinde.Name + " konnte nicht umbenannt werden.", "Gewinde", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }
        #endregion

        /// <summary>
        /// Opens the general help page through the shell.
        /// </summary>
        private void LinkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.werkzeuge.example/Browsernamen");
        }

        /// <summary>
        /// Also runs on Esc, because btn_Abbrechen is the form's CancelButton. The options are not
        /// saved on this path.
        /// </summary>
        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// F1 help picks one key for parts and another for all other documents, each prefixed with
        /// the caption.
        /// </summary>
        private void frmBrowsernamenIPT_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            if (oApp.ActiveDocument is PartDocument)
            {
                Utilities.HilfeAnzeigen(sCaption + "Browsername.T0");
                return;
            }
            Utilities.HilfeAnzeigen(sCaption + "Browsername.T1");
        }

        /// <summary>
        /// The help key depends on whether the active document is a part. Setting e.Cancel stops
        /// Windows Forms from switching to its context-help cursor.
        /// </summary>
        private void frmBrowsernamenIPT_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            PartDocument DokumentPrüfen = oApp.ActiveDocument as PartDocument;
            if (DokumentPrüfen == null)
                Utilities.HilfeAnzeigen(sCaption + "Browsername.Top");
            else
                Utilities.HilfeAnzeigen(sCaption + "Browsername.Left");
            e.Cancel = true;
        }

        /// <summary>
        /// Enables the ribbon button again on every close path, so the command can be started once
        /// more.
        /// </summary>
        private void frmBrowsernamenIPT_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            this.oButton.Enabled = true;
        }

        /// <summary>
        /// Attached to the content panel's Paint event and draws nothing extra, so the panel paints
        /// as usual.
        /// </summary>
        private void paintForm(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Refuses to open the settings when the configuration file is read-only. It relies on
        /// konfigPfad having been set by konfigLesen.
        /// </summary>
        private void btnEinstellungen_Click(object sender, EventArgs e)
        {
            if (new System.IO.FileInfo(konfigPfad).IsReadOnly)
            {
                MessageBox.Show(this, "Die Konfigurationsdatei ist schreibgeschützt.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            int hwnd = oApp.MainFrameHWND;
            // The main window handle is passed to the settings dialog as a string.
            frmKonfig frmKonfigActive = new frmKonfig(oApp, Utilities.BUTTON_BAUTEILE.ToString(), null, hwnd.ToString());
            string Name = ""; //CaptionActiveTabPage
            Name += (frmKonfig.TabPageListe.Formula3D).ToString();
            // Opens the settings dialog on the tab whose caption is the name of the Formula3D
            // entry.
            frmKonfigActive.SpringeZurTabPage(Name);
            frmKonfigActive.ShowDialog();
            // Runs after the modal dialog closes, so any changes made there show up in the check
            // boxes at once.
            this.konfigLesen();
        }

        /// <summary>
        /// Saves the position on every close path. The constructor reads it back the next time the
        /// form opens.
        /// </summary>
        private void frmBrowsernamenIPT_FormClosing(object sender, FormClosingEventArgs e)
        {
            Settings.Default.BrowsernamenIptLetztePos = this.Location;
            Settings.Default.Save();
        }

        /// <summary>
        /// The help button uses its own pair of keys, again chosen by whether a part is active.
        /// </summary>
        private void btnHilfe_Click(object sender, EventArgs e)
        {
            if (oApp.ActiveDocument is PartDocument)
            {
                Utilities.HilfeAnzeigen(sCaption + "Browsername.Left2");
                return;
            }
            Utilities.HilfeAnzeigen(sCaption + "Browsername.Left1");
        }

        /// <summary>
        /// Releases the designer container when there is one, then the form's own resources.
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
        /// Builds the three docked panels (header at the top, buttons at the bottom, options
        /// filling the rest) and wires the OK, cancel, help, settings, closing and loading events.
        /// The constructor adds the drag and hover handlers later.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBrowsernamenIPT));
            this.btn_ok = new System.Windows.Forms.Button();
            this.cb_Bohrung = new System.Windows.Forms.CheckBox();
            this.cb_Fillet = new System.Windows.Forms.CheckBox();
            this.cb_Chamfer = new System.Windows.Forms.CheckBox();
            this.cb_Gewinde = new System.Windows.Forms.CheckBox();
            this.btn_Abbrechen = new System.Windows.Forms.Button();
            this.tb_prefix = new System.Windows.Forms.TextBox();
            this.cb_prefix = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cb_prefixstd = new System.Windows.Forms.CheckBox();
            this.cb_prefixsweep = new System.Windows.Forms.CheckBox();
            this.cb_prefixpreset = new System.Windows.Forms.CheckBox();
            this.cb_prefixattach = new System.Windows.Forms.CheckBox();
            this.tb_custom = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cb_custom = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cb_Arbeitsebenen = new System.Windows.Forms.CheckBox();
            this.cb_active = new System.Windows.Forms.CheckBox();
            this.cb_Toleranz = new System.Windows.Forms.CheckBox();
            this.cb_suppress = new System.Windows.Forms.CheckBox();
            this.header = new System.Windows.Forms.Panel();
            this.lab_hilfe = new System.Windows.Forms.Label();
            this.btn_min = new System.Windows.Forms.Button();
            this.btn_close = new System.Windows.Forms.Button();
            this.lab_titel = new System.Windows.Forms.Label();
            this.LinkLabelBEK = new System.Windows.Forms.LinkLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_Hilfe = new System.Windows.Forms.Button();
            this.btn_Einstellungen = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.header.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_ok
            // 
            this.btn_ok.Location = new System.Drawing.Point(257, 11);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(84, 23);
            this.btn_ok.TabIndex = 10;
            this.btn_ok.Text = "OK";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // cb_Bohrung
            // 
            this.cb_Bohrung.AutoSize = true;
            this.cb_Bohrung.Location = new System.Drawing.Point(16, 64);
            this.cb_Bohrung.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cb_Bohrung.Name = "cb_Bohrung";
            this.cb_Bohrung.Size = new System.Drawing.Size(84, 17);
            this.cb_Bohrung.TabIndex = 2;
            this.cb_Bohrung.Text = "Bohrungen";
            this.cb_Bohrung.UseVisualStyleBackColor = true;
            // 
            // cb_Fillet
            // 
            this.cb_Fillet.AutoSize = true;
            this.cb_Fillet.Location = new System.Drawing.Point(16, 89);
            this.cb_Fillet.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cb_Fillet.Name = "cb_Fillet";
            this.cb_Fillet.Size = new System.Drawing.Size(62, 17);
            this.cb_Fillet.TabIndex = 4;
            this.cb_Fillet.Text = "Rundungen";
            this.cb_Fillet.UseVisualStyleBackColor = true;
            // 
            // cb_Chamfer
            // 
            this.cb_Chamfer.AutoSize = true;
            this.cb_Chamfer.Location = new System.Drawing.Point(16, 114);
            this.cb_Chamfer.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cb_Chamfer.Name = "cb_Chamfer";
            this.cb_Chamfer.Size = new System.Drawing.Size(56, 17);
            this.cb_Chamfer.TabIndex = 5;
            this.cb_Chamfer.Text = "Fasen";
            this.cb_Chamfer.UseVisualStyleBackColor = true;
            // 
            // cb_Gewinde
            // 
            this.cb_Gewinde.AutoSize = true;
            this.cb_Gewinde.Location = new System.Drawing.Point(16, 139);
            this.cb_Gewinde.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cb_Gewinde.Name = "cb_Gewinde";
            this.cb_Gewinde.Size = new System.Drawing.Size(72, 17);
            this.cb_Gewinde.TabIndex = 6;
            this.cb_Gewinde.Text = "Gewinde";
            this.cb_Gewinde.UseVisualStyleBackColor = true;
            // 
            // btn_Abbrechen
            // 
            this.btn_Abbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Abbrechen.Location = new System.Drawing.Point(347, 11);
            this.btn_Abbrechen.Name = "btn_Abbrechen";
            this.btn_Abbrechen.Size = new System.Drawing.Size(84, 23);
            this.btn_Abbrechen.TabIndex = 11;
            this.btn_Abbrechen.Text = "Abbrechen";
            this.btn_Abbrechen.UseVisualStyleBackColor = true;
            this.btn_Abbrechen.Click += new System.EventHandler(this.btnAbbrechen_Click);
            // 
            // tb_prefix
            // 
            this.tb_prefix.Location = new System.Drawing.Point(290, 142);
            this.tb_prefix.Name = "tb_prefix";
            this.tb_prefix.Size = new System.Drawing.Size(26, 20);
            this.tb_prefix.TabIndex = 15;
            // 
            // cb_prefix
            // 
            this.cb_prefix.AutoSize = true;
            this.cb_prefix.Location = new System.Drawing.Point(206, 16);
            this.cb_prefix.Name = "cb_prefix";
            this.cb_prefix.Size = new System.Drawing.Size(149, 17);
            this.cb_prefix.TabIndex = 13;
            this.cb_prefix.Text = "Browsernamen zurücksetzen";
            this.cb_prefix.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(203, 145);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(81, 13);
            this.label3.TabIndex = 14;
            this.label3.Text = "Suchbegriff:";
            // 
            // panel2
            // 
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(40, 50);
            this.panel2.TabIndex = 9;
            // 
            // cb_prefixstd
            // 
            this.cb_prefixstd.AutoSize = true;
            this.cb_prefixstd.Location = new System.Drawing.Point(206, 115);
            this.cb_prefixstd.Name = "cb_prefixstd";
            this.cb_prefixstd.Size = new System.Drawing.Size(68, 17);
            this.cb_prefixstd.TabIndex = 8;
            this.cb_prefixstd.Text = "Gewinde";
            this.cb_prefixstd.UseVisualStyleBackColor = true;
            // 
            // cb_prefixsweep
            // 
            this.cb_prefixsweep.AutoSize = true;
            this.cb_prefixsweep.Location = new System.Drawing.Point(206, 91);
            this.cb_prefixsweep.Name = "cb_prefixsweep";
            this.cb_prefixsweep.Size = new System.Drawing.Size(55, 17);
            this.cb_prefixsweep.TabIndex = 7;
            this.cb_prefixsweep.Text = "Fasen";
            this.cb_prefixsweep.UseVisualStyleBackColor = true;
            // 
            // cb_prefixpreset
            // 
            this.cb_prefixpreset.AutoSize = true;
            this.cb_prefixpreset.Location = new System.Drawing.Point(206, 67);
            this.cb_prefixpreset.Name = "cb_prefixpreset";
            this.cb_prefixpreset.Size = new System.Drawing.Size(60, 17);
            this.cb_prefixpreset.TabIndex = 6;
            this.cb_prefixpreset.Text = "Rundungen";
            this.cb_prefixpreset.UseVisualStyleBackColor = true;
            // 
            // cb_prefixattach
            // 
            this.cb_prefixattach.AutoSize = true;
            this.cb_prefixattach.Location = new System.Drawing.Point(206, 43);
            this.cb_prefixattach.Name = "cb_prefixattach";
            this.cb_prefixattach.Size = new System.Drawing.Size(78, 17);
            this.cb_prefixattach.TabIndex = 5;
            this.cb_prefixattach.Text = "Bohrungen";
            this.cb_prefixattach.UseVisualStyleBackColor = true;
            // 
            // tb_custom
            // 
            this.tb_custom.Location = new System.Drawing.Point(112, 191);
            this.tb_custom.Name = "tb_custom";
            this.tb_custom.Size = new System.Drawing.Size(26, 22);
            this.tb_custom.TabIndex = 9;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 194);
            this.label1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(87, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Suchbegriff:";
            // 
            // cb_custom
            // 
            this.cb_custom.AutoSize = true;
            this.cb_custom.Location = new System.Drawing.Point(16, 32);
            this.cb_custom.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cb_custom.Name = "cb_custom";
            this.cb_custom.Size = new System.Drawing.Size(160, 17);
            this.cb_custom.TabIndex = 1;
            this.cb_custom.Text = "Browsernamen zurücksetzen";
            this.cb_custom.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(5, 31);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(166, 13);
            this.label5.TabIndex = 13;
            this.label5.Text = "label5";
            // 
            // cb_Arbeitsebenen
            // 
            this.cb_Arbeitsebenen.AutoSize = true;
            this.cb_Arbeitsebenen.Location = new System.Drawing.Point(16, 164);
            this.cb_Arbeitsebenen.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cb_Arbeitsebenen.Name = "cb_Arbeitsebenen";
            this.cb_Arbeitsebenen.Size = new System.Drawing.Size(101, 17);
            this.cb_Arbeitsebenen.TabIndex = 7;
            this.cb_Arbeitsebenen.Text = "Arbeitsebenen";
            this.cb_Arbeitsebenen.UseVisualStyleBackColor = true;
            // 
            // cb_active
            // 
            this.cb_active.AutoSize = true;
            this.cb_active.Location = new System.Drawing.Point(234, 193);
            this.cb_active.Name = "cb_active";
            this.cb_active.Size = new System.Drawing.Size(227, 17);
            this.cb_active.TabIndex = 14;
            this.cb_active.Text = "Baugruppenfunktionen prüfen";
            this.cb_active.UseVisualStyleBackColor = true;
            this.cb_active.Visible = false;
            // 
            // cb_Toleranz
            // 
            this.cb_Toleranz.AutoSize = true;
            this.cb_Toleranz.Location = new System.Drawing.Point(112, 64);
            this.cb_Toleranz.Name = "cb_Toleranz";
            this.cb_Toleranz.Size = new System.Drawing.Size(132, 17);
            this.cb_Toleranz.TabIndex = 3;
            this.cb_Toleranz.Text = "mit Toleranz";
            this.cb_Toleranz.UseVisualStyleBackColor = true;
            // 
            // cb_suppress
            // 
            this.cb_suppress.AutoSize = true;
            this.cb_suppress.Checked = true;
            this.cb_suppress.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_suppress.Location = new System.Drawing.Point(16, 7);
            this.cb_suppress.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cb_suppress.Name = "cb_suppress";
            this.cb_suppress.Size = new System.Drawing.Size(271, 17);
            this.cb_suppress.TabIndex = 0;
            this.cb_suppress.Text = "Abfrage bei markierten Dokumenten";
            this.cb_suppress.UseVisualStyleBackColor = true;
            // 
            // header
            // 
            this.header.BackColor = System.Drawing.Color.White;
            this.header.Controls.Add(this.lab_hilfe);
            this.header.Controls.Add(this.btn_min);
            this.header.Controls.Add(this.btn_close);
            this.header.Controls.Add(this.lab_titel);
            this.header.Controls.Add(this.LinkLabelBEK);
            this.header.Dock = System.Windows.Forms.DockStyle.Top;
            this.header.Location = new System.Drawing.Point(0, 0);
            this.header.Name = "header";
            this.header.Size = new System.Drawing.Size(501, 69);
            this.header.TabIndex = 79;
            // 
            // lab_hilfe
            // 
            this.lab_hilfe.AutoSize = true;
            this.lab_hilfe.Location = new System.Drawing.Point(13, 43);
            this.lab_hilfe.Name = "lab_hilfe";
            this.lab_hilfe.Size = new System.Drawing.Size(104, 13);
            this.lab_hilfe.TabIndex = 3;
            this.lab_hilfe.Text = "Feature-Namen";
            // 
            // btn_min
            // 
            this.btn_min.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_min.FlatAppearance.BorderSize = 0;
            this.btn_min.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_min.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_min.Location = new System.Drawing.Point(447, 3);
            this.btn_min.Name = "btn_min";
            this.btn_min.Size = new System.Drawing.Size(24, 24);
            this.btn_min.TabIndex = 1;
            this.btn_min.Text = "_";
            this.btn_min.UseVisualStyleBackColor = true;
            // 
            // btn_close
            // 
            this.btn_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_close.FlatAppearance.BorderSize = 0;
            this.btn_close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_close.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_close.Location = new System.Drawing.Point(474, 3);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(24, 24);
            this.btn_close.TabIndex = 2;
            this.btn_close.Text = "X";
            this.btn_close.UseVisualStyleBackColor = true;
            // 
            // lab_titel
            // 
            this.lab_titel.AutoSize = true;
            this.lab_titel.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_titel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(82)))), ((int)(((byte)(161)))));
            this.lab_titel.Location = new System.Drawing.Point(3, 9);
            this.lab_titel.Name = "lab_titel";
            this.lab_titel.Size = new System.Drawing.Size(291, 30);
            this.lab_titel.TabIndex = 0;
            this.lab_titel.Text = "Browsernamen";
            // 
            // LinkLabelBEK
            // 
            this.LinkLabelBEK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LinkLabelBEK.AutoSize = true;
            this.LinkLabelBEK.Location = new System.Drawing.Point(366, 43);
            this.LinkLabelBEK.Margin = new System.Windows.Forms.Padding(0);
            this.LinkLabelBEK.Name = "LinkLabelBEK";
            this.LinkLabelBEK.Size = new System.Drawing.Size(126, 13);
            this.LinkLabelBEK.TabIndex = 32;
            this.LinkLabelBEK.TabStop = true;
            this.LinkLabelBEK.Text = "Hilfe online";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.btn_Hilfe);
            this.panel1.Controls.Add(this.btn_Einstellungen);
            this.panel1.Controls.Add(this.btn_Abbrechen);
            this.panel1.Controls.Add(this.btn_ok);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 297);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(501, 53);
            this.panel1.TabIndex = 80;
            // 
            // btn_Hilfe
            // 
            this.btn_Hilfe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Hilfe.Image = global::InventorTools.Properties.Resources.Hilfe;
            this.btn_Hilfe.Location = new System.Drawing.Point(438, 11);
            this.btn_Hilfe.Name = "btn_Hilfe";
            this.btn_Hilfe.Size = new System.Drawing.Size(24, 24);
            this.btn_Hilfe.TabIndex = 50;
            this.btn_Hilfe.UseVisualStyleBackColor = true;
            this.btn_Hilfe.Click += new System.EventHandler(this.btnHilfe_Click);
            // 
            // btn_Einstellungen
            // 
            this.btn_Einstellungen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Einstellungen.Image = global::InventorTools.Properties.Resources.bgr;
            this.btn_Einstellungen.Location = new System.Drawing.Point(468, 11);
            this.btn_Einstellungen.Name = "btn_Einstellungen";
            this.btn_Einstellungen.Size = new System.Drawing.Size(24, 24);
            this.btn_Einstellungen.TabIndex = 29;
            this.btn_Einstellungen.UseVisualStyleBackColor = true;
            this.btn_Einstellungen.Click += new System.EventHandler(this.btnEinstellungen_Click);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel3.Controls.Add(this.pictureBox2);
            this.panel3.Controls.Add(this.cb_suppress);
            this.panel3.Controls.Add(this.cb_Bohrung);
            this.panel3.Controls.Add(this.cb_Fillet);
            this.panel3.Controls.Add(this.cb_active);
            this.panel3.Controls.Add(this.cb_Chamfer);
            this.panel3.Controls.Add(this.cb_Toleranz);
            this.panel3.Controls.Add(this.cb_Gewinde);
            this.panel3.Controls.Add(this.cb_custom);
            this.panel3.Controls.Add(this.cb_Arbeitsebenen);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.tb_custom);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 69);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(501, 228);
            this.panel3.TabIndex = 81;
            this.panel3.Paint += new System.Windows.Forms.PaintEventHandler(this.paintForm);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(330, 26);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(137, 178);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 15;
            this.pictureBox2.TabStop = false;
            // 
            // frmBrowsernamenIPT
            // 
            this.AcceptButton = this.btn_ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btn_Abbrechen;
            this.ClientSize = new System.Drawing.Size(501, 350);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.header);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(95)))), ((int)(((byte)(94)))));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBrowsernamenIPT";
            this.Text = "Browsernamen ändern";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.frmBrowsernamenIPT_HelpButtonClicked);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmBrowsernamenIPT_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmBrowsernamenIPT_FormClosed);
            this.Load += new System.EventHandler(this.frmBrowsernamenIPT_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmBrowsernamenIPT_HelpRequested);
            this.header.ResumeLayout(false);
            this.header.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

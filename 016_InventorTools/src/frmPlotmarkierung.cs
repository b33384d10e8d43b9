/*
 * Shows a modal dialog in which the user edits a cPlotmarkierungEinstellungen object for plot
 * markers on Inventor drawings. The constructor makes the dialog owned by the Inventor main window
 * and places it. ShowDialog(ref) takes the settings object, copies its values into the controls
 * and shows the form modally. OK, Cancel and Preview each act on that same object. Preview and OK
 * write the control values back, with lengths and the start index divided by 10. Preview draws a
 * temporary sketch on the active sheet, and OK and Cancel delete it again.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace InventorTools
{
    public class frmPlotmarkierung : Form
    {
        public static readonly int GWL_HWNDPARENT = -8;//Handle to the owner window.
        [DllImport("user32.dll", EntryPoint = "SetWindowLong")]
        public static extern IntPtr SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        // Member-Variable
        private Inventor.Application m_InvAppSf;
        /// <summary>
        /// Settings object edited in place. ShowDialog(ref) replaces the one made by the
        /// constructor with the caller's object.
        /// </summary>
        private cPlotmarkierungEinstellungen m_PEinstSf;
        /// <summary>
        /// Preview sketch created by btnPreview_Click. It stays null until Preview finds a drawing
        /// sheet, and OK or Cancel delete it.
        /// </summary>
        private Inventor.DrawingSketch m_PMarkerZeichSf;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox cmbAusspielrichtung;
        private System.Windows.Forms.Button btnAbbrechen;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label lblAusrichtung;
        private System.Windows.Forms.ComboBox cmbAusrichtung;
        private System.Windows.Forms.Label lblAbstand;
        private System.Windows.Forms.NumericUpDown numAbstand;
        private System.Windows.Forms.ComboBox cmbVertikaleAusrichtung;
        private System.Windows.Forms.Label lblVertikaleAusrichtung;
        private System.Windows.Forms.NumericUpDown numHoehe;
        private System.Windows.Forms.Label lblHoehe;
        private System.Windows.Forms.FontDialog fontDialog;
        private System.Windows.Forms.ComboBox cmbSchrifttyp;
        private System.Windows.Forms.Label lblAusspielrichtung;
        private System.Windows.Forms.Label lblSchrifttyp;
        private System.Windows.Forms.Label lblIndizierung;
        private System.Windows.Forms.NumericUpDown numIndizierung;
        private System.Windows.Forms.Label lblEinheitIndizierung;
        private System.Windows.Forms.Label lblEinheitAbstand;
        private System.Windows.Forms.Label lblEinheitHoehe;
        private System.Windows.Forms.CheckBox chkIndZuBenutzerparameter;
        private System.Windows.Forms.CheckBox chkIndize_0_bis_9;
        private System.Windows.Forms.CheckBox chkUmranden;
        private System.Windows.Forms.Button btnPreview;
        private System.Windows.Forms.CheckBox chkBezeichnung;
        private System.Windows.Forms.TextBox txbBezeichnung_c;
        private System.Windows.Forms.Button btnHelp;

        /// <summary>
        /// With this constructor m_InvAppSf stays null. Preview then throws inside its try, the
        /// exception is caught and nothing is drawn.
        /// </summary>
        public frmPlotmarkierung()
        {
            InitializeComponent();
        }
        public frmPlotmarkierung(Inventor.Application oApp, string sCaption)
        {
            InitializeComponent();

            this.Text = sCaption;
            this.m_PEinstSf = new cPlotmarkierungEinstellungen(oApp);
            this.m_InvAppSf = oApp;
            // Reading this.Handle makes the window handle exist before the form is shown, so the
            // owner can be set here.
            SetWindowLong(this.Handle, GWL_HWNDPARENT, oApp.MainFrameHWND); // UNBEDINGT NÖTIG damit nicht eventuell der Invetor-Dialog im Hintergrund ist! OHNE GANG!

            // DialogTop and DialogLeft may throw. In that case the position falls back to
            // Inventor's window position.
            try {
                this.Top = (int)m_InvAppSf.UserInterfaceManager.DialogTop;
            } catch {
                this.Top = (int)oApp.WindowTop;
            }
            try {
                 this.Left = (int)m_InvAppSf.UserInterfaceManager.DialogLeft;
            } catch {
                this.Left = (int)oApp.WindowLeft;
            }
        }
        public void ShowDialog(ref cPlotmarkierungEinstellungen pm)
        {
            this.m_PEinstSf = pm;

            System.Drawing.FontFamily[] families = new System.Drawing.Text.InstalledFontCollection().Families;
            for (int i = 0; i < families.Length; i++)
            {
                System.Drawing.FontFamily ff = families[i];
                cmbSchrifttyp.Items.Add(ff.Name);
            }
            // The cast enum value is used directly as the list index, so the enum order must match
            // the item order in InitializeComponent.
            cmbAusrichtung.SelectedIndex = (int)this.m_PEinstSf.PosHorizontal;
            cmbVertikaleAusrichtung.SelectedIndex = (int)this.m_PEinstSf.PosVertikal;
            // The controls show ten times the stored value, for example Labelabstand 0.5 is shown
            // as 5.0. DialogWerteVonControlsInKonfigSpeichern divides by 10 again.
            numAbstand.Value = (decimal)this.m_PEinstSf.Labelabstand * 10;
            numHoehe.Value = (decimal)this.m_PEinstSf.Texthoehe * 10;
            cmbAusspielrichtung.SelectedIndex = (int)this.m_PEinstSf.Drehung;
            numIndizierung.Value = (decimal)this.m_PEinstSf.Startindex * 10;
            // FindString returns the first item that starts with the stored name, or -1 when none
            // does. With -1 no font is selected.
            cmbSchrifttyp.SelectedIndex = cmbSchrifttyp.FindString(this.m_PEinstSf.Schrifttyp);
            this.chkBezeichnung.Checked = this.m_PEinstSf.BezeichnungAnzeigen;
            txbBezeichnung_c.Text = this.m_PEinstSf.Bezeichnung;
            this.chkUmranden.Checked = this.m_PEinstSf.Umrandung;
            chkIndZuBenutzerparameter.Checked = this.m_PEinstSf.IndizierungZuBenutzerparameter;
            this.chkIndize_0_bis_9.Checked = this.m_PEinstSf.index_0_bis_9;

            // Blocks until a button handler calls Close. The ref parameter then receives the same
            // object, now possibly modified.
            ShowDialog();
            pm = this.m_PEinstSf;
        }
        private void frmPlotmarkierung_Load(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Values already written by Preview stay in the settings object. Only the geändert flag is
        /// reset here.
        /// </summary>
        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            //EINSTMODIFY OHNE UPDATE BEI CANCEL:
            m_PEinstSf.geändert = false;

            // Removes the preview sketch so it does not remain on the sheet after the dialog
            // closes.
            if (this.m_PMarkerZeichSf != null)
                this.m_PMarkerZeichSf.Delete();
            this.Close();
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            //Dialogeinstellungen gesetzt
            this.DialogWerteVonControlsInKonfigSpeichern();

            if (this.m_PMarkerZeichSf != null)
                this.m_PMarkerZeichSf.Delete();
            this.Close();
        }
        /// <summary>
        /// Each setting is assigned only when it differs from the stored value, so a setter runs
        /// only for a real change. Example: control value 35.0 becomes 3.5, and the setter runs
        /// only if Startindex is not already 3.5.
        /// </summary>
        private void DialogWerteVonControlsInKonfigSpeichern() {
            double newNr = (double)this.numAbstand.Value / 10;
            if (newNr != this.m_PEinstSf.Labelabstand)
                this.m_PEinstSf.Labelabstand = newNr;

            newNr = (double)this.numHoehe.Value / 10;
            if (newNr != this.m_PEinstSf.Texthoehe)
                this.m_PEinstSf.Texthoehe = newNr;

            int index;
            index = this.cmbAusrichtung.SelectedIndex;
            if (index != (int)this.m_PEinstSf.PosHorizontal)
            {
                // Index 0 maps to links. Any other index maps to rechts, including -1 when nothing
                // is selected.
                if (index == 0)
                    this.m_PEinstSf.PosHorizontal = cPlotmarkierungEinstellungen.pHorizontalEnum.links;
                else
                    this.m_PEinstSf.PosHorizontal = cPlotmarkierungEinstellungen.pHorizontalEnum.rechts;
            }
            index = this.cmbVertikaleAusrichtung.SelectedIndex;
            if (index != (int)this.m_PEinstSf.PosVertikal)
            {
                if (index == 0)
                    this.m_PEinstSf.PosVertikal = cPlotmarkierungEinstellungen.pVertikalEnum.oben;
                else
                    this.m_PEinstSf.PosVertikal = cPlotmarkierungEinstellungen.pVertikalEnum.unten;
            }

            newNr = (double)this.numIndizierung.Value / 10;
            if (newNr != this.m_PEinstSf.Startindex)
                this.m_PEinstSf.Startindex = newNr;

            // If no font is selected, SelectedItem is null, so a non-null Schrifttyp is
            // overwritten with null.
            string newName = (string)this.cmbSchrifttyp.SelectedItem;
            if (newName != this.m_PEinstSf.Schrifttyp)
                this.m_PEinstSf.Schrifttyp = newName;

            index = this.cmbAusspielrichtung.SelectedIndex;
            // An index outside 0 to 3, such as -1, matches no case and leaves Drehung unchanged.
            switch (index)
            {
                case 0: this.m_PEinstSf.Drehung = cPlotmarkierungEinstellungen.pDrehungEnum.d0Grad; break;
                case 1: this.m_PEinstSf.Drehung = cPlotmarkierungEinstellungen.pDrehungEnum.d90Grad; break;
                case 2: this.m_PEinstSf.Drehung = cPlotmarkierungEinstellungen.pDrehungEnum.d180Grad; break;
                case 3: this.m_PEinstSf.Drehung = cPlotmarkierungEinstellungen.pDrehungEnum.d270Grad; break;
            }
            // Checkboxes and the text field are assigned unconditionally, unlike the values above.
            this.m_PEinstSf.IndizierungZuBenutzerparameter = this.chkIndZuBenutzerparameter.Checked;
            this.m_PEinstSf.BezeichnungAnzeigen = this.chkBezeichnung.Checked;
            this.m_PEinstSf.Bezeichnung = this.txbBezeichnung_c.Text;
            this.m_PEinstSf.Umrandung = this.chkUmranden.Checked;
            this.m_PEinstSf.index_0_bis_9 = this.chkIndize_0_bis_9.Checked;
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            Inventor.Sheet oSheet = null;
            // Any exception, for example when no document is open, leaves oSheet null, and Preview
            // then does nothing.
            try {
                Inventor.Document doc = this.m_InvAppSf.ActiveDocument;
                if (doc is Inventor.DrawingDocument)
                    oSheet = ((Inventor.DrawingDocument)doc).ActiveSheet;
            } catch { }
            if (oSheet != null) {
                // The current control values are saved first, so the sketch reflects what the
                // dialog shows. These values stay in the settings object even if the user then
                // cancels.
                DialogWerteVonControlsInKonfigSpeichern();
                // The sketch from an earlier Preview click is not deleted here. The field keeps
                // only the newest sketch.
                this.m_PMarkerZeichSf = this.m_PEinstSf.SkizzeAnlegen(true);
            }
        }
        private void btnHelp_Click(object sender, EventArgs e)
        {
            ITHilfe.Anzeigen("_gdk_api_plotmarkierung_setup.htm");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The order of combo box items must match the enum indices used in ShowDialog(ref) and in
        /// the save method. cmbAusspielrichtung has four items for switch cases 0 to 3.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmbAusspielrichtung = new System.Windows.Forms.ComboBox();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.lblAusrichtung = new System.Windows.Forms.Label();
            this.cmbAusrichtung = new System.Windows.Forms.ComboBox();
            this.lblAbstand = new System.Windows.Forms.Label();
            this.numAbstand = new System.Windows.Forms.NumericUpDown();
            this.cmbVertikaleAusrichtung = new System.Windows.Forms.ComboBox();
            this.lblVertikaleAusrichtung = new System.Windows.Forms.Label();
            this.numHoehe = new System.Windows.Forms.NumericUpDown();
            this.lblHoehe = new System.Windows.Forms.Label();
            this.fontDialog = new System.Windows.Forms.FontDialog();
            this.cmbSchrifttyp = new System.Windows.Forms.ComboBox();
            this.lblAusspielrichtung = new System.Windows.Forms.Label();
            this.lblSchrifttyp = new System.Windows.Forms.Label();
            this.lblIndizierung = new System.Windows.Forms.Label();
            this.numIndizierung = new System.Windows.Forms.NumericUpDown();
            this.lblEinheitIndizierung = new System.Windows.Forms.Label();
            this.lblEinheitAbstand = new System.Windows.Forms.Label();
            this.lblEinheitHoehe = new System.Windows.Forms.Label();
            this.chkIndZuBenutzerparameter = new System.Windows.Forms.CheckBox();
            this.chkIndize_0_bis_9 = new System.Windows.Forms.CheckBox();
            this.chkUmranden = new System.Windows.Forms.CheckBox();
            this.btnPreview = new System.Windows.Forms.Button();
            this.chkBezeichnung = new System.Windows.Forms.CheckBox();
            this.txbBezeichnung_c = new System.Windows.Forms.TextBox();
            this.btnHelp = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numAbstand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHoehe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numIndizierung)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbAusspielrichtung
            // 
            this.cmbAusspielrichtung.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAusspielrichtung.FormattingEnabled = true;
            this.cmbAusspielrichtung.Items.AddRange(new object[] {
                StringResourceLoader.GetString(10832),
                StringResourceLoader.GetString(10762),
                StringResourceLoader.GetString(10765),
                StringResourceLoader.GetString(11233)});
            this.cmbAusspielrichtung.Location = new System.Drawing.Point(88, 88);
            this.cmbAusspielrichtung.Name = StringResourceLoader.GetString(11243);
            this.cmbAusspielrichtung.Size = new System.Drawing.Size(79, 21);
            this.cmbAusspielrichtung.TabIndex = 0;
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAbbrechen.Location = new System.Drawing.Point(291, 297);
            this.btnAbbrechen.Name = StringResourceLoader.GetString(11207);
            this.btnAbbrechen.Size = new System.Drawing.Size(75, 23);
            this.btnAbbrechen.TabIndex = 1;
            this.btnAbbrechen.Text = StringResourceLoader.GetString(15994);
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            this.btnAbbrechen.Click += new System.EventHandler(this.btnAbbrechen_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(210, 297);
            this.btnOK.Name = StringResourceLoader.GetString(15164);
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = StringResourceLoader.GetString(15124);
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblAusrichtung
            // 
            this.lblAusrichtung.AutoSize = true;
            this.lblAusrichtung.Location = new System.Drawing.Point(12, 19);
            this.lblAusrichtung.Name = StringResourceLoader.GetString(9442);
            this.lblAusrichtung.Size = new System.Drawing.Size(57, 13);
            this.lblAusrichtung.TabIndex = 4;
            this.lblAusrichtung.Text = StringResourceLoader.GetString(9465);
            // 
            // cmbAusrichtung
            // 
            this.cmbAusrichtung.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAusrichtung.FormattingEnabled = true;
            this.cmbAusrichtung.Items.AddRange(new object[] {
                StringResourceLoader.GetString(11160),
                StringResourceLoader.GetString(11106)});
            this.cmbAusrichtung.Location = new System.Drawing.Point(88, 16);
            this.cmbAusrichtung.Name = StringResourceLoader.GetString(11115);
            this.cmbAusrichtung.Size = new System.Drawing.Size(79, 21);
            this.cmbAusrichtung.TabIndex = 5;
            // 
            // lblAbstand
            // 
            this.lblAbstand.AutoSize = true;
            this.lblAbstand.Location = new System.Drawing.Point(182, 19);
            this.lblAbstand.Name = StringResourceLoader.GetString(11128);
            this.lblAbstand.Size = new System.Drawing.Size(74, 13);
            this.lblAbstand.TabIndex = 6;
            this.lblAbstand.Text = StringResourceLoader.GetString(12214);
            // 
            // numAbstand
            // 
            this.numAbstand.DecimalPlaces = 1;
            this.numAbstand.Location = new System.Drawing.Point(262, 17);
            this.numAbstand.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numAbstand.Name = StringResourceLoader.GetString(12174);
            this.numAbstand.Size = new System.Drawing.Size(79, 20);
            this.numAbstand.TabIndex = 7;
            this.numAbstand.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numAbstand.Value = new decimal(new int[] { 5, 0, 0, 0 });
            // 
            // cmbVertikaleAusrichtung
            // 
            this.cmbVertikaleAusrichtung.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVertikaleAusrichtung.FormattingEnabled = true;
            this.cmbVertikaleAusrichtung.Items.AddRange(new object[] {
                StringResourceLoader.GetString(15736),
                StringResourceLoader.GetString(15703)});
            this.cmbVertikaleAusrichtung.Location = new System.Drawing.Point(88, 52);
            this.cmbVertikaleAusrichtung.Name = StringResourceLoader.GetString(15711);
            this.cmbVertikaleAusrichtung.Size = new System.Drawing.Size(79, 21);
            this.cmbVertikaleAusrichtung.TabIndex = 8;
            // 
            // lblVertikaleAusrichtung
            // 
            this.lblVertikaleAusrichtung.AutoSize = true;
            this.lblVertikaleAusrichtung.Location = new System.Drawing.Point(12, 55);
            this.lblVertikaleAusrichtung.Name = StringResourceLoader.GetString(16074);
            this.lblVertikaleAusrichtung.Size = new System.Drawing.Size(45, 13);
            this.lblVertikaleAusrichtung.TabIndex = 9;
            this.lblVertikaleAusrichtung.Text = StringResourceLoader.GetString(9349);
            // 
            // numHoehe
            // 
            this.numHoehe.DecimalPlaces = 1;
            this.numHoehe.Location = new System.Drawing.Point(262, 53);
            this.numHoehe.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numHoehe.Name = StringResourceLoader.GetString(9363);
            this.numHoehe.Size = new System.Drawing.Size(79, 20);
            this.numHoehe.TabIndex = 11;
            this.numHoehe.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numHoehe.Value = new decimal(new int[] { 5, 0, 0, 0 });
            // 
            // lblHoehe
            // 
            this.lblHoehe.AutoSize = true;
            this.lblHoehe.Location = new System.Drawing.Point(182, 55);
            this.lblHoehe.Name = StringResourceLoader.GetString(9312);
            this.lblHoehe.Size = new System.Drawing.Size(74, 13);
            this.lblHoehe.TabIndex = 10;
            this.lblHoehe.Text = StringResourceLoader.GetString(12214);
            // 
            // cmbSchrifttyp
            // 
            this.cmbSchrifttyp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSchrifttyp.FormattingEnabled = true;
            this.cmbSchrifttyp.Location = new System.Drawing.Point(88, 131);
            this.cmbSchrifttyp.Name = StringResourceLoader.GetString(9284);
            this.cmbSchrifttyp.Size = new System.Drawing.Size(168, 21);
            this.cmbSchrifttyp.TabIndex = 0;
            // 
            // lblAusspielrichtung
            // 
            this.lblAusspielrichtung.AutoSize = true;
            this.lblAusspielrichtung.Location = new System.Drawing.Point(12, 91);
            this.lblAusspielrichtung.Name = StringResourceLoader.GetString(15716);
            this.lblAusspielrichtung.Size = new System.Drawing.Size(70, 13);
            this.lblAusspielrichtung.TabIndex = 13;
            this.lblAusspielrichtung.Text = StringResourceLoader.GetString(15725);
            // 
            // lblSchrifttyp
            // 
            this.lblSchrifttyp.AutoSize = true;
            this.lblSchrifttyp.Location = new System.Drawing.Point(12, 134);
            this.lblSchrifttyp.Name = StringResourceLoader.GetString(9699);
            this.lblSchrifttyp.Size = new System.Drawing.Size(52, 13);
            this.lblSchrifttyp.TabIndex = 14;
            this.lblSchrifttyp.Text = StringResourceLoader.GetString(9705);
            // 
            // lblIndizierung
            // 
            this.lblIndizierung.AutoSize = true;
            this.lblIndizierung.Location = new System.Drawing.Point(12, 169);
            this.lblIndizierung.Name = StringResourceLoader.GetString(9717);
            this.lblIndizierung.Size = new System.Drawing.Size(64, 13);
            this.lblIndizierung.TabIndex = 10;
            this.lblIndizierung.Text = StringResourceLoader.GetString(9726);
            // 
            // numIndizierung
            // 
            this.numIndizierung.DecimalPlaces = 1;
            this.numIndizierung.Increment = new decimal(new int[] { 5, 0, 0, 65536 });
            this.numIndizierung.Location = new System.Drawing.Point(88, 167);
            this.numIndizierung.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numIndizierung.Name = StringResourceLoader.GetString(11144);
            this.numIndizierung.Size = new System.Drawing.Size(79, 20);
            this.numIndizierung.TabIndex = 11;
            this.numIndizierung.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numIndizierung.Value = new decimal(new int[] { 35, 0, 0, 65536 });
            // 
            // lblEinheitIndizierung
            // 
            this.lblEinheitIndizierung.AutoSize = true;
            this.lblEinheitIndizierung.Location = new System.Drawing.Point(173, 169);
            this.lblEinheitIndizierung.Name = StringResourceLoader.GetString(11222);
            this.lblEinheitIndizierung.Size = new System.Drawing.Size(23, 13);
            this.lblEinheitIndizierung.TabIndex = 15;
            this.lblEinheitIndizierung.Text = StringResourceLoader.GetString(11192);
            // 
            // lblEinheitAbstand
            // 
            this.lblEinheitAbstand.AutoSize = true;
            this.lblEinheitAbstand.Location = new System.Drawing.Point(347, 19);
            this.lblEinheitAbstand.Name = StringResourceLoader.GetString(11143);
            this.lblEinheitAbstand.Size = new System.Drawing.Size(23, 13);
            this.lblEinheitAbstand.TabIndex = 15;
            this.lblEinheitAbstand.Text = StringResourceLoader.GetString(11192);
            // 
            // lblEinheitHoehe
            // 
            this.lblEinheitHoehe.AutoSize = true;
            this.lblEinheitHoehe.Location = new System.Drawing.Point(347, 52);
            this.lblEinheitHoehe.Name = StringResourceLoader.GetString(11085);
            this.lblEinheitHoehe.Size = new System.Drawing.Size(23, 13);
            this.lblEinheitHoehe.TabIndex = 15;
            this.lblEinheitHoehe.Text = StringResourceLoader.GetString(11192);
            // 
            // chkIndZuBenutzerparameter
            // 
            this.chkIndZuBenutzerparameter.AutoSize = true;
            this.chkIndZuBenutzerparameter.Location = new System.Drawing.Point(15, 216);
            this.chkIndZuBenutzerparameter.Name = StringResourceLoader.GetString(11016);
            this.chkIndZuBenutzerparameter.Size = new System.Drawing.Size(94, 17);
            this.chkIndZuBenutzerparameter.TabIndex = 16;
            this.chkIndZuBenutzerparameter.Text = StringResourceLoader.GetString(16088);
            this.chkIndZuBenutzerparameter.UseVisualStyleBackColor = true;
            // 
            // chkIndize_0_bis_9
            // 
            this.chkIndize_0_bis_9.AutoSize = true;
            this.chkIndize_0_bis_9.Location = new System.Drawing.Point(120, 216);
            this.chkIndize_0_bis_9.Name = StringResourceLoader.GetString(16014);
            this.chkIndize_0_bis_9.Size = new System.Drawing.Size(108, 17);
            this.chkIndize_0_bis_9.TabIndex = 16;
            this.chkIndize_0_bis_9.Text = StringResourceLoader.GetString(16029);
            this.chkIndize_0_bis_9.UseVisualStyleBackColor = true;
            // 
            // chkUmranden
            // 
            this.chkUmranden.AutoSize = true;
            this.chkUmranden.Location = new System.Drawing.Point(15, 268);
            this.chkUmranden.Name = StringResourceLoader.GetString(9254);
            this.chkUmranden.Size = new System.Drawing.Size(95, 17);
            this.chkUmranden.TabIndex = 16;
            this.chkUmranden.Text = StringResourceLoader.GetString(9279);
            this.chkUmranden.UseVisualStyleBackColor = true;
            // 
            // btnPreview
            // 
            this.btnPreview.Location = new System.Drawing.Point(12, 297);
            this.btnPreview.Name = StringResourceLoader.GetString(9234);
            this.btnPreview.Size = new System.Drawing.Size(97, 23);
            this.btnPreview.TabIndex = 17;
            this.btnPreview.Text = StringResourceLoader.GetString(9693);
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // chkBezeichnung
            // 
            this.chkBezeichnung.AutoSize = true;
            this.chkBezeichnung.Location = new System.Drawing.Point(15, 242);
            this.chkBezeichnung.Name = StringResourceLoader.GetString(15366);
            this.chkBezeichnung.Size = new System.Drawing.Size(99, 17);
            this.chkBezeichnung.TabIndex = 18;
            this.chkBezeichnung.Text = StringResourceLoader.GetString(15854);
            this.chkBezeichnung.UseVisualStyleBackColor = true;
            // 
            // txbBezeichnung_c
            // 
            this.txbBezeichnung_c.Location = new System.Drawing.Point(120, 240);
            this.txbBezeichnung_c.Name = StringResourceLoader.GetString(15819);
            this.txbBezeichnung_c.Size = new System.Drawing.Size(246, 20);
            this.txbBezeichnung_c.TabIndex = 19;
            // 
            // btnHelp
            // 
            this.btnHelp.Image = global::InventorTools.Properties.Resources.Image19;
            this.btnHelp.Location = new System.Drawing.Point(120, 282);
            this.btnHelp.Name = StringResourceLoader.GetString(15758);
            this.btnHelp.Size = new System.Drawing.Size(38, 38);
            this.btnHelp.TabIndex = 20;
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // frmPlotmarkierung
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnAbbrechen;
            this.ClientSize = new System.Drawing.Size(381, 332);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.txbBezeichnung_c);
            this.Controls.Add(this.chkBezeichnung);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.chkUmranden);
            this.Controls.Add(this.chkIndize_0_bis_9);
            this.Controls.Add(this.chkIndZuBenutzerparameter);
            this.Controls.Add(this.lblEinheitHoehe);
            this.Controls.Add(this.lblEinheitAbstand);
            this.Controls.Add(this.lblEinheitIndizierung);
            this.Controls.Add(this.lblSchrifttyp);
            this.Controls.Add(this.cmbSchrifttyp);
            this.Controls.Add(this.numIndizierung);
            this.Controls.Add(this.lblIndizierung);
            this.Controls.Add(this.numHoehe);
            this.Controls.Add(this.lblHoehe);
            this.Controls.Add(this.lblAusspielrichtung);
            this.Controls.Add(this.lblVertikaleAusrichtung);
            this.Controls.Add(this.cmbAusrichtung);
            this.Controls.Add(this.cmbVertikaleAusrichtung);
            this.Controls.Add(this.cmbAusspielrichtung);
            this.Controls.Add(this.lblAusrichtung);
            this.Controls.Add(this.lblAbstand);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnAbbrechen);
            this.Controls.Add(this.numAbstand);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = StringResourceLoader.GetString(9422);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = StringResourceLoader.GetString(9391);
            this.Load += new System.EventHandler(this.frmPlotmarkierung_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numAbstand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHoehe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numIndizierung)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

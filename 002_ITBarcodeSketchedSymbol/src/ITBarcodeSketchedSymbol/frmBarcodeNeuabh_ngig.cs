// Built-in directives
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Linq;

// External directives
using BarcodeLib;
using ITLib;
using Inventor;
using InventorTools;
using System.Windows.Forms;

namespace ITBarcodeSketchedSymbol
{
    public partial class frmBarcodeNeu : Form
    {
        /// <summary>
        /// The Win32 SetWindowLong call with GWL_HWNDPARENT (-8) makes Inventor's main frame the
        /// owner of this borderless form, so the dialog stays in front of the Inventor window.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetWindowLong")]
        public static extern IntPtr SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);
        public static readonly int GWL_HWNDPARENT = -8;

        /// <summary>
        /// The Inventor instance is used to build sketched symbols, run the insert command and
        /// resolve formulas. It is passed in by the constructor, or found in Form1_Load when it is
        /// null.
        /// </summary>
        Inventor.Application _oApp;
        /// <summary>
        /// mouseDown is true only between a MouseDown and a MouseUp on the title area. lastLocation
        /// keeps the cursor position inside the pressed control at the moment of the press.
        /// </summary>
        private bool mouseDown = false;
        private System.Drawing.Point lastLocation;

        private Barcode _barcodeCtrl = new BarcodeLib.Barcode();

        public frmBarcodeNeu()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passing null here is allowed, because Form1_Load then looks up the running instance.
        /// </summary>
        public frmBarcodeNeu(Inventor.Application _oApp)
        {
            InitializeComponent();
            this._oApp = _oApp;
        }

        #region Start und Close

        private void Form1_Load(object sender, EventArgs e)
        {
            this.chMaster.Checked = Properties.Settings.Default.WertAusFormel;
            this.txtIdPunkt.Text = Properties.Settings.Default.Formel;
            // With no stored formula, the field shows "Platzhalter" in light gray italics as a
            // placeholder.
            if (this.txtIdPunkt.Text.Length == 0)
            {
                this.txtIdPunkt.Text = "Platzhalter";
                this.txtIdPunkt.Font = new Font(this.Font, System.Drawing.FontStyle.Italic);
                this.txtIdPunkt.ForeColor = System.Drawing.Color.LightGray;
            }

            this.txtContent.Text = Properties.Settings.Default.Wert;
            // FindStringExact returns -1 when the stored encoding name is not in the list, which
            // leaves no selection. btnOk_Click then throws on SelectedItem.ToString(), and its
            // catch shows the error message.
            this.cmbCodierung.SelectedIndex = this.cmbCodierung.FindStringExact(Properties.Settings.Default.Codierung);
            // Width and height are stored as integers and shown as text. OK and Apply parse them
            // back with Convert.ToInt32.
            this.numLinienbreite.Text = Properties.Settings.Default.Breite.ToString();
            this.txtHöhe.Text = Properties.Settings.Default.Höhe.ToString();
            this.chIdPunkt.Checked = Properties.Settings.Default.WertAlsText;

            // Prüfen ob Inventor offen ist
            if (_oApp == null)
            {
                try
                {
                    // If the lookup fails, the method returns here. The owner window, the drag and
                    // hover handlers, the close click, the position restore and the context menu
                    // below are then never set up.
                    _oApp = AppLauncher.GetActiveObject("Inventor.Application") as Inventor.Application;
                }
                catch
                {
                    MessageBox.Show(this, "Die Inventor Instanz kann nicht gefunden werden.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }

            // Dialogfenster voranstellen
            SetWindowLong(this.Handle, GWL_HWNDPARENT, _oApp.MainFrameHWND);

            this.AutoScaleMode = AutoScaleMode.Dpi;

            //Form verschiebbar machen
            titlePanel.MouseDown += new MouseEventHandler(titlePanel_MouseDown);
            // The title label covers part of the panel, so both controls get the same handlers.
            // Dragging then works from either one.
            TitleLabel.MouseDown += new MouseEventHandler(titlePanel_MouseDown);
            titlePanel.MouseUp += new MouseEventHandler(titlePanel_MouseUp);
            TitleLabel.MouseUp += new MouseEventHandler(titlePanel_MouseUp);
            titlePanel.MouseMove += new MouseEventHandler(titlePanel_MouseMove);
            TitleLabel.MouseMove += new MouseEventHandler(titlePanel_MouseMove);

            //Button Min und Close
            btnClose.MouseEnter += new EventHandler(btnClose_MouseEnter);
            btnClose.MouseLeave += new EventHandler(btnClose_MouseLeave);
            // The close click is wired only here, not in the designer, so it depends on Form1_Load
            // getting this far.
            btnClose.Click += new EventHandler(this.btnClose_Click);
            btnMin.MouseEnter += new EventHandler(btnMin_MouseEnter);
            btnMin.MouseLeave += new EventHandler(btnMin_MouseLeave);

            btnMin.Click += new EventHandler(this.btnMin_Click);
            linkUserGuide.Click += new EventHandler(this.linkUserGuide_Click);

            // The form is borderless, and docked panels are inset by the padding. The 4 px padding
            // therefore lets the form's back colour show as a frame around the content.
            this.Padding = new Padding(4);
            this.BackColor = System.Drawing.Color.FromArgb(242, 197, 106);

            //Programmfenster in letzter Position öffnen
            System.Drawing.Point letztePos = Properties.Settings.Default.LetztePos;
            // Negative saved coordinates are clamped to 0. For example, (-20, 300) becomes (0,
            // 300), so the window does not open past the left or top edge.
            if (letztePos.X < 0)
            {
                letztePos.X = 0;
            }
            if (letztePos.Y < 0)
            {
                letztePos.Y = 0;
            }
            this.Location = letztePos;

            // The minimize button is hidden, but its handlers stay attached.
            this.btnMin.Visible = false;
            this.Refresh();

            //Context-Menü
            cUmgebungsvariable a = new cUmgebungsvariable();
            this.txtIdPunkt.ContextMenuStrip = a.InitializeContextMenu();

            // Setting chMaster.Checked above fires chMaster_CheckedChanged, which enables
            // btnModeller. PerformClick does nothing on a disabled button, so this ordering is
            // what lets the formula resolve at load time.
            if (this.chMaster.Checked)
            {
                this.btnModeller.PerformClick();
            }
        }

        /// <summary>
        /// The help topic is the form's Text. Setting e.Cancel stops the default context-help
        /// cursor mode.
        /// </summary>
        private void Form1_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ITHilfe.Anzeigen(Text);
            e.Cancel = true;
        }
        private void Form1_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ITHilfe.Anzeigen(Text);
        }
        private void btnHelp_Click(object sender, EventArgs e)
        {
            ITHilfe.Anzeigen(Text);
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region MOVE Form

        /// <summary>
        /// e.Location is relative to whichever control raised the event, either the panel or the
        /// label. MouseMove uses that same control's coordinates, so the delta stays consistent.
        /// </summary>
        private void titlePanel_MouseDown(object sender, MouseEventArgs e)
        {
            mouseDown = true;
            lastLocation = e.Location;
        }
        private void titlePanel_MouseMove(object sender, MouseEventArgs e)
        {
            if (mouseDown)
            {
                // The form moves by the cursor's offset from the press point. For example, a press
                // at (10,5) followed by a move to (15,8) shifts the form by (5,3), which keeps the
                // cursor over the same spot of the control.
                this.Location = new System.Drawing.Point((this.Location.X - lastLocation.X) + e.X, (this.Location.Y - lastLocation.Y) + e.Y);
                // Update repaints at once, so the form follows the cursor without lag.
                this.Update();
            }
        }
        private void titlePanel_MouseUp(object sender, MouseEventArgs e)
        {
            mouseDown = false;
        }
        #endregion

        #region MIN Max der GUI
        private void btnMin_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void btnMin_MouseEnter(object sender, EventArgs e)
        {
            this.btnMin.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnMin.ForeColor = System.Drawing.SystemColors.Highlight;
        }

        private void btnMin_MouseLeave(object sender, EventArgs e)
        {
            this.btnMin.BackColor = System.Drawing.SystemColors.Control;
            this.btnMin.ForeColor = System.Drawing.SystemColors.ControlText;
        }
        private void btnClose_MouseEnter(object sender, EventArgs e)
        {
            this.btnClose.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.btnClose.BackColor = System.Drawing.SystemColors.Highlight;
        }

        private void btnClose_MouseLeave(object sender, EventArgs e)
        {
            this.btnClose.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnClose.BackColor = System.Drawing.SystemColors.Control;
        }
        #endregion

        #region Barcode

        /// <summary>
        /// The OK flow reads the inputs, maps the encoding to a BarcodeLib type and gets the bar
        /// rectangles. It draws them into a sketched-symbol definition, writes attributes, then
        /// starts Inventor's insert command with the definition selected.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {

            errorProvider1.Clear();

            try
            {

                SketchedSymbolDefinition SSDef = null;
                // In formula mode the formula is resolved first. An empty result ends the method
                // silently, with no symbol and no message.
                if (this.chMaster.Checked)
                {
                    this.btnModeller.PerformClick();
                    if (txtContent.Text.Length == 0)
                        return;
                }

                string IDString = "";
                // The formula text is recorded as the ID only in formula mode. Otherwise an empty
                // string is written to the attributes.
                if (this.chMaster.Checked)
                {
                    IDString = this.txtIdPunkt.Text;
                }
                string strWert = txtContent.Text.Trim();

                // Non-numeric width or height text throws a FormatException, which the catch below
                // shows as a message.
                int X0 = Convert.ToInt32(this.numLinienbreite.Text.Trim());
                int Y0 = Convert.ToInt32(this.txtHöhe.Text.Trim());
                BarcodeLib.TYPE type = BarcodeLib.TYPE.UNSPECIFIED;
                string strBcCode = this.cmbCodierung.SelectedItem.ToString().Trim();
                bool headerAlsText = this.chIdPunkt.Checked;

                SketchedSymbolLib.Init(_oApp);

                type = SketchedSymbolLib.GetBarcodeType(strBcCode);

                // An encoding name that maps to UNSPECIFIED skips creation entirely. SSDef then
                // stays null, so nothing is inserted and no message appears.
                if (type != BarcodeLib.TYPE.UNSPECIFIED)
                {
                    // Each returned rectangle is one bar, and each is drawn as a filled rectangle
                    // in the symbol sketch.
                    List<RectangleF> strList = SketchedSymbolLib.GetBarcodeLines(new BarcodeLib.Barcode(), type, strWert, X0, Y0);

                    SSDef = SketchedSymbolLib.GetSketchedSymbolDef("2D-Barcode Typ: " + strWert + " Codierung: " + strBcCode + " Inhalt: ");
                    Inventor.DrawingSketch krtSketch;
                    // Geometry can only be added between Edit and ExitEdit. ExitEdit(true) commits
                    // the sketch before the attributes are written.
                    SSDef.Edit(out krtSketch);

                    float maxKoordinate = 0.000000f;
                    foreach (RectangleF rec in strList)
                    {
                        SketchedSymbolLib.CreateRectangleFilled(krtSketch, rec, false);
                        if (rec.Y > maxKoordinate)
                            maxKoordinate = rec.Y;
                    }

                    // When "Ankerpunkt ID vorgeben" is checked, the barcode value is also written
                    // as text, with the width X0 passed along.
                    if (headerAlsText)
                    {
                        SketchedSymbolLib.CreateText(krtSketch, strWert, X0);
                    }

                    SSDef.ExitEdit(true, System.Type.Missing);

                    // Size is stored as "widthxheight", e.g. 40 and 20 become "40x20".
                    SketchedSymbolLib.AttributeSchreiben(SSDef.AttributeSets, strBcCode, strWert, IDString,
                        headerAlsText, X0 + "x" + Y0);
                }

                if (SSDef != null)
                {
                    // Inventor's insert command works on the selected definition, so it is
                    // selected first. The user then places the instance, and the Apply click saves
                    // the settings and closes this form.
                    this._oApp.ActiveDocument.SelectSet.Select(SSDef);
                    this._oApp.CommandManager.ControlDefinitions["InsertSketchedSymbolCmd"].Execute();
                    this.btnApply.PerformClick();
                }
            }
            catch (Exception ex)
            {
                // Any failure, whether parsing, a missing selection or an Inventor call, is shown
                // as a message, and the form stays open.
                MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #region Buttons

        /// <summary>
        /// Every field is saved to user settings, which Form1_Load restores next time, and then the
        /// form closes. Because this button is the form's CancelButton, pressing Escape also saves.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.WertAusFormel = chMaster.Checked;
            Properties.Settings.Default.Formel = this.txtIdPunkt.Text;
            Properties.Settings.Default.Wert = txtContent.Text;
            Properties.Settings.Default.Codierung = Convert.ToString(this.cmbCodierung.SelectedItem);
            Properties.Settings.Default.Breite = Convert.ToInt32(this.numLinienbreite.Text.Trim());
            Properties.Settings.Default.Höhe = Convert.ToInt32(this.txtHöhe.Text.Trim());
            Properties.Settings.Default.WertAlsText = this.chIdPunkt.Checked;
            Properties.Settings.Default.Save();
            this.Close();
        }

        /// <summary>
        /// With "Barcode übernehmen" the value comes from the formula, which is then editable and resolved by
        /// "anpassen".
        /// </summary>
        private void chMaster_CheckedChanged(object sender, EventArgs e)
        {
            // One flag controls both the formula field and the resolve button, so they are always
            // enabled together.
            this.txtIdPunkt.Enabled = this.chMaster.Checked;
            this.btnModeller.Enabled = this.chMaster.Checked;
        }

        /// <summary>
        /// Resolves the formula's variables against the active document into the barcode value.
        /// </summary>
        private void btnModeller_Click(object sender, EventArgs e)
        {
            this.txtContent.Text = cUmgebungsvariable.Auflösen(this.txtIdPunkt.Text, _oApp, _oApp.ActiveDocument);
        }

        private void linkUserGuide_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("www.github.com");
        }
        #endregion


    }
}

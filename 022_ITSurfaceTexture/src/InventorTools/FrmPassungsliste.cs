/*
 * Builds a fit table as a sketched symbol on the active sheet of an Inventor drawing. Each row
 * lists a toleranced dimension's size, its fit code and its upper and lower deviations. The
 * constructors make sure a per-user copy of the tolerance table file exists and load it into
 * ToleranceTable, closing the form if that fails. Load then attaches to Inventor, requires a
 * drawing, makes Inventor's main frame the owner of the borderless window and fills the controls
 * from the saved settings. The create button gathers and sorts the rows, deletes and redraws the
 * symbol definition, places one instance next to the title block and closes the form, and every
 * close after a successful Load writes the settings back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace InventorTools
{
    public class frmPassungsliste : Form
    {
        /// <summary>
        /// Set by the second constructor. When it is still null, Load fetches the running Inventor
        /// instance instead.
        /// </summary>
        private Inventor.Application oApp;
        /// <summary>
        /// Assigned only in Load, after the drawing check passes. FormClosing treats a non-null
        /// value as the sign that the controls hold loaded settings worth saving.
        /// </summary>
        private Inventor.UnitsOfMeasure oUnitsOfMeasure;
        /// <summary>
        /// Creates the Point2d objects used to draw the table and to place the symbol.
        /// </summary>
        private Inventor.TransientGeometry oTG;
        /// <summary>
        /// Set only by the second constructor and stays null with the parameterless one. It is
        /// enabled again there when the table cannot be loaded.
        /// </summary>
        private Inventor.ButtonDefinition btnFitsList;
        /// <summary>
        /// Set in Load for the existing-symbol check, then rebuilt by the create handler before it
        /// deletes and redraws.
        /// </summary>
        private string sNameSymbol;
        /// <summary>
        /// True between MouseDown and MouseUp on the title bar or the title label; MouseMove drags
        /// the form only while it is set.
        /// </summary>
        private bool bMausGedrueckt;
        /// <summary>
        /// Cursor position inside the pressed control at MouseDown. MouseMove offsets the form from
        /// this anchor.
        /// </summary>
        private Point mausPosition;

        private IContainer components;
        private PictureBox pictureBox1;
        private RadioButton radPos1;
        private RadioButton radPos2;
        private RadioButton radPos3;
        private RadioButton radPos4;
        private RadioButton radO_U;
        private RadioButton radU_O;
        private GroupBox grpRichtung;
        private GroupBox grpTexthoehe;
        private CheckBox chkBold;
        private TextBox txtHocheschreiben;
        private TextBox txtHhocheschreiben;
        private Label lblHTol;
        private TextBox txtHHohesMaß;
        private Label lblHMaß;
        private Label lblHKopf;
        private Label lblKMaß;
        private TextBox txtHKTol;
        private TextBox txtHKMaß;
        private GroupBox grpSpalten;
        private TextBox txtBTol;
        private TextBox txtBMaß;
        private Label lblBTol;
        private Label lblKTol;
        private Label lblBMaß;
        private Button btnCancel;
        private Button btnErstellen;
        private GroupBox grpName;
        private TextBox txtNameTP;
        private Panel pnlTitelBar;
        private Label lblUntertitel;
        private Button btnMinimize;
        private Button btnSchliessen;
        private Label lblTitel;
        private LinkLabel lnkHomepage;
        private Panel pnlUnten;
        private Panel pnlInhalt;
        private GroupBox grpPos;
        private Button btnHilfe;

        /// <summary>
        /// Used in Load to give the window an owner, which is its only link to the Inventor window.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetWindowLong")]
        public static extern IntPtr SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        /// <summary>
        /// Index for SetWindowLong that selects the owner window handle rather than a style value.
        /// </summary>
        public static readonly int GWL_HWNDPARENT = -8;

        /// <summary>
        /// Without an application object, Load looks up the running Inventor instance. Only the
        /// table file is checked at this point.
        /// </summary>
        public frmPassungsliste()
        {
            InitializeComponent();

            // GetTabellenPfad first copies the shipped file when the user copy is missing, so a
            // missing file here means neither copy existed.
            string sPfad = GetTabellenPfad();
            if (File.Exists(sPfad))
            {
                // A false result closes the form without a message from this class; any report is
                // left to ToleranceTable.
                if (!ToleranceTable.LoadTable(sPfad))
                {
                    Close();
                }
            }
            else
            {
                MessageBox.Show(string.Concat("Die Datei ", sPfad, " kann nicht verwendet werden. Bitte prüfen Sie die Einstellungen."));
                Close();
            }
        }

        /// <summary>
        /// Konstruktur für den Dialog zum Anlegen der Passungstabelle
        /// </summary>
        public frmPassungsliste(Inventor.Application _oApp, Inventor.ButtonDefinition _BtnFitsList)
        {
            InitializeComponent();

            oApp = _oApp;
            btnFitsList = _BtnFitsList;
            string sPfad = GetTabellenPfad();

            if (File.Exists(sPfad))
            {
                if (!ToleranceTable.LoadTable(sPfad))
                {
                    // Enables the passed button definition again so the command can be started
                    // anew after this form closes.
                    btnFitsList.Enabled = true;
                    Close();
                }
            }
            else
            {
                MessageBox.Show(string.Concat("Die Datei ", sPfad, " kann nicht verwendet werden. Bitte prüfen Sie die Einstellungen."));
                btnFitsList.Enabled = true;
                Close();
                return;
            }
        }

        /// <summary>
        /// Returns the path inside Application.UserAppDataPath and seeds it once from the file
        /// beside the assembly. An existing user copy is never overwritten, so edits to it persist.
        /// The user path is returned even when neither file exists.
        /// </summary>
        private string GetTabellenPfad()
        {
            // CodeBase is a URI, so it goes through Uri.LocalPath to get a file system path before
            // its folder is taken.
            string sQuellOrdner = Path.GetDirectoryName(new Uri(typeof(frmPassungsliste).Assembly.CodeBase).LocalPath);
            string sZielOrdner = Application.UserAppDataPath;

            if (File.Exists(sQuellOrdner + "\\Passungstabelle.txt"))
            {
                if (!File.Exists(sZielOrdner + "\\Passungstabelle.txt"))
                {
                    File.Copy(sQuellOrdner + "\\Passungstabelle.txt", sZielOrdner + "\\Passungstabelle.txt");
                }
            }

            return sZielOrdner + "\\Passungstabelle.txt";
        }

        /// <summary>
        /// Runs the checks that need Inventor and a window handle. Each early Close and return
        /// leaves oUnitsOfMeasure null, so nothing is saved on that close.
        /// </summary>
        private void frmPassungsliste_Load(object sender, EventArgs e)
        {
            if (oApp == null)
            {
                // GetActiveObject throws when no running instance is registered; the catch treats
                // any failure as Inventor not being open.
                try
                {
                    //Inventorinstance holen
                    oApp = Marshal.GetActiveObject("Inventor.Application") as Inventor.Application;

                }
                catch
                {
                    MessageBox.Show(this, "Bitte Inventor öffnen!", Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    Close();
                    return;
                }
            }

            // Everything below reads the active document as a drawing, so other document types
            // stop here.
            if (oApp.ActiveDocumentType != Inventor.DocumentTypeEnum.kDrawingDocumentObject)
            {
                MessageBox.Show(this, "Bitte eine Zeichnung öffnen!", Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Close();
                return;
            }
            else
            {

                oUnitsOfMeasure = oApp.ActiveDocument.UnitsOfMeasure;

                oTG = oApp.TransientGeometry;
                Inventor.DrawingDocument oDrawDoc = (Inventor.DrawingDocument)oApp.ActiveDocument;
                Inventor.Sheet oSheet = oDrawDoc.ActiveSheet;
                // The symbol name includes the sheet name, so each sheet gets its own definition,
                // e.g. "Passungsliste\Sheet:1", from the name setting that the name field shows.
                // The create step takes the name from the field again to replace that definition.
                sNameSymbol = global::InventorTools.Properties.Settings.Default.NameSymbol + "\\" + oSheet.Name;

                //eingebettetes Passungssymbol in der Zeichnung vorhanden?
                bool SchmittMitSymboldefinition = false;
                // The definition indexer throws when no definition of that name exists, and the
                // empty catch turns that into "no symbol". Otherwise the loop counts only an
                // instance on the active sheet that carries the name.
                try
                {
                    Inventor.SketchedSymbolDefinition oDefinition = oDrawDoc.SketchedSymbolDefinitions[sNameSymbol];
                    Inventor.SketchedSymbols oSymbols;
                    oSymbols = oSheet.SketchedSymbols;

                    IEnumerator oSymbol = oSymbols.GetEnumerator();
                    while (oSymbol.MoveNext())
                    {
                        if (((Inventor.SketchedSymbol)oSymbol.Current).Name == sNameSymbol)
                        {
                            SchmittMitSymboldefinition = true;
                            if (SchmittMitSymboldefinition)
                                break;
                        }
                    }
                }

                catch
                {
                }


                // Only the button caption changes; the create handler deletes and redraws in both
                // cases.
                if (SchmittMitSymboldefinition)
                {
                    btnErstellen.Text = "Erneut aktualisieren";
                }


                //Parent auf Inventor setzen
                SetWindowLong(Handle, GWL_HWNDPARENT, oApp.MainFrameHWND);

                AutoScaleMode = AutoScaleMode.Dpi;

                // With FormBorderStyle.None there is no system caption, so the title bar panel
                // gets the drag handlers. The title label needs its own because it covers part of
                // the panel and receives those mouse events itself.
                pnlTitelBar.MouseDown += new MouseEventHandler(MyControl_MouseDown);
                pnlTitelBar.MouseMove += new MouseEventHandler(MyControl_MouseMove);
                pnlTitelBar.MouseUp += new MouseEventHandler(MyControl_MouseUp);

                lblTitel.MouseDown += new MouseEventHandler(MyControl_MouseDown);
                lblTitel.MouseMove += new MouseEventHandler(MyControl_MouseMove);
                lblTitel.MouseUp += new MouseEventHandler(MyControl_MouseUp);

                // The hover colours and the close action are wired here rather than in
                // InitializeComponent.
                btnSchliessen.MouseEnter += new EventHandler(btnSchliessen_MouseEnter);
                btnSchliessen.MouseLeave += new EventHandler(btnSchliessen_MouseLeave);
                btnSchliessen.Click += new EventHandler(btnSchliessen_Click);

                btnMinimize.MouseEnter += new EventHandler(btnMinimize_MouseEnter);
                btnMinimize.MouseLeave += new EventHandler(btnMinimize_MouseLeave);
                btnMinimize.Click += new EventHandler(btnMinimize_Click);

                lnkHomepage.Click += new EventHandler(lnkHomepage_Click);

                // The 4-pixel padding leaves a strip of the form's back colour around the docked
                // panels, and that strip serves as the window frame.
                Padding = new Padding(4);
                BackColor = Color.FromArgb(242, 197, 106);

                // Negative saved coordinates are raised to 0 on each axis; for example, (-40, 120)
                // becomes (0, 120).
                Point letztePos = global::InventorTools.Properties.Settings.Default.LetztePos;
                if (letztePos.X < 0)
                {
                    letztePos.X = 0;
                }
                if (letztePos.Y < 0)
                {
                    letztePos.Y = 0;
                }

                Location = letztePos;

                // The minimize button stays hidden even though its handlers are attached above.
                btnMinimize.Visible = false;

                //Alle die Textboxen mit dem eventHandler belegen
                new UnitsTextBoxBinder(oUnitsOfMeasure, txtHHohesMaß);
                // With the call above, binders cover the three text-height boxes and the two
                // column-width boxes, whose text the create handler parses with
                // GetValueFromExpression. The name box and the header-caption boxes get none, and
                // no reference to the binders is kept here.
                new UnitsTextBoxBinder(oUnitsOfMeasure, txtHhocheschreiben);
                new UnitsTextBoxBinder(oUnitsOfMeasure, txtHocheschreiben);
                new UnitsTextBoxBinder(oUnitsOfMeasure, txtBMaß);
                new UnitsTextBoxBinder(oUnitsOfMeasure, txtBTol);

                // The stored settings replace the designer defaults in every control.
                setcontrols();
            }


        }

        private void MyControl_MouseDown(object sender, MouseEventArgs e)
        {
            bMausGedrueckt = true;
            mausPosition = e.Location;
        }

        /// <summary>
        /// Moves the form by how far the cursor has moved from the pressed point. For example,
        /// pressed at (10, 5) with a move event at (15, 8), the form shifts by (5, 3). Because the
        /// form moves with the cursor, the next event is measured against the same anchor. Update
        /// repaints at once.
        /// </summary>
        private void MyControl_MouseMove(object sender, MouseEventArgs e)
        {
            if (bMausGedrueckt)
            {
                Location = new Point(Location.X - mausPosition.X + e.X, Location.Y - mausPosition.Y + e.Y);
                Update();
            }
        }

        private void MyControl_MouseUp(object sender, MouseEventArgs e)
        {
            bMausGedrueckt = false;
        }

        private void btnMinimize_MouseEnter(object sender, EventArgs e)
        {
            btnMinimize.BackColor = Color.Gray;
            btnMinimize.ForeColor = Color.White;
        }

        private void btnMinimize_MouseLeave(object sender, EventArgs e)
        {
            btnMinimize.BackColor = Color.WhiteSmoke;
            btnMinimize.ForeColor = Color.Black;
        }

        private void btnMinimize_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        private void btnSchliessen_MouseEnter(object sender, EventArgs e)
        {
            btnSchliessen.ForeColor = Color.Red;
            btnSchliessen.BackColor = Color.White;
        }

        private void btnSchliessen_MouseLeave(object sender, EventArgs e)
        {
            btnSchliessen.ForeColor = Color.Black;
            btnSchliessen.BackColor = Color.WhiteSmoke;
        }

        private void btnSchliessen_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Opens the link with the shell's default handler.
        /// </summary>
        private void lnkHomepage_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.example.com");
        }

        /// <summary>
        /// Collects every fit dimension on the active sheet into rows and sorts them by size. It
        /// then replaces any symbol definition of the same name, draws the header, the rows and the
        /// grid into a new definition, places one instance and closes the form.
        /// </summary>
        private void btnFitsList_Click(object sender, EventArgs e)
        {
            Inventor.DrawingDocument oDrawDoc = (Inventor.DrawingDocument)oApp.ActiveDocument;
            Inventor.Sheet oSheet = oDrawDoc.ActiveSheet;
            sNameSymbol = txtNameTP.Text + "\\" + oSheet.Name;

            List<DimensionRow> oPositionen = new List<DimensionRow>();
            // Marker in a dimension's formatted text that stands for the measured value. A fit
            // typed after it is read from there when the dimension has no fit tolerance.
            string sKennung = "<DimensionValue/>";
            int iKennungLaenge = sKennung.Length;

            foreach (Inventor.DrawingDimension oDrawDims in oSheet.DrawingDimensions)
            {

                try
                {
                    // Only linear and diameter general dimensions are considered; all others are
                    // skipped.
                    if (!(oDrawDims is Inventor.LinearGeneralDimension) && !(oDrawDims is Inventor.DiameterGeneralDimension))
                    {
                        continue;
                    }

                    double oOben = 0;
                    double oUnten = 0;
                    // ModelValue is in centimetres, the API's length unit, so multiplying by 10
                    // gives millimetres, rounded to the document's display precision. For example,
                    // 2.5 becomes 25.
                    double oDimWert = Math.Round(oDrawDims.ModelValue * 10, oUnitsOfMeasure.LengthDisplayPrecision);

                    string myText = "";
                    // A fit tolerance on the dimension takes priority over its text. The hole code
                    // is used when it is longer than one character, otherwise the shaft code, so
                    // with "H7" and "g6" both set the row shows "H7". If the table does not know
                    // that code for this size, the dimension is dropped.
                    if (oDrawDims.Tolerance.ToleranceType == Inventor.ToleranceTypeEnum.kLimitsFitsLinearTolerance || oDrawDims.Tolerance.ToleranceType == Inventor.ToleranceTypeEnum.kLimitsFitsShowTolerance)
                    {
                        if (oDrawDims.Tolerance.HoleTolerance.Length > 1)
                        {
                            myText = oDrawDims.Tolerance.HoleTolerance;
                        }
                        else
                        if (oDrawDims.Tolerance.ShaftTolerance.Length > 1)
                        {
                            myText = oDrawDims.Tolerance.ShaftTolerance;
                        }

                        if (!ToleranceTable.TryGetTolerance(oDimWert, myText, out oOben, out oUnten))
                        {
                            myText = "";
                        }
                    }
                    else if (oDrawDims.Text.FormattedText.Length > iKennungLaenge)
                    {
                        string sPassungsText = oDrawDims.Text.FormattedText;
                        // Keeps only what follows the marker, trimmed; for example,
                        // "<DimensionValue/> H7" gives "H7". Only codes that the table resolves
                        // for this size become rows.
                        sPassungsText = sPassungsText.Substring(sPassungsText.IndexOf(sKennung) + iKennungLaenge);
                        sPassungsText = sPassungsText.Trim();
                        if (ToleranceTable.TryGetTolerance(oDimWert, sPassungsText, out oOben, out oUnten))
                        {
                            myText = sPassungsText;
                        }
                    }

                    // An empty text means no usable fit was found, so that dimension adds no row.
                    if (myText.Length > 0)
                    {
                        DimensionRow oZeile = new DimensionRow();
                        oZeile.Length = oDimWert;
                        // The table deviations are divided by 1000 before display; for example, 25
                        // and -10 become 0.025 and -0.01.
                        oZeile.UpperTolerance = oOben / 1000;
                        oZeile.LowerTolerance = oUnten / 1000;
                        oZeile.Text = myText;
                        oPositionen.Add(oZeile);
                    }
                }
                catch
                {
                }
            }

            // Sorts rows by ascending size, smallest first. List.Sort is not stable, so rows of
            // equal size keep no fixed order.
            oPositionen.Sort((a, b) => a.Length.CompareTo(b.Length));

            // The table is drawn in the symbol sketch starting from the sheet centre.
            double dMitteX = oSheet.Width / 2.0;
            double dMitteY = oSheet.Height / 2.0;

            Inventor.SketchedSymbolDefinition oSymbolDef = null;
            // Instances on this sheet are deleted before the definition they use. When no
            // definition exists, the indexer throws and the catch skips the whole removal.
            try
            {
                oSymbolDef = oDrawDoc.SketchedSymbolDefinitions[sNameSymbol];

                foreach (Inventor.SketchedSymbol oSymbol in oSheet.SketchedSymbols)
                {
                    if (oSymbol.Name == sNameSymbol)
                    {
                        oSymbol.Delete();
                    }
                }
                oSymbolDef.Delete();
            }
            catch
            {
            }

            Inventor.Point2d oPunkt1 = null;
            Inventor.Point2d oPunkt2 = null;
            try
            {
                // Edit opens the new definition's sketch. From here on, any failure lands in the
                // catch below, which discards the edit.
                oSymbolDef = oDrawDoc.SketchedSymbolDefinitions.Add(sNameSymbol);
                Inventor.DrawingSketch oSketch;
                oSymbolDef.Edit(out oSketch);

                //Texthöhen [cm]
                double dHKopf = Math.Round((double)oUnitsOfMeasure.GetValueFromExpression(txtHHohesMaß.Text, "mm"), oUnitsOfMeasure.LengthDisplayPrecision);
                // The text is parsed with "mm" as the default unit, so "3.5" means 3.5 mm and
                // returns as 0.35 in the document's length unit. It is then rounded to the display
                // precision.
                double dHMass = Math.Round((double)oUnitsOfMeasure.GetValueFromExpression(txtHhocheschreiben.Text, "mm"), oUnitsOfMeasure.LengthDisplayPrecision);
                double dHTol = Math.Round((double)oUnitsOfMeasure.GetValueFromExpression(txtHocheschreiben.Text, "mm"), oUnitsOfMeasure.LengthDisplayPrecision);

                //Zeilenhöhe aus beiden Texthöhen
                double dZeilenHoehe = 2.0 * dHTol * 1.4;
                // Row height is the larger of 2.8 times the tolerance text height and 2.8 times
                // the size text height. For example, heights of 0.25 and 0.35 give 0.7 and 0.98,
                // so the row is 0.98 high.
                if (dHMass * 2.8 > dZeilenHoehe)
                    dZeilenHoehe = dHMass * 2.8;

                // The header is twice its text height. For top-to-bottom order both heights are
                // negated, so every cell's Y steps down the sheet; for example, the header runs
                // from the centre to the centre minus 0.7.
                double dKopfHoehe = dHKopf * 2.0;
                if (radO_U.Checked == true)
                {
                    dZeilenHoehe *= -1.0;
                    dKopfHoehe *= -1.0;
                }

                //Spaltenbreiten [cm]
                double dBreiteMass = Math.Round((double)oUnitsOfMeasure.GetValueFromExpression(txtBMaß.Text, "mm"), oUnitsOfMeasure.LengthDisplayPrecision);
                double dBreiteTol = Math.Round((double)oUnitsOfMeasure.GetValueFromExpression(txtBTol.Text, "mm"), oUnitsOfMeasure.LengthDisplayPrecision);

                double dX = dMitteX;
                double dY = dMitteY;
                Inventor.TextBoxes oTextBoxes = oSketch.TextBoxes;
                Inventor.SketchLines oLines = oSketch.SketchLines;

                // Top rule across both columns.
                oPunkt1 = oTG.CreatePoint2d(dX, dY);
                oPunkt2 = oTG.CreatePoint2d(dX + dBreiteMass + dBreiteTol, dY);
                oLines.AddByTwoPoints(oPunkt1, oPunkt2);

                //Spaltenkopf
                oPunkt1 = oTG.CreatePoint2d(dX, dY);
                // The header cell of the size column, centred in both directions. The font size
                // goes into StyleOverride, and Bold comes from the check box as "True" or "False".
                oPunkt2 = oTG.CreatePoint2d(dX + dBreiteMass, dY + dKopfHoehe);
                Inventor.TextBox oKopfMass = oTextBoxes.AddByRectangle(oPunkt1, oPunkt2, string.Concat("<StyleOverride FontSize='", dHKopf.ToString(), "' Bold='", chkBold.Checked.ToString(), "'>", txtHKMaß.Text, "</StyleOverride>"));
                oKopfMass.HorizontalJustification = Inventor.HorizontalTextAlignmentEnum.kAlignTextCenter;
                oKopfMass.VerticalJustification = Inventor.VerticalTextAlignmentEnum.kAlignTextMiddle;
                // The same point objects are shifted right and reused for the tolerance cell.
                oPunkt1.X = oPunkt1.X + dBreiteMass;

                oPunkt2.X = oPunkt1.X + dBreiteTol;
                Inventor.TextBox oKopfTol = oTextBoxes.AddByRectangle(oPunkt1, oPunkt2, string.Concat("<StyleOverride FontSize='", dHKopf.ToString(), "' Bold='", chkBold.Checked.ToString(), "'>", txtHKTol.Text, "</StyleOverride>"));
                oKopfTol.HorizontalJustification = Inventor.HorizontalTextAlignmentEnum.kAlignTextCenter;
                oKopfTol.VerticalJustification = Inventor.VerticalTextAlignmentEnum.kAlignTextMiddle;

                // oPunkt2 still sits at the right edge, so this rule spans the full width along
                // the bottom of the header.
                oPunkt1.X = dX;
                oPunkt1.Y = dY + dKopfHoehe;
                oLines.AddByTwoPoints(oPunkt1, oPunkt2);
                dY += dKopfHoehe;

                //Zeilen der Passungen
                for (int i = 0; i < oPositionen.Count; i++)
                {
                    // Each row draws two cells and a rule under them, then moves dY by the signed
                    // row height.
                    oPunkt1 = oTG.CreatePoint2d(dX, dY);
                    oPunkt2 = oTG.CreatePoint2d(dX + dBreiteMass, dY + dZeilenHoehe);
                    // The size cell shows the size and the fit code, for example "25 H7".
                    Inventor.TextBox oMass = oTextBoxes.AddByRectangle(oPunkt1, oPunkt2, string.Concat("<StyleOverride FontSize='", dHMass.ToString(), "'>", oPositionen[i].Length.ToString(), " ", oPositionen[i].Text, "</StyleOverride>"));
                    oMass.HorizontalJustification = Inventor.HorizontalTextAlignmentEnum.kAlignTextCenter;
                    oMass.VerticalJustification = Inventor.VerticalTextAlignmentEnum.kAlignTextMiddle;

                    // Both deviations are formatted with the current culture, for example "0.021 /
                    // 0" or "0,021 / 0".
                    string sToleranz = oPositionen[i].UpperTolerance.ToString() + " / " + oPositionen[i].LowerTolerance.ToString();
                    oPunkt1.X = oPunkt1.X + dBreiteMass;

                    oPunkt2.X = oPunkt1.X + dBreiteTol;
                    Inventor.TextBox oTol = oTextBoxes.AddByRectangle(oPunkt1, oPunkt2, string.Concat("<StyleOverride FontSize='", dHTol.ToString(), "'>", sToleranz, "</StyleOverride>"));
                    oTol.HorizontalJustification = Inventor.HorizontalTextAlignmentEnum.kAlignTextCenter;
                    oTol.VerticalJustification = Inventor.VerticalTextAlignmentEnum.kAlignTextMiddle;

                    oPunkt1.X = dX;
                    oPunkt1.Y = dY + dZeilenHoehe;
                    oLines.AddByTwoPoints(oPunkt1, oPunkt2);
                    dY += dZeilenHoehe;
                }

                //senkrechte Linien
                oPunkt1.X = dMitteX;
                // After the loop, oPunkt2.Y is the bottom of the last row, or of the header when
                // there are no rows. The three verticals run from the top rule down to that edge:
                // left side, column divider and right side.
                oPunkt1.Y = dMitteY;
                oPunkt2.X = dMitteX;
                oLines.AddByTwoPoints(oPunkt1, oPunkt2);
                oPunkt1.X = oPunkt1.X + dBreiteMass;
                oPunkt2.X = oPunkt2.X + dBreiteMass;
                oLines.AddByTwoPoints(oPunkt1, oPunkt2);
                oPunkt1.X = oPunkt1.X + dBreiteTol;
                oPunkt2.X = oPunkt2.X + dBreiteTol;
                oLines.AddByTwoPoints(oPunkt1, oPunkt2);

                // ExitEdit(true) keeps the sketch changes in the definition.
                oSymbolDef.ExitEdit(true);
            }
            catch
            {
                // On failure nothing is placed and the form stays open.
                MessageBox.Show(this, string.Concat("Das Symbol ", sNameSymbol, " konnte nicht erstellt werden."), Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                try
                {
                    // Discards the partial edit. Its own errors are swallowed so that the message
                    // above is the only report.
                    oSymbolDef.ExitEdit(false);
                }
                catch
                {
                }
                return;
            }

            // oPunkt2.X is the right edge, so the width covers both columns. The height is taken
            // as an absolute value because the rows may run downward.
            double dBreite = oPunkt2.X - dMitteX;
            double dHoehe = Math.Abs(oPunkt2.Y - dMitteY);
            Inventor.TitleBlock oTitleBlock = oSheet.TitleBlock;
            Inventor.Point2d oEinfuegePunkt = oTG.CreatePoint2d(0, 0);

            // Positions are measured from the title block's range box. For example, position 1
            // with a minimum X of 20 and a width of 5.5 gives X = 22.75, with Y half the table
            // height above the top of the block. Position 3 lies left of the block. Without a
            // title block, or with radPos4 checked, the point stays at (0, 0).
            if (oTitleBlock != null)
            {
                if (radPos1.Checked)
                {
                    oEinfuegePunkt.X = oTitleBlock.RangeBox.MinPoint.X + 0.5 * dBreite;
                    oEinfuegePunkt.Y = oTitleBlock.RangeBox.MaxPoint.Y + 0.5 * dHoehe;
                }
                else if (radPos2.Checked)
                {
                    oEinfuegePunkt.X = oTitleBlock.RangeBox.MaxPoint.X - 0.5 * dBreite;
                    oEinfuegePunkt.Y = oTitleBlock.RangeBox.MaxPoint.Y + 0.5 * dHoehe;
                }
                else if (radPos3.Checked)
                {
                    oEinfuegePunkt.X = oTitleBlock.RangeBox.MinPoint.X - 0.5 * dBreite;
                    oEinfuegePunkt.Y = oTitleBlock.RangeBox.MinPoint.Y + 0.5 * dHoehe;
                }
            }

            // The instance is placed without rotation at scale 1.
            oSheet.SketchedSymbols.Add(oSymbolDef, oEinfuegePunkt, 0, 1);

            // Closing runs FormClosing, which stores the dialog's values.
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Settings are saved on every close once they were shown, including cancel and close
        /// after creation.
        /// </summary>
        private void frmPassungsliste_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (oUnitsOfMeasure != null)
                saveFormSetting();
        }

        /// <summary>
        /// The stored position is matched by name suffix; for example, "2" checks radPos2 and
        /// clears every other radio button. pictureBox1 sits in the same group and is skipped by
        /// the type test.
        /// </summary>
        private void setcontrols()
        {

            string position = global::InventorTools.Properties.Settings.Default.Position;

            foreach (Control item in grpPos.Controls)
            {
                if (item is RadioButton)
                {
                    RadioButton myRadio = (RadioButton)item;
                    if (myRadio.Name.EndsWith(position))
                    {
                        myRadio.Checked = true;
                    }
                    else
                    {
                        myRadio.Checked = false;
                    }
                }
            }

            if (global::InventorTools.Properties.Settings.Default.ObenUnten == true)
            {
                radO_U.Checked = true;
                radU_O.Checked = false;
            }
            else
            {
                radO_U.Checked = false;
                radU_O.Checked = true;
            }

            // Sizes are stored as text, so units the user typed are restored exactly as entered.
            txtNameTP.Text = global::InventorTools.Properties.Settings.Default.NameSymbol;
            txtBTol.Text = global::InventorTools.Properties.Settings.Default.SpaltenbreiteTol;
            txtHHohesMaß.Text = global::InventorTools.Properties.Settings.Default.TexthöheSpaltenkopf;
            txtHKMaß.Text = global::InventorTools.Properties.Settings.Default.TextSpaltenkopfMaß;
            txtBMaß.Text = global::InventorTools.Properties.Settings.Default.SpaltenbreiteMaß;
            chkBold.Checked = global::InventorTools.Properties.Settings.Default.SpaltenkopfBold;
            txtHKTol.Text = global::InventorTools.Properties.Settings.Default.TextSpaltenkopfTol;
            txtHhocheschreiben.Text = global::InventorTools.Properties.Settings.Default.TexthöheMaß;
            txtHocheschreiben.Text = global::InventorTools.Properties.Settings.Default.TexthöheToleranz;
        }

        /// <summary>
        /// Mirrors setcontrols for every value it restores, adding the window location.
        /// </summary>
        private void saveFormSetting()
        {

            foreach (Control item in grpPos.Controls)
            {
                if (item is RadioButton)
                {
                    RadioButton myRadio = (RadioButton)item;
                    if (myRadio.Checked == true)
                    {
                        // For example, radPos3 stores "3", which setcontrols matches with
                        // EndsWith. The loop stops at the first checked radio button.
                        global::InventorTools.Properties.Settings.Default.Position = myRadio.Name.Substring(myRadio.Name.Length - 1);
                        break;
                    }
                }

            }

            global::InventorTools.Properties.Settings.Default.ObenUnten = radO_U.Checked;

            global::InventorTools.Properties.Settings.Default.NameSymbol = txtNameTP.Text;
            global::InventorTools.Properties.Settings.Default.SpaltenbreiteTol = txtBTol.Text;
            global::InventorTools.Properties.Settings.Default.TexthöheSpaltenkopf = txtHHohesMaß.Text;
            global::InventorTools.Properties.Settings.Default.TextSpaltenkopfMaß = txtHKMaß.Text;
            global::InventorTools.Properties.Settings.Default.SpaltenbreiteMaß = txtBMaß.Text;
            global::InventorTools.Properties.Settings.Default.SpaltenkopfBold = chkBold.Checked;
            global::InventorTools.Properties.Settings.Default.TextSpaltenkopfTol = txtHKTol.Text;
            global::InventorTools.Properties.Settings.Default.TexthöheMaß = txtHhocheschreiben.Text;
            global::InventorTools.Properties.Settings.Default.TexthöheToleranz = txtHocheschreiben.Text;
            // The location is saved unchanged; Load raises negative coordinates to 0 when it reads
            // them back.
            global::InventorTools.Properties.Settings.Default.LetztePos = Location;

            // Writes the values so the next Load reads them.
            global::InventorTools.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// F1, the help button and the caption help button all show help keyed by the form's Text.
        /// </summary>
        private void frmPassungsliste_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ITHilfe.Anzeigen(Text);
        }

        /// <summary>
        /// Setting Cancel suppresses the default handling, which would otherwise switch the cursor
        /// into help mode.
        /// </summary>
        private void frmPassungsliste_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            ITHilfe.Anzeigen(Text);
            e.Cancel = true;
        }

        private void btnHilfe_Click(object sender, EventArgs e)
        {
            ITHilfe.Anzeigen(Text);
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
        /// Sets the designer layout and defaults, which setcontrols overwrites in Load. The create,
        /// cancel, help and form events are wired here, while the title bar handlers are attached
        /// in Load. CancelButton makes Esc click btnCancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.radPos1 = new RadioButton();
            this.radPos2 = new RadioButton();
            this.radPos3 = new RadioButton();
            this.radPos4 = new RadioButton();
            this.grpRichtung = new GroupBox();
            this.radU_O = new RadioButton();
            this.radO_U = new RadioButton();
            this.grpTexthoehe = new GroupBox();
            this.chkBold = new CheckBox();
            this.txtHocheschreiben = new TextBox();
            this.txtHhocheschreiben = new TextBox();
            this.lblHTol = new Label();
            this.txtHHohesMaß = new TextBox();
            this.lblHMaß = new Label();
            this.lblHKopf = new Label();
            this.lblKMaß = new Label();
            this.txtHKTol = new TextBox();
            this.txtHKMaß = new TextBox();
            this.grpSpalten = new GroupBox();
            this.txtBTol = new TextBox();
            this.txtBMaß = new TextBox();
            this.lblBTol = new Label();
            this.lblKTol = new Label();
            this.lblBMaß = new Label();
            this.btnCancel = new Button();
            this.btnErstellen = new Button();
            this.grpName = new GroupBox();
            this.txtNameTP = new TextBox();
            this.pnlTitelBar = new Panel();
            this.lblUntertitel = new Label();
            this.btnMinimize = new Button();
            this.btnSchliessen = new Button();
            this.lblTitel = new Label();
            this.lnkHomepage = new LinkLabel();
            this.pnlUnten = new Panel();
            this.btnHilfe = new Button();
            this.pnlInhalt = new Panel();
            this.grpPos = new GroupBox();
            this.pictureBox1 = new PictureBox();
            this.grpRichtung.SuspendLayout();
            this.grpTexthoehe.SuspendLayout();
            this.grpSpalten.SuspendLayout();
            this.grpName.SuspendLayout();
            this.pnlTitelBar.SuspendLayout();
            this.pnlUnten.SuspendLayout();
            this.pnlInhalt.SuspendLayout();
            this.grpPos.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // radPos1
            // 
            this.radPos1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.radPos1.AutoSize = true;
            this.radPos1.BackColor = Color.Transparent;
            this.radPos1.Checked = true;
            this.radPos1.Location = new Point(127, 96);
            this.radPos1.Name = "radPos1";
            this.radPos1.Size = new Size(14, 13);
            this.radPos1.TabIndex = 0;
            this.radPos1.TabStop = true;
            this.radPos1.UseVisualStyleBackColor = false;
            // 
            // radPos2
            // 
            this.radPos2.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.radPos2.AutoSize = true;
            this.radPos2.BackColor = Color.Transparent;
            this.radPos2.Location = new Point(184, 96);
            this.radPos2.Name = "radPos2";
            this.radPos2.Size = new Size(14, 13);
            this.radPos2.TabIndex = 1;
            this.radPos2.UseVisualStyleBackColor = false;
            // 
            // radPos3
            // 
            this.radPos3.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.radPos3.AutoSize = true;
            this.radPos3.BackColor = Color.Transparent;
            this.radPos3.Location = new Point(106, 133);
            this.radPos3.Name = "radPos3";
            this.radPos3.Size = new Size(14, 13);
            this.radPos3.TabIndex = 2;
            this.radPos3.UseVisualStyleBackColor = false;
            // 
            // radPos4
            // 
            this.radPos4.AutoSize = true;
            this.radPos4.BackColor = Color.Transparent;
            this.radPos4.Location = new Point(184, 26);
            this.radPos4.Name = "radPos4";
            this.radPos4.Size = new Size(14, 13);
            this.radPos4.TabIndex = 3;
            this.radPos4.UseVisualStyleBackColor = false;
            this.radPos4.Visible = false;
            // 
            // grpRichtung
            // 
            this.grpRichtung.Controls.Add(this.radU_O);
            this.grpRichtung.Controls.Add(this.radO_U);
            this.grpRichtung.Location = new Point(12, 173);
            this.grpRichtung.Name = "grpRichtung";
            this.grpRichtung.Size = new Size(75, 70);
            this.grpRichtung.TabIndex = 1;
            this.grpRichtung.TabStop = false;
            this.grpRichtung.Text = "Richtung";
            // 
            // radU_O
            // 
            this.radU_O.Appearance = Appearance.Button;
            this.radU_O.Image = global::InventorTools.Properties.Resources.ResourceBitmap8;
            this.radU_O.Location = new Point(40, 20);
            this.radU_O.Name = "radU_O";
            this.radU_O.Size = new Size(28, 34);
            this.radU_O.TabIndex = 1;
            this.radU_O.UseVisualStyleBackColor = true;
            // 
            // radO_U
            // 
            this.radO_U.Appearance = Appearance.Button;
            this.radO_U.Checked = true;
            this.radO_U.Image = global::InventorTools.Properties.Resources.ResourceBitmap5;
            this.radO_U.Location = new Point(6, 19);
            this.radO_U.Name = "radO_U";
            this.radO_U.Size = new Size(28, 34);
            this.radO_U.TabIndex = 0;
            this.radO_U.TabStop = true;
            this.radO_U.UseVisualStyleBackColor = true;
            // 
            // grpTexthoehe
            // 
            this.grpTexthoehe.Controls.Add(this.chkBold);
            this.grpTexthoehe.Controls.Add(this.txtHocheschreiben);
            this.grpTexthoehe.Controls.Add(this.txtHhocheschreiben);
            this.grpTexthoehe.Controls.Add(this.lblHTol);
            this.grpTexthoehe.Controls.Add(this.txtHHohesMaß);
            this.grpTexthoehe.Controls.Add(this.lblHMaß);
            this.grpTexthoehe.Controls.Add(this.lblHKopf);
            this.grpTexthoehe.Location = new Point(241, 6);
            this.grpTexthoehe.Name = "grpTexthoehe";
            this.grpTexthoehe.Size = new Size(240, 100);
            this.grpTexthoehe.TabIndex = 3;
            this.grpTexthoehe.TabStop = false;
            this.grpTexthoehe.Text = "Texthöhen";
            // 
            // chkBold
            // 
            this.chkBold.Appearance = Appearance.Button;
            this.chkBold.Checked = true;
            this.chkBold.CheckState = CheckState.Checked;
            this.chkBold.Cursor = Cursors.Hand;
            this.chkBold.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.chkBold.Location = new Point(202, 19);
            this.chkBold.Name = "chkBold";
            this.chkBold.Size = new Size(21, 24);
            this.chkBold.TabIndex = 2;
            this.chkBold.Text = "F";
            this.chkBold.TextAlign = ContentAlignment.MiddleCenter;
            this.chkBold.UseVisualStyleBackColor = true;
            // 
            // txtHocheschreiben
            // 
            this.txtHocheschreiben.Location = new Point(137, 71);
            this.txtHocheschreiben.Name = "txtHocheschreiben";
            this.txtHocheschreiben.Size = new Size(59, 22);
            this.txtHocheschreiben.TabIndex = 6;
            this.txtHocheschreiben.Text = "2.5";
            // 
            // txtHhocheschreiben
            // 
            this.txtHhocheschreiben.Location = new Point(137, 45);
            this.txtHhocheschreiben.Name = "txtHhocheschreiben";
            this.txtHhocheschreiben.Size = new Size(59, 22);
            this.txtHhocheschreiben.TabIndex = 4;
            this.txtHhocheschreiben.Text = "3.5";
            // 
            // lblHTol
            // 
            this.lblHTol.AutoSize = true;
            this.lblHTol.Location = new Point(6, 74);
            this.lblHTol.Name = "lblHTol";
            this.lblHTol.Size = new Size(100, 13);
            this.lblHTol.TabIndex = 5;
            this.lblHTol.Text = "Texthöhe Toleranz:";
            // 
            // txtHHohesMaß
            // 
            this.txtHHohesMaß.Location = new Point(137, 19);
            this.txtHHohesMaß.Name = "txtHHohesMaß";
            this.txtHHohesMaß.Size = new Size(59, 22);
            this.txtHHohesMaß.TabIndex = 1;
            this.txtHHohesMaß.Text = "3.5";
            // 
            // lblHMaß
            // 
            this.lblHMaß.AutoSize = true;
            this.lblHMaß.Location = new Point(6, 48);
            this.lblHMaß.Name = "lblHMaß";
            this.lblHMaß.Size = new Size(79, 13);
            this.lblHMaß.TabIndex = 3;
            this.lblHMaß.Text = "Texthöhe Maß:";
            // 
            // lblHKopf
            // 
            this.lblHKopf.AutoSize = true;
            this.lblHKopf.Location = new Point(6, 22);
            this.lblHKopf.Name = "lblHKopf";
            this.lblHKopf.Size = new Size(120, 13);
            this.lblHKopf.TabIndex = 0;
            this.lblHKopf.Text = "Texthöhe Spaltenkopf:";
            // 
            // lblKMaß
            // 
            this.lblKMaß.AutoSize = true;
            this.lblKMaß.Location = new Point(5, 48);
            this.lblKMaß.Name = "lblKMaß";
            this.lblKMaß.Size = new Size(118, 13);
            this.lblKMaß.TabIndex = 2;
            this.lblKMaß.Text = "Spaltenkopf Maß:";
            // 
            // txtHKTol
            // 
            this.txtHKTol.Location = new Point(136, 97);
            this.txtHKTol.Name = "txtHKTol";
            this.txtHKTol.Size = new Size(59, 22);
            this.txtHKTol.TabIndex = 7;
            this.txtHKTol.Text = "Toleranz";
            // 
            // txtHKMaß
            // 
            this.txtHKMaß.Location = new Point(136, 45);
            this.txtHKMaß.Name = "txtHKMaß";
            this.txtHKMaß.Size = new Size(59, 22);
            this.txtHKMaß.TabIndex = 3;
            this.txtHKMaß.Text = "Maß";
            // 
            // grpSpalten
            // 
            this.grpSpalten.Controls.Add(this.txtBTol);
            this.grpSpalten.Controls.Add(this.txtHKTol);
            this.grpSpalten.Controls.Add(this.txtBMaß);
            this.grpSpalten.Controls.Add(this.lblBTol);
            this.grpSpalten.Controls.Add(this.lblKTol);
            this.grpSpalten.Controls.Add(this.lblKMaß);
            this.grpSpalten.Controls.Add(this.lblBMaß);
            this.grpSpalten.Controls.Add(this.txtHKMaß);
            this.grpSpalten.Location = new Point(242, 112);
            this.grpSpalten.Name = "grpSpalten";
            this.grpSpalten.Size = new Size(239, 132);
            this.grpSpalten.TabIndex = 4;
            this.grpSpalten.TabStop = false;
            this.grpSpalten.Text = "Spalten";
            // 
            // txtBTol
            // 
            this.txtBTol.Location = new Point(136, 71);
            this.txtBTol.Name = "txtBTol";
            this.txtBTol.Size = new Size(59, 22);
            this.txtBTol.TabIndex = 5;
            this.txtBTol.Text = "30";
            // 
            // txtBMaß
            // 
            this.txtBMaß.Location = new Point(136, 19);
            this.txtBMaß.Name = "txtBMaß";
            this.txtBMaß.Size = new Size(59, 22);
            this.txtBMaß.TabIndex = 1;
            this.txtBMaß.Text = "25";
            // 
            // lblBTol
            // 
            this.lblBTol.AutoSize = true;
            this.lblBTol.Location = new Point(5, 74);
            this.lblBTol.Name = "lblBTol";
            this.lblBTol.Size = new Size(122, 13);
            this.lblBTol.TabIndex = 4;
            this.lblBTol.Text = "Spaltenbreite Toleranz:";
            // 
            // lblKTol
            // 
            this.lblKTol.Location = new Point(5, 97);
            this.lblKTol.Name = "lblKTol";
            this.lblKTol.Size = new Size(112, 29);
            this.lblKTol.TabIndex = 6;
            this.lblKTol.Text = "Spaltenkopf Toleranz:";
            // 
            // lblBMaß
            // 
            this.lblBMaß.AutoSize = true;
            this.lblBMaß.Location = new Point(5, 22);
            this.lblBMaß.Name = "lblBMaß";
            this.lblBMaß.Size = new Size(101, 13);
            this.lblBMaß.TabIndex = 0;
            this.lblBMaß.Text = "Spaltenbreite Maß:";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(414, 12);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Abbrechen";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnErstellen
            // 
            this.btnErstellen.DialogResult = DialogResult.Cancel;
            this.btnErstellen.Location = new Point(322, 12);
            this.btnErstellen.Name = "btnErstellen";
            this.btnErstellen.Size = new Size(85, 23);
            this.btnErstellen.TabIndex = 6;
            this.btnErstellen.Text = "Erstellen";
            this.btnErstellen.UseVisualStyleBackColor = true;
            this.btnErstellen.Click += new EventHandler(this.btnFitsList_Click);
            // 
            // grpName
            // 
            this.grpName.Controls.Add(this.txtNameTP);
            this.grpName.Location = new Point(93, 173);
            this.grpName.Name = "grpName";
            this.grpName.Size = new Size(132, 71);
            this.grpName.TabIndex = 2;
            this.grpName.TabStop = false;
            this.grpName.Text = "Name Symbol";
            // 
            // txtNameTP
            // 
            this.txtNameTP.Location = new Point(7, 27);
            this.txtNameTP.Name = "txtNameTP";
            this.txtNameTP.Size = new Size(119, 22);
            this.txtNameTP.TabIndex = 0;
            this.txtNameTP.Text = "Passungstabelle";
            // 
            // pnlTitelBar
            // 
            this.pnlTitelBar.BackColor = Color.WhiteSmoke;
            this.pnlTitelBar.Controls.Add(this.lblUntertitel);
            this.pnlTitelBar.Controls.Add(this.btnMinimize);
            this.pnlTitelBar.Controls.Add(this.btnSchliessen);
            this.pnlTitelBar.Controls.Add(this.lblTitel);
            this.pnlTitelBar.Controls.Add(this.lnkHomepage);
            this.pnlTitelBar.Dock = DockStyle.Top;
            this.pnlTitelBar.Location = new Point(0, 0);
            this.pnlTitelBar.Name = "pnlTitelBar";
            this.pnlTitelBar.Size = new Size(498, 69);
            this.pnlTitelBar.TabIndex = 87;
            // 
            // lblUntertitel
            // 
            this.lblUntertitel.AutoSize = true;
            this.lblUntertitel.Location = new Point(15, 45);
            this.lblUntertitel.Margin = new Padding(6);
            this.lblUntertitel.Name = "lblUntertitel";
            this.lblUntertitel.Size = new Size(104, 13);
            this.lblUntertitel.TabIndex = 33;
            this.lblUntertitel.Text = "Passungstabelle";
            // 
            // btnMinimize
            // 
            this.btnMinimize.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnMinimize.FlatAppearance.BorderSize = 0;
            this.btnMinimize.FlatStyle = FlatStyle.Flat;
            this.btnMinimize.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnMinimize.Location = new Point(444, 3);
            this.btnMinimize.Name = "btnMinimize";
            this.btnMinimize.Size = new Size(24, 24);
            this.btnMinimize.TabIndex = 1;
            this.btnMinimize.Text = "_";
            this.btnMinimize.UseVisualStyleBackColor = true;
            // 
            // btnSchliessen
            // 
            this.btnSchliessen.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSchliessen.DialogResult = DialogResult.Cancel;
            this.btnSchliessen.FlatAppearance.BorderSize = 0;
            this.btnSchliessen.FlatStyle = FlatStyle.Flat;
            this.btnSchliessen.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnSchliessen.Location = new Point(471, 3);
            this.btnSchliessen.Name = "btnSchliessen";
            this.btnSchliessen.Size = new Size(24, 24);
            this.btnSchliessen.TabIndex = 2;
            this.btnSchliessen.Text = "X";
            this.btnSchliessen.UseVisualStyleBackColor = true;
            // 
            // lblTitel
            // 
            this.lblTitel.AutoSize = true;
            this.lblTitel.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTitel.ForeColor = Color.FromArgb(8, 82, 161);
            this.lblTitel.Location = new Point(3, 9);
            this.lblTitel.Name = "lblTitel";
            this.lblTitel.Size = new Size(273, 30);
            this.lblTitel.TabIndex = 0;
            this.lblTitel.Text = "Passungstabelle";
            // 
            // lnkHomepage
            // 
            this.lnkHomepage.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lnkHomepage.AutoSize = true;
            this.lnkHomepage.Location = new Point(363, 46);
            this.lnkHomepage.Margin = new Padding(0);
            this.lnkHomepage.Name = "lnkHomepage";
            this.lnkHomepage.Size = new Size(126, 13);
            this.lnkHomepage.TabIndex = 32;
            this.lnkHomepage.TabStop = true;
            this.lnkHomepage.Text = "www.example.com";
            // 
            // pnlUnten
            // 
            this.pnlUnten.BackColor = Color.WhiteSmoke;
            this.pnlUnten.Controls.Add(this.btnHilfe);
            this.pnlUnten.Controls.Add(this.btnCancel);
            this.pnlUnten.Controls.Add(this.btnErstellen);
            this.pnlUnten.Dock = DockStyle.Bottom;
            this.pnlUnten.Location = new Point(0, 361);
            this.pnlUnten.Name = "pnlUnten";
            this.pnlUnten.Size = new Size(498, 47);
            this.pnlUnten.TabIndex = 88;
            // 
            // btnHilfe
            // 
            this.btnHilfe.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnHilfe.Image = global::InventorTools.Properties.Resources.ResourceBitmap4;
            this.btnHilfe.Location = new Point(292, 12);
            this.btnHilfe.Name = "btnHilfe";
            this.btnHilfe.Size = new Size(24, 24);
            this.btnHilfe.TabIndex = 50;
            this.btnHilfe.UseVisualStyleBackColor = true;
            this.btnHilfe.Click += new EventHandler(this.btnHilfe_Click);
            // 
            // pnlInhalt
            // 
            this.pnlInhalt.BackColor = SystemColors.Control;
            this.pnlInhalt.Controls.Add(this.grpPos);
            this.pnlInhalt.Controls.Add(this.grpRichtung);
            this.pnlInhalt.Controls.Add(this.grpTexthoehe);
            this.pnlInhalt.Controls.Add(this.grpName);
            this.pnlInhalt.Controls.Add(this.grpSpalten);
            this.pnlInhalt.Dock = DockStyle.Fill;
            this.pnlInhalt.Location = new Point(0, 69);
            this.pnlInhalt.Name = "pnlInhalt";
            this.pnlInhalt.Size = new Size(498, 292);
            this.pnlInhalt.TabIndex = 89;
            // 
            // grpPos
            // 
            this.grpPos.Controls.Add(this.radPos1);
            this.grpPos.Controls.Add(this.radPos2);
            this.grpPos.Controls.Add(this.radPos4);
            this.grpPos.Controls.Add(this.radPos3);
            this.grpPos.Controls.Add(this.pictureBox1);
            this.grpPos.Location = new Point(12, 6);
            this.grpPos.Name = "grpPos";
            this.grpPos.Size = new Size(213, 161);
            this.grpPos.TabIndex = 0;
            this.grpPos.TabStop = false;
            this.grpPos.Text = "Position";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pictureBox1.Image = global::InventorTools.Properties.Resources.ResourceBitmap1;
            this.pictureBox1.Location = new Point(6, 19);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(200, 133);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // frmPassungsliste
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(498, 408);
            this.Controls.Add(this.pnlInhalt);
            this.Controls.Add(this.pnlUnten);
            this.Controls.Add(this.pnlTitelBar);
            this.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = Color.FromArgb(96, 95, 94);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "frmPassungsliste";
            this.Text = "Passungstabelle";
            this.HelpButtonClicked += new CancelEventHandler(this.frmPassungsliste_HelpButtonClicked);
            this.FormClosing += new FormClosingEventHandler(this.frmPassungsliste_FormClosing);
            this.Load += new EventHandler(this.frmPassungsliste_Load);
            this.HelpRequested += new HelpEventHandler(this.frmPassungsliste_HelpRequested);
            this.grpRichtung.ResumeLayout(false);
            this.grpTexthoehe.ResumeLayout(false);
            this.grpTexthoehe.PerformLayout();
            this.grpSpalten.ResumeLayout(false);
            this.grpSpalten.PerformLayout();
            this.grpName.ResumeLayout(false);
            this.grpName.PerformLayout();
            this.pnlTitelBar.ResumeLayout(false);
            this.pnlTitelBar.PerformLayout();
            this.pnlUnten.ResumeLayout(false);
            this.pnlInhalt.ResumeLayout(false);
            this.grpPos.ResumeLayout(false);
            this.grpPos.PerformLayout();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// One row of the fit table: Length is the rounded size in millimetres, Text is the fit
        /// code, and the two tolerances are the table deviations divided by 1000.
        /// </summary>
        private struct DimensionRow
        {
            public double Length;
            public string Text;
            public double UpperTolerance;
            public double LowerTolerance;
        }
    }
}

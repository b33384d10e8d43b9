/*
 * Builds barcodes as geometry in an Inventor drawing's sketched symbols, and stores the barcode
 * settings as attributes so they can be read back later. Init must run before the geometry
 * helpers, because they build points, colours and collections through the static application
 * objects it stores. GetBarcodeType maps a display name to a BarcodeLib type. GetBarcodeLines
 * turns the encoded modules into bar rectangles in tenths of a sketch unit. Those rectangles go to
 * the drawing helpers, which divide by 10 when they create sketch lines, fill regions or text.
 */
using BarcodeLib;
using System;
using System.Drawing;
using System.Windows.Forms;
using Inventor;
using InventorTools;

namespace ITBarcodeSketchedSymbol
{
    public class SketchedSymbolLib
    {
        public static Inventor.Application oApp;
        private static Inventor.TransientGeometry sk_oTG;      // Für Punktberechnungen
        private static Inventor.TransientObjects sk_oTO;       // Für das Erstellen neuer Objekte

        /// <summary>
        /// Every other method reads oApp, sk_oTG or sk_oTO, so calling any of them before this
        /// leaves those fields null.
        /// </summary>
        public static void Init(Inventor.Application _oApp)
        {
            oApp = _oApp;

            sk_oTG = oApp.TransientGeometry;
            sk_oTO = oApp.TransientObjects;
        }

        /// <summary>
        /// Für die Apprentice Version kann der Barcode mit dem Inventor API editiert werden. Aber mit diesen Attributen redundant gespeichert werden.
        /// </summary>
        public static void AttributeSchreiben(Inventor.AttributeSets oAttSets, string selectedEncodingType, string rawData, string formel, bool wertAlsText, string BxH)
        {
            // Every exception is swallowed, so a failure part way leaves the attributes already
            // written in place and the rest unchanged.
            try
            {
                // Reuses the "Barcode" set if it exists, so repeated calls overwrite values
                // instead of adding duplicates.
                Inventor.AttributeSet oAttSet;
                if (oAttSets.NameIsUsed["Barcode"])
                    oAttSet = oAttSets["Barcode"];
                else
                    oAttSet = oAttSets.Add("Barcode", true);

                if (oAttSet.NameIsUsed["selectedEncodingType"])
                    oAttSet["selectedEncodingType"].Value = selectedEncodingType;
                else
                    oAttSet.Add("selectedEncodingType", Inventor.ValueTypeEnum.kStringType, selectedEncodingType);

                // The stored names are crossed: attribute "rawData" holds formel and "data" holds
                // rawData; AttributeLesen reads them back with the same pairing, so both methods
                // must change together.
                if (oAttSet.NameIsUsed["rawData"])
                    oAttSet["rawData"].Value = formel;
                else
                    oAttSet.Add("rawData", Inventor.ValueTypeEnum.kStringType, formel);

                if (oAttSet.NameIsUsed["data"])
                    oAttSet["data"].Value = rawData;
                else
                    oAttSet.Add("data", Inventor.ValueTypeEnum.kStringType, rawData);

                // The bool is stored as its ToString text ("True"/"False"), which AttributeLesen
                // compares against true.ToString().
                if (oAttSet.NameIsUsed["wertAlsText"])
                    oAttSet["wertAlsText"].Value = wertAlsText.ToString();
                else
                    oAttSet.Add("wertAlsText", Inventor.ValueTypeEnum.kStringType, wertAlsText.ToString());

                if (oAttSet.NameIsUsed["BxH"])
                    oAttSet["BxH"].Value = BxH;
                else
                    oAttSet.Add("BxH", Inventor.ValueTypeEnum.kStringType, BxH);
            }
            catch { }
        }

        /// <summary>
        /// Mirrors AttributeSchreiben: "data" fills rawData and "rawData" fills formel.
        /// </summary>
        public static void AttributeLesen(Inventor.AttributeSets oAttSets, out string rawData, out string formel, out string selectedEncodingType, out bool wertAlsText, out string BxH)
        {
            // With no "Barcode" set, every output gets its default: empty strings and false.
            if (!oAttSets.NameIsUsed["Barcode"])
            {
                rawData = "";
                formel = "";
                selectedEncodingType = "";
                wertAlsText = false;
                BxH = "";
                return;
            }

            Inventor.AttributeSet oAttSet = oAttSets["Barcode"];
            // Each attribute falls back to its default on its own, so a set with only some entries
            // still reads without error.
            if (!oAttSet.NameIsUsed["selectedEncodingType"])
                selectedEncodingType = "";
            else
                selectedEncodingType = (string)oAttSet["selectedEncodingType"].Value;

            if (!oAttSet.NameIsUsed["data"])
                rawData = "";
            else
                rawData = (string)oAttSet["data"].Value;

            if (!oAttSet.NameIsUsed["rawData"])
                formel = "";
            else
                formel = (string)oAttSet["rawData"].Value;

            // Any stored text other than "True" reads as false.
            if (!oAttSet.NameIsUsed["wertAlsText"])
                wertAlsText = false;
            else
                wertAlsText = (string)oAttSet["wertAlsText"].Value == true.ToString();

            if (!oAttSet.NameIsUsed["BxH"])
                BxH = "";
            else
                BxH = (string)oAttSet["BxH"].Value;
        }

        /// <summary>
        /// Kodiert den Text und gibt die Striche als Rechtecke zurück, in Zehntel der Skizzeneinheit, wie
        /// CreateRectangleFilled sie zeichnet: die Module gleich breit über die Breite verteilt, jeder Strich von 0 bis
        /// zur Höhe. Ein Text, den die Codierung nicht fassen kann, wirft.
        /// </summary>
        public static System.Collections.Generic.List<RectangleF> GetBarcodeLines(BarcodeLib.Barcode barcode, BarcodeLib.TYPE type, string text, int breite, int höhe)
        {
            // Encode throws when the text does not fit the chosen type, and that exception reaches
            // the caller.
            barcode.Encode(type, text);
            // EncodedValue is a string of '0' and '1' characters, one per module; a '1' is a bar
            // module.
            string module = barcode.EncodedValue;
            // Each module gets an equal share of the width, for example breite 70 over 7 modules
            // gives 10 per module.
            float modulBreite = (float)breite / module.Length;
            System.Collections.Generic.List<RectangleF> striche = new System.Collections.Generic.List<RectangleF>();

            // With an empty module string the loop does not run and an empty list is returned.
            for (int start = 0; start < module.Length; start++)
            {
                if (module[start] != '1')
                    continue;

                // Extends the run across adjacent '1' modules so that neighbouring bar modules
                // become one rectangle.
                int ende = start;
                while (ende + 1 < module.Length && module[ende + 1] == '1')
                    ende++;

                // Example: modules "0110100" with modulBreite 10 give a rectangle at x 10 with
                // width 20, then one at x 40 with width 10.
                striche.Add(new RectangleF(start * modulBreite, 0f, (ende - start + 1) * modulBreite, höhe));
                // Jumps to the run's last module; the loop increment then lands on the '0' after
                // it or ends the loop.
                start = ende;
            }

            return striche;
        }

        /// <summary>
        /// Draws a rectangle in tenths of a sketch unit either as a black filled region or as one
        /// vertical line whose weight equals the rectangle width.
        /// </summary>
        public static void CreateRectangleFilled(Inventor.DrawingSketch oDrwSketch, RectangleF rect, bool gefüllteRechtecke = false)
        {
            if (gefüllteRechtecke)
            {
                Profile oProfile = CreateRectangleProfile(oDrwSketch, rect);
                // Opaque black, matching the drawn bars.
                Inventor.Color oColor = sk_oTO.CreateColor(0, 0, 0, 1d);
                oDrwSketch.SketchFillRegions.Add(oProfile, oColor);
                return;
            }

            // Places the line at the horizontal middle of the rectangle; for X 10 and width 20
            // this gives x = (10 + 30) / 2 / 10 = 2.
            double x = (rect.X + rect.Right) / 2d / 10d;
            Inventor.Point2d p1 = sk_oTG.CreatePoint2d(x, rect.Y / 10d);
            Inventor.Point2d p2 = sk_oTG.CreatePoint2d(x, rect.Bottom / 10d);

            // Line weight is the rectangle width in sketch units, so the line covers the full bar
            // width; width 20 gives weight 2.
            oDrwSketch.SketchLines.AddByTwoPoints(p2, p1).LineWeight = Math.Abs(rect.Right - rect.X) / 10f;
        }

        /// <summary>
        /// Erstellt ein Rechteck an gegebener Stelle mit den Koordinaten des übergebenen RectangleF-Objektes und gibt dessen Profil zurück
        /// </summary>
        public static Profile CreateRectangleProfile(Inventor.DrawingSketch oDrwSketch, RectangleF rect)
        {
            // Builds the profile from the four lines that CreateRectangle appends to the end of
            // SketchLines.
            CreateRectangle(oDrwSketch, rect);

            ObjectCollection oObjC = sk_oTO.CreateObjectCollection();

            // SketchLines is indexed from 1, so Count-3 through Count selects exactly the last
            // four lines.
            for (int i = oDrwSketch.SketchLines.Count - 3; i <= oDrwSketch.SketchLines.Count; i++)
                oObjC.Add(oDrwSketch.SketchLines[i]);

            return oDrwSketch.Profiles.AddForSolid(false, oObjC);
        }

        /// <summary>
        /// Erstellt in der übergebenen Skizze ein Rechteck mit den Koordinaten des RectangleF-Objektes.
        /// </summary>
        public static void CreateRectangle(Inventor.DrawingSketch oDrwSketch, RectangleF rect)
        {
            // Divides by 10 to turn tenths into sketch units, the same scaling that
            // CreateRectangleFilled uses.
            Point2d pt_start = sk_oTG.CreatePoint2d(rect.X / 10d, rect.Y / 10d);
            Point2d pt_end = sk_oTG.CreatePoint2d(rect.Right / 10d, rect.Bottom / 10d);

            foreach (Inventor.SketchLine item in oDrwSketch.SketchLines.AddAsTwoPointRectangle(pt_start, pt_end))
                item.NaturalAppearance = true;
        }

        /// <summary>
        /// Holt eine Inventorsymboldefinition vom Typ Sketch anhand des SymbolName. Eine vorhandene wird geleert, sonst wird sie neu angelegt.
        /// </summary>
        public static Inventor.SketchedSymbolDefinition GetSketchedSymbolDef(string symbolName)
        {
            // The cast throws if the active document is not a drawing.
            Inventor.DrawingDocument oDraw = (Inventor.DrawingDocument)oApp.ActiveDocument;

            Inventor.SketchedSymbolDefinition symbolDef = null;

            // The indexer throws for an unknown name; the catch leaves symbolDef null, so a new
            // definition is added below.
            try { symbolDef = oDraw.SketchedSymbolDefinitions[symbolName]; } catch { }

            // Clearing an existing definition keeps its name but removes old geometry before new
            // bars are drawn.
            if (symbolDef != null)
                ClearSketchedSymbolSketch(symbolDef);
            else
                symbolDef = oDraw.SketchedSymbolDefinitions.Add(symbolName);

            return symbolDef;
        }

        /// <summary>
        /// löscht alle Elemente der Symboldefinition vom Typ Sketch
        /// </summary>
        public static void ClearSketchedSymbolSketch(Inventor.SketchedSymbolDefinition oSymDef)
        {
            Inventor.DrawingSketch oDrwSketch;
            // Edit opens the symbol's sketch, and ExitEdit(true) at the end closes it again.
            oSymDef.Edit(out oDrwSketch);

            // Fill regions are removed before the lines that bound them, then text boxes.
            foreach (SketchFillRegion item in oDrwSketch.SketchFillRegions)
                item.Delete();

            foreach (SketchLine item in oDrwSketch.SketchLines)
                item.Delete();

            foreach (Inventor.TextBox item in oDrwSketch.TextBoxes)
                item.Delete();

            oSymDef.ExitEdit(true);
        }

        /// <summary>
        /// Places rawData as a text box centred on the barcode width and slightly below the sketch
        /// origin.
        /// </summary>
        public static void CreateText(Inventor.DrawingSketch oDrwSketch, string rawData, int breite)
        {
            // The steps run 0, then 4, then 5, where the method returns.
            byte step = 0;

            Point2d p0 = default(Inventor.Point2d);
            // Uses the note text style of the first in-use object defaults style of the active
            // drawing.
            TextStyle stil = GetStandardTextStyle((Inventor.DrawingDocument)((Inventor.Application)oDrwSketch.Application).ActiveDocument);

            while (step < 6)
            {
                switch (step)
                {
                    case 0:
                        // breite is in tenths, so breite / 20 is half the width in sketch units;
                        // breite 400 gives x = 20. The y offset is 20 % of the text height below
                        // zero.
                        p0 = sk_oTG.CreatePoint2d(breite / 20d, -stil.TextHeight * 0.2);
                        step = 4;
                        break;
                    case 4:
                        // Centre alignment is set on the fitted box after it is placed at p0.
                        Inventor.TextBox oTextBox = oDrwSketch.TextBoxes.AddFitted(p0, rawData);
                        oTextBox.HorizontalJustification = HorizontalTextAlignmentEnum.kAlignTextCenter;
                        step = 5;
                        break;
                    case 5: return;
                }
            }
        }

        /// <summary>
        /// Returns null when no object defaults style is in use.
        /// </summary>
        private static TextStyle GetStandardTextStyle(DrawingDocument oDraw)
        {
            TextStyle oTextStyle = null;

            foreach (ObjectDefaultsStyle item in oDraw.StylesManager.ObjectDefaultsStyles)
            {
                if (item.InUse)
                {
                    oTextStyle = item.NoteTextStyle;
                    break;
                }
            }

            return oTextStyle;
        }

        public static BarcodeLib.TYPE GetBarcodeType(string selectedEncodingType)
        {
            BarcodeLib.TYPE type = 0;

            // Matching is exact and case-sensitive against the display names; for example "MSI"
            // maps to the Mod 10 variant.
            switch (selectedEncodingType)
            {
                case "UPC-A":
                    type = BarcodeLib.TYPE.UPCA;
                    break;
                case "UPC-E":
                    type = BarcodeLib.TYPE.UPCE;
                    break;
                case "UPC 2 Digit Ext.":
                    type = BarcodeLib.TYPE.UPC_SUPPLEMENTAL_2DIGIT;
                    break;
                case "UPC 5 Digit Ext.":
                    type = BarcodeLib.TYPE.UPC_SUPPLEMENTAL_5DIGIT;
                    break;
                case "EAN-13":
                    type = BarcodeLib.TYPE.EAN13;
                    break;
                case "JAN-13":
                    type = BarcodeLib.TYPE.JAN13;
                    break;
                case "EAN-8":
                    type = BarcodeLib.TYPE.EAN8;
                    break;
                case "ITF-14":
                    type = BarcodeLib.TYPE.ITF14;
                    break;
                case "Codabar":
                    type = BarcodeLib.TYPE.Codabar;
                    break;
                case "PostNet":
                    type = BarcodeLib.TYPE.PostNet;
                    break;
                case "Bookland/ISBN":
                    type = BarcodeLib.TYPE.BOOKLAND;
                    break;
                case "Code11":
                    type = BarcodeLib.TYPE.CODE11;
                    break;
                case "Code39":
                    type = BarcodeLib.TYPE.CODE39;
                    break;
                case "Code39 Extended":
                    type = BarcodeLib.TYPE.CODE39Extended;
                    break;
                case "Code39 Mod 43":
                    type = BarcodeLib.TYPE.CODE39_Mod43;
                    break;
                case "CODE93":
                    type = BarcodeLib.TYPE.CODE93;
                    break;
                case "LOGMARS":
                    type = BarcodeLib.TYPE.LOGMARS;
                    break;
                case "MSI":
                    type = BarcodeLib.TYPE.MSI_Mod10;
                    break;
                case "Interleaved 2 of 5":
                    type = BarcodeLib.TYPE.Interleaved2of5;
                    break;
                case "Standard 2 of 5":
                    type = BarcodeLib.TYPE.Standard2of5;
                    break;
                case "Code128":
                    type = BarcodeLib.TYPE.CODE128;
                    break;
                case "Code128-A":
                    type = BarcodeLib.TYPE.CODE128A;
                    break;
                case "Code128-B":
                    type = BarcodeLib.TYPE.CODE128B;
                    break;
                case "Code128-C":
                    type = BarcodeLib.TYPE.CODE128C;
                    break;
                case "Telepen":
                    type = BarcodeLib.TYPE.TELEPEN;
                    break;
                case "FIM":
                    type = BarcodeLib.TYPE.FIM;
                    break;
                case "Pharmacode":
                    type = BarcodeLib.TYPE.PHARMACODE;
                    break;
                // Any name not listed throws instead of returning the initial value 0.
                default: throw new Exception("Fehler: GetBarcodeType. Kein passender Codierungstyp zurückgegeben.");
            }

            return type;
        }
    }
}

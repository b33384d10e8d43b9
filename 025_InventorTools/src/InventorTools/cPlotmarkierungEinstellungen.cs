/*
 * Holds the settings for a plot marking, which is a text label placed on a drawing sheet, and
 * turns them into a sketch on the active Inventor drawing. Lesen loads each setting from a
 * configuration DataTable under a key built from the configuration name, ":Plotmarkierung:" and
 * the setting name, filling in a default where a value is missing or cannot be parsed. Schreiben
 * writes the values back into that same table, but only while the geändert flag is set. Every
 * property setter sets that flag, and Lesen clears it once loading is done. Lesen must run before
 * Schreiben, because only Lesen assigns the table and the configuration name that Schreiben uses.
 * SkizzeAnlegen rebuilds a sketch named "PlotMarkierung" holding one text box, and
 * ZeichnungbeschriftenUnterBlatt places, rotates and justifies that text box against the sheet's
 * edges.
 */
using System;

namespace InventorTools
{
    public partial class cPlotmarkierungEinstellungen
    {

        #region "Enume
        /// <summary>
        /// Lesen and Schreiben store these enum values as their member names, so renaming a member
        /// breaks matching for saved configurations.
        /// </summary>
        public enum pHorizontalEnum
        {
            links = 0,
            rechts = 1
        }
        public enum pVertikalEnum
        {
            oben = 0,
            unten = 1
        }
        /// <summary>
        /// ZeichnungbeschriftenUnterBlatt multiplies the numeric value by π/2 to get the rotation
        /// in radians, so the members must stay 0 to 3 in quarter-turn order.
        /// </summary>
        public enum pDrehungEnum
        {
            d0Grad = 0,
            d90Grad = 1,
            d180Grad = 2,
            d270Grad = 3
        }
        #endregion
        #region "Attribute"
        private pHorizontalEnum _HorizontalPosition;
        private double _HorizontalAbstand;

        private pVertikalEnum _VertikalPosition;
        private double _VertikalAbstand;
        private string _Schriftart;
        private double _Schrifthöhe;
        private pDrehungEnum _Textdrehung;
        private bool _BenutzernameAnzeigen;
        private bool _ZeichnungsnameAnzeigen;
        private bool _BeliebigerTextAnzeigen;
        private string _BeliebigerTextInhalt;
        private bool _DatumUhrzeitAnzeigen;
        private Inventor.Application m_InventorApplication;
        /// <summary>
        /// Dirty flag checked by Schreiben. Each property setter sets it, and it stays true after a
        /// Lesen call that failed partway through.
        /// </summary>
        public bool geändert=false;
        private cITKonfig cKonfig;
        private System.Data.DataTable AktuelleKonfigTabelle;
        private string _KonfigName;
        /// <summary>
        /// Middle part of every key. For a configuration named "A", the font is stored under
        /// "A:Plotmarkierung:Schriftart".
        /// </summary>
        private const string AbschnittsBezeichner = ":Plotmarkierung:";
        #endregion
        #region "Eigenschaften"
        public pHorizontalEnum HorizontalPosition { get => _HorizontalPosition; set { _HorizontalPosition = value; geändert = true; } }
        public double HorizontalAbstand { get => _HorizontalAbstand; set { _HorizontalAbstand = value; geändert = true; } }
        public pVertikalEnum VertikalPosition { get => _VertikalPosition; set { _VertikalPosition = value; geändert = true; } }
        public double VertikalAbstand { get => _VertikalAbstand; set { _VertikalAbstand = value; geändert = true; } }
        public string Schriftart { get => _Schriftart; set { _Schriftart = value; geändert = true; } }
        public double Schrifthöhe
        {
            get
            {

                // The loop body runs at most once, because 0.35 already passes the test. Zero or
                // negative heights are replaced by 0.35 in the field itself without setting
                // geändert. A NaN value fails the comparison and is returned unchanged.
                while (_Schrifthöhe < 0.1)
                {
                    _Schrifthöhe = 0.35;
                };
                return _Schrifthöhe;
            }
            set
            {
                _Schrifthöhe = value;
                geändert = true;
            }
        }
        public pDrehungEnum Textdrehung { get => _Textdrehung; set { _Textdrehung = value; geändert = true; } }
        public bool BenutzernameAnzeigen { get => _BenutzernameAnzeigen; set { _BenutzernameAnzeigen = value; geändert = true; } }
        public bool ZeichnungsnameAnzeigen { get => _ZeichnungsnameAnzeigen; set { _ZeichnungsnameAnzeigen = value; geändert = true; } }
        public bool BeliebigerTextAnzeigen { get => _BeliebigerTextAnzeigen; set { _BeliebigerTextAnzeigen = value; geändert = true; } }
        public string BeliebigerTextInhalt { get => _BeliebigerTextInhalt; set { _BeliebigerTextInhalt = value; geändert = true; } }
        public bool DatumUhrzeitAnzeigen { get => _DatumUhrzeitAnzeigen; set { _DatumUhrzeitAnzeigen = value; geändert = true; } }
        #endregion
        public cPlotmarkierungEinstellungen(Inventor.Application oApp)
        {
            m_InventorApplication = oApp;
        }

        /// <summary>
        /// Reads every setting in a fixed order. If an exception occurs, the values after the
        /// failing key keep their previous state and geändert stays set.
        /// </summary>
        public void Lesen(System.Data.DataTable AktuelleKonfig, string KonfigName)
        {
            string wert = "";
            double Rwert;
            bool Bwert;

            try
            {
                cKonfig = new cITKonfig();
                AktuelleKonfigTabelle = AktuelleKonfig;
                _KonfigName = KonfigName;

                // Comparison is exact and case-sensitive against the names that Schreiben writes.
                // Missing or unknown text falls back to rechts.
                wert = cITKonfig.ZeileEnthält(AktuelleKonfigTabelle, _KonfigName + AbschnittsBezeichner+ "HorizontalPosition");
                if (wert != null)
                {
                    if (wert == "links")
                        HorizontalPosition = pHorizontalEnum.links;
                    else
                        if (wert == "rechts")
                            HorizontalPosition = pHorizontalEnum.rechts;
                        else
                            HorizontalPosition = pHorizontalEnum.rechts;
                }
                else
                    HorizontalPosition = pHorizontalEnum.rechts;

                wert = cITKonfig.ZeileEnthält(AktuelleKonfigTabelle, _KonfigName + AbschnittsBezeichner + "HorizontalAbstand");
                // A value that cannot be parsed, including a missing one, gives a margin of 0.1.
                if (Double.TryParse(cITKonfig.FixNumberDecimalSeparator(wert), out Rwert))
                    HorizontalAbstand = Rwert;
                else
                    HorizontalAbstand = 0.1;

                wert = cITKonfig.ZeileEnthält(AktuelleKonfigTabelle, _KonfigName + AbschnittsBezeichner + "VertikalPosition");
                if (wert != null)
                {
                    // Same pattern as the horizontal position: anything other than "oben" ends up
                    // as unten.
                    if (wert == "oben")
                        VertikalPosition = pVertikalEnum.oben;
                    else
                        if (wert == "unten")
                        VertikalPosition = pVertikalEnum.unten;
                    else
                        VertikalPosition = pVertikalEnum.unten;
                }
                else
                    VertikalPosition = pVertikalEnum.unten;

                wert = cITKonfig.ZeileEnthält(AktuelleKonfigTabelle, _KonfigName + AbschnittsBezeichner + "VertikalAbstand");

                if (Double.TryParse(cITKonfig.FixNumberDecimalSeparator(wert), out Rwert))
                    VertikalAbstand = Rwert;
                else
                    VertikalAbstand = 0.1;

                wert = cITKonfig.ZeileEnthält(AktuelleKonfigTabelle, _KonfigName + AbschnittsBezeichner + "Schriftart");
                // ZeileEnthält gives "" for a missing key, so a missing font falls back to Calibri.
                if (wert.Length > 0)
                    Schriftart = wert;
                else
                    Schriftart = "Calibri";

                wert = cITKonfig.ZeileEnthält(AktuelleKonfigTabelle, _KonfigName + AbschnittsBezeichner + "Schrifthöhe");
                // If parsing fails, the field keeps its earlier value. For a new instance that is
                // 0, which the property getter then replaces with 0.35.
                if (Double.TryParse(cITKonfig.FixNumberDecimalSeparator(wert), out Rwert))
                    Schrifthöhe = Rwert;
                while (Schrifthöhe < 0.1)
                    Schrifthöhe = 0.35;

                wert = cITKonfig.ZeileEnthält(AktuelleKonfigTabelle, _KonfigName + AbschnittsBezeichner + "Textdrehung");

                if (wert != null)
                {
                    // Missing or unrecognised rotation text gives d90Grad, not d0Grad.
                    if (wert == "d0Grad")
                        Textdrehung = pDrehungEnum.d0Grad;
                    else
                        if (wert == "d90Grad")
                        Textdrehung = pDrehungEnum.d90Grad;
                    else
                        if (wert == "d180Grad")
                        Textdrehung = pDrehungEnum.d180Grad;
                    else
                            if (wert == "d270Grad")
                        Textdrehung = pDrehungEnum.d270Grad;
                    else
                        Textdrehung = pDrehungEnum.d90Grad;
                }
                else
                    Textdrehung = pDrehungEnum.d90Grad;

                wert = cITKonfig.ZeileEnthält(AktuelleKonfigTabelle, _KonfigName + AbschnittsBezeichner + "BenutzernameAnzeigen");
                // Boolean.TryParse accepts "True"/"False" in any letter case, which matches what
                // bool.ToString writes in Schreiben. Anything else gives false.
                if (Boolean.TryParse(wert, out Bwert))
                    BenutzernameAnzeigen = Bwert;
                else
                    BenutzernameAnzeigen = false;

                wert = cITKonfig.ZeileEnthält(AktuelleKonfigTabelle, _KonfigName + AbschnittsBezeichner + "ZeichnungsnameAnzeigen");
                if (Boolean.TryParse(wert, out Bwert))
                    ZeichnungsnameAnzeigen = Bwert;
                else
                    ZeichnungsnameAnzeigen = false;

                wert = cITKonfig.ZeileEnthält(AktuelleKonfigTabelle, _KonfigName + AbschnittsBezeichner + "BeliebigerTextAnzeigen");
                if (Boolean.TryParse(wert, out Bwert))
                    BeliebigerTextAnzeigen = Bwert;
                else
                    BeliebigerTextAnzeigen = false;

                // Stored verbatim with no default, so whatever ZeileEnthält returns becomes the
                // text.
                BeliebigerTextInhalt = cITKonfig.ZeileEnthält(AktuelleKonfigTabelle, _KonfigName + AbschnittsBezeichner + "BeliebigerTextInhalt");

                wert = cITKonfig.ZeileEnthält(AktuelleKonfigTabelle, _KonfigName + AbschnittsBezeichner + "DatumUhrzeitAnzeigen");
                if (Boolean.TryParse(wert, out Bwert))
                    DatumUhrzeitAnzeigen = Bwert;
                else
                    DatumUhrzeitAnzeigen = false;

                // Startindex is assigned only on a successful parse and otherwise keeps its
                // current value.
                if (Double.TryParse(cITKonfig.FixNumberDecimalSeparator(cITKonfig.ZeileEnthält(AktuelleKonfigTabelle, _KonfigName + AbschnittsBezeichner + "Startindex")), out Rwert))
                    Startindex = Rwert;
                // The result of TryParse is ignored here. On failure, the out value is false, so a
                // missing or invalid entry turns Umrandung off.
                Boolean.TryParse(cITKonfig.ZeileEnthält(AktuelleKonfigTabelle, _KonfigName + AbschnittsBezeichner + "Umrandung"), out Bwert);
                Umrandung = Bwert;
                Boolean.TryParse(cITKonfig.ZeileEnthält(AktuelleKonfigTabelle, _KonfigName + AbschnittsBezeichner + "IndizierungZuBenutzerparameter"), out Bwert);
                IndizierungZuBenutzerparameter = Bwert;
                Boolean.TryParse(cITKonfig.ZeileEnthält(AktuelleKonfigTabelle, _KonfigName + AbschnittsBezeichner + "index_0_bis_9"), out Bwert);
                index_0_bis_9 = Bwert;

                // Every assignment above went through a setter and set geändert, so it is cleared
                // here to mark the loaded state as unchanged.
                geändert = false;
            }

            catch (Exception ex)
            {
                // Errors are shown in a dialog and not rethrown, so the caller cannot tell whether
                // loading finished.
                _ = System.Windows.Forms.MessageBox.Show(ex.Message + "/t" + ex.StackTrace, "Fehler!",
                                       System.Windows.Forms.MessageBoxButtons.OK,
                                       System.Windows.Forms.MessageBoxIcon.Error,
                                       System.Windows.Forms.MessageBoxDefaultButton.Button1,
                                       System.Windows.Forms.MessageBoxOptions.ServiceNotification);
            }
        }
        /// <summary>
        /// Returns the table given to Lesen, or null if Lesen was never called. geändert is not
        /// cleared, so each later call writes all keys again.
        /// </summary>
        public System.Data.DataTable Schreiben()
        {
            if (geändert)
            {
                cITKonfig.ZeileAktualisieren(AktuelleKonfigTabelle, _KonfigName + AbschnittsBezeichner + "HorizontalPosition", HorizontalPosition.ToString());
                cITKonfig.ZeileAktualisieren(AktuelleKonfigTabelle, _KonfigName + AbschnittsBezeichner + "Schriftart", Schriftart);
                cITKonfig.ZeileAktualisieren(AktuelleKonfigTabelle, _KonfigName + AbschnittsBezeichner + "BeliebigerTextInhalt", BeliebigerTextInhalt);
                // Doubles are written with the current culture's ToString. Lesen runs them through
                // FixNumberDecimalSeparator before parsing them back.
                cITKonfig.ZeileAktualisieren(AktuelleKonfigTabelle, _KonfigName + AbschnittsBezeichner + "HorizontalAbstand", HorizontalAbstand.ToString());
                cITKonfig.ZeileAktualisieren(AktuelleKonfigTabelle, _KonfigName + AbschnittsBezeichner + "VertikalPosition", VertikalPosition.ToString());
                // Goes through the getter, so a stored height below 0.1 is written as 0.35.
                cITKonfig.ZeileAktualisieren(AktuelleKonfigTabelle, _KonfigName + AbschnittsBezeichner + "Schrifthöhe", Schrifthöhe.ToString());
                cITKonfig.ZeileAktualisieren(AktuelleKonfigTabelle, _KonfigName + AbschnittsBezeichner + "ZeichnungsnameAnzeigen", ZeichnungsnameAnzeigen.ToString());
                cITKonfig.ZeileAktualisieren(AktuelleKonfigTabelle, _KonfigName + AbschnittsBezeichner + "VertikalAbstand", VertikalAbstand.ToString());
                cITKonfig.ZeileAktualisieren(AktuelleKonfigTabelle, _KonfigName + AbschnittsBezeichner + "BenutzernameAnzeigen", BenutzernameAnzeigen.ToString());
                cITKonfig.ZeileAktualisieren(AktuelleKonfigTabelle, _KonfigName + AbschnittsBezeichner + "Textdrehung", Textdrehung.ToString());
                cITKonfig.ZeileAktualisieren(AktuelleKonfigTabelle, _KonfigName + AbschnittsBezeichner + "BeliebigerTextAnzeigen", BeliebigerTextAnzeigen.ToString());
                cITKonfig.ZeileAktualisieren(AktuelleKonfigTabelle, _KonfigName + AbschnittsBezeichner + "DatumUhrzeitAnzeigen", DatumUhrzeitAnzeigen.ToString());
                cITKonfig.ZeileAktualisieren(AktuelleKonfigTabelle, _KonfigName + AbschnittsBezeichner + "Startindex", Startindex.ToString());
                cITKonfig.ZeileAktualisieren(AktuelleKonfigTabelle, _KonfigName + AbschnittsBezeichner + "Umrandung", Umrandung.ToString());
                cITKonfig.ZeileAktualisieren(AktuelleKonfigTabelle, _KonfigName + AbschnittsBezeichner + "IndizierungZuBenutzerparameter", IndizierungZuBenutzerparameter.ToString());
                cITKonfig.ZeileAktualisieren(AktuelleKonfigTabelle, _KonfigName + AbschnittsBezeichner + "index_0_bis_9", index_0_bis_9.ToString());
            }

            return AktuelleKonfigTabelle;
        }
        /// <summary>
        /// Erzeugt eine Skizze im aktiven Sheet
        /// </summary>
        public Inventor.DrawingSketch SkizzeAnlegen( bool nurTest = false)
        {
            // Returns the new sketch, or null when creation is switched off or fails.
            Inventor.DrawingDocument oDrawDoc;
            Inventor.Sheet ActiveSheet;
            Inventor.DrawingSketch oSketch = null;
            Inventor.TextStyle oTextstyle;
            Inventor.Point2d Punkt;
            Inventor.TextBox PlotMarkierungsText = null;
            string AktuelleKonfigName = null, TextInhalt;
            bool NichtZeichnungsname;

            #region "Einmalig: Plotmarkierungsskizze löschen"
            // The configuration name prefixes the helper key read below.
            AktuelleKonfigName = cITKonfig.AktuellerKonfigurationsnameEinlesen(m_InventorApplication, "ITKonfigHelper");
            
            
            // Unless nurTest is set, the sketch is built only when the helper entry ending in
            // "NeueMarkierungskizze" parses as true. A missing, invalid or false entry returns
            // null before the document is touched.
            if (!nurTest)
            {
                if (!Boolean.TryParse(cITKonfig.LeseZeile("ITKonfigHelper", AktuelleKonfigName + "NeueMarkierungskizze"), out NichtZeichnungsname))
                    return null;

                if (!NichtZeichnungsname)
                    return null;
            }
            #endregion
            #region "aktives dokument"
            // This cast sits outside any try block. If the active document is not a drawing, the
            // exception reaches the caller instead of the error dialog.
            oDrawDoc = (Inventor.DrawingDocument)m_InventorApplication.ActiveDocument;
            ActiveSheet = oDrawDoc.ActiveSheet;
            #endregion
            #region "Einmalig: Skizze löschen falss bereits vorhanden"

            // Removes a previous marking so that each call leaves exactly one sketch of this name.
            // When none exists, the lookup throws and the empty catch lets the first run continue.
            try
            {
                oSketch = (Inventor.DrawingSketch)ActiveSheet.DrawingSketches["PlotMarkierung"];
                oSketch.Delete();
            }
            catch
            {
            }
            oSketch = null;
            #endregion
            #region "Skizze anlegen"
            try
            {
                oSketch = ActiveSheet.DrawingSketches.Add();
                oSketch.Name = "PlotMarkierung";

                // Temporary insertion point at the origin. ZeichnungbeschriftenUnterBlatt moves
                // the text to its real position afterwards.
                Punkt = m_InventorApplication.TransientGeometry.CreatePoint2d(0, 0);

                // Reads the field _Schrifthöhe, not the property, so the 0.35 fallback in the
                // getter does not run here. The size goes in as centimetres, with a decimal point.
                TextInhalt ="{"+ "<StyleOverride FontName='"+ Schriftart + "' Size='" + (_Schrifthöhe.ToString(System.Globalization.CultureInfo.InvariantCulture)) + " cm' />"
                    ;
                // Each shown item is followed by "\r" as a line break. With user name and date on,
                // the text becomes the style prefix, the user name, "\r", the date, and then "}".
                if (BenutzernameAnzeigen)
                    TextInhalt = TextInhalt + m_InventorApplication.GeneralOptions.UserName + "\r" ;
                if (ZeichnungsnameAnzeigen)
                {
                    // An unsaved drawing has no file name, but it still adds an empty line, so the
                    // following items stay on the same line positions.
                    if (string.IsNullOrEmpty(oDrawDoc.FullFileName))
                        TextInhalt = TextInhalt + "\r";
                    else
                        TextInhalt = TextInhalt + oDrawDoc.FullFileName + "\r";
                }

                if (BeliebigerTextAnzeigen)
                    TextInhalt = TextInhalt + BeliebigerTextInhalt + "\r" ;
                
                if (DatumUhrzeitAnzeigen)
                    TextInhalt = TextInhalt + System.DateTime.Now.ToString();

                // Trims the "\r" after the last shown item (date off). With every item off, the text
                // stays the style prefix alone and nothing is trimmed.
                if (TextInhalt.EndsWith("\r"))
                    TextInhalt = TextInhalt.Substring(0, TextInhalt.Length - 1);

                // Closes the brace opened at the start of the style prefix.
                TextInhalt = TextInhalt + "}";

                Inventor.ObjectDefaultsStylesEnumerator oObjectDefaultsStyles = oDrawDoc.StylesManager.ObjectDefaultsStyles;

                oTextstyle = null;

                // The first defaults style marked as used in the current standard supplies the
                // general note text style. If none is found, null is passed to AddFitted.
                foreach (Inventor.ObjectDefaultsStyle ooStyle in oObjectDefaultsStyles)
                {
                    if (ooStyle.UsedInCurrentStandard)
                    {
                        oTextstyle = ooStyle.GeneralNoteTextStyle;
                        break;
                    }
                }
                // The sketch must be in edit mode before text boxes can be added. ExitEdit further
                // down ends this mode.
                oSketch.Edit();

                PlotMarkierungsText = oSketch.TextBoxes.AddFitted(Punkt, TextInhalt,
                    oTextstyle);

                // Passes the sheet size so the text can be placed relative to the sheet's edges.
                ZeichnungbeschriftenUnterBlatt(ActiveSheet.Width, ActiveSheet.Height, PlotMarkierungsText);
            }
            catch (Exception ex)
            {
                // Any failure while building the sketch shows a dialog and returns null.
                _ = System.Windows.Forms.MessageBox.Show(ex.Message + "/t" + ex.StackTrace, "Fehler!",
                                       System.Windows.Forms.MessageBoxButtons.OK,
                                       System.Windows.Forms.MessageBoxIcon.Error,
                                       System.Windows.Forms.MessageBoxDefaultButton.Button1,
                                       System.Windows.Forms.MessageBoxOptions.ServiceNotification);
                return null;
            }
            #endregion
            #region "Skizzenbearbeitung beenden"
            try
            {
                // Failures while leaving edit mode are ignored, so the sketch is still returned.
                oSketch.ExitEdit();
            }
            catch
            {
            }
            #endregion

            return oSketch;
        }

        /// <summary>
        /// Anchors the text at a corner inset by the configured margins, then rotates and justifies
        /// it so that it extends from that corner toward the inside of the sheet.
        /// </summary>
        private void ZeichnungbeschriftenUnterBlatt(double BlattBreite, double BlattHöhe, Inventor.TextBox oText)
        {
            double RandDif, Skalierung;
            bool Vx, Vy;
            cPlotmarkierungEinstellungen.pDrehungEnum tdrehung;
            cPlotmarkierungEinstellungen.pHorizontalEnum hpos;
            
            hpos = this.HorizontalPosition;

            // The x position is measured from the left edge, or from the right edge when the
            // position is rechts. For example, a sheet width of 42 with a margin of 0.1 on the
            // right gives x = 41.9.
            if (hpos == pHorizontalEnum.links)
                RandDif = this.HorizontalAbstand;
            else
                RandDif = BlattBreite - this.HorizontalAbstand;
            
            // Likewise for y: VertikalAbstand above the bottom edge, or BlattHöhe minus
            // VertikalAbstand below the top edge.
            if (this.VertikalPosition.Equals(pVertikalEnum.unten))
                oText.Position = m_InventorApplication.TransientGeometry.CreatePoint2d(RandDif, this.VertikalAbstand);
            else
                oText.Position = m_InventorApplication.TransientGeometry.CreatePoint2d(RandDif, BlattHöhe - this.VertikalAbstand);

            // Despite its name, this holds the rotation angle in radians: the enum value times
            // π/2. d90Grad gives about 1.5708 and d270Grad about 4.7124.
            Skalierung = (double)((int)this.Textdrehung * Math.PI / 2);
            
            oText.Rotation=Skalierung;

            Vx = false;
            Vy = false;
            tdrehung = this.Textdrehung;

            // Vx chooses left justification and Vy chooses upper justification. At 90° and 270°
            // the text's own axes lie along the sheet's other axis, so the roles of the horizontal
            // and vertical positions swap, and at 180° the tested sides reverse. For example, with
            // d0Grad, rechts and unten, both flags are false, so the text is right- and
            // lower-justified and sits up and to the left of the bottom-right anchor.
            switch (tdrehung)
            {
                case pDrehungEnum.d0Grad:
                    Vx = hpos.Equals(pHorizontalEnum.links);
                    Vy = this.VertikalPosition.Equals(pVertikalEnum.oben);
                    break;
                case pDrehungEnum.d90Grad:
                    Vy = hpos.Equals(pHorizontalEnum.links);
                    Vx = this.VertikalPosition.Equals(pVertikalEnum.unten);
                    break;
                case pDrehungEnum.d180Grad:
                    Vx = hpos.Equals(pHorizontalEnum.rechts);
                    Vy = this.VertikalPosition.Equals(pVertikalEnum.unten);
                    break;
                case pDrehungEnum.d270Grad:
                    Vy = hpos.Equals(pHorizontalEnum.rechts);
                    Vx = this.VertikalPosition.Equals(pVertikalEnum.oben);
                    break;
            }

            if (Vx)
                oText.HorizontalJustification = Inventor.HorizontalTextAlignmentEnum.kAlignTextLeft;
            else
                oText.HorizontalJustification = Inventor.HorizontalTextAlignmentEnum.kAlignTextRight;

            if (Vy)
                oText.VerticalJustification = Inventor.VerticalTextAlignmentEnum.kAlignTextUpper;
            else
                oText.VerticalJustification = Inventor.VerticalTextAlignmentEnum.kAlignTextLower;
        }

    }
}

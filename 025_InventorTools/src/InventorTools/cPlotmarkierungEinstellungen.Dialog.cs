using System.Data;

namespace InventorTools
{
    /// <summary>
    /// The names under which frmPlotmarkierung and frmKonfig reach the plot marker settings, and the
    /// settings only that dialog edits (start index, border, index to user parameter, index 0 to 9).
    /// </summary>
    public partial class cPlotmarkierungEinstellungen
    {
        private double _Startindex;
        private bool _Umrandung;
        private bool _IndizierungZuBenutzerparameter;
        private bool _index_0_bis_9;

        public pHorizontalEnum PosHorizontal { get => HorizontalPosition; set => HorizontalPosition = value; }
        public pVertikalEnum PosVertikal { get => VertikalPosition; set => VertikalPosition = value; }
        /// <summary>The label's distance from the sheet edges, horizontal and vertical alike.</summary>
        public double Labelabstand { get => HorizontalAbstand; set { HorizontalAbstand = value; VertikalAbstand = value; } }
        public double Texthoehe { get => Schrifthöhe; set => Schrifthöhe = value; }
        public pDrehungEnum Drehung { get => Textdrehung; set => Textdrehung = value; }
        public string Schrifttyp { get => Schriftart; set => Schriftart = value; }
        public bool BezeichnungAnzeigen { get => BeliebigerTextAnzeigen; set => BeliebigerTextAnzeigen = value; }
        public string Bezeichnung { get => BeliebigerTextInhalt; set => BeliebigerTextInhalt = value; }
        public double Startindex { get => _Startindex; set { _Startindex = value; geändert = true; } }
        public bool Umrandung { get => _Umrandung; set { _Umrandung = value; geändert = true; } }
        public bool IndizierungZuBenutzerparameter { get => _IndizierungZuBenutzerparameter; set { _IndizierungZuBenutzerparameter = value; geändert = true; } }
        public bool index_0_bis_9 { get => _index_0_bis_9; set { _index_0_bis_9 = value; geändert = true; } }

        /// <summary>The configuration table the settings are read from and written to (Lesen, Schreiben).</summary>
        public DataTable Pfad { get => AktuelleKonfigTabelle; set => AktuelleKonfigTabelle = value; }
        /// <summary>The configuration whose rows Schreiben writes.</summary>
        public string KonfigName { get => _KonfigName; set => _KonfigName = value; }
    }
}

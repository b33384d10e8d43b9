namespace InventorTools
{
    public partial class cITKonfig
    {
        /// <summary>
        /// Baut einen Pfad aus dem Muster in Muster.xml, aus denselben Schlüsseln wie
        /// Dateiname_aus_Muster_lesen ("&lt;Konfig&gt;]&lt;Bereich&gt;_Muster_&lt;Bereich&gt;" und die Teile 1 bis 5).
        /// Ein gebauter Pfad endet mit Backslash; ohne aktives Muster ist das Ergebnis leer.
        /// </summary>
        public static string Pfad_aus_Muster_lesen(string KonfigName, string muster, string Bereich)
        {
            string Pfad = Dateiname_aus_Muster_lesen(KonfigName, muster, Bereich);
            if (Pfad.Length > 0 && !Pfad.EndsWith("\\"))
            {
                Pfad += "\\";
            }
            return Pfad;
        }
    }
}

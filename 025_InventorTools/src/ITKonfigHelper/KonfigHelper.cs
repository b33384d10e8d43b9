using InventorTools;

namespace ITKonfigHelper
{
    /// <summary>
    /// Liest Pfade und Dateinamen, die eine Konfiguration aus einem Dateinamen baut (Muster.xml, über cITKonfig).
    /// </summary>
    public static class KonfigHelper
    {
        /// <param name="konfiguration">Name der Konfiguration</param>
        /// <param name="muster">Dateiname, auf den das Muster angewendet wird</param>
        /// <param name="bereich">Bereich in Muster.xml</param>
        /// <returns>Pfad mit Backslash am Ende, leer ohne aktives Muster</returns>
        public static string LesePfad(string konfiguration, string muster, string bereich)
        {
            return cITKonfig.Pfad_aus_Muster_lesen(konfiguration, muster, bereich);
        }

        /// <returns>Dateiname, leer ohne aktives Muster</returns>
        public static string LeseWert(string konfiguration, string muster, string bereich)
        {
            return cITKonfig.Dateiname_aus_Muster_lesen(konfiguration, muster, bereich);
        }
    }
}

using System.Data;
using InventorTools;

namespace ITKonfigHelper
{
    /// <summary>
    /// The configuration tables of a tool (files in the configuration folder, see cITKonfig): rows are
    /// named "&lt;configuration&gt;]&lt;key&gt;", the active configuration's prefix comes first.
    /// </summary>
    public static partial class KonfigHelper
    {
        /// <summary>The prefix of the active configuration's rows in the file, e.g. "Standard]".</summary>
        public static string GetPfad(Inventor.Application app, string datei)
        {
            return cITKonfig.AktuellerKonfigurationsnameEinlesen(app, datei) + "]";
        }

        /// <summary>The rows of the file whose names start with the prefix (Name, Value).</summary>
        public static DataTable LeseTabelle(string datei, string präfix)
        {
            return cITKonfig.LeseTabelle(datei, präfix.TrimEnd(']'));
        }

        public static string GetWert(DataTable tabelle, string name)
        {
            return cITKonfig.ZeileEnthält(tabelle, name);
        }

        public static bool SetWert(string datei, string name, string wert)
        {
            return cITKonfig.SchreibeZeile(datei, name, wert);
        }

        /// <summary>The folder that the configuration's pattern (Muster.xml) builds from a file name for the
        /// area; it ends with a backslash, empty when the pattern is not active.</summary>
        public static string LesePfad(string konfiguration, string muster, string bereich)
        {
            return cITKonfig.Pfad_aus_Muster_lesen(konfiguration, muster, bereich);
        }

        /// <summary>The file name that the configuration's pattern builds from a file name for the area; empty
        /// when the pattern is not active.</summary>
        public static string LeseWert(string konfiguration, string muster, string bereich)
        {
            return cITKonfig.Dateiname_aus_Muster_lesen(konfiguration, muster, bereich);
        }
    }
}

using System;
using System.Data;
using System.IO;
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

        /// <summary>021's order number of a file name: the iProperty of the document of that name (a part or an
        /// assembly) in the project folder; empty when there is none.</summary>
        public static string GetAuftragsnummer(string projektVerzeichnis, string name, string eigenschaft)
        {
            return GetDatenbankWert(projektVerzeichnis, name, eigenschaft);
        }

        /// <summary>021's part number of a file name, read as GetAuftragsnummer reads the order number.</summary>
        public static string GetTeilenummer(string projektVerzeichnis, string name, string eigenschaft)
        {
            return GetDatenbankWert(projektVerzeichnis, name, eigenschaft);
        }

        /// <summary>A value kept for an order and part: the iProperty of the part's document (a part or an
        /// assembly) in the order's folder; empty when there is none.</summary>
        public static string GetDatenbankWert(string auftrag, string teil, string eigenschaft)
        {
            if (!Directory.Exists(auftrag))
            {
                return "";
            }
            foreach (string datei in Directory.GetFiles(auftrag, teil + ".*"))
            {
                string endung = Path.GetExtension(datei).ToLower();
                if (endung == ".ipt" || endung == ".iam")
                {
                    return GetPropValue(datei, eigenschaft);
                }
            }
            return "";
        }

        /// <summary>The value of the iProperty of that name, in any of the document file's property sets; empty when
        /// the file or the property is missing.</summary>
        public static string GetPropValue(string datei, string eigenschaft)
        {
            if (!File.Exists(datei))
            {
                return "";
            }
            Inventor.ApprenticeServerDocument dokument = new Inventor.ApprenticeServerComponent().Open(datei);
            foreach (Inventor.PropertySet satz in dokument.PropertySets)
            {
                foreach (Inventor.Property eintrag in satz)
                {
                    if (eintrag.Name == eigenschaft)
                    {
                        return Convert.ToString(eintrag.Value);
                    }
                }
            }
            return "";
        }
    }
}

using System.Data;
using System.IO;
using InventorTools;

namespace ITKonfigHelperGDK1
{
    /// <summary>
    /// Settings of a tool in a configuration file of its own in the configuration folder (cITKonfig): a
    /// table of Name/Value rows, one row a setting.
    /// </summary>
    public static class clsKonfig
    {
        /// <summary>The configuration folder (without a closing separator).</summary>
        public static string KonfigPfad(Inventor.Application oApp, string sBereich)
        {
            return cITKonfig.CFG_Pfad().TrimEnd('\\', '/');
        }

        /// <summary>The value of the row named sName, "" if the file or the row is missing.</summary>
        public static string Lesen(string sName, string sDatei)
        {
            if (!File.Exists(sDatei))
                return "";
            DataTable dt = new DataTable();
            dt.ReadXml(sDatei);
            return cITKonfig.ZeileEnthält(dt, sName);
        }

        /// <summary>Writes the value into the row named sName; the file and the row are made if missing.</summary>
        public static void Schreiben(string sName, string sDatei, string sWert)
        {
            DataTable dt = new DataTable("Konfiguration");
            if (File.Exists(sDatei))
            {
                dt.ReadXml(sDatei);
            }
            else
            {
                dt.Columns.Add("Name");
                dt.Columns.Add("Value");
            }
            cITKonfig.ZeileAktualisieren(dt, sName, sWert);
            dt.WriteXml(sDatei, XmlWriteMode.WriteSchema);
        }
    }
}

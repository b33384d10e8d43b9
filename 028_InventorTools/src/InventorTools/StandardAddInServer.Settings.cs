using System.Data;
using Inventor;

namespace InventorTools
{
    /// <summary>
    /// The configuration and help members of the add-in that its dialogs call (frmBrowsernamenIPT, frmZustandSchalten).
    /// The configuration tables are the XML files of the config folder that cITKonfig reads and writes.
    /// </summary>
    public partial class StandardAddInServer
    {
        /// <summary>Name of the last command Inventor ran; the add-in's command events keep it.</summary>
        public static string lastCommand = "";

        /// <summary>The add-in's folder, with the separator at the end; the Lod*.exe tools lie there.</summary>
        public static string binfilesPath = System.IO.Path.GetDirectoryName(typeof(StandardAddInServer).Assembly.Location) + System.IO.Path.DirectorySeparatorChar;

        /// <summary>The name of the current configuration, as the configuration file gives it.</summary>
        public static string ConfigurationFileValue(Application oApp, string Dateiname)
        {
            return cITKonfig.AktuellerKonfigurationsnameEinlesen(oApp, Dateiname);
        }

        /// <summary>The rows of the configuration file whose names begin with the configuration's name.</summary>
        public static DataTable LoadSettings(string Dateiname, string Konfigurationsname)
        {
            return cITKonfig.LeseTabelle(Dateiname, Konfigurationsname, "");
        }

        public static string ReadSetting(string Dateiname, string Name)
        {
            return cITKonfig.LeseZeile(Dateiname, Name);
        }

        public static string GetSettingValue(DataTable Tabelle, string Name)
        {
            return cITKonfig.ZeileEnthält(Tabelle, Name);
        }

        /// <summary>Sets the value (adding the row if it is missing); true when the table changed.</summary>
        public static bool DataTableContainsUpdate(DataTable Tabelle, string Name, string Value)
        {
            return cITKonfig.ZeileAktualisieren(Tabelle, Name, Value);
        }

        public static void SaveSettings(string Dateiname, DataTable Tabelle)
        {
            cITKonfig.SchreibeTabelle(Dateiname, Tabelle);
        }

        /// <summary>Whether the document's drawing lies beside it under the same name (.idw, or .dwg when asked for).</summary>
        public static bool HasDrawing(Document oDoc, bool dwg)
        {
            return System.IO.File.Exists(System.IO.Path.ChangeExtension(oDoc.FullFileName, dwg ? ".dwg" : ".idw"));
        }

        public static void ShowHelp(string Fenstertitel)
        {
            ITHilfe.Anzeigen(Fenstertitel);
        }
    }
}

using System.Data;
using System.IO;

namespace ITConfigHelper
{
    /// <summary>
    /// Liest Werte aus einer Konfigurationstabelle des Projekts (Name/Value, als XML, wie cITKonfig sie schreibt).
    /// </summary>
    public class ITConfigHelperProject
    {
        public static ITConfigHelperProject Instance { get; } = new ITConfigHelperProject();

        /// <summary>
        /// Der Wert zum Namen aus der Tabellendatei; eine fehlende Datei oder ein fehlender Name geben "".
        /// </summary>
        public string getStringfromDataTable(string tabellenDatei, string name)
        {
            if (!File.Exists(tabellenDatei))
            {
                return "";
            }
            var tabelle = new DataTable();
            tabelle.ReadXml(tabellenDatei);
            return InventorTools.cITKonfig.ZeileEnthält(tabelle, name);
        }
    }
}

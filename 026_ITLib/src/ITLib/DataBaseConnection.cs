// Die Einstellungstabellen, die 010 ITExport aus ITLib liest: CSV-Dateien mit Zeilen "Name;Wert".
using System.Data;
using System.IO;

namespace ITLib
{
    public static class DataBaseConnection
    {
        /// <summary>
        /// Liest die Einstellungen "name" (Datei pfad + name + ".csv", eine Zeile "Name;Wert" je Einstellung) in eine
        /// Tabelle mit den Spalten Name und Value. Fehlt die Datei, bleibt die Tabelle leer.
        /// </summary>
        public static DataTable ReadCSV(string name, string pfad)
        {
            DataTable tabelle = new DataTable(name);
            string datei = pfad + name + ".csv";
            tabelle.Columns.Add("Name");
            tabelle.Columns.Add("Value");
            if (File.Exists(datei))
                cITLib.ItLib.CSV_to_DataTable(datei, "Name;Value", tabelle, false);
            return tabelle;
        }
    }
}

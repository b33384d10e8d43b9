// Die Mitglieder von ITLib, die 025 Translator ruft (mit "using static ITLib.cITLib" / "ITLib.cLogFile"):
// CSV-Dateien lesen und in eine DataTable füllen, und die Sprachen der Übersetzungstabellen.
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using CsvHelper;
using CsvHelper.Configuration;

namespace ITLib
{
    /// <summary>Die Sprachspalten der Übersetzungstabellen und Inventors Sprachnamen; 0 heißt "nicht gewählt".</summary>
    public enum language { keine = 0, de_DE, en_US, DEUTSCH, ENGLISH }

    public partial class cITLib
    {
        /// <summary>Die gemeinsame Instanz, die Aufrufer mit "using static ITLib.cITLib" als ItLib erreichen.</summary>
        public static readonly cITLib ItLib = new cITLib();

        /// <summary>Liest die Zeilen einer CSV-Datei; leere Zeilen fallen weg.</summary>
        public List<string> CSVRead(string file)
        {
            var zeilen = new List<string>();
            foreach (string zeile in System.IO.File.ReadAllLines(file, Encoding.Default))
                if (zeile.Trim().Length > 0) zeilen.Add(zeile);
            return zeilen;
        }

        /// <summary>
        /// Füllt die Tabelle aus der CSV-Datei: die Spalten (Text) aus headerLine, dann eine Zeile je Zeile der
        /// Datei. Trenner ist ';', wenn die Kopfzeile eines hat, sonst ','; Felder dürfen in "…" stehen (CsvHelper zerlegt die Zeilen).
        /// Mit ersteZeileIstKopf wird die erste Zeile der Datei (die Kopfzeile) übersprungen.
        /// </summary>
        public void CSV_to_DataTable(string file, string headerLine, DataTable table, bool ersteZeileIstKopf)
        {
            char trenner = headerLine.Contains(";") ? ';' : ',';
            foreach (string spalte in Felder(headerLine, trenner))
                if (!table.Columns.Contains(spalte)) table.Columns.Add(spalte, typeof(string));

            List<string> zeilen = CSVRead(file);
            for (int i = ersteZeileIstKopf ? 1 : 0; i < zeilen.Count; i++)
            {
                List<string> felder = Felder(zeilen[i], trenner);
                DataRow row = table.NewRow();
                for (int k = 0; k < felder.Count && k < table.Columns.Count; k++) row[k] = felder[k];
                table.Rows.Add(row);
            }
        }

        static List<string> Felder(string zeile, char trenner)
        {
            var config = new CsvConfiguration(CultureInfo.InvariantCulture) { Delimiter = trenner.ToString(), HasHeaderRecord = false, BadDataFound = null };
            using (var parser = new CsvParser(new StringReader(zeile), config))
                return parser.Read() ? new List<string>(parser.Record) : new List<string> { "" };
        }
    }

    /// <summary>Die Protokolldatei von ITLib; Translator bindet sie mit "using static" ein und ruft nichts davon.</summary>
    public static partial class cLogFile { }
}

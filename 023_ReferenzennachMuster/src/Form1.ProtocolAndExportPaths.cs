using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Mono.Data.Sqlite;

namespace Referenzen_nach_Muster
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Ein Schritt im Fortschrittsbalken des Protokollfensters
        /// </summary>
        private void StepProgress(object sender, EventArgs e)
        {
            OnProgressChanged(sender, null);
        }

        /// <summary>
        /// Zeigt im Protokollfenster die letzten 1000 Zeilen des Protokolls (RefreshTimer während des Laufs)
        /// </summary>
        private void ShowProtocol(object sender, EventArgs e)
        {
            string[] zeilen = logText.Split('\n');
            string anzeige = string.Join("\r\n", zeilen, Math.Max(0, zeilen.Length - 1000), Math.Min(zeilen.Length, 1000));
            if (protocolForm.textBoxProtokollanzeige1.Text != anzeige)
            {
                protocolForm.textBoxProtokollanzeige1.Text = anzeige;
            }
        }

        /// <summary>
        /// Datenbank der Exportpfade (Tabelle tPfad) zum Namen, neben dem Programm
        /// </summary>
        private string GetDatabasePath(Inventor.Application app, string name)
        {
            return Path.Combine(Path.GetDirectoryName(new Uri(typeof(Form1).Assembly.CodeBase).LocalPath), "Referenzen_nach_Muster_" + name + ".db");
        }

        /// <summary>
        /// Liest das Ergebnis der Abfrage aus der Datenbank als Tabelle des Namens
        /// </summary>
        private DataTable ReadTable(string name, string databasePath, string sql)
        {
            DataTable table = new DataTable(name);
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + databasePath + ";Version=3;FailIfMissing=True;Read Only=True"))
            using (SqliteDataAdapter adapter = new SqliteDataAdapter(sql, connection))
            {
                adapter.Fill(table);
            }
            return table;
        }

        /// <summary>
        /// Eine weitere Exportdatei der Zeichnung (Endung = key) wie die DWF-Datei umbenennen
        /// </summary>
        private void ProcessAnalysis(string key, string oldName, string newName, ref cIDWExportEintrag exportEntry)
        {
            string exportName = oldName.Substring(0, oldName.LastIndexOf('.')) + ".IDW";
            string exportFolder = exportEntry.Exportpfad(key);
            if (exportFolder.Length > 0)
            {
                exportName = exportFolder + exportName.Substring(exportName.LastIndexOf("\\") + 1);
            }
            else
            {
                exportName = oldNameBox.Text + exportName;
            }

            string targetName = newName.Substring(0, newName.LastIndexOf('.')) + ".IDW";
            if (exportFolder.Length > 0)
            {
                targetName = exportFolder + targetName.Substring(newName.LastIndexOf("\\") + 1);
            }
            else
            {
                targetName = newNameBox.Text + targetName;
            }

            if (File.Exists(exportName + "." + key))
            {
                ApplyOverride(key, exportName + "." + key, targetName + "." + key);
            }
        }
    }
}

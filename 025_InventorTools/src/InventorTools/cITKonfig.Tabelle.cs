using System;
using System.Data;
using System.Windows.Forms;

namespace InventorTools
{
    public partial class cITKonfig
    {
        /// <summary>
        /// Liest die ganze Tabelle (Name/Value) einer Datei im Config-Ordner. Eine fehlende Datei gibt eine
        /// leere Tabelle, so wie LeseZeile sie als leer nimmt.
        /// </summary>
        public static DataTable LeseTabelle(string Dateiname)
        {
            string Pfad = CFG_Pfad() + Dateiname;
            DataTable tabelle = new DataTable();
            if (!System.IO.File.Exists(Pfad))
            {
                tabelle.TableName = "Konfiguration";
                tabelle.Columns.Add("Name");
                tabelle.Columns.Add("Value");
                return tabelle;
            }
            try
            {
                tabelle.ReadXml(Pfad);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Fehler beim Lesen der CFG-Datei:\r\n" + ex.Message + "\r\nDatei: " + Pfad, "Fehler im Konfigurationsordner");
                return null;
            }
            return tabelle;
        }
    }
}

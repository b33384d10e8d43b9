// Die Helfer aus den Bibliotheken, die Referenzen nach Muster nennt (nur was das Programm aufruft).
using System;
using System.Configuration;
using System.Data;

namespace InventorHelpers
{
    public static class helper
    {
        public static class ExcelTools
        {
            /// <summary>Wert der zweiten Spalte in der Zeile, deren erste Spalte der Schlüssel ist ("" wenn keine)</summary>
            public static string GetCellValue(DataTable tabelle, string schlüssel)
            {
                foreach (DataRow zeile in tabelle.Rows)
                {
                    if (string.Equals(Convert.ToString(zeile[0]), schlüssel, StringComparison.OrdinalIgnoreCase))
                    {
                        return Convert.ToString(zeile[1]);
                    }
                }
                return "";
            }
        }
    }
}

namespace ITLibrary.XmlSettingsHelper
{
    public static class DataHelper
    {
        /// <summary>Schreibt die Einstellungen in die Benutzerkonfiguration</summary>
        public static void Save(ApplicationSettingsBase einstellungen)
        {
            einstellungen.Save();
        }
    }
}

namespace DalroTor.ITExport
{
    public static class DocumentProperties
    {
        /// <summary>Wert der iProperty des Namens aus einem der Eigenschaftensätze, sonst der Vorgabewert</summary>
        public static string GetValue(Inventor.Document dokument, string name, string vorgabe)
        {
            foreach (Inventor.PropertySet satz in dokument.PropertySets)
            {
                foreach (Inventor.Property eigenschaft in satz)
                {
                    if (eigenschaft.Name == name)
                    {
                        return Convert.ToString(eigenschaft.Value);
                    }
                }
            }
            return vorgabe;
        }
    }
}

namespace ITLib.ExtensionMethods
{
    public static class StringExtensions
    {
        public static bool ContainsIgnoreCase(this string text, string teil)
        {
            return text.IndexOf(teil, StringComparison.OrdinalIgnoreCase) >= 0;
        }
    }
}

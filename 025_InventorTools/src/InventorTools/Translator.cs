/*
 * Loads a CSV table of translated terms from the configured Languages directory, chooses which of
 * its columns to read, and then looks up terms by numeric ID. Initialize must run before
 * Translate. Until a table has loaded, every Translate call shows a "Missing Term" message box and
 * returns the text it was given. The chosen language and the table are static, so all callers
 * share them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;

using ITLib;
using static ITLib.cITLib;
using static ITLib.cLogFile;

namespace InventorTools
{
    public static class Translator
    {
        /// <summary>
        /// Holds the chosen column name as an enum value. It is never reset, so a later Initialize
        /// that finds no files keeps the earlier choice.
        /// </summary>
        static language actualSetLanguage;
        static DataTable countries_dt;
        public static string inventorLanguage;

        public static void Initialize(string _inventorLanguage, string translateFilename)
        {
            string translateFile;
            string languageDirectory;
            List<string> languageCountry;

            inventorLanguage = _inventorLanguage;
            if (string.IsNullOrEmpty(inventorLanguage))
            {
                inventorLanguage = "Languages-DEUTSCH";
            }
            // A missing name falls back to German. The prefix is stripped, so "Languages-DEUTSCH"
            // becomes "DEUTSCH", which is later compared with the enum member names.
            inventorLanguage = inventorLanguage.Replace("Languages-", "");

            languageDirectory = cITKonfig.CFG_Pfad() + @"Languages";
            translateFile = languageDirectory + "\\" + translateFilename;

            if (System.IO.File.Exists(translateFile))
            {
                countries_dt = new DataTable(@"Languages");
                languageCountry = ItLib.CSVRead(translateFile);
                ItLib.CSV_to_DataTable(translateFile, languageCountry[0], countries_dt, true);
                // de_DE is the preset once the table loads. The first line of countries.csv
                // overrides it only if that line is both a column of the table and an enum member
                // name.
                actualSetLanguage = language.de_DE;

                translateFile = languageDirectory + @"\countries.csv";
                if (System.IO.File.Exists(translateFile))
                {
                    string[] CountryCol = System.IO.File.ReadAllLines(translateFile, System.Text.Encoding.Default);
                    if (CountryCol.Length != 0 && !string.IsNullOrEmpty(CountryCol[0]) && countries_dt.Columns.Contains(CountryCol[0]))
                    {
                        foreach (language l in Enum.GetValues(typeof(language)))
                        {
                            if (l.ToString() == CountryCol[0])
                            {
                                actualSetLanguage = l;
                                break;
                            }
                        }
                    }
                }
            }

            // The Inventor language name is tried only while actualSetLanguage still holds the
            // enum's zero value. If no member matches that name, the value is left unchanged.
            if (actualSetLanguage == default(language))
            {
                foreach (language l in Enum.GetValues(typeof(language)))
                {
                    if (l.ToString() == inventorLanguage)
                    {
                        actualSetLanguage = l;
                        return;
                    }
                }
            }
        }

        public static string Translate(string original, int ID)
        {
            if (countries_dt != null && countries_dt.Columns.Contains(actualSetLanguage.ToString()))
            {
                // An ID above the row count is rejected before Select runs. The filter must then
                // match exactly one row, so ID 5 returns the chosen column of the row whose id is
                // 5.
                if (ID <= countries_dt.Rows.Count)
                {
                    var row = countries_dt.Select("id = " + ID);
                    if (row.Length == 1)
                        return (string)row[0][actualSetLanguage.ToString()];
                }
            }

            MessageBox.Show("Missing Term: " + original, "Language Translation", 
                MessageBoxButtons.OK, MessageBoxIcon.Hand)
                ;
            return original;
        }
    }
}

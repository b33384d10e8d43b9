/*
 * Holds the German labels of the property dialog grouped into three tabs, plus a two-way map
 * between some German labels and internal display names. The constructor fills both structures and
 * derives the reverse map from the forward one. iPropInfo carries per-property data: a name, a
 * value type, a read-only flag and a '|'-separated list of suggested values, which the search
 * box's context menu reads.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Windows.Forms;


namespace ITiPropertyBrowser
{
    public class inventorIProperties
    {
        private const int anzahlEintraege = 13;
        /// <summary>
        /// Three tab rows of 13 slots each; tabs 0 and 2 fill indices 0 to 7 and leave 8 to 12
        /// null, while tab 1 fills all 13, so readers must skip null entries.
        /// </summary>
        public string[][] inhaltTabs = new string[3][];
        /// <summary>
        /// Maps a German dialog label to its internal display name, e.g. "Zustand" to
        /// "ComplianceStatus"; labels not listed have no entry.
        /// </summary>
        public Dictionary<string, string> übersetzungslisteDisplayname = new Dictionary<string, string>();
        public Dictionary<string, string> übersetzungslisteDialoganzeige = new Dictionary<string, string>();


        public inventorIProperties()
        {
            inhaltTabs[0] = new string[13];
            inhaltTabs[1] = new string[13];
            inhaltTabs[2] = new string[13];
            // Tab Zusammenfassung
            inhaltTabs[0][0] = "Titel";
            inhaltTabs[0][1] = "Titel2";
            inhaltTabs[0][2] = "Thema";
            inhaltTabs[0][3] = "Stichwörter";
            inhaltTabs[0][4] = "Autor";
            inhaltTabs[0][5] = "Gesamtzeit";
            inhaltTabs[0][6] = "Projekt";
            inhaltTabs[0][7] = "ManuellerDruckteil";

            // Tab Statistik
            inhaltTabs[1][0] = "Erstellt";
            inhaltTabs[1][1] = "Änderung";
            inhaltTabs[1][2] = "Geändert";
            inhaltTabs[1][3] = "Zuletzt gesichert";
            inhaltTabs[1][4] = "Aktualisiert";
            inhaltTabs[1][5] = "Zuletzt gedruckt";
            inhaltTabs[1][6] = "Überarbeitung";
            inhaltTabs[1][7] = "Bearbeitungszeit";
            inhaltTabs[1][8] = "Version";
            inhaltTabs[1][9] = "Anzahl der Seiten";
            inhaltTabs[1][10] = "Anzahl von Worten";
            inhaltTabs[1][11] = "Anzahl der Zeichen";
            inhaltTabs[1][12] = "Anzahl der Zeilen";

            // Tab Inhalt
            inhaltTabs[2][0] = "Benutzerdefiniert";
            inhaltTabs[2][1] = "Benutzername";
            inhaltTabs[2][2] = "Kategorie";
            inhaltTabs[2][3] = "Zustand";
            inhaltTabs[2][4] = "Hyperlink";
            inhaltTabs[2][5] = "Gruppe";
            inhaltTabs[2][6] = "Beschreibung";
            inhaltTabs[2][7] = "Sonstige";
            


            // Displaynamen (CAD) und Dialoganzeigename (Deutsch)
            übersetzungslisteDisplayname.Add("Anzahl der Seiten", "PageCount");
            übersetzungslisteDisplayname.Add("Anzahl der Zeilen", "LineCount");
            übersetzungslisteDisplayname.Add("Zustand", "ComplianceStatus");
            übersetzungslisteDisplayname.Add("Gruppe", "ContentGroup");
            übersetzungslisteDisplayname.Add("Sonstige", "MegaField"); 


            // Builds the reverse map; Dictionary.Add throws on a repeated key, so each internal
            // name in the forward map must be unique.
            foreach(string m in übersetzungslisteDisplayname.Keys)
            {
                string übersetzung;
                übersetzung = übersetzungslisteDisplayname[m];
                übersetzungslisteDialoganzeige.Add(übersetzung, m);
            }
        }
    }


    public class iPropInfo
    {
        private string _iPropName;
        private string _iPropWerteTyp;
        private bool _NurLesen;
        private string _Werteliste;

        public iPropInfo()
        {
        }

        /// <summary>
        /// Compared exactly against the filter text when the context menu looks up a property.
        /// </summary>
        public string iPropName
        {
            get { return _iPropName; }
            set { _iPropName = value; }
        }
        
        public string iPropWerteTyp
        {
            get { return _iPropWerteTyp; }
            set { _iPropWerteTyp = value; }
        }
        
        public bool NurLesen
        {
            get { return _NurLesen; }
            set { _NurLesen = value; }
        }
        
        /// <summary>
        /// Candidate values separated by '|', split and trimmed when the context menu opens; null
        /// or empty gives no value entries.
        /// </summary>
        public string Werteliste
        {
            get { return _Werteliste; }
            set { _Werteliste = value; }
        }

    }
}

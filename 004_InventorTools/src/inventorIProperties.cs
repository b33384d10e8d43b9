/*
 * Holds the property names for five tabs and a two-way mapping between some internal property
 * names and their display texts. The constructor fills a jagged array of five fixed-length rows
 * with literal names or strings fetched from ResourceStringTable. It then builds the forward
 * dictionary and derives the reverse one from it, so both maps are complete once construction
 * ends.
 */
using System.Collections.Generic;

namespace InventorTools
{
    public class inventorIProperties
    {
        /// <summary>
        /// Fixed length of every tab row. Slots not assigned below stay null, for example row 0
        /// indexes 8 to 12 and all of row 3.
        /// </summary>
        const int anzahlFelder = 13;
        /// <summary>
        /// The outer index selects the tab and the inner index the field position on it.
        /// </summary>
        public string[][] inhaltTabs = new string[5][];

        /// <summary>
        /// Maps each internal property name to its display text; the dialog map below is its
        /// inverse.
        /// </summary>
        public Dictionary<string, string> übersetzungslisteDisplayname = new Dictionary<string, string>();
        public Dictionary<string, string> übersetzungslisteDialoganzeige =
            new Dictionary<string, string>();

        public inventorIProperties()
        {
            inhaltTabs[0] = new string[anzahlFelder];
            inhaltTabs[1] = new string[anzahlFelder];
            inhaltTabs[2] = new string[anzahlFelder];
            inhaltTabs[3] = new string[anzahlFelder];
            inhaltTabs[4] = new string[anzahlFelder];
            inhaltTabs[0][0] = ResourceStringTable.Lookup(12504);
            inhaltTabs[0][1] = ResourceStringTable.Lookup(12326);
            inhaltTabs[0][2] = "PartNumber";
            inhaltTabs[0][3] = "Description";
            inhaltTabs[0][4] = ResourceStringTable.Lookup(14247);
            inhaltTabs[0][5] = ResourceStringTable.Lookup(14253);
            inhaltTabs[0][6] = ResourceStringTable.Lookup(12513);
            inhaltTabs[0][7] = ResourceStringTable.Lookup(12531);
            #region "Verfassung"

            inhaltTabs[1][0] = "Designer";
            inhaltTabs[1][1] = "Engineer";
            inhaltTabs[1][2] = "Verfasser";
            inhaltTabs[1][3] = "Kostensteller";
            inhaltTabs[1][4] = "ZCM_Created_At";
            inhaltTabs[1][5] = "ZCM_FileStatus";
            inhaltTabs[1][6] = "Authority";
            inhaltTabs[1][7] = "StockNumber";
            inhaltTabs[1][8] = "System";
            inhaltTabs[1][9] = "SubSystem";
            inhaltTabs[1][10] = "Vendor";
            inhaltTabs[1][11] = "WebLink";
            inhaltTabs[1][12] = "dbPartNumber";
            inhaltTabs[2][0] = "Design_Checker";
            inhaltTabs[2][1] = "Engr_Approver";
            inhaltTabs[2][2] = "Überprüfer";
            inhaltTabs[2][3] = "Fertigung";
            inhaltTabs[2][4] = "Berechnung";
            inhaltTabs[2][5] = "Versuch";
            inhaltTabs[2][6] = "Konstruktion";
            inhaltTabs[2][7] = "Unbenannt";

            #endregion "Verfassung"
            #region "Zustand

            inhaltTabs[4][0] = "LifeCycle Status";

            #endregion "Zustand"
            übersetzungslisteDisplayname.Add("SubSystem", ResourceStringTable.Lookup(12411));
            übersetzungslisteDisplayname.Add("Fertigung", ResourceStringTable.Lookup(12960));
            übersetzungslisteDisplayname.Add("Versuch", ResourceStringTable.Lookup(14316));
            übersetzungslisteDisplayname.Add("Unbenannt", ResourceStringTable.Lookup(12627));

            string anzeige = null;
            foreach (string schlüssel in übersetzungslisteDisplayname.Keys)
            {
                // This cannot miss, because each key comes from this same dictionary.
                übersetzungslisteDisplayname.TryGetValue(schlüssel, out anzeige);
                // Swaps key and value. Add throws if two lookups return the same text, since
                // display texts become keys here.
                übersetzungslisteDialoganzeige.Add(anzeige, schlüssel);
            }
        }
    }
}

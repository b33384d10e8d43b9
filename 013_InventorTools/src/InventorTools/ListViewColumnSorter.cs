using System.Windows.Forms;
using System.Collections;

namespace InventorTools
{
    /// <summary>
    /// Diese Klasse ist eine Implementierung der Standard-IComparer-Schnittstelle. 
    /// Sie vergleicht die Listenansichtselemente anhand ihres Textes und sortiert die 
    /// Listenansichtselemente aufsteigend oder absteigend.
    /// </summary>
    public partial class ListViewColumnSorter : IComparer
    {
        /// <summary>
        /// Spezifiziert die Spalte, nach der die Listenansicht sortiert wird.
        /// </summary>
        private int columnToSort;

        /// <summary>
        /// Gibt die für das Sortieren zu nutzende Sortierreihenfolge an.
        /// </summary>
        private SortOrder orderOfSort;

        /// <summary>
        /// Dies ist der für den Textvergleich zu nutzende Objektvergleich.
        /// </summary>
        private CaseInsensitiveComparer objectCompare;

        /// <summary>
        /// Konstruktor, der die sortierte Standardspalte instanziiert.
        /// </summary>
        public ListViewColumnSorter()
        {
            //
            // Standardwerte initialisieren.
            //
            SortColumn = 0;
            // None means no column is marked sorted until a header is clicked, so SetSortIcon
            // clears every arrow for this state.
            Order = SortOrder.None;
            // CaseInsensitiveComparer uses the current culture, so "abc" and "ABC" compare equal
            // and their relative order is not fixed.
            objectCompare = new CaseInsensitiveComparer();
        }

        /// <summary>
        /// Vergleicht zwei Listenansichtselemente anhand des Textes der Sortierspalte; bei
        /// absteigender Sortierung mit umgekehrtem Ergebnis, ohne Sortierung gleich.
        /// </summary>
        public int Compare(object x, object y)
        {
            int compareResult = objectCompare.Compare(((ListViewItem)x).SubItems[columnToSort].Text, ((ListViewItem)y).SubItems[columnToSort].Text);
            if (orderOfSort == SortOrder.Ascending)
                return compareResult;
            if (orderOfSort == SortOrder.Descending)
                return -compareResult;
            return 0;
        }

        /// <summary>
        /// Ruft die Spalte ab, die für die Sortierung festgelegt wurde, oder legt diese fest.
        /// </summary>
        public int SortColumn
        {
            // Only the index is stored; it is not checked against the column count, so callers
            // must keep it in range.
            set { columnToSort = value; }
            get { return columnToSort; }
        }

        /// <summary>
        /// Ruft die Art der anzuwendenden Sortierung ab oder legt diese fest (aufsteigend oder absteigend).
        /// </summary>
        public SortOrder Order
        {
            // Setting this alone does not re-sort; the ListView must call Sort and the header
            // arrows must be updated separately.
            set { orderOfSort = value; }
            get { return orderOfSort; }
        }
    }
}

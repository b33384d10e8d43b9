using System.Windows.Forms;

namespace ITLib
{
    public static class ITStringLib
    {
        /// <summary>The length of a text; 0 for null.</summary>
        public static int ITLen(string text)
        {
            return text == null ? 0 : text.Length;
        }
    }

    public static class ite
    {
        /// <summary>Removes the selected rows of the grid (the new-row line stays).</summary>
        public static void DGVDeleteRow(DataGridView grid)
        {
            foreach (DataGridViewRow zeile in grid.SelectedRows)
            {
                if (!zeile.IsNewRow)
                {
                    grid.Rows.Remove(zeile);
                }
            }
        }
    }
}

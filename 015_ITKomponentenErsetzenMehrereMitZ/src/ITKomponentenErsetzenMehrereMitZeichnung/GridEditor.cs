using System;
using System.Windows.Forms;

namespace ITKomponentenErsetzenMehrereMitZeichnung
{
    /// <summary>
    /// Editor laid over one cell of a grid column while it is edited: a text box and a button to browse
    /// for a folder. Enter ends the edit, Escape cancels it.
    /// </summary>
    public class GridEditor : UserControl
    {
        private readonly DataGridView m_grid;

        public GridEditor(DataGridView grid, int columnIndex)
        {
            m_grid = grid;
            ColumnIndex = columnIndex;
            EditBox = new TextBox { Dock = DockStyle.Fill, BorderStyle = BorderStyle.None };
            BrowseButton = new Button { Dock = DockStyle.Right, Width = 24, Text = "..." };
            Controls.Add(EditBox);
            Controls.Add(BrowseButton);
            Visible = false;
            EditBox.KeyDown += new KeyEventHandler(EditBox_KeyDown);
            grid.Controls.Add(this);
        }

        public TextBox EditBox { get; }

        public Button BrowseButton { get; }

        public int ColumnIndex { get; }

        /// <summary>The row the editor stands over.</summary>
        public int RowIndex { get; private set; }

        /// <summary>Places the editor over the column's cell in that row.</summary>
        public void ShowAtRow(int rowIndex)
        {
            RowIndex = rowIndex;
            Bounds = m_grid.GetCellDisplayRectangle(ColumnIndex, rowIndex, false);
        }

        /// <summary>
        /// Once shown, the text box takes the focus; later than the grid gives it to the cell's own editor.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible && IsHandleCreated)
            {
                BeginInvoke((Action)(() => EditBox.Focus()));
            }
        }

        private void EditBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                m_grid.EndEdit();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                Visible = false;
                m_grid.CancelEdit();
                m_grid.EndEdit();
            }
        }
    }
}

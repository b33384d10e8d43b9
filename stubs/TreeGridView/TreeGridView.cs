// Stand-in of the tree grid control that 015 uses (AdvancedDataGridView's TreeGridView, outside code that no
// package registry serves), written on Windows Forms' DataGridView with only the members 015 calls: each node
// is a row; a node's children are rows of the grid while it is expanded and its own row is shown. The tree
// column draws each node indented by its level, with its image before its text.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace AdvancedDataGridView
{
    public class TreeGridView : DataGridView
    {
        private const int Indent = 16;

        public TreeGridView() { Nodes = new TreeGridNodeCollection(this, null); }

        /// <summary>The top-level nodes.</summary>
        public TreeGridNodeCollection Nodes { get; }

        public ImageList ImageList { get; set; }

        public TreeGridNode GetNodeForRow(DataGridViewRow row) => (TreeGridNode)row;

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            if (e.Handled || e.RowIndex < 0 || e.ColumnIndex < 0 || !(Columns[e.ColumnIndex] is TreeGridColumn column)) return;
            var node = GetNodeForRow(Rows[e.RowIndex]);
            bool selected = (e.State & DataGridViewElementStates.Selected) != 0;
            e.PaintBackground(e.ClipBounds, selected);
            int x = e.CellBounds.Left + 2 + node.Level * Indent;
            var image = node.Image ?? column.DefaultNodeImage;
            if (image != null)
            {
                e.Graphics.DrawImage(image, x, e.CellBounds.Top + (e.CellBounds.Height - image.Height) / 2, image.Width, image.Height);
                x += image.Width + 2;
            }
            var text = new Rectangle(x, e.CellBounds.Top, Math.Max(0, e.CellBounds.Right - x), e.CellBounds.Height);
            TextRenderer.DrawText(e.Graphics, Convert.ToString(e.FormattedValue), e.CellStyle.Font, text,
                selected ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            e.Handled = true;
        }
    }

    /// <summary>A node of the tree and, while it is shown, a row of the grid (its cells are made with it).</summary>
    public class TreeGridNode : DataGridViewRow
    {
        private readonly TreeGridView grid;

        internal TreeGridNode(TreeGridView grid, TreeGridNode parent)
        {
            this.grid = grid;
            Parent = parent;
            Nodes = new TreeGridNodeCollection(grid, this);
            CreateCells(grid);
        }

        /// <summary>Null for a top-level node.</summary>
        public TreeGridNode Parent { get; }
        public TreeGridNodeCollection Nodes { get; }
        public Image Image { get; set; }
        public bool IsExpanded { get; private set; }
        /// <summary>The node's row in the grid (-1 while it is not shown).</summary>
        public int RowIndex => Index;
        internal int Level => Parent == null ? 0 : Parent.Level + 1;

        /// <summary>Shows the children below the node (once the node itself is shown).</summary>
        public void Expand()
        {
            if (IsExpanded) return;
            IsExpanded = true;
            if (DataGridView == null) return;
            int at = Index + 1;
            foreach (var child in Nodes) at = child.Show(at);
        }

        /// <summary>Puts the node and its shown descendants into the grid from row `at` on; gives the row after them.</summary>
        internal int Show(int at)
        {
            grid.Rows.Insert(at++, this);
            if (IsExpanded) foreach (var child in Nodes) at = child.Show(at);
            return at;
        }

        /// <summary>The row after the node and its shown descendants.</summary>
        internal int End() => IsExpanded && Nodes.Count > 0 ? Nodes.Last().End() : Index + 1;
    }

    public class TreeGridNodeCollection : IEnumerable<TreeGridNode>
    {
        private readonly TreeGridView grid;
        private readonly TreeGridNode owner;
        private readonly List<TreeGridNode> items = new List<TreeGridNode>();

        internal TreeGridNodeCollection(TreeGridView grid, TreeGridNode owner)
        {
            this.grid = grid;
            this.owner = owner;
        }

        public int Count => items.Count;
        public TreeGridNode this[int index] => items[index];
        public IEnumerator<TreeGridNode> GetEnumerator() => items.ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        /// <summary>A new last node with the text in its first cell; shown at once where its parent's children are.</summary>
        public TreeGridNode Add(string text)
        {
            var node = new TreeGridNode(grid, owner);
            node.Cells[0].Value = text;
            if (owner == null) node.Show(grid.Rows.Count);
            else if (owner.IsExpanded && owner.DataGridView != null) node.Show(owner.End());
            items.Add(node);
            return node;
        }
    }

    /// <summary>The column that shows the tree.</summary>
    public class TreeGridColumn : DataGridViewTextBoxColumn
    {
        /// <summary>Shown for a node that has no image of its own.</summary>
        public Image DefaultNodeImage { get; set; }
    }
}

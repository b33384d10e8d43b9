/*
 * Shows sort-direction arrows on a WinForms ListView's column headers by sending messages to the
 * native header control through SendMessage. SetSortIcon fetches the header handle once, then for
 * each column reads the header item's format, sets the up or down flag on the chosen column,
 * clears both flags on the others, and writes the item back.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace InventorTools
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    public static class ListViewExtensions
    {
        private const int HDI_FORMAT = 4;
        private const int HDF_SORTUP = 0x0400;
        private const int HDF_SORTDOWN = 0x0200;
        private const int LVM_GETHEADER = 0x101F;
        private const int HDM_GETITEM = 0x120B;
        private const int HDM_SETITEM = 0x120C;
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern IntPtr SendMessage(IntPtr p0, uint p1, IntPtr p2, IntPtr p3);
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern IntPtr SendMessage(IntPtr p0, int p1, IntPtr p2, ref LvItem p3);
        private struct LvItem
        {
            public int Mask;
            public int ItemIndex;
            [MarshalAs(UnmanagedType.LPTStr)]
            public string Text;
            public IntPtr LParam;
            public int ImageIndex;
            public int State;
            public int StateMask;
            public int TextMax;
            public int Indent;
        }
        public static void SetSortIcon(ListView ListViewControl, int ColumnIndex, SortOrder Order)
        {
            // The header is its own native window, so its handle must be fetched before any header
            // messages can be sent.
            IntPtr headerHandle = SendMessage(ListViewControl.Handle, LVM_GETHEADER, IntPtr.Zero,
                         IntPtr.Zero);
            // Every column is visited, so at most one column, ColumnIndex, keeps an arrow
            // afterwards.
            for (int column = 0; column <= ListViewControl.Columns.Count - 1; column++)
            {

                var columnPtr = new IntPtr(column);
                var item = new LvItem
                {
                    Mask = HDI_FORMAT
                };

                // The current format is read first so that its other bits survive the write-back.
                SendMessage(headerHandle, HDM_GETITEM, columnPtr, ref item);

                // With Order None, every column takes the else branch and all arrows are removed.
                if (Order != SortOrder.None && column == ColumnIndex)
                    switch (Order)
                    {
                        case SortOrder.Ascending:
                            // The opposite flag is cleared before setting, so switching direction
                            // never leaves both arrows set.
                            item.State &= ~HDF_SORTDOWN;
                            item.State |= HDF_SORTUP;
                            break;
                        case SortOrder.Descending:
                            item.State &= ~HDF_SORTUP;
                            item.State |= HDF_SORTDOWN;
                            break;
                    }
                else
                    item.State &= ~(HDF_SORTUP + HDF_SORTDOWN);
                SendMessage(headerHandle, HDM_SETITEM, columnPtr, ref item);
            }
        }
    }
}

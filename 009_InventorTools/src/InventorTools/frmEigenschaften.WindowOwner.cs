/*
 * Adds a shared window-handle constant to the dialog form class.
 */
using Inventor;
using System.Windows.Forms;
using ITLib;


namespace InventorTools
{
    public partial class frmEigenschaften : System.Windows.Forms.Form
    {
        /// <summary>
        /// Win32 GetWindowLong index -8 addresses a window's owner window.
        /// </summary>
        public static readonly int GWL_HWNDPARENT = -8;
    }
}

/*
 * Declares Windows API calls that fetch a file's shell icon, release that icon, get the foreground
 * window and find the program associated with a file, along with SHGetFileInfo flag values.
 */
using System;
using System.Runtime.InteropServices;

namespace InventorTools
{
    public class Win32
    {
        /// <summary>
        /// Flags are described in the Visual Studio help file
        /// </summary>
        public const uint SHGFI_ICON = 0x000000100;     
        /// <summary>
        /// This flag is zero, so SHGetFileInfo returns a large icon whenever SHGFI_SMALLICON is not
        /// combined with SHGFI_ICON.
        /// </summary>
        public const uint SHGFI_LARGEICON = 0x000000000; 
        public const uint SHGFI_SMALLICON = 0x000000001;

        [DllImport("shell32.dll", EntryPoint = "SHGetFileInfo")]
        public static extern IntPtr SHGetFileInfo(
      string pszPath,
      uint dwFileAttributes,
      ref SHFILEINFO psfi,
      uint cbSizeFileInfo,
      uint uFlags);

        /// <summary>
        /// Releases an icon handle that SHGetFileInfo returned for SHGFI_ICON.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern bool DestroyIcon(IntPtr handle);

        [DllImport("user32.dll")]
        public static extern IntPtr GetForegroundWindow();

        [DllImport("shell32.dll", EntryPoint = "FindExecutable")]
        public static extern long FindExecutableA(string lpFile, string lpDirectory, System.Text.StringBuilder lpResult);
    }
}

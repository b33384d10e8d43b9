using System;
using System.Runtime.InteropServices;

namespace ITKomponentenErsetzenMehrereMitZeichnung
{
    /// <summary>
    /// The running Inventor.
    /// </summary>
    internal static class clsInventorAplication
    {
        [DllImport("user32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>Brings Inventor's main window to the front.</summary>
        public static void Aktivieren(Inventor.Application oApp)
        {
            SetForegroundWindow((IntPtr)oApp.MainFrameHWND);
        }
    }
}

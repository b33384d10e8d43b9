using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ITLib
{
    /// <summary>Colours a progress bar by its state (PBM_SETSTATE): 1 normal (green), 2 error (red), 3 paused (yellow).</summary>
    public static class ModifyProgressBarColor
    {
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

        public static void SetState(this ProgressBar pBar, int state)
        {
            SendMessage(pBar.Handle, 0x410, (IntPtr)state, IntPtr.Zero);
        }
    }
}

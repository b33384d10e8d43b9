using System;
using System.Drawing;
using System.Windows.Forms;

internal enum DpiType
{
    Effective,
    Angular,
    Raw
}

internal static class ScreenExtensions
{
    /// <summary>The dots per inch of the screen's display, horizontal and vertical.</summary>
    public static void GetDpi(this Screen screen, DpiType dpiType, out uint dpiX, out uint dpiY)
    {
        using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
        {
            dpiX = (uint)g.DpiX;
            dpiY = (uint)g.DpiY;
        }
    }
}

/*
 * Simulates one press and release of the Up or Down arrow key through the Win32 keybd_event call,
 * so the window holding keyboard focus receives it like a typed key.
 */
using System.Runtime.InteropServices;

namespace ITiPropertyBrowser
{
    public static class Keyboard
    {
        [DllImport("user32.dll")]
        static extern uint keybd_event(byte bVk, byte bScan, int dwFlags, int dwExtraInfo);
        private const byte VK_KEY_UP = 0x26;
        private const byte VK_KEY_DOWN = 0x28;
        private const int KEYEVENTF_EXTENDEDKEY = 0x0001;
        private const int KEYEVENTF_KEYUP = 0x0002;

        /// <summary>
        /// Names the Down arrow, not a key-down event; the first call presses the key and the
        /// KEYEVENTF_KEYUP call releases it.
        /// </summary>
        public static void KeyDown()
        {
  
            keybd_event(Keyboard.VK_KEY_DOWN, 0, Keyboard.KEYEVENTF_EXTENDEDKEY, 0);
            keybd_event(Keyboard.VK_KEY_DOWN, 0, Keyboard.KEYEVENTF_KEYUP, 0);
        }

        public static void KeyUp()
        {
            keybd_event(Keyboard.VK_KEY_UP, 0, Keyboard.KEYEVENTF_EXTENDEDKEY, 0);
            keybd_event(Keyboard.VK_KEY_UP, 0, Keyboard.KEYEVENTF_KEYUP, 0);
        }
    }
}

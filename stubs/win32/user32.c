/* Stand-in of the user32 functions the project P/Invokes, for Mono on Linux. It answers as a
   Windows machine would where the asked-for window does not exist: no window is found, owner,
   foreground and messages have no effect, and no key is sent. Built to libuser32.so. */
#include <stdint.h>

intptr_t SetWindowLong(intptr_t hWnd, int nIndex, int dwNewLong) { (void)hWnd; (void)nIndex; (void)dwNewLong; return 0; }
intptr_t FindWindow(const char *lpClassName, const char *lpWindowName) { (void)lpClassName; (void)lpWindowName; return 0; }
int SetForegroundWindow(intptr_t hWnd) { (void)hWnd; return 0; }
intptr_t GetForegroundWindow(void) { return 0; }
intptr_t SendMessage(intptr_t hWnd, unsigned int msg, intptr_t wParam, intptr_t lParam) { (void)hWnd; (void)msg; (void)wParam; (void)lParam; return 0; }
int DestroyIcon(intptr_t hIcon) { (void)hIcon; return hIcon != 0; }
unsigned int keybd_event(unsigned char bVk, unsigned char bScan, int dwFlags, int dwExtraInfo) { (void)bVk; (void)bScan; (void)dwFlags; (void)dwExtraInfo; return 0; }

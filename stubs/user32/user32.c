/* Stand-in for Windows' user32.dll, which this machine lacks: built as libuser32.so by TALNENIX.csproj
 * and found by Mono for "user32.dll" next to the program. It exports the functions TALNENIX.Win32.WinAPI
 * declares (for Keyboard, HotkeyHandler, UserActivityHook, CodeSmartHandler and TALNENIXFunctions), each
 * answering plainly: there is no foreground, focused or caret window, every key is up, hotkey registration
 * and thread attachment succeed, a hook gets a handle, and no window has a class name or text. */
#include <string.h>
#include <stdint.h>

typedef void *HWND;

HWND GetWindow(HWND hWnd, int uCmd) { return 0; }
HWND GetForegroundWindow(void) { return 0; }
int SetForegroundWindow(HWND hWnd) { return 1; }
HWND SetActiveWindow(HWND hWnd) { return 0; }
int BringWindowToTop(HWND hWnd) { return 1; }
HWND SetFocus(HWND hWnd) { return 0; }
HWND GetFocus(void) { return 0; }
int LockWindowUpdate(HWND hWndLock) { return 1; }
intptr_t GetWindowThreadProcessId(HWND hWnd, void *lpdwProcessId) { return 0; }
int AttachThreadInput(intptr_t idAttach, intptr_t idAttachTo, int fAttach) { return 1; }
int GetCaretPos(int *lpPoint) { lpPoint[0] = lpPoint[1] = 0; return 1; }
int ClientToScreen(HWND hWnd, int *lpPoint) { return 1; }

int GetClassName(HWND hWnd, char *lpClassName, int nMaxCount)
{
    if (nMaxCount > 0)
        lpClassName[0] = 0;
    return 0;
}

int GetWindowText(HWND hWnd, char *lpString, int nMaxCount)
{
    if (nMaxCount > 0)
        lpString[0] = 0;
    return 0;
}

short GetKeyState(int nVirtKey) { return 0; }
short GetAsyncKeyState(int vKey) { return 0; }
void keybd_event(unsigned char bVk, unsigned char bScan, unsigned int dwFlags, uintptr_t dwExtraInfo) { }

int GetKeyboardState(unsigned char *lpKeyState)
{
    memset(lpKeyState, 0, 256);
    return 1;
}

int ToAscii(int uVirtKey, int uScanCode, const unsigned char *lpKeyState, unsigned char *lpChar, int uFlags) { return 0; }

int RegisterHotKey(HWND hWnd, int id, int fsModifiers, int vk) { return 1; }
int UnregisterHotKey(HWND hWnd, int id) { return 1; }

static intptr_t hooks;

intptr_t SetWindowsHookEx(int idHook, void *lpfn, void *hMod, int dwThreadId) { return ++hooks; }
int UnhookWindowsHookEx(intptr_t hhk) { return 1; }
intptr_t CallNextHookEx(intptr_t hhk, int nCode, intptr_t wParam, intptr_t lParam) { return 0; }

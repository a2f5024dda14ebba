using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using TALNENIX.Win32;

namespace TALNENIX.Management
{
    /// <summary>
    /// Low-level keyboard and mouse hook: raises the keys and mouse activity of every program; a handled
    /// event keeps the key or mouse message from the program it was meant for
    /// </summary>
    public class UserActivityHook
    {
        const int WH_KEYBOARD_LL = 13;
        const int WH_MOUSE_LL = 14;
        const int WM_KEYDOWN = 0x100;
        const int WM_SYSKEYDOWN = 0x104;
        const int WM_MOUSEWHEEL = 0x20A;

        [StructLayout(LayoutKind.Sequential)]
        struct KeyboardHookStruct
        {
            public int vkCode;
            public int scanCode;
            public int flags;
            public int time;
            public IntPtr dwExtraInfo;
        }

        [StructLayout(LayoutKind.Sequential)]
        struct MouseHookStruct
        {
            public int x;
            public int y;
            public int mouseData;
            public int flags;
            public int time;
            public IntPtr dwExtraInfo;
        }

        readonly WinAPI.HookProc keyboardProc;
        readonly WinAPI.HookProc mouseProc;
        IntPtr keyboardHook = IntPtr.Zero;
        IntPtr mouseHook = IntPtr.Zero;

        public event AdvancedMouseEventHandler OnMouseActivity;
        public event KeyEventHandler KeyDown;
        public event KeyPressEventHandler KeyPress;

        public UserActivityHook(bool installMouseHook, bool installKeyboardHook)
        {
            keyboardProc = KeyboardHookProc;
            mouseProc = MouseHookProc;
            Start(installMouseHook, installKeyboardHook);
        }

        public void Start()
        {
            Start(true, true);
        }

        void Start(bool installMouseHook, bool installKeyboardHook)
        {
            IntPtr module = Marshal.GetHINSTANCE(typeof(UserActivityHook).Module);
            if (installMouseHook && mouseHook == IntPtr.Zero) mouseHook = Install(WH_MOUSE_LL, mouseProc, module);
            if (installKeyboardHook && keyboardHook == IntPtr.Zero) keyboardHook = Install(WH_KEYBOARD_LL, keyboardProc, module);
        }

        static IntPtr Install(int idHook, WinAPI.HookProc proc, IntPtr module)
        {
            IntPtr hook = WinAPI.SetWindowsHookEx(idHook, proc, module, 0);
            if (hook == IntPtr.Zero) throw new Win32Exception(Marshal.GetLastWin32Error());
            return hook;
        }

        public void Stop()
        {
            if (mouseHook != IntPtr.Zero) WinAPI.UnhookWindowsHookEx(mouseHook);
            if (keyboardHook != IntPtr.Zero) WinAPI.UnhookWindowsHookEx(keyboardHook);
            mouseHook = IntPtr.Zero;
            keyboardHook = IntPtr.Zero;
        }

        IntPtr MouseHookProc(int nCode, IntPtr wParam, IntPtr lParam)
        {
            if (nCode >= 0 && OnMouseActivity != null)
            {
                MouseHookStruct data = (MouseHookStruct)Marshal.PtrToStructure(lParam, typeof(MouseHookStruct));
                int delta = wParam.ToInt32() == WM_MOUSEWHEEL ? (short)(data.mouseData >> 16) : 0;
                AdvancedMouseEventArgs e = new AdvancedMouseEventArgs(MouseButtons.None, 0, data.x, data.y, delta);
                OnMouseActivity(this, e);
                if (e.Handled) return (IntPtr)1;
            }
            return WinAPI.CallNextHookEx(mouseHook, nCode, wParam, lParam);
        }

        IntPtr KeyboardHookProc(int nCode, IntPtr wParam, IntPtr lParam)
        {
            int message = wParam.ToInt32();
            if (nCode >= 0 && (message == WM_KEYDOWN || message == WM_SYSKEYDOWN))
            {
                KeyboardHookStruct data = (KeyboardHookStruct)Marshal.PtrToStructure(lParam, typeof(KeyboardHookStruct));
                bool handled = false;
                if (KeyDown != null)
                {
                    KeyEventArgs e = new KeyEventArgs((Keys)data.vkCode);
                    KeyDown(this, e);
                    handled = e.Handled;
                }
                byte[] keyState = new byte[256];
                byte[] keyChar = new byte[2];
                if (KeyPress != null && !handled && WinAPI.GetKeyboardState(keyState)
                    && WinAPI.ToAscii(data.vkCode, data.scanCode, keyState, keyChar, 0) == 1)
                {
                    KeyPressEventArgs e = new KeyPressEventArgs((char)keyChar[0]);
                    KeyPress(this, e);
                    handled = e.Handled;
                }
                if (handled) return (IntPtr)1;
            }
            return WinAPI.CallNextHookEx(keyboardHook, nCode, wParam, lParam);
        }
    }
}

using System;
using System.Windows.Forms;

namespace TALNENIX.Win32
{
    /// <summary>
    /// State of the keyboard
    /// </summary>
    public class Keyboard
    {
        const uint KEYEVENTF_KEYUP = 0x2;

        static bool IsDown(Keys key)
        {
            return (WinAPI.GetAsyncKeyState((int)key) & 0x8000) != 0;
        }

        public static bool AreModifiersUp
        {
            get
            {
                return !(IsDown(Keys.ShiftKey) || IsDown(Keys.ControlKey) || IsDown(Keys.Menu) || IsDown(Keys.LWin) || IsDown(Keys.RWin));
            }
        }

        public static bool AltDown
        {
            get
            {
                return IsDown(Keys.Menu);
            }
        }

        public static bool ControlDown
        {
            get
            {
                return IsDown(Keys.ControlKey);
            }
        }

        public static bool ShiftDown
        {
            get
            {
                return IsDown(Keys.ShiftKey);
            }
        }

        public static bool CapsLockDown
        {
            get
            {
                return (WinAPI.GetKeyState((int)Keys.CapsLock) & 1) != 0;
            }
        }

        public static void TurnOffCapsLock()
        {
            WinAPI.keybd_event((byte)Keys.CapsLock, 0x45, 0, UIntPtr.Zero);
            WinAPI.keybd_event((byte)Keys.CapsLock, 0x45, KEYEVENTF_KEYUP, UIntPtr.Zero);
        }
    }
}

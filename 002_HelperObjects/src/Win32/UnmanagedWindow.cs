using System;
using System.Windows.Forms;

namespace TALNENIX.Win32
{
    /// <summary>
    /// A window of another program, to own dialogs
    /// </summary>
    public class UnmanagedWindow : IWin32Window
    {
        IntPtr handle;

        public UnmanagedWindow(IntPtr handle)
        {
            this.handle = handle;
        }

        public IntPtr Handle
        {
            get
            {
                return handle;
            }
        }
    }
}

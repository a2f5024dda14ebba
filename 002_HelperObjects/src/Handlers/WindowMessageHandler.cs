using System;
using System.Windows.Forms;

namespace TALNENIX.Management
{
    /// <summary>
    /// A hidden window that receives the messages Windows sends to the program (e.g. WM_HOTKEY)
    /// </summary>
    public class WindowMessageHandler : NativeWindow
    {
        public event Action<Message> MessageReceived;

        public WindowMessageHandler()
        {
            CreateHandle(new CreateParams { Caption = "" });
        }

        protected override void WndProc(ref Message m)
        {
            if (MessageReceived != null) MessageReceived(m);
            base.WndProc(ref m);
        }
    }
}

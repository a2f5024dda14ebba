using System.Windows.Forms;

namespace TALNENIX.Management
{
    /// <summary>
    /// The program's message boxes; the text is formatted with the arguments
    /// </summary>
    public class Messages
    {
        static DialogResult Show(IWin32Window owner, string text, object[] args, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            if (args != null && args.Length > 0)
                text = string.Format(text, args);
            return MessageBox.Show(owner is Control || System.Type.GetType("Mono.Runtime") == null ? owner : null, text, Application.ProductName, buttons, icon);
        }

        public static void Message(IWin32Window owner, string text, params object[] args)
        {
            Show(owner, text, args, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void Message(string text, params object[] args)
        {
            Message(null, text, args);
        }

        public static void Warning(IWin32Window owner, string text, params object[] args)
        {
            Show(owner, text, args, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static void Warning(string text, params object[] args)
        {
            Warning(null, text, args);
        }

        public static void Error(IWin32Window owner, string text, params object[] args)
        {
            Show(owner, text, args, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void Error(string text, params object[] args)
        {
            Error(null, text, args);
        }

        public static bool Confirm(IWin32Window owner, string text, params object[] args)
        {
            return Show(owner, text, args, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        public static bool Confirm(string text, params object[] args)
        {
            return Confirm(null, text, args);
        }
    }
}

using System;
using System.Windows.Forms;

namespace TALNENIX.Management
{
    /// <summary>
    /// A key combination: modifiers and a key, written as "Ctrl+Alt+Shift+Win+Key"
    /// </summary>
    public class Hotkey
    {
        public Hotkey()
        {
            Key = Keys.None;
        }

        public Hotkey(string text) : this()
        {
            if (string.IsNullOrEmpty(text))
                return;

            foreach (string part in text.Split('+'))
            {
                if (part.Equals("Ctrl", StringComparison.OrdinalIgnoreCase))
                    Ctrl = true;
                else if (part.Equals("Alt", StringComparison.OrdinalIgnoreCase))
                    Alt = true;
                else if (part.Equals("Shift", StringComparison.OrdinalIgnoreCase))
                    Shift = true;
                else if (part.Equals("Win", StringComparison.OrdinalIgnoreCase))
                    Win = true;
                else
                    Key = (Keys)Enum.Parse(typeof(Keys), part, true);
            }
        }

        public bool Alt { get; set; }
        public bool Ctrl { get; set; }
        public bool Shift { get; set; }
        public bool Win { get; set; }
        public Keys Key { get; set; }

        public override string ToString()
        {
            if (Key == Keys.None)
                return "";

            string text = "";
            if (Ctrl) text += "Ctrl+";
            if (Alt) text += "Alt+";
            if (Shift) text += "Shift+";
            if (Win) text += "Win+";
            return text + Key;
        }
    }
}

using System.Windows.Forms;

namespace TALNENIX.Management
{
    /// <summary>
    /// Captures a key combination typed into it as a Hotkey; Backspace clears it
    /// </summary>
    public class ShortcutInput : TextBox
    {
        Hotkey keys = new Hotkey();

        public ShortcutInput()
        {
            ShortcutsEnabled = false;
        }

        public Hotkey Keys
        {
            get
            {
                return keys;
            }
            set
            {
                keys = value ?? new Hotkey();
                Text = keys.ToString();
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            e.SuppressKeyPress = true;
            if (e.KeyCode == System.Windows.Forms.Keys.Back && e.Modifiers == System.Windows.Forms.Keys.None)
                Keys = new Hotkey();
            else if (e.KeyCode != System.Windows.Forms.Keys.ControlKey && e.KeyCode != System.Windows.Forms.Keys.ShiftKey && e.KeyCode != System.Windows.Forms.Keys.Menu
                     && e.KeyCode != System.Windows.Forms.Keys.LWin && e.KeyCode != System.Windows.Forms.Keys.RWin)
                Keys = new Hotkey { Ctrl = e.Control, Alt = e.Alt, Shift = e.Shift, Key = e.KeyCode };
            base.OnKeyDown(e);
        }
    }
}

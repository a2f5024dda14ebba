using System;
using System.Drawing;
using System.Windows.Forms;
using TALNENIX.Win32;

namespace TALNENIX.Management
{
    /// <summary>
    /// The CodeSmart pick window at the caret of the C/AL editor: lists the CodeSmart entries whose name starts
    /// with the text typed since it opened; closing it chooses the selected entry for insertion
    /// </summary>
    public class CodeSmartHandler
    {
        class CodeSmartWindow : Form
        {
            protected override bool ShowWithoutActivation
            {
                get
                {
                    return true;
                }
            }
        }

        readonly CodeSmartWindow window = new CodeSmartWindow { FormBorderStyle = FormBorderStyle.None, ShowInTaskbar = false, TopMost = true, StartPosition = FormStartPosition.Manual, Size = new Size(250, 150) };
        readonly ListBox list = new ListBox { Dock = DockStyle.Fill, DisplayMember = "Name" };
        string filter = "";
        CodeSmartSetting chosen;

        public CodeSmartHandler()
        {
            window.Controls.Add(list);
        }

        public IntPtr EditorWindow { get; private set; }

        public bool CodeSmartActive
        {
            get
            {
                return window.Visible;
            }
        }

        public bool IsClear
        {
            get
            {
                return chosen == null;
            }
        }

        public string Name
        {
            get
            {
                return chosen.Name;
            }
        }

        public string Code
        {
            get
            {
                return chosen.Code;
            }
        }

        public string ClosingChar { get; private set; }

        /// <summary>
        /// Whether the typed text stands before the caret and is to be replaced by the entry
        /// </summary>
        public bool Preselected { get; private set; }

        public string Filter
        {
            get
            {
                return filter;
            }
            set
            {
                filter = value;
                list.Items.Clear();
                if (SettingsManager.Instance.CodeSmart.Settings != null)
                {
                    foreach (CodeSmartSetting setting in SettingsManager.Instance.CodeSmart.Settings)
                    {
                        if (setting.Name.StartsWith(filter, StringComparison.CurrentCultureIgnoreCase)) list.Items.Add(setting);
                    }
                }
                if (SettingsManager.Instance.CodeTemplates.Settings != null)
                {
                    foreach (CodeTemplateSetting template in SettingsManager.Instance.CodeTemplates.Settings)
                    {
                        if (template.UseInCodeSmart && template.ShortKey.StartsWith(filter, StringComparison.CurrentCultureIgnoreCase)) list.Items.Add(new CodeSmartSetting { Name = template.Name, Code = template.Code });
                    }
                }
                if (list.Items.Count > 0) list.SelectedIndex = 0;
            }
        }

        public void Move(MoveType moveType)
        {
            if (list.Items.Count == 0) return;
            switch (moveType)
            {
                case MoveType.Up:
                case MoveType.WheelUp:
                    list.SelectedIndex = Math.Max(list.SelectedIndex - 1, 0);
                    break;
                case MoveType.Down:
                case MoveType.WheelDown:
                    list.SelectedIndex = Math.Min(list.SelectedIndex + 1, list.Items.Count - 1);
                    break;
                case MoveType.Home:
                    list.SelectedIndex = 0;
                    break;
                case MoveType.End:
                    list.SelectedIndex = list.Items.Count - 1;
                    break;
            }
        }

        /// <summary>
        /// Opens the window at the caret of the focused window of the foreground program
        /// </summary>
        public void CreateCodeSmartWindow(IntPtr ownWindow)
        {
            IntPtr processId = IntPtr.Zero;
            IntPtr ownThread = WinAPI.GetWindowThreadProcessId(ownWindow, ref processId);
            IntPtr foregroundThread = WinAPI.GetWindowThreadProcessId(WinAPI.GetForegroundWindow(), ref processId);
            Point caret;
            WinAPI.AttachThreadInput(ownThread, foregroundThread, true);
            try
            {
                EditorWindow = WinAPI.GetFocus();
                WinAPI.GetCaretPos(out caret);
                WinAPI.ClientToScreen(EditorWindow, ref caret);
            }
            finally
            {
                WinAPI.AttachThreadInput(ownThread, foregroundThread, false);
            }
            Filter = "";
            window.Location = new Point(caret.X, caret.Y + list.ItemHeight);
            window.Show();
        }

        public void CloseCodeSmartWindow()
        {
            CloseCodeSmartWindow("");
        }

        public void CloseCodeSmartWindow(char closingChar)
        {
            CloseCodeSmartWindow(closingChar.ToString());
        }

        void CloseCodeSmartWindow(string closingChar)
        {
            chosen = (CodeSmartSetting)list.SelectedItem;
            ClosingChar = closingChar;
            Preselected = filter.Length > 0;
            window.Hide();
        }

        public void Clear()
        {
            chosen = null;
            filter = "";
        }
    }
}

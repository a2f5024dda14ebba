namespace TALNENIX.Management
{
    public class ScriptSetting : IHotkey
    {
        public ScriptSetting()
        {
            Hotkey = new Hotkey();
        }

        public string Name { get; set; }
        public string ToolTip { get; set; }
        public string Code { get; set; }
        public Hotkey Hotkey { get; set; }
        public bool Inactive { get; set; }

        public HotkeyType HotkeyType
        {
            get
            {
                return HotkeyType.Script;
            }
        }
    }
}

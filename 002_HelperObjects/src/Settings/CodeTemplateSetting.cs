namespace TALNENIX.Management
{
    public class CodeTemplateSetting : IHotkey
    {
        public CodeTemplateSetting()
        {
            Hotkey = new Hotkey();
        }

        public string Name { get; set; }
        public string ToolTip { get; set; }
        public string Code { get; set; }
        public string ShortKey { get; set; }
        public bool UseInCodeSmart { get; set; }
        public Hotkey Hotkey { get; set; }
        public bool Inactive { get; set; }

        public HotkeyType HotkeyType
        {
            get
            {
                return HotkeyType.CodeTemplate;
            }
        }
    }
}

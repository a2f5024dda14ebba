namespace TALNENIX.Management
{
    /// <summary>
    /// The program's own hotkeys (SpecialHotkey) and whether each is active
    /// </summary>
    public class HotkeySettings : BaseSettings
    {
        public Hotkey ToggleHotkeys { get; set; }
        public bool ToggleHotkeysActive { get; set; }
        public Hotkey OpenTALNENIX { get; set; }
        public bool OpenTALNENIXActive { get; set; }
        public Hotkey Indent { get; set; }
        public bool IndentActive { get; set; }
        public Hotkey Unindent { get; set; }
        public bool UnindentActive { get; set; }
        public Hotkey Comment { get; set; }
        public bool CommentActive { get; set; }
        public Hotkey Uncomment { get; set; }
        public bool UncommentActive { get; set; }
        public Hotkey InsertColor { get; set; }
        public bool InsertColorActive { get; set; }
        public Hotkey InsertCredentials { get; set; }
        public bool InsertCredentialsActive { get; set; }
        public Hotkey RepeatTemplate { get; set; }
        public bool RepeatTemplateActive { get; set; }
        public Hotkey InsertTemplate { get; set; }
        public bool InsertTemplateActive { get; set; }
        public Hotkey ShowMenu { get; set; }
        public bool ShowMenuActive { get; set; }
        public Hotkey OpenConfigLauncher { get; set; }
        public bool OpenConfigLauncherActive { get; set; }
    }
}

namespace TALNENIX.Management
{
    /// <summary>
    /// The program's own hotkeys; the value is the id the hotkey is registered under
    /// </summary>
    public enum SpecialHotkey
    {
        ToggleHotkeys = 1017,
        OpenTALNENIX = 1018,
        Indent = 1019,
        Unindent = 1020,
        Comment = 1021,
        Uncomment = 1022,
        InsertColor = 1023,
        InsertCredentials = 1024,
        RepeatTemplate = 1025,
        InsertTemplate = 1026,
        ShowMenu = 1027,
        OpenConfigLauncher = 1028
    }
}

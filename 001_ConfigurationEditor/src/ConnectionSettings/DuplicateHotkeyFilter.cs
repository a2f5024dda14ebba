using TALNENIX.Management;

namespace ConnectionSettings
{
    /// <summary>
    /// Picks the registered hotkeys with the same key combination as the one pressed
    /// </summary>
    internal sealed class DuplicateHotkeyFilter
    {
        public IHotkey hotkeySetting;

        public bool MatchesHotkey(IHotkey hotkey)
        {
            return hotkey.Hotkey != null && hotkey.Hotkey.ToString() == hotkeySetting.Hotkey.ToString();
        }
    }
}

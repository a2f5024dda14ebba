using TALNENIX.Management;

namespace ConnectionSettings
{
    /// <summary>
    /// The filters MainForm.HandleHotkey picks registered hotkeys with
    /// </summary>
    internal sealed class FilterCache
    {
        public static readonly FilterCache Instance = new FilterCache();

        public bool IsEnabled(IHotkey hotkey)
        {
            return !hotkey.Inactive;
        }

        public bool IsEnabledAlt(IHotkey hotkey)
        {
            return !hotkey.Inactive;
        }

        /// <summary>
        /// A configuration, for the configuration launcher's pick list
        /// </summary>
        public bool IsKeyboardHotkey(IHotkey hotkey)
        {
            return hotkey is ConfigurationSetting;
        }
    }
}

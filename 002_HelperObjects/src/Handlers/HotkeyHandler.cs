using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using TALNENIX.Win32;

namespace TALNENIX.Management
{
    /// <summary>
    /// Registers the global hotkeys: the special hotkeys under their SpecialHotkey ids, the configurations'
    /// and templates' hotkeys under 4096 plus their index in RegisteredHotkeys
    /// </summary>
    public class HotkeyHandler
    {
        const int WM_HOTKEY = 0x312;
        const int MOD_ALT = 0x1;
        const int MOD_CONTROL = 0x2;
        const int MOD_SHIFT = 0x4;
        const int MOD_WIN = 0x8;
        const int FirstItemId = 4096;

        readonly WindowMessageHandler messageHandler;

        public event HotkeyEventHandler HotkeyPressed;

        public HotkeyHandler(WindowMessageHandler messageHandler)
        {
            this.messageHandler = messageHandler;
            messageHandler.MessageReceived += delegate (Message m)
            {
                if (m.Msg == WM_HOTKEY && HotkeyPressed != null) HotkeyPressed(this, m.WParam.ToInt32());
            };
        }

        /// <summary>
        /// The configurations (client and program entries) and templates, in the order of their ids
        /// </summary>
        public ArrayList RegisteredHotkeys { get; } = new ArrayList();

        public void RegisterHotkeys()
        {
            UnregisterHotkeys();
            AddConfigurations(SettingsManager.Instance.Config.ConfigurationSettingList);
            if (SettingsManager.Instance.CodeTemplates.Settings != null) RegisteredHotkeys.AddRange(SettingsManager.Instance.CodeTemplates.Settings);
            for (int i = 0; i < RegisteredHotkeys.Count; i++)
            {
                IHotkey hotkey = (IHotkey)RegisteredHotkeys[i];
                if (!hotkey.Inactive) Register(FirstItemId + i, hotkey.Hotkey);
            }
        }

        public void UnregisterHotkeys()
        {
            for (int i = 0; i < RegisteredHotkeys.Count; i++)
                WinAPI.UnregisterHotKey(messageHandler.Handle, FirstItemId + i);
            RegisteredHotkeys.Clear();
        }

        public void RegisterSpecialHotkey(SpecialHotkey id, Hotkey hotkey)
        {
            UnregisterSpecialHotkey(id);
            Register((int)id, hotkey);
        }

        public void UnregisterSpecialHotkey(SpecialHotkey id)
        {
            WinAPI.UnregisterHotKey(messageHandler.Handle, (int)id);
        }

        void AddConfigurations(List<ConfigurationSetting> configurations)
        {
            foreach (ConfigurationSetting configuration in configurations)
            {
                if (configuration.Type == ConfigurationType.Folder)
                    AddConfigurations(configuration.SubConfigurationSettingsList);
                else if (configuration.Type != ConfigurationType.Separator)
                    RegisteredHotkeys.Add(configuration);
            }
        }

        void Register(int id, Hotkey hotkey)
        {
            if (hotkey == null || hotkey.Key == Keys.None) return;
            int modifiers = (hotkey.Alt ? MOD_ALT : 0) | (hotkey.Ctrl ? MOD_CONTROL : 0) | (hotkey.Shift ? MOD_SHIFT : 0) | (hotkey.Win ? MOD_WIN : 0);
            WinAPI.RegisterHotKey(messageHandler.Handle, id, modifiers, (int)hotkey.Key);
        }
    }
}

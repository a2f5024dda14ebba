using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TALNENIX.Management;
using Hotkey = TALNENIX.Management.Hotkey;
using TALNENIX.Win32;
using ConnectionSettings;
using ResourceStrings;
using ShortcutSettings.Forms;

namespace ClientLauncher
{
    internal partial class MainForm : Form
    {
        private void HandleHotkey(object sender, int hotkeyPressed)
        {
            var hWnd = WinAPI.GetForegroundWindow();

            var targetThreadId = WinAPI.GetWindowThreadProcessId(Handle, out _);
            var myThreadId = WinAPI.GetWindowThreadProcessId(hWnd, out _);

            WinAPI.AttachThreadInput(targetThreadId, myThreadId, true);

            try
            {
                var activeHwnd = WinAPI.GetFocus();

                switch ((SpecialHotkey)hotkeyPressed)
                {
                    case SpecialHotkey.ToggleHotkeys:
                        OnToggleHotkeys(sender, EventArgs.Empty);
                        return;
                    case SpecialHotkey.OpenTALNENIX:
                        OnActivateTalnenix(sender, EventArgs.Empty);
                        return;
                    case SpecialHotkey.Indent:
                        TALNENIXFunctions.Indent(activeHwnd);
                        return;
                    case SpecialHotkey.Unindent:
                        TALNENIXFunctions.Unindent(activeHwnd);
                        return;
                    case SpecialHotkey.Comment:
                        TALNENIXFunctions.Comment(activeHwnd);
                        return;
                    case SpecialHotkey.Uncomment:
                        TALNENIXFunctions.Uncomment(activeHwnd);
                        return;
                    case SpecialHotkey.InsertColor:
                        TALNENIXFunctions.InsertColor(hWnd, activeHwnd);
                        return;
                    case SpecialHotkey.InsertCredentials:
                        TALNENIXFunctions.InsertCredentials(activeHwnd);
                        return;
                    case SpecialHotkey.InsertTemplate:
                        OnTemplateActivatorClick(sender, EventArgs.Empty);
                        return;
                    case SpecialHotkey.ShowMenu:
                        ShowTrayMenu();
                        return;
                }

                if (hotkeyPressed >= 4096)
                {
                    LastHotkeyId = hotkeyPressed;
                }

                if (LastHotkeyId == 0 && hotkeyPressed != (int)SpecialHotkey.OpenConfigLauncher)
                {
                    return;
                }

                IHotkey hotkeySetting = null;

                List<IHotkey> hotkeys = new();

                if (hotkeyPressed == (int)SpecialHotkey.OpenConfigLauncher)
                {
                    hotkeys.AddRange(hotkeyHandler.RegisteredHotkeys.Cast<IHotkey>().Where(hotkey => !hotkey.Inactive).Where(hotkey => hotkey is ConfigurationSetting));
                }
                else
                {
                    hotkeySetting = (IHotkey)hotkeyHandler.RegisteredHotkeys[LastHotkeyId - 4096];

                    hotkeys.AddRange(hotkeyHandler.RegisteredHotkeys.Cast<IHotkey>().Where(hotkey => !hotkey.Inactive).Where(hotkey => hotkey.Hotkey != null && hotkey.Hotkey.ToString() == hotkeySetting.Hotkey.ToString()));
                }

                var chooseFromList = false;
                var target = Target.Default;

                if (hotkeys.Count == 1)
                {
                    var configuration = hotkeys.First() as ConfigurationSetting;

                    if (configuration is not null)
                    {
                        chooseFromList = configuration.IsMenuClassicClient && configuration.IsMenuWindowsClient;

                        if (!chooseFromList)
                        {
                            target = configuration.IsMenuClassicClient ? Target.ClassicClient
                                : configuration.IsMenuWindowsClient ? Target.WindowsClient
                                : configuration.IsWorkbench ? Target.Workbench
                                : Target.Default;
                        }
                    }
                }

                if (hotkeys.Count > 1 || chooseFromList)
                {
                    using var activateHotkeyForm = new ActivateHotkeyForm()
                    {
                        AvailableHotkeys = hotkeys
                    };

                    if (activateHotkeyForm.ShowDialog(new UnmanagedWindow(hWnd)) != DialogResult.OK)
                    {
                        return;
                    }

                    hotkeySetting = activateHotkeyForm.Selected;

                    target = activateHotkeyForm.RunWorkbench ? Target.Workbench
                        : activateHotkeyForm.RunRtc ? Target.WindowsClient
                        : Target.ClassicClient;
                }

                WinAPI.SetForegroundWindow(activeHwnd);
                WinAPI.SetActiveWindow(activeHwnd);
                WinAPI.BringWindowToTop(activeHwnd);

                if (hotkeySetting == null)
                {
                    return;
                }

                switch (hotkeySetting.HotkeyType)
                {
                    case HotkeyType.Code:
                        TALNENIXFunctions.InsertCode(hotkeySetting, hWnd, activeHwnd);
                        break;
                    case HotkeyType.Script:
                        TALNENIXFunctions.ExecuteScript(hotkeySetting, activeHwnd);
                        break;
                    case HotkeyType.Configuration:
                    case HotkeyType.Menu:
                        ((ConfigurationSetting)hotkeySetting).StartClient(target, null, null, -1);
                        break;
                }
            }
            finally
            {
                WinAPI.AttachThreadInput(targetThreadId, myThreadId, false);
            }
        }

        private void WireHotkeyEvents()
        {
            hotkeyHandler.HotkeyPressed += HandleHotkey;
        }

        private void OnTemplateActivatorClick(object sender, EventArgs e)
        {
            SetTimerEnabled(TemplateActivatorTimer, false);

            if ((SettingsManager.Instance.CodeTemplates.Settings?.Count ?? 0) == 0)
            {
                return;
            }

            var hWnd = WinAPI.GetForegroundWindow();
            using var activateHotkeyForm = new ActivateHotkeyForm { AvailableHotkeys = SettingsManager.Instance.CodeTemplates.Settings.ToList<IHotkey>() };

            if (activateHotkeyForm.ShowDialog(new UnmanagedWindow(hWnd)) == DialogResult.OK)
            {
                TALNENIXFunctions.InsertCode(activateHotkeyForm.Selected, hWnd, hWnd);
            }
        }

        private ConfigurationSetting EditConfiguration(ConfigurationSetting setting)
        {
            if (setting.Type == ConfigurationType.Client)
            {
                using var settingsForm = new ConnectionSettingsForm();

                settingsForm.Text = AppHelper.GetConstant(StringTable.GetString(13038));
                settingsForm.PopulateClientCombos(SettingsManager.Instance.Config.ClientSettingsList);

                settingsForm.ItemName = setting.Name;
                settingsForm.ZupFileName = setting.ZupFileName;
                settingsForm.ClientType = setting.ClientType;
                settingsForm.Client = setting.Client;

                if (!setting.IsClassicClient && setting.IsWindowsClient && string.IsNullOrEmpty(setting.ServiceTier) && string.IsNullOrEmpty(setting.InstanceName))
                {
                    settingsForm.ServiceTier = setting.Server;
                    settingsForm.InstanceName = setting.Database;
                }
                else
                {
                    settingsForm.Server = setting.Server;
                    settingsForm.Database = setting.Database;
                    settingsForm.ServiceTier = setting.ServiceTier;
                    settingsForm.InstanceName = setting.InstanceName;
                }

                settingsForm.ConfigFileName = setting.ConfigFileName;
                settingsForm.Profile = setting.Profile;
                settingsForm.Configure = setting.Configure;
                settingsForm.RunAsAdministrator = setting.RunAsAdministrator;
                settingsForm.UseOldEditor = setting.UseOldEditor;
                settingsForm.GenerateSymbolReference = setting.GenerateSymbolReference;
                settingsForm.WebServer = setting.WebServer;
                settingsForm.WebPort = setting.WebPort;
                settingsForm.WebInstanceName = setting.WebInstanceName;
                settingsForm.HelpServerName = setting.HelpServerName;
                settingsForm.HelpPortNo = setting.HelpPortNo;
                settingsForm.Tenant = setting.Tenant;
                settingsForm.SourceControlFolder = setting.SourceControlFolder;
                settingsForm.Port = setting.Port;
                settingsForm.NetType = setting.NetType;
                settingsForm.Company = setting.Company;
                settingsForm.NTAuthentication = setting.NTAuthentication;
                settingsForm.Username = setting.Username;
                settingsForm.Password = setting.Password;
                settingsForm.Hotkey = setting.Hotkey;
                settingsForm.MenuDefault = setting.MenuDefault;
                settingsForm.Inactive = setting.Inactive;

                var oldName = setting.Name;

                if (settingsForm.ShowDialog() != DialogResult.OK)
                    return setting;

                setting.Name = settingsForm.ItemName;
                setting.ZupFileName = settingsForm.ZupFileName;
                setting.Client = settingsForm.Client;
                setting.Server = settingsForm.Server;
                setting.Database = settingsForm.Database;
                setting.ServiceTier = settingsForm.ServiceTier;
                setting.InstanceName = settingsForm.InstanceName;
                setting.ConfigFileName = settingsForm.ConfigFileName;
                setting.Profile = settingsForm.Profile;
                setting.Configure = settingsForm.Configure;
                setting.RunAsAdministrator = settingsForm.RunAsAdministrator;
                setting.UseOldEditor = settingsForm.UseOldEditor;
                setting.GenerateSymbolReference = settingsForm.GenerateSymbolReference;
                setting.WebServer = settingsForm.WebServer;
                setting.WebPort = settingsForm.WebPort;
                setting.WebInstanceName = settingsForm.WebInstanceName;
                setting.HelpServerName = settingsForm.HelpServerName;
                setting.HelpPortNo = settingsForm.HelpPortNo;
                setting.Tenant = settingsForm.Tenant;
                setting.SourceControlFolder = settingsForm.SourceControlFolder;
                setting.Port = settingsForm.Port;
                setting.NetType = settingsForm.NetType;
                setting.Company = settingsForm.Company;
                setting.NTAuthentication = settingsForm.NTAuthentication;
                setting.Username = settingsForm.Username;
                setting.Password = settingsForm.Password;
                setting.Hotkey = settingsForm.Hotkey;
                setting.MenuDefault = settingsForm.MenuDefault;
                setting.Inactive = settingsForm.Inactive;

                ApplyToZupFiles(oldName, setting.Name);

                SaveAppSettings();
            }
            else if (setting.Type == ConfigurationType.Program)
            {
                using var hotkeyConfigForm = new HotkeyConfigForm();

                hotkeyConfigForm.Text = AppHelper.GetConstant(StringTable.GetString(13086));

                hotkeyConfigForm.ItemName = setting.Name;
                hotkeyConfigForm.CommandLine = setting.CommandLine;
                hotkeyConfigForm.Arguments = setting.Arguments;
                hotkeyConfigForm.Hotkey = setting.Hotkey;

                if (hotkeyConfigForm.ShowDialog() != DialogResult.OK)
                    return setting;

                setting.Name = hotkeyConfigForm.ItemName;
                setting.CommandLine = hotkeyConfigForm.CommandLine;
                setting.Arguments = hotkeyConfigForm.Arguments;
                setting.Hotkey = hotkeyConfigForm.Hotkey;

                SaveAppSettings();
            }

            return setting;
        }

        private void SaveAppSettings()
        {
            ReregisterHotkeys();

            SettingsManager.Instance.SaveSettings(false);
        }

        private void ApplyToZupFiles(string oldName, string newName)
        {
            var files = new DirectoryInfo(SettingsManager.Instance.App.ZupFolder).GetFiles(StringTable.GetString(13132) + oldName + StringTable.GetString(13160));

            foreach (var file in files)
            {
                File.Move(file.FullName, Path.Combine(file.DirectoryName, file.Name.Replace(oldName, newName)));
            }
        }
    }
}

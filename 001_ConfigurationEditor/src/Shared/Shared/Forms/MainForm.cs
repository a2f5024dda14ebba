using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TALNENIX.Management;
using TALNENIX.Management;
using TALNENIX.Management;
using TALNENIX.Management;
using TALNENIX.Management;
using Hotkey = TALNENIX.Management.Hotkey;
using TALNENIX.Management;
using TALNENIX.Management;
using TALNENIX.Management;
using L6MFCLGrCn5s7NLEMa;
using ResourceStrings;
using ShortcutSettings.Forms;

namespace ClientLauncher
{
    internal partial class MainForm : Form
    {
        private void HandleHotkey(object o, int hotkeyPressed)
        {
            var hWnd = WinAPI.GetForegroundWindow();

            var targetThreadId = WinAPI.GetWindowThreadProcessId(Handle, out _);
            var myThreadId = WinAPI.GetWindowThreadProcessId(hWnd, out _);

            WinAPI.AttachThreadInput(targetThreadId, myThreadId, true);

            try
            {
                var activeHwnd = WinAPI.GetFocus();

                if (hotkeyPressed >= 4096)
                {
                    ReservedCounter = hotkeyPressed;
                }

                if (ReservedCounter == 0 && hotkeyPressed != 1028)
                {
                    return;
                }

                IHotkey hotkeySetting = null;

                List<IHotkey> hotkeys = new();

                if (hotkeyPressed == 1028)
                {
                    hotkeys.AddRange(((HotkeyHandler)hotkeyHandler).RegisteredHotkeys.Cast<IHotkey>().Where(FilterCache.Instance.IsEnabledAlt).Where(FilterCache.Instance.IsKeyboardHotkey));
                }
                else
                {
                    hotkeySetting = (IHotkey)((HotkeyHandler)hotkeyHandler).RegisteredHotkeys[ReservedCounter - 4096];

                    var duplicateFilter = new DuplicateHotkeyFilter { hotkeySetting = hotkeySetting };

                    hotkeys.AddRange(((HotkeyHandler)hotkeyHandler).RegisteredHotkeys.Cast<IHotkey>().Where(FilterCache.Instance.IsEnabled).Where(duplicateFilter.MatchesHotkey));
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
                    var activateHotkeyForm = new ActivateHotkeyForm()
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

                if ((object)hotkeySetting == null)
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

        private ConfigurationSetting ReadConfiguration(ConfigurationSetting o)
        {
            if (o.Type == ConfigurationType.Client)
            {
                using var settingsForm = new ClientSettingsForm();

                settingsForm.Text = AppHelper.GetConstant(StringTable.GetString(13038));
                settingsForm.PopulateClientCombos(SettingsManager.Instance.Config.ClientSettingsList);

                DispatchTextOne(settingsForm, o.Name);
                DispatchTextTwo(settingsForm, o.ZupFileName);
                DispatchClientType(settingsForm, o.ClientType);
                SetClientValue(settingsForm, o.Client);

                if (!o.IsClassicClient && o.IsWindowsClient && string.IsNullOrEmpty(o.ServiceTier) && string.IsNullOrEmpty(o.InstanceName))
                {
                    DispatchTextThree(settingsForm, o.Server);
                    DispatchTextFour(settingsForm, o.Database);
                }
                else
                {
                    DispatchTextFive(settingsForm, o.Server);
                    DispatchTextSix(settingsForm, o.Database);
                    DispatchTextThree(settingsForm, o.ServiceTier);
                    DispatchTextFour(settingsForm, o.InstanceName);
                }

                DispatchTextSeven(settingsForm, o.ConfigFileName);
                DispatchTextEight(settingsForm, o.Profile);
                DispatchFlagOne(settingsForm, o.Configure);
                DispatchFlagTwo(settingsForm, o.RunAsAdministrator);
                DispatchFlagThree(settingsForm, o.UseOldEditor);
                DispatchFlagFour(settingsForm, o.GenerateSymbolReference);
                DispatchTextNine(settingsForm, o.WebServer);
                DispatchTextTen(settingsForm, o.WebPort);
                DispatchTextEleven(settingsForm, o.WebInstanceName);
                DispatchTextTwelve(settingsForm, o.HelpServerName);
                DispatchTextThirteen(settingsForm, o.HelpPortNo);
                DispatchTextFourteen(settingsForm, o.Tenant);
                DispatchTextFifteen(settingsForm, o.SourceControlFolder);
                DispatchIndex(settingsForm, o.Port);
                DispatchNetType(settingsForm, o.NetType);
                DispatchTextSixteen(settingsForm, o.Company);
                DispatchFlagFive(settingsForm, o.NTAuthentication);
                DispatchTextSeventeen(settingsForm, o.Username);
                DispatchTextEighteen(settingsForm, o.Password);
                SetHotkey2(settingsForm, o.Hotkey);
                DispatchMenuDefault(settingsForm, o.MenuDefault);
                SetInactive(settingsForm, o.Inactive);

                var oldName = o.Name;

                if (settingsForm.ShowDialog() != DialogResult.OK)
                    return o;

                o.Name = (string)GetSessionOne(settingsForm);
                o.ZupFileName = (string)GetSessionTwo(settingsForm);
                o.Client = (string)GetClientName(settingsForm);
                o.Server = (string)GetSessionThree(settingsForm);
                o.Database = (string)GetSessionFour(settingsForm);
                o.ServiceTier = (string)GetSessionFive(settingsForm);
                o.InstanceName = (string)GetSessionSix(settingsForm);
                o.ConfigFileName = (string)GetSessionSeven(settingsForm);
                o.Profile = (string)GetSessionEight(settingsForm);
                o.Configure = HasSessionOne(settingsForm);
                o.RunAsAdministrator = HasSessionTwo(settingsForm);
                o.UseOldEditor = HasSessionThree(settingsForm);
                o.GenerateSymbolReference = HasSessionFour(settingsForm);
                o.WebServer = (string)GetSessionNine(settingsForm);
                o.WebPort = (string)GetSessionTen(settingsForm);
                o.WebInstanceName = (string)GetSessionEleven(settingsForm);
                o.HelpServerName = (string)GetSessionTwelve(settingsForm);
                o.HelpPortNo = (string)GetSessionThirteen(settingsForm);
                o.Tenant = (string)GetSessionFourteen(settingsForm);
                o.SourceControlFolder = (string)GetSessionFifteen(settingsForm);
                o.Port = GetSessionCount(settingsForm);
                o.NetType = GetNetType(settingsForm);
                o.Company = (string)GetSessionSixteen(settingsForm);
                o.NTAuthentication = HasSessionFive(settingsForm);
                o.Username = (string)GetChildren(settingsForm);
                o.Password = (string)GetDisplayName(settingsForm);
                o.Hotkey = (Hotkey)GetHotkey(settingsForm);
                o.MenuDefault = GetMenuDefault(settingsForm);
                o.Inactive = IsInactive(settingsForm);

                ApplyToZupFiles(oldName, o.Name);

                SaveAppSettings();
            }
            else if (o.Type == ConfigurationType.Program)
            {
                using var hotkeyConfigForm = new HotkeyConfigForm();

                hotkeyConfigForm.Text = AppHelper.GetConstant(StringTable.GetString(13086));

                SetKeyText(hotkeyConfigForm, o.Name);
                SetStoredValue(hotkeyConfigForm, o.CommandLine);
                SelectEntry(hotkeyConfigForm, o.Arguments);
                SetHotkey(hotkeyConfigForm, o.Hotkey);

                if (hotkeyConfigForm.ShowDialog() != DialogResult.OK)
                    return o;

                o.Name = (string)GetStoredValue(hotkeyConfigForm);
                o.CommandLine = (string)GetKeyName(hotkeyConfigForm);
                o.Arguments = (string)GetEntries(hotkeyConfigForm);
                o.Hotkey = (Hotkey)GetStoredHotkey(hotkeyConfigForm);

                SaveAppSettings();
            }

            return o;
        }

        private void SaveAppSettings()
        {
            ResetPanelStates();

            SettingsManager.Instance.SaveSettings(false);
        }

        private void ApplyToZupFiles(string oldName, string newName)
        {
            var files = new DirectoryInfo(SettingsManager.Instance.App.ZupFolder).GetFiles(StringTable.GetString(13132) + oldName + StringTable.GetString(13160));

            foreach (var file in files)
            {
                File.Move(file.FullName, file.FullName.Replace(oldName, newName));
            }
        }
    }
}

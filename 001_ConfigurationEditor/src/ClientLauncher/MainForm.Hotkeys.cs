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
        private void HandleHotkey(object o, int hotkeyPressed)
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
                        OnToggleHotkeys(o, EventArgs.Empty);
                        return;
                    case SpecialHotkey.OpenTALNENIX:
                        OnActivateTalnenix(o, EventArgs.Empty);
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
                        OnTemplateActivatorClick(o, EventArgs.Empty);
                        return;
                    case SpecialHotkey.ShowMenu:
                        InvokeHostMethod();
                        return;
                }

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
                    hotkeys.AddRange(((HotkeyHandler)hotkeyHandler).RegisteredHotkeys.Cast<IHotkey>().Where(hotkey => !hotkey.Inactive).Where(hotkey => hotkey is ConfigurationSetting));
                }
                else
                {
                    hotkeySetting = (IHotkey)((HotkeyHandler)hotkeyHandler).RegisteredHotkeys[ReservedCounter - 4096];

                    hotkeys.AddRange(((HotkeyHandler)hotkeyHandler).RegisteredHotkeys.Cast<IHotkey>().Where(hotkey => !hotkey.Inactive).Where(hotkey => hotkey.Hotkey != null && hotkey.Hotkey.ToString() == hotkeySetting.Hotkey.ToString()));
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

        private void WireHotkeyEvents()
        {
            ((HotkeyHandler)hotkeyHandler).HotkeyPressed += HandleHotkey;
        }

        private void OnTemplateActivatorClick(object sender, EventArgs e)
        {
            SetEntryState(MenuEntryTwentyTwo, false);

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

        private ConfigurationSetting ReadConfiguration(ConfigurationSetting o)
        {
            if (o.Type == ConfigurationType.Client)
            {
                using var settingsForm = new ConnectionSettingsForm();

                settingsForm.Text = AppHelper.GetConstant(StringTable.GetString(13038));
                settingsForm.PopulateClientCombos(SettingsManager.Instance.Config.ClientSettingsList);

                settingsForm.ItemName = o.Name;
                settingsForm.ZupFileName = o.ZupFileName;
                settingsForm.ClientType = o.ClientType;
                settingsForm.Client = o.Client;

                if (!o.IsClassicClient && o.IsWindowsClient && string.IsNullOrEmpty(o.ServiceTier) && string.IsNullOrEmpty(o.InstanceName))
                {
                    settingsForm.ServiceTier = o.Server;
                    settingsForm.InstanceName = o.Database;
                }
                else
                {
                    settingsForm.Server = o.Server;
                    settingsForm.Database = o.Database;
                    settingsForm.ServiceTier = o.ServiceTier;
                    settingsForm.InstanceName = o.InstanceName;
                }

                settingsForm.ConfigFileName = o.ConfigFileName;
                settingsForm.Profile = o.Profile;
                settingsForm.Configure = o.Configure;
                settingsForm.RunAsAdministrator = o.RunAsAdministrator;
                settingsForm.UseOldEditor = o.UseOldEditor;
                settingsForm.GenerateSymbolReference = o.GenerateSymbolReference;
                settingsForm.WebServer = o.WebServer;
                settingsForm.WebPort = o.WebPort;
                settingsForm.WebInstanceName = o.WebInstanceName;
                settingsForm.HelpServerName = o.HelpServerName;
                settingsForm.HelpPortNo = o.HelpPortNo;
                settingsForm.Tenant = o.Tenant;
                settingsForm.SourceControlFolder = o.SourceControlFolder;
                settingsForm.Port = o.Port;
                settingsForm.NetType = o.NetType;
                settingsForm.Company = o.Company;
                settingsForm.NTAuthentication = o.NTAuthentication;
                settingsForm.Username = o.Username;
                settingsForm.Password = o.Password;
                settingsForm.Hotkey = o.Hotkey;
                settingsForm.MenuDefault = o.MenuDefault;
                settingsForm.Inactive = o.Inactive;

                var oldName = o.Name;

                if (settingsForm.ShowDialog() != DialogResult.OK)
                    return o;

                o.Name = settingsForm.ItemName;
                o.ZupFileName = settingsForm.ZupFileName;
                o.Client = settingsForm.Client;
                o.Server = settingsForm.Server;
                o.Database = settingsForm.Database;
                o.ServiceTier = settingsForm.ServiceTier;
                o.InstanceName = settingsForm.InstanceName;
                o.ConfigFileName = settingsForm.ConfigFileName;
                o.Profile = settingsForm.Profile;
                o.Configure = settingsForm.Configure;
                o.RunAsAdministrator = settingsForm.RunAsAdministrator;
                o.UseOldEditor = settingsForm.UseOldEditor;
                o.GenerateSymbolReference = settingsForm.GenerateSymbolReference;
                o.WebServer = settingsForm.WebServer;
                o.WebPort = settingsForm.WebPort;
                o.WebInstanceName = settingsForm.WebInstanceName;
                o.HelpServerName = settingsForm.HelpServerName;
                o.HelpPortNo = settingsForm.HelpPortNo;
                o.Tenant = settingsForm.Tenant;
                o.SourceControlFolder = settingsForm.SourceControlFolder;
                o.Port = settingsForm.Port;
                o.NetType = settingsForm.NetType;
                o.Company = settingsForm.Company;
                o.NTAuthentication = settingsForm.NTAuthentication;
                o.Username = settingsForm.Username;
                o.Password = settingsForm.Password;
                o.Hotkey = settingsForm.Hotkey;
                o.MenuDefault = settingsForm.MenuDefault;
                o.Inactive = settingsForm.Inactive;

                ApplyToZupFiles(oldName, o.Name);

                SaveAppSettings();
            }
            else if (o.Type == ConfigurationType.Program)
            {
                using var hotkeyConfigForm = new HotkeyConfigForm();

                hotkeyConfigForm.Text = AppHelper.GetConstant(StringTable.GetString(13086));

                hotkeyConfigForm.ItemName = o.Name;
                hotkeyConfigForm.CommandLine = o.CommandLine;
                hotkeyConfigForm.Arguments = o.Arguments;
                hotkeyConfigForm.Hotkey = o.Hotkey;

                if (hotkeyConfigForm.ShowDialog() != DialogResult.OK)
                    return o;

                o.Name = hotkeyConfigForm.ItemName;
                o.CommandLine = hotkeyConfigForm.CommandLine;
                o.Arguments = hotkeyConfigForm.Arguments;
                o.Hotkey = hotkeyConfigForm.Hotkey;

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
                File.Move(file.FullName, Path.Combine(file.DirectoryName, file.Name.Replace(oldName, newName)));
            }
        }
    }
}

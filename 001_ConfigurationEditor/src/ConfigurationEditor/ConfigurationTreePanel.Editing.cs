using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using InputPrompt;
using ConnectionSettings;
using TALNENIX.Management;
using TALNENIX.Properties;
using ShortcutSettings.Forms;

namespace ConfigurationEditor
{
    internal sealed partial class ConfigurationTreePanel : UserControl, IDockPanel
    {
        /// <summary>
        /// Adds a new separator entry below the selected group, or at the top level when nothing is selected.
        /// </summary>
        private void OnNewSeparatorClick(object sender, EventArgs e)
        {
            TreeNode node = null;
            if (sender == newSubProgramEntryMenuItem || sender == toolStrip || sender == newSubSeparatorMenuItem)
                node = configurationTree.SelectedNode;

            if (node != null && ((ConfigurationSetting)node.Tag).Type != ConfigurationType.Group)
                return;

            ConfigurationSetting setting = new ConfigurationSetting();
            setting.Type = ConfigurationType.Separator;
            setting.Name = ResourceStrings.StringTable.GetString(21828);
            InsertSettingIntoTree(setting, node, false);
            changed = true;
        }

        /// <summary>
        /// Opens the editor that matches the type of the selected entry.
        /// </summary>
        private void OnEditSettingClick(object sender, EventArgs e)
        {
            TreeNode node = configurationTree.SelectedNode;
            if (node == null)
                return;

            ConfigurationSetting setting = (ConfigurationSetting)node.Tag;

            if (setting.Type == ConfigurationType.Group)
            {
                if (sharedOnly)
                    return;

                using (InputDialog inputDialog = new InputDialog())
                {
                    inputDialog.Text = Resources.EditFolderTitle();
                    inputDialog.InputText = setting.Name;

                    if (inputDialog.ShowDialog() == DialogResult.OK && !sharedOnly)
                    {
                        setting.Name = inputDialog.InputText;
                        node.Text = inputDialog.InputText;
                        changed = true;
                    }
                }
            }
            else if (setting.Type == ConfigurationType.Client)
            {
                using (ClientSettingsForm clientForm = new ClientSettingsForm())
                {
                    clientForm.Text = sharedOnly
                        ? AppHelper.GetConstant(ResourceStrings.StringTable.GetString(21852))
                        : AppHelper.GetConstant(ResourceStrings.StringTable.GetString(13038));
                    clientForm.PopulateClientCombos(SettingsManager.Instance.Config.ClientSettingsList);

                    clientForm.ItemName = setting.Name;
                    clientForm.ZupFileName = setting.ZupFileName;
                    clientForm.ClientType = setting.ClientType;
                    clientForm.Client = setting.Client;

                    // Older Windows client entries kept the service tier and instance in the server and database fields
                    if (!setting.IsClassicClient && setting.IsWindowsClient
                        && string.IsNullOrEmpty(setting.ServiceTier) && string.IsNullOrEmpty(setting.InstanceName))
                    {
                        clientForm.ServiceTier = setting.Server;
                        clientForm.InstanceName = setting.Database;
                    }
                    else
                    {
                        clientForm.Server = setting.Server;
                        clientForm.Database = setting.Database;
                        clientForm.ServiceTier = setting.ServiceTier;
                        clientForm.InstanceName = setting.InstanceName;
                    }

                    clientForm.ConfigFileName = setting.ConfigFileName;
                    clientForm.Profile = setting.Profile;
                    clientForm.Configure = setting.Configure;
                    clientForm.RunAsAdministrator = setting.RunAsAdministrator;
                    clientForm.UseOldEditor = setting.UseOldEditor;
                    clientForm.GenerateSymbolReference = setting.GenerateSymbolReference;
                    clientForm.WebServer = setting.WebServer;
                    clientForm.WebPort = setting.WebPort;
                    clientForm.WebInstanceName = setting.WebInstanceName;
                    clientForm.HelpServerName = setting.HelpServerName;
                    clientForm.HelpPortNo = setting.HelpPortNo;
                    clientForm.Tenant = setting.Tenant;
                    clientForm.SourceControlFolder = setting.SourceControlFolder;
                    clientForm.Port = setting.Port;
                    clientForm.NetType = setting.NetType;
                    clientForm.Company = setting.Company;
                    clientForm.NTAuthentication = setting.NTAuthentication;
                    clientForm.Username = setting.Username;
                    clientForm.Password = setting.Password;
                    clientForm.Hotkey = setting.Hotkey;
                    clientForm.MenuDefault = setting.MenuDefault;
                    clientForm.Inactive = setting.Inactive;

                    string oldZupFileName = setting.FileNameZupFile;

                    if (clientForm.ShowDialog() == DialogResult.OK && !sharedOnly)
                    {
                        setting.Name = clientForm.ItemName;
                        setting.ZupFileName = clientForm.ZupFileName;
                        setting.Client = clientForm.Client;
                        setting.Server = clientForm.Server;
                        setting.Database = clientForm.Database;
                        setting.ServiceTier = clientForm.ServiceTier;
                        setting.InstanceName = clientForm.InstanceName;
                        setting.ConfigFileName = clientForm.ConfigFileName;
                        setting.Port = clientForm.Port;
                        setting.Profile = clientForm.Profile;
                        setting.Configure = clientForm.Configure;
                        setting.RunAsAdministrator = clientForm.RunAsAdministrator;
                        setting.UseOldEditor = clientForm.UseOldEditor;
                        setting.GenerateSymbolReference = clientForm.GenerateSymbolReference;
                        setting.WebServer = clientForm.WebServer;
                        setting.WebPort = clientForm.WebPort;
                        setting.WebInstanceName = clientForm.WebInstanceName;
                        setting.HelpServerName = clientForm.HelpServerName;
                        setting.HelpPortNo = clientForm.HelpPortNo;
                        setting.Tenant = clientForm.Tenant;
                        setting.SourceControlFolder = clientForm.SourceControlFolder;
                        setting.NetType = clientForm.NetType;
                        setting.Company = clientForm.Company;
                        setting.NTAuthentication = clientForm.NTAuthentication;
                        setting.Username = clientForm.Username;
                        setting.Password = clientForm.Password;
                        setting.Hotkey = clientForm.Hotkey;
                        setting.MenuDefault = clientForm.MenuDefault;
                        setting.Inactive = clientForm.Inactive;

                        node.ForeColor = !setting.Inactive
                            ? Color.FromName(KnownColor.WindowText.ToString())
                            : SystemColors.GrayText;
                        node.Text = clientForm.ItemName;

                        ApplyToMatchingFiles(oldZupFileName, setting.FileNameZupFile);
                        changed = true;
                    }
                }
            }
            else if (setting.Type == ConfigurationType.Tool)
            {
                using (HotkeyConfigForm hotkeyForm = new HotkeyConfigForm())
                {
                    hotkeyForm.Text = sharedOnly
                        ? AppHelper.GetConstant(ResourceStrings.StringTable.GetString(21900))
                        : AppHelper.GetConstant(ResourceStrings.StringTable.GetString(13086));
                    hotkeyForm.ItemName = setting.Name;
                    hotkeyForm.CommandLine = setting.CommandLine;
                    hotkeyForm.Arguments = setting.Arguments;
                    hotkeyForm.Hotkey = setting.Hotkey;

                    if (hotkeyForm.ShowDialog() == DialogResult.OK && !sharedOnly)
                    {
                        setting.Name = hotkeyForm.ItemName;
                        setting.CommandLine = hotkeyForm.CommandLine;
                        setting.Arguments = hotkeyForm.Arguments;
                        setting.Hotkey = hotkeyForm.Hotkey;
                        node.Text = hotkeyForm.ItemName;
                        changed = true;
                    }
                }
            }
        }

        /// <summary>
        /// Renames the files in the zup folder whose names contain the old name.
        /// </summary>
        /// <param name="oldName">Name part to look for.</param>
        /// <param name="newName">Name part to put in its place.</param>
        private void ApplyToMatchingFiles(string oldName, string newName)
        {
            FileInfo[] files = new DirectoryInfo(SettingsManager.Instance.App.ZupFolder).GetFiles(
                string.Concat(ResourceStrings.StringTable.GetString(13132), oldName, ResourceStrings.StringTable.GetString(13160)));

            foreach (FileInfo file in files)
            {
                try
                {
                    File.Move(file.FullName, Path.Combine(file.DirectoryName, file.Name.Replace(oldName, newName)));
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Removes the selected entry after the user confirms it.
        /// </summary>
        private void OnRemoveClick(object sender, EventArgs e)
        {
            TreeNode node = configurationTree.SelectedNode;
            if (node == null)
                return;

            bool confirmed = false;
            if (node.ImageIndex == 0)
                confirmed = Messages.Confirm(AppHelper.GetConstant(ResourceStrings.StringTable.GetString(21946)), node.Text);
            else if (node.ImageIndex == 1 || node.ImageIndex == 2 || node.ImageIndex == 3)
                confirmed = Messages.Confirm(AppHelper.GetConstant(ResourceStrings.StringTable.GetString(21990)), node.Text);
            else if (node.ImageIndex == 4)
                confirmed = Messages.Confirm(AppHelper.GetConstant(ResourceStrings.StringTable.GetString(22030)), node.Text);

            if (!confirmed)
                return;

            ConfigurationSetting setting = (ConfigurationSetting)node.Tag;
            ConfigurationSetting parentSetting = null;
            if (node.Parent != null)
                parentSetting = (ConfigurationSetting)node.Parent.Tag;

            if (parentSetting != null)
                parentSetting.SubConfigurationSettingsList.Remove(setting);
            else
                activeConfig.ConfigurationSettingList.Remove(setting);

            node.Remove();
            changed = true;
        }
    }
}

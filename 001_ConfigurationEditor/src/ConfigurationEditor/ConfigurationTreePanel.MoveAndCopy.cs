using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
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
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DuplicateNode_Click(object sender, EventArgs e)
        {
            TreeNode node = (TreeNode)GetSelectedNode(configurationTree);
            if (node is null)
            {
                return;
            }

            ConfigurationSetting setting = (ConfigurationSetting)GetNodeTag(node);
            TreeNode parentNode = node.Parent;

            if (setting.Type == ConfigurationType.Profile)
            {
                var nameDialog = new InputDialog();
                try
                {
                    nameDialog.Text = Resources.GroupDialogTitle();
                    SetInputText(nameDialog, CombineText(Resources.CopyPrefix(), setting.Name));
                    if (nameDialog.ShowDialog() == DialogResult.OK)
                    {
                        var groupSetting = new ConfigurationSetting
                        {
                            Type = ConfigurationType.Profile
                        };
                        groupSetting.Name = (string)GetInputText(nameDialog);
                        AddGroupNode(groupSetting, parentNode, false);
                        changed = true;
                    }
                }

                finally
                {
                    nameDialog.Dispose();
                }
            }
            else if (setting.Type == ConfigurationType.Item)
            {
                var clientForm = new ClientSettingsForm();
                try
                {
                    clientForm.Text = Resources.ClientDialogTitle();
                    clientForm.PopulateClientCombos(SettingsManager.Instance.Config.ClientSettingsList);
                    SetItemName(clientForm, CombineText(Resources.CopyPrefix(), setting.Name));
                    SetClientType(clientForm, setting.ClientType);
                    SetClientName(clientForm, setting.Client);
                    if (setting.IsClassicClient || !setting.IsWindowsClient || !IsNullOrEmptyText(setting.ServiceTier) || !IsNullOrEmptyText(setting.InstanceName))
                    {
                        SetServer(clientForm, setting.Server);
                        SetDatabase(clientForm, setting.Database);
                        SetServiceTier(clientForm, setting.ServiceTier);
                        SetInstanceName(clientForm, setting.InstanceName);
                    }
                    else
                    {
                        SetServiceTier(clientForm, setting.Server);
                        SetInstanceName(clientForm, setting.Database);
                    }

                    SetConfigFileName(clientForm, setting.ConfigFileName);
                    SetProfile(clientForm, setting.Profile);
                    SetConfigure(clientForm, setting.Configure);
                    SetRunAsAdministrator(clientForm, setting.RunAsAdministrator);
                    SetUseOldEditor(clientForm, setting.UseOldEditor);
                    SetGenerateSymbolReference(clientForm, setting.GenerateSymbolReference);
                    SetWebServer(clientForm, setting.WebServer);
                    SetWebPort(clientForm, setting.WebPort);
                    SetWebInstanceName(clientForm, setting.WebInstanceName);
                    SetHelpServerName(clientForm, setting.HelpServerName);
                    SetHelpPort(clientForm, setting.HelpPortNo);
                    SetTenant(clientForm, setting.Tenant);
                    SetSourceControlFolder(clientForm, setting.SourceControlFolder);
                    SetServerPort(clientForm, setting.Port);
                    SetNetType(clientForm, setting.NetType);
                    SetCompany(clientForm, setting.Company);
                    SetNTAuthentication(clientForm, setting.NTAuthentication);
                    SetUsername(clientForm, setting.Username);
                    SetPassword(clientForm, setting.Password);
                    SetClientHotkey(clientForm, setting.Hotkey);
                    SetMenuDefault(clientForm, setting.MenuDefault);
                    if (clientForm.ShowDialog() == DialogResult.OK)
                    {
                        var clientSetting = new ConfigurationSetting
                        {
                            Type = ConfigurationType.Item
                        };
                        clientSetting.Name = (string)GetItemName(clientForm);
                        clientSetting.Client = (string)GetClientName(clientForm);
                        clientSetting.Server = (string)GetServer(clientForm);
                        clientSetting.Database = (string)GetDatabase(clientForm);
                        clientSetting.ServiceTier = (string)GetServiceTier(clientForm);
                        clientSetting.InstanceName = (string)GetInstanceName(clientForm);
                        clientSetting.ConfigFileName = (string)GetConfigFileName(clientForm);
                        clientSetting.Profile = (string)GetProfile(clientForm);
                        clientSetting.Configure = GetConfigure(clientForm);
                        clientSetting.RunAsAdministrator = GetRunAsAdministrator(clientForm);
                        clientSetting.UseOldEditor = GetUseOldEditor(clientForm);
                        clientSetting.GenerateSymbolReference = GetGenerateSymbolReference(clientForm);
                        clientSetting.WebServer = (string)GetWebServer(clientForm);
                        clientSetting.WebPort = (string)GetWebPort(clientForm);
                        clientSetting.WebInstanceName = (string)GetWebInstanceName(clientForm);
                        clientSetting.HelpServerName = (string)GetHelpServerName(clientForm);
                        clientSetting.HelpPortNo = (string)GetHelpPortNo(clientForm);
                        clientSetting.Tenant = (string)GetTenant(clientForm);
                        clientSetting.SourceControlFolder = (string)GetSourceControlFolder(clientForm);
                        clientSetting.Port = GetServerPort(clientForm);
                        clientSetting.NetType = GetNetType(clientForm);
                        clientSetting.Company = (string)GetCompany(clientForm);
                        clientSetting.NTAuthentication = GetNTAuthentication(clientForm);
                        clientSetting.Username = (string)GetUsername(clientForm);
                        clientSetting.Password = (string)GetPassword(clientForm);
                        clientSetting.Hotkey = (Hotkey)GetHotkey(clientForm);
                        clientSetting.MenuDefault = GetMenuDefault(clientForm);
                        clientSetting.Inactive = IsInactive(clientForm);
                        AddItemNode(clientSetting, parentNode, false);
                        changed = true;
                    }
                }

                finally
                {
                    clientForm.Dispose();
                }
            }
            else if (setting.Type == ConfigurationType.Command)
            {
                var commandForm = new HotkeyConfigForm();
                try
                {
                    commandForm.Text = Resources.CommandDialogTitle();
                    SetCommandItemName(commandForm, CombineText(Resources.CopyPrefix(), setting.Name));
                    SetCommandLine(commandForm, setting.CommandLine);
                    SetCommandArguments(commandForm, setting.Arguments);
                    SetCommandHotkey(commandForm, setting.Hotkey);
                    if (commandForm.ShowDialog() == DialogResult.OK)
                    {
                        var commandSetting = new ConfigurationSetting
                        {
                            Type = ConfigurationType.Command
                        };
                        commandSetting.Name = (string)GetCommandItemName(commandForm);
                        commandSetting.CommandLine = (string)GetCommandLine(commandForm);
                        commandSetting.Arguments = (string)GetCommandArguments(commandForm);
                        commandSetting.Hotkey = (Hotkey)GetCommandHotkey(commandForm);
                        AddSettingToTree(commandSetting, parentNode, false);
                        changed = true;
                    }
                }

                finally
                {
                    commandForm.Dispose();
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MoveDown_Click(object sender, EventArgs e)
        {
            TreeNode node = (TreeNode)GetSelectedNode(configurationTree);
            if (node is null)
            {
                return;
            }

            if (node.NextNode is null)
            {
                return;
            }

            BeginTreeUpdate(configurationTree);
            try
            {
                ConfigurationSetting setting = (ConfigurationSetting)GetNodeTag(node);
                int index = node.NextNode.Index;
                var nodes = default(TreeNodeCollection);

                if (node.Parent is null)
                {
                    nodes = (TreeNodeCollection)GetTreeNodes(configurationTree);
                    if (activeConfig.ConfigurationSettingList is null)
                    {
                        activeConfig.ConfigurationSettingList = new List<ConfigurationSetting>();
                    }

                    activeConfig.ConfigurationSettingList.Insert(index + 1, setting);
                    activeConfig.ConfigurationSettingList.RemoveAt(index - 1);
                }
                else
                {
                    nodes = (TreeNodeCollection)GetChildNodes(node.Parent);
                    var parentSetting = (ConfigurationSetting)GetNodeTag(node.Parent);
                    parentSetting.SubConfigurationSettingsList.Insert(index + 1, setting);
                    parentSetting.SubConfigurationSettingsList.RemoveAt(index - 1);
                }

                nodes.Remove(node);
                nodes.Insert(index, node);
                SetSelectedNode(configurationTree, node);
                changed = true;
            }

            finally
            {
                EndTreeUpdate(configurationTree);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MoveUp_Click(object sender, EventArgs e)
        {
            TreeNode node = (TreeNode)GetSelectedNode(configurationTree);
            if (node is null)
            {
                return;
            }

            if (node.PrevNode is null)
            {
                return;
            }

            BeginTreeUpdate(configurationTree);
            try
            {
                ConfigurationSetting setting = (ConfigurationSetting)GetNodeTag(node);
                int index = node.PrevNode.Index;
                var nodes = default(TreeNodeCollection);

                if (node.Parent is null)
                {
                    nodes = (TreeNodeCollection)GetTreeNodes(configurationTree);
                    if (activeConfig.ConfigurationSettingList == null)
                    {
                        activeConfig.ConfigurationSettingList = new List<ConfigurationSetting>();
                    }

                    activeConfig.ConfigurationSettingList.Insert(index, setting);
                    activeConfig.ConfigurationSettingList.RemoveAt(index + 2);
                }
                else
                {
                    nodes = (TreeNodeCollection)GetChildNodes(node.Parent);
                    var parentSetting = (ConfigurationSetting)GetNodeTag(node.Parent);
                    parentSetting.SubConfigurationSettingsList.Insert(index, setting);
                    parentSetting.SubConfigurationSettingsList.RemoveAt(index + 2);
                }

                nodes.Remove(node);
                nodes.Insert(index, node);
                SetSelectedNode(configurationTree, node);
                changed = true;
            }

            finally
            {
                EndTreeUpdate(configurationTree);
            }
        }
    }
}

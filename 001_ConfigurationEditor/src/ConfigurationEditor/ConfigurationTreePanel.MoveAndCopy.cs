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
            TreeNode node = (TreeNode)GetSelectedNode(rootNode);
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
                    SetHostText(nameDialog, CombineText(Resources.CopyPrefix(), setting.Name));
                    if (nameDialog.ShowDialog() == DialogResult.OK)
                    {
                        var groupSetting = new ConfigurationSetting
                        {
                            Type = ConfigurationType.Profile
                        };
                        groupSetting.Name = (string)GetHostValue(nameDialog);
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
                    SetConnectionName(clientForm, CombineText(Resources.CopyPrefix(), setting.Name));
                    SetClientType(clientForm, setting.ClientType);
                    SetClientName(clientForm, setting.Client);
                    if (setting.IsClassicClient || !setting.IsWindowsClient || !IsNullOrEmptyText(setting.ServiceTier) || !IsNullOrEmptyText(setting.InstanceName))
                    {
                        SetHost(clientForm, setting.Server);
                        SetPort(clientForm, setting.Database);
                        SetConnectionLabel(clientForm, setting.ServiceTier);
                        SetConnectionTitle(clientForm, setting.InstanceName);
                    }
                    else
                    {
                        SetConnectionLabel(clientForm, setting.Server);
                        SetConnectionTitle(clientForm, setting.Database);
                    }

                    SetConnectionKey(clientForm, setting.ConfigFileName);
                    SetConnectionSecret(clientForm, setting.Profile);
                    SetAutoConnect(clientForm, setting.Configure);
                    SetConnectionActive(clientForm, setting.RunAsAdministrator);
                    SetConnectionVisible(clientForm, setting.UseOldEditor);
                    SetConnectionEnabled(clientForm, setting.GenerateSymbolReference);
                    SetConnectionAlias(clientForm, setting.WebServer);
                    SetConnectionHost(clientForm, setting.WebPort);
                    SetConnectionUser(clientForm, setting.WebInstanceName);
                    SetConnectionCaption(clientForm, setting.HelpServerName);
                    SetHelpPort(clientForm, setting.HelpPortNo);
                    SetTenant(clientForm, setting.Tenant);
                    SetSourceControlFolder(clientForm, setting.SourceControlFolder);
                    SetServerPort(clientForm, setting.Port);
                    SetNetType(clientForm, setting.NetType);
                    SetConnectionNote(clientForm, setting.Company);
                    SetConnectionOnline(clientForm, setting.NTAuthentication);
                    SetConnectionGroup(clientForm, setting.Username);
                    SetConnectionPath(clientForm, setting.Password);
                    SetClientHotkey(clientForm, setting.Hotkey);
                    SetMenuDefault(clientForm, setting.MenuDefault);
                    if (clientForm.ShowDialog() == DialogResult.OK)
                    {
                        var clientSetting = new ConfigurationSetting
                        {
                            Type = ConfigurationType.Item
                        };
                        clientSetting.Name = (string)GetConnectionItem(clientForm);
                        clientSetting.Client = (string)GetClientName(clientForm);
                        clientSetting.Server = (string)GetConnectionTitle(clientForm);
                        clientSetting.Database = (string)GetConnectionKey(clientForm);
                        clientSetting.ServiceTier = (string)GetConnectionSecret(clientForm);
                        clientSetting.InstanceName = (string)GetConnectionAlias(clientForm);
                        clientSetting.ConfigFileName = (string)GetConnectionHost(clientForm);
                        clientSetting.Profile = (string)GetConnectionUser(clientForm);
                        clientSetting.Configure = IsConnectionActive(clientForm);
                        clientSetting.RunAsAdministrator = IsConnectionOnline(clientForm);
                        clientSetting.UseOldEditor = IsConnectionVisible(clientForm);
                        clientSetting.GenerateSymbolReference = IsConnectionEnabled(clientForm);
                        clientSetting.WebServer = (string)GetConnectionNote(clientForm);
                        clientSetting.WebPort = (string)GetConnectionGroup(clientForm);
                        clientSetting.WebInstanceName = (string)GetWebInstanceName(clientForm);
                        clientSetting.HelpServerName = (string)GetConnectionName(clientForm);
                        clientSetting.HelpPortNo = (string)GetConnectionPort(clientForm);
                        clientSetting.Tenant = (string)GetConnectionAddress(clientForm);
                        clientSetting.SourceControlFolder = (string)GetConnectionData(clientForm);
                        clientSetting.Port = GetConnectionCount(clientForm);
                        clientSetting.NetType = GetNetType(clientForm);
                        clientSetting.Company = (string)GetConnectionInfo(clientForm);
                        clientSetting.NTAuthentication = IsConnectionReady(clientForm);
                        clientSetting.Username = (string)GetConnectionOwner(clientForm);
                        clientSetting.Password = (string)GetConnectionState(clientForm);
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
                    SetRelayName(commandForm, CombineText(Resources.CopyPrefix(), setting.Name));
                    SetRelayTarget(commandForm, setting.CommandLine);
                    SetRelayPath(commandForm, setting.Arguments);
                    SetCommandHotkey(commandForm, setting.Hotkey);
                    if (commandForm.ShowDialog() == DialogResult.OK)
                    {
                        var commandSetting = new ConfigurationSetting
                        {
                            Type = ConfigurationType.Command
                        };
                        commandSetting.Name = (string)GetRelayName(commandForm);
                        commandSetting.CommandLine = (string)GetRelayTarget(commandForm);
                        commandSetting.Arguments = (string)GetRelayPath(commandForm);
                        commandSetting.Hotkey = (Hotkey)GetRelayHotkey(commandForm);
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
            TreeNode node = (TreeNode)GetSelectedNode(rootNode);
            if (node is null)
            {
                return;
            }

            if (node.NextNode is null)
            {
                return;
            }

            BeginTreeUpdate(rootNode);
            try
            {
                ConfigurationSetting setting = (ConfigurationSetting)GetNodeTag(node);
                int index = node.NextNode.Index;
                var nodes = default(TreeNodeCollection);

                if (node.Parent is null)
                {
                    nodes = (TreeNodeCollection)GetTreeNodes(rootNode);
                    if (((ConfigurationSettings)activeConfig).ConfigurationSettingList is null)
                    {
                        ((ConfigurationSettings)activeConfig).ConfigurationSettingList = new List<ConfigurationSetting>();
                    }

                    ((ConfigurationSettings)activeConfig).ConfigurationSettingList.Insert(index + 1, setting);
                    ((ConfigurationSettings)activeConfig).ConfigurationSettingList.RemoveAt(index - 1);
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
                SetSelectedNode(rootNode, node);
                changed = true;
            }

            finally
            {
                EndTreeUpdate(rootNode);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MoveUp_Click(object sender, EventArgs e)
        {
            TreeNode node = (TreeNode)GetSelectedNode(rootNode);
            if (node is null)
            {
                return;
            }

            if (node.PrevNode is null)
            {
                return;
            }

            BeginTreeUpdate(rootNode);
            try
            {
                ConfigurationSetting setting = (ConfigurationSetting)GetNodeTag(node);
                int index = node.PrevNode.Index;
                var nodes = default(TreeNodeCollection);

                if (node.Parent is null)
                {
                    nodes = (TreeNodeCollection)GetTreeNodes(rootNode);
                    if (((ConfigurationSettings)activeConfig).ConfigurationSettingList == null)
                    {
                        ((ConfigurationSettings)activeConfig).ConfigurationSettingList = new List<ConfigurationSetting>();
                    }

                    ((ConfigurationSettings)activeConfig).ConfigurationSettingList.Insert(index, setting);
                    ((ConfigurationSettings)activeConfig).ConfigurationSettingList.RemoveAt(index + 2);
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
                SetSelectedNode(rootNode, node);
                changed = true;
            }

            finally
            {
                EndTreeUpdate(rootNode);
            }
        }
    }
}

namespace ConfigurationEditor
{
    using InputPrompt;
    using ConnectionSettings;
    using TALNENIX.Management;
    using TALNENIX.Properties;
    using ShortcutSettings.Forms;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    internal sealed partial class ConfigurationTreePanel : UserControl, IDockPanel
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddSettingToTree(ConfigurationSetting o, TreeNode parentNode, bool noadd)
        {
            TreeNode node;
            if (parentNode == null)
            {
                node = (TreeNode)this.AddTreeNode(this.GetTreeNodes(this.rootNode), o.Name);
                this.SetNodeTag(node, o);
                if (!noadd)
                {
                    ConfigurationSettings settings = (ConfigurationSettings)this.activeConfig;
                    if (settings.ConfigurationSettingList == null)
                        settings.ConfigurationSettingList = new List<ConfigurationSetting>();
                    settings.ConfigurationSettingList.Add(o);
                }
            }
            else
            {
                node = (TreeNode)this.AddTreeNode(this.GetChildNodes(parentNode), o.Name);
                this.SetNodeTag(node, o);
                this.ExpandNode(parentNode);
                if (!noadd)
                    ((ConfigurationSetting)this.GetNodeTag(parentNode)).SubConfigurationSettingsList.Add(o);
            }

            this.SetNodeName(node, o.Name);
            this.SetNodeImageIndex(node, 2);
            this.SetNodeSelectedImageIndex(node, 2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InsertSettingIntoTree(ConfigurationSetting o, TreeNode parentNode, bool noadd)
        {
            TreeNode node;
            if (parentNode == null)
            {
                node = (TreeNode)this.AddTreeNode(this.GetTreeNodes(this.rootNode), o.Name);
                this.SetNodeTag(node, o);
                if (!noadd)
                {
                    ConfigurationSettings settings = (ConfigurationSettings)this.activeConfig;
                    if (settings.ConfigurationSettingList == null)
                        settings.ConfigurationSettingList = new List<ConfigurationSetting>();
                    settings.ConfigurationSettingList.Add(o);
                }
            }
            else
            {
                node = (TreeNode)this.AddTreeNode(this.GetChildNodes(parentNode), o.Name);
                this.SetNodeTag(node, o);
                this.ExpandNode(parentNode);
                if (!noadd)
                    ((ConfigurationSetting)this.GetNodeTag(parentNode)).SubConfigurationSettingsList.Add(o);
            }

            this.SetNodeName(node, o.Name);
            this.SetNodeImageIndex(node, 4);
            this.SetNodeSelectedImageIndex(node, 4);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnNewFolderClick(object sender, EventArgs e)
        {
            TreeNode selectedNode = null;
            if (sender == this.newSubFolderButton || sender == this.newSubFolderMenuItem)
                selectedNode = (TreeNode)this.GetSelectedNode(this.rootNode);

            if (selectedNode != null && ((ConfigurationSetting)this.GetNodeTag(selectedNode)).Type != ConfigurationType.Folder)
                return;

            InputDialog frmText = new InputDialog();
            try
            {
                if (selectedNode == null)
                    this.SetControlText(frmText, Resources.NewFolderTitle());
                else
                    this.SetControlText(frmText, Resources.NewSubFolderTitle());
                this.SetHostText(frmText, "");
                if (this.ShowModal(frmText) == DialogResult.OK)
                {
                    ConfigurationSetting info = new ConfigurationSetting();
                    info.Type = ConfigurationType.Folder;
                    info.Name = (string)this.GetHostValue(frmText);
                    this.AddGroupNode(info, selectedNode, false);
                    this.changed = true;
                }
            }
            finally
            {
                this.DisposeComponent(frmText);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnNewClientConfigurationClick(object sender, EventArgs e)
        {
            TreeNode selectedNode = null;
            if (sender == this.newSubClientConfigurationButton || sender == this.newSubClientConfigurationMenuItem)
                selectedNode = (TreeNode)this.GetSelectedNode(this.rootNode);

            if (selectedNode != null && ((ConfigurationSetting)this.GetNodeTag(selectedNode)).Type != ConfigurationType.Folder)
                return;

            ConnectionManager connectionManager = new ConnectionManager();
            try
            {
                if (selectedNode == null)
                    this.SetControlText(connectionManager, Resources.NewServerSettingsTitle());
                else
                    this.SetControlText(connectionManager, Resources.NewSubServerSettingsTitle());

                connectionManager.PopulateClientCombos(SettingsManager.Instance.Config.ClientSettingsList);
                this.SetConnectionName(connectionManager, "");
                this.RemoveConnectionItem(connectionManager, "");
                this.SetClientType(connectionManager, ClientType.WPF);
                this.SetClientName(connectionManager, "");
                this.SetHost(connectionManager, "");
                this.SetPort(connectionManager, "");
                this.SetConnectionLabel(connectionManager, "");
                this.SetConnectionTitle(connectionManager, "");
                this.SetConnectionKey(connectionManager, "");
                this.SetConnectionSecret(connectionManager, "");
                this.SetAutoConnect(connectionManager, false);
                this.SetConnectionActive(connectionManager, false);
                this.SetConnectionVisible(connectionManager, false);
                this.SetConnectionEnabled(connectionManager, false);
                this.SetConnectionAlias(connectionManager, "");
                this.SetConnectionHost(connectionManager, "");
                this.SetConnectionUser(connectionManager, "");
                this.SetNetType(connectionManager, NetType.HTTP);
                this.SetConnectionNote(connectionManager, "");
                this.SetConnectionOnline(connectionManager, true);
                this.SetConnectionGroup(connectionManager, "");
                this.SetConnectionPath(connectionManager, "");
                this.SetMenuDefault(connectionManager, MenuDefault.None);

                if (this.ShowModal(connectionManager) == DialogResult.OK)
                {
                    ConfigurationSetting configurationSetting = new ConfigurationSetting();
                    configurationSetting.Type = ConfigurationType.SystemConnection;
                    configurationSetting.Name = (string)this.GetConnectionItem(connectionManager);
                    configurationSetting.ZupFileName = (string)this.GetConnectionLabel(connectionManager);
                    configurationSetting.Client = (string)this.GetClientName(connectionManager);
                    configurationSetting.Server = (string)this.GetConnectionTitle(connectionManager);
                    configurationSetting.Database = (string)this.GetConnectionKey(connectionManager);
                    configurationSetting.ServiceTier = (string)this.GetConnectionSecret(connectionManager);
                    configurationSetting.InstanceName = (string)this.GetConnectionAlias(connectionManager);
                    configurationSetting.ConfigFileName = (string)this.GetConnectionHost(connectionManager);
                    configurationSetting.Profile = (string)this.GetConnectionUser(connectionManager);
                    configurationSetting.Configure = this.IsConnectionActive(connectionManager);
                    configurationSetting.RunAsAdministrator = this.IsConnectionOnline(connectionManager);
                    configurationSetting.UseOldEditor = this.IsConnectionVisible(connectionManager);
                    configurationSetting.GenerateSymbolReference = this.IsConnectionEnabled(connectionManager);
                    configurationSetting.WebServer = (string)this.GetConnectionNote(connectionManager);
                    configurationSetting.WebPort = (string)this.GetConnectionGroup(connectionManager);
                    configurationSetting.WebInstanceName = (string)this.GetConnectionPath(connectionManager);
                    configurationSetting.HelpServerName = (string)this.GetConnectionName(connectionManager);
                    configurationSetting.HelpPortNo = (string)this.GetConnectionPort(connectionManager);
                    configurationSetting.Tenant = (string)this.GetConnectionAddress(connectionManager);
                    configurationSetting.SourceControlFolder = (string)this.GetConnectionData(connectionManager);
                    configurationSetting.Port = this.GetConnectionCount(connectionManager);
                    configurationSetting.NetType = this.GetNetType(connectionManager);
                    configurationSetting.Company = (string)this.GetConnectionInfo(connectionManager);
                    configurationSetting.NTAuthentication = this.IsConnectionReady(connectionManager);
                    configurationSetting.Username = (string)this.GetConnectionOwner(connectionManager);
                    configurationSetting.Password = (string)this.GetConnectionState(connectionManager);
                    configurationSetting.Hotkey = (Hotkey)this.GetHotkey(connectionManager);
                    configurationSetting.MenuDefault = this.GetMenuDefault(connectionManager);
                    configurationSetting.Inactive = this.IsInactive(connectionManager);
                    this.AddItemNode(configurationSetting, selectedNode, false);
                    this.changed = true;
                }
            }
            finally
            {
                this.DisposeComponent(connectionManager);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnNewProgramEntryClick(object sender, EventArgs e)
        {
            TreeNode selectedNode = null;
            if (sender == this.newSubProgramEntryMenuItem || sender == this.toolStrip)
                selectedNode = (TreeNode)this.GetSelectedNode(this.rootNode);

            if (selectedNode != null && ((ConfigurationSetting)this.GetNodeTag(selectedNode)).Type != ConfigurationType.Folder)
                return;

            HotkeyConfigForm frmUserConnection = new HotkeyConfigForm();
            try
            {
                if (selectedNode == null)
                    this.SetControlText(frmUserConnection, Resources.NewCommandTitle());
                else
                    this.SetControlText(frmUserConnection, Resources.NewSubCommandTitle());
                this.SetRelayName(frmUserConnection, "");
                this.SetRelayTarget(frmUserConnection, "");
                this.SetRelayPath(frmUserConnection, "");
                if (this.ShowModal(frmUserConnection) == DialogResult.OK)
                {
                    ConfigurationSetting configurationSetting = new ConfigurationSetting();
                    configurationSetting.Type = ConfigurationType.ClientProgram;
                    configurationSetting.Name = (string)this.GetRelayName(frmUserConnection);
                    configurationSetting.CommandLine = (string)this.GetRelayTarget(frmUserConnection);
                    configurationSetting.Arguments = (string)this.GetRelayPath(frmUserConnection);
                    configurationSetting.Hotkey = (Hotkey)this.GetRelayHotkey(frmUserConnection);
                    this.AddSettingToTree(configurationSetting, selectedNode, false);
                    this.changed = true;
                }
            }
            finally
            {
                this.DisposeComponent(frmUserConnection);
            }
        }
    }
}

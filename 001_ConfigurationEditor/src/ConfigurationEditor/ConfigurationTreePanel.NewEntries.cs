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
        public void AddSettingToTree(ConfigurationSetting configurationSetting, TreeNode parentNode, bool fromConfiguration)
        {
            TreeNode node;
            if (parentNode == null)
            {
                node = (TreeNode)this.AddTreeNode(this.GetTreeNodes(this.configurationTree), configurationSetting.Name);
                this.SetNodeTag(node, configurationSetting);
                if (!fromConfiguration)
                {
                    if (this.activeConfig.ConfigurationSettingList == null)
                        this.activeConfig.ConfigurationSettingList = new List<ConfigurationSetting>();
                    this.activeConfig.ConfigurationSettingList.Add(configurationSetting);
                }
            }
            else
            {
                node = (TreeNode)this.AddTreeNode(this.GetChildNodes(parentNode), configurationSetting.Name);
                this.SetNodeTag(node, configurationSetting);
                this.ExpandNode(parentNode);
                if (!fromConfiguration)
                    ((ConfigurationSetting)this.GetNodeTag(parentNode)).SubConfigurationSettingsList.Add(configurationSetting);
            }

            this.SetNodeName(node, configurationSetting.Name);
            this.SetNodeImageIndex(node, 2);
            this.SetNodeSelectedImageIndex(node, 2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InsertSettingIntoTree(ConfigurationSetting configurationSetting, TreeNode parentNode, bool fromConfiguration)
        {
            TreeNode node;
            if (parentNode == null)
            {
                node = (TreeNode)this.AddTreeNode(this.GetTreeNodes(this.configurationTree), configurationSetting.Name);
                this.SetNodeTag(node, configurationSetting);
                if (!fromConfiguration)
                {
                    if (this.activeConfig.ConfigurationSettingList == null)
                        this.activeConfig.ConfigurationSettingList = new List<ConfigurationSetting>();
                    this.activeConfig.ConfigurationSettingList.Add(configurationSetting);
                }
            }
            else
            {
                node = (TreeNode)this.AddTreeNode(this.GetChildNodes(parentNode), configurationSetting.Name);
                this.SetNodeTag(node, configurationSetting);
                this.ExpandNode(parentNode);
                if (!fromConfiguration)
                    ((ConfigurationSetting)this.GetNodeTag(parentNode)).SubConfigurationSettingsList.Add(configurationSetting);
            }

            this.SetNodeName(node, configurationSetting.Name);
            this.SetNodeImageIndex(node, 4);
            this.SetNodeSelectedImageIndex(node, 4);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnNewFolderClick(object sender, EventArgs e)
        {
            TreeNode selectedNode = null;
            if (sender == this.newSubFolderButton || sender == this.newSubFolderMenuItem)
                selectedNode = (TreeNode)this.GetSelectedNode(this.configurationTree);

            if (selectedNode != null && ((ConfigurationSetting)this.GetNodeTag(selectedNode)).Type != ConfigurationType.Folder)
                return;

            InputDialog frmText = new InputDialog();
            try
            {
                if (selectedNode == null)
                    this.SetControlText(frmText, Resources.NewFolderTitle());
                else
                    this.SetControlText(frmText, Resources.NewSubFolderTitle());
                this.SetInputText(frmText, "");
                if (this.ShowModal(frmText) == DialogResult.OK)
                {
                    ConfigurationSetting info = new ConfigurationSetting();
                    info.Type = ConfigurationType.Folder;
                    info.Name = (string)this.GetInputText(frmText);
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
                selectedNode = (TreeNode)this.GetSelectedNode(this.configurationTree);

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
                this.SetItemName(connectionManager, "");
                this.SetZupFileName(connectionManager, "");
                this.SetClientType(connectionManager, ClientType.WPF);
                this.SetClientName(connectionManager, "");
                this.SetServer(connectionManager, "");
                this.SetDatabase(connectionManager, "");
                this.SetServiceTier(connectionManager, "");
                this.SetInstanceName(connectionManager, "");
                this.SetConfigFileName(connectionManager, "");
                this.SetProfile(connectionManager, "");
                this.SetConfigure(connectionManager, false);
                this.SetRunAsAdministrator(connectionManager, false);
                this.SetUseOldEditor(connectionManager, false);
                this.SetGenerateSymbolReference(connectionManager, false);
                this.SetWebServer(connectionManager, "");
                this.SetWebPort(connectionManager, "");
                this.SetWebInstanceName(connectionManager, "");
                this.SetNetType(connectionManager, NetType.HTTP);
                this.SetCompany(connectionManager, "");
                this.SetNTAuthentication(connectionManager, true);
                this.SetUsername(connectionManager, "");
                this.SetPassword(connectionManager, "");
                this.SetMenuDefault(connectionManager, MenuDefault.None);

                if (this.ShowModal(connectionManager) == DialogResult.OK)
                {
                    ConfigurationSetting configurationSetting = new ConfigurationSetting();
                    configurationSetting.Type = ConfigurationType.SystemConnection;
                    configurationSetting.Name = (string)this.GetItemName(connectionManager);
                    configurationSetting.ZupFileName = (string)this.GetZupFileName(connectionManager);
                    configurationSetting.Client = (string)this.GetClientName(connectionManager);
                    configurationSetting.Server = (string)this.GetServer(connectionManager);
                    configurationSetting.Database = (string)this.GetDatabase(connectionManager);
                    configurationSetting.ServiceTier = (string)this.GetServiceTier(connectionManager);
                    configurationSetting.InstanceName = (string)this.GetInstanceName(connectionManager);
                    configurationSetting.ConfigFileName = (string)this.GetConfigFileName(connectionManager);
                    configurationSetting.Profile = (string)this.GetProfile(connectionManager);
                    configurationSetting.Configure = this.GetConfigure(connectionManager);
                    configurationSetting.RunAsAdministrator = this.GetRunAsAdministrator(connectionManager);
                    configurationSetting.UseOldEditor = this.GetUseOldEditor(connectionManager);
                    configurationSetting.GenerateSymbolReference = this.GetGenerateSymbolReference(connectionManager);
                    configurationSetting.WebServer = (string)this.GetWebServer(connectionManager);
                    configurationSetting.WebPort = (string)this.GetWebPort(connectionManager);
                    configurationSetting.WebInstanceName = (string)this.GetWebInstanceName(connectionManager);
                    configurationSetting.HelpServerName = (string)this.GetHelpServerName(connectionManager);
                    configurationSetting.HelpPortNo = (string)this.GetHelpPortNo(connectionManager);
                    configurationSetting.Tenant = (string)this.GetTenant(connectionManager);
                    configurationSetting.SourceControlFolder = (string)this.GetSourceControlFolder(connectionManager);
                    configurationSetting.Port = this.GetServerPort(connectionManager);
                    configurationSetting.NetType = this.GetNetType(connectionManager);
                    configurationSetting.Company = (string)this.GetCompany(connectionManager);
                    configurationSetting.NTAuthentication = this.GetNTAuthentication(connectionManager);
                    configurationSetting.Username = (string)this.GetUsername(connectionManager);
                    configurationSetting.Password = (string)this.GetPassword(connectionManager);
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
                selectedNode = (TreeNode)this.GetSelectedNode(this.configurationTree);

            if (selectedNode != null && ((ConfigurationSetting)this.GetNodeTag(selectedNode)).Type != ConfigurationType.Folder)
                return;

            HotkeyConfigForm frmUserConnection = new HotkeyConfigForm();
            try
            {
                if (selectedNode == null)
                    this.SetControlText(frmUserConnection, Resources.NewCommandTitle());
                else
                    this.SetControlText(frmUserConnection, Resources.NewSubCommandTitle());
                this.SetCommandItemName(frmUserConnection, "");
                this.SetCommandLine(frmUserConnection, "");
                this.SetCommandArguments(frmUserConnection, "");
                if (this.ShowModal(frmUserConnection) == DialogResult.OK)
                {
                    ConfigurationSetting configurationSetting = new ConfigurationSetting();
                    configurationSetting.Type = ConfigurationType.ClientProgram;
                    configurationSetting.Name = (string)this.GetCommandItemName(frmUserConnection);
                    configurationSetting.CommandLine = (string)this.GetCommandLine(frmUserConnection);
                    configurationSetting.Arguments = (string)this.GetCommandArguments(frmUserConnection);
                    configurationSetting.Hotkey = (Hotkey)this.GetCommandHotkey(frmUserConnection);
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

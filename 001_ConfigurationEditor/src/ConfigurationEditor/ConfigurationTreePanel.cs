using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TALNENIX.Management;
using TALNENIX.Properties;

namespace ConfigurationEditor
{
    internal sealed partial class ConfigurationTreePanel : UserControl, TALNENIX.Management.IDockPanel
    {
        private bool changed;
        private bool collapsed;

        // Private fields
        private readonly bool sharedOnly;
        private ConfigurationSettings activeConfig;
        private TreeNode dragSourceNode;
        private IContainer ownedComponents;
        private TreeView rootNode;
        private ToolStripMenuItem saveButton;
        private ToolStripMenuItem cancelButton;
        private ToolStripMenuItem applyButton;
        private ToolStripMenuItem resetButton;
        private ToolStripMenuItem editButton;
        private ToolStripMenuItem deleteButton;
        private ToolStripMenuItem addButton;
        private ToolStripMenuItem searchBox;
        private ToolStripMenuItem titleLabel;
        private ToolStripMenuItem descriptionLabel;
        private ToolStripMenuItem dropPanel;
        private ToolStripMenuItem browseButton;
        private ToolStripMenuItem importButton;
        private ToolStripMenuItem dropSource;
        private ToolStripMenuItem editButton2;
        private ToolStripMenuItem upButton;
        private ToolStripMenuItem downButton;
        private ToolStripMenuItem helpLink;
        private ToolStripMenuItem statusLabel;
        private ToolStripMenuItem toolbar;
        private ToolStripMenuItem headerPanel;
        private ToolStripMenuItem footerPanel;
        private ToolStripMenuItem sidebar;
        private ToolStripMenuItem gridPanel;
        private ImageList imageList;
        private ToolTip tooltip;
        private ToolStripMenuItem refreshSource;
        private ToolStripMenuItem expandSource;
        private ToolStrip menuStrip;
        private ToolStripMenuItem infoText;
        private ToolStripMenuItem cancelLink;
        private ToolStripMenuItem treeView;
        private ToolStripMenuItem collapseButton;
        private ToolStripMenuItem tabControl;
        private ToolStripMenuItem proLabel;
        private ToolStripMenuItem versionLabel;
        private ContextMenuStrip contextMenu;
        private ToolTip toolTipHint;
        private ToolStripMenuItem addButton2;
        private ToolStripMenuItem expandButton;
        private ToolStripMenuItem closeButton;
        private ToolStripMenuItem hintLabel;

        public event EventHandler OnLock;
        public event EventHandler OnUnlock;
        public event EventHandler OnUpdate;

        public ConfigurationTreePanel(bool sharedOnly = false)
        {
            this.sharedOnly = sharedOnly;
            InitializeComponent();
            RefreshConfig();

            if (SettingsManager.Instance.App.CollapsedConfig)
            {
                SetEditEnabled(false);
            }
            else
            {
                collapsed = true;
                infoText.Image = Resources.ExpandImage;
                infoText.Text = Resources.ExpandText;
                infoText.ToolTipText = Resources.ExpandToolTip;
            }

            proLabel.Visible = AppHelper.IsPro;
            changed = false;

            helpLink.Visible = !this.sharedOnly;
            statusLabel.Visible = !this.sharedOnly;
            toolbar.Visible = !this.sharedOnly;
            headerPanel.Visible = !this.sharedOnly;
            sidebar.Visible = !this.sharedOnly;
            collapseButton.Visible = !this.sharedOnly;
            treeView.Visible = !this.sharedOnly;
            hintLabel.Enabled = !this.sharedOnly;
            footerPanel.Visible = !this.sharedOnly;
            cancelLink.Visible = !this.sharedOnly;
            expandButton.Visible = !this.sharedOnly;

            searchBox.Enabled = !sharedOnly;
            browseButton.Enabled = !sharedOnly;
            applyButton.Enabled = !sharedOnly;
            resetButton.Enabled = !sharedOnly;
            upButton.Enabled = !sharedOnly;
            deleteButton.Enabled = !sharedOnly;
            addButton.Enabled = !sharedOnly;
            proLabel.Enabled = !sharedOnly;
        }

        private void OnFileDrop(object sender, DragEventArgs e)
        {
            if (sharedOnly)
                return;

            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
            for (int i = 0; i < files.Length; i++)
            {
                string fileName = files[i];
                Messages.Message((IWin32Window)this, fileName);
            }
        }

        private void OnFileDragEnter(object sender, DragEventArgs e)
        {
            if (sharedOnly)
                return;

            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Copy;
        }

        /// <summary>
        /// Gets whether the settings panel has pending changes to save.
        /// </summary>
        /// <value>
        /// <c>true</c> if the panel has unsaved changes; otherwise, <c>false</c>.
        /// </value>
        public bool IsChanged => changed;

        public void UpdateSettings()
        {
        }

        /// <summary>
        /// Updates the panel display and state.
        /// </summary>
        public void UpdatePanel()
        {
            RefreshConfig();
            changed = false;
        }

        /// <summary>
        /// Updates the tree view display with current configuration settings.
        /// </summary>
        private void RefreshConfig()
        {
            activeConfig = sharedOnly ? SettingsManager.Instance.SharedConfig : SettingsManager.Instance.SharedConfigureMode ? SettingsManager.Instance.SharedConfig : SettingsManager.Instance.Config;
            rootNode.Nodes.Clear();
            BuildConfigurationTree(((ConfigurationSettings)activeConfig).ConfigurationSettingList, null);
        }

        /// <summary>
        /// Recursively populates the tree view with configuration items.
        /// </summary>
        /// <param name="settings">List of configuration settings to display.</param>
        /// <param name="parentNode">The parent tree node.</param>
        private void BuildConfigurationTree(List<ConfigurationSetting> settings, TreeNode parentNode)
        {
            if (settings != null)
            {
                foreach (ConfigurationSetting setting in settings)
                {
                    if (setting.Type == TALNENIX.Management.ConfigurationType.Platform)
                    {
                        TreeNode groupNode = AddGroupNode(setting, parentNode, true);

                        BuildConfigurationTree(setting.SubConfigurationSettingsList, groupNode);
                    }
                    else if (setting.Type == TALNENIX.Management.ConfigurationType.System)
                    {
                        AddItemNode(setting, parentNode, true);
                    }
                    else if (setting.Type == TALNENIX.Management.ConfigurationType.Database)
                    {
                        AddSettingToTree(setting, parentNode, true);
                    }
                    else if (setting.Type == TALNENIX.Management.ConfigurationType.Database_Server)
                    {
                        InsertSettingIntoTree(setting, parentNode, true);
                    }
                }
            }
        }

        /// <summary>
        /// Adds a platform configuration node to the tree view.
        /// </summary>
        /// <param name="configurationSetting">The platform configuration setting.</param>
        /// <param name="parentNode">The parent tree node.</param>
        /// <param name="fromConfiguration">Whether the setting is already part of the configuration settings list.</param>
        /// <returns>The created platform tree node.</returns>
        public TreeNode AddGroupNode(ConfigurationSetting configurationSetting, TreeNode parentNode, bool fromConfiguration)
        {
            TreeNode node = null;

            if (parentNode == null)
            {
                node = rootNode.Nodes.Add(configurationSetting.Name);
                node.Tag = configurationSetting;

                if (!fromConfiguration)
                {
                    if (((ConfigurationSettings)activeConfig).ConfigurationSettingList == null)
                        ((ConfigurationSettings)activeConfig).ConfigurationSettingList = new List<ConfigurationSetting>();

                    ((ConfigurationSettings)activeConfig).ConfigurationSettingList.Add(configurationSetting);
                }
            }
            else
            {
                node = parentNode.Nodes.Add(configurationSetting.Name);
                node.Tag = configurationSetting;
                parentNode.Expand();

                if (!fromConfiguration)
                    ((ConfigurationSetting)parentNode.Tag).SubConfigurationSettingsList.Add(configurationSetting);
            }

            node.Name = configurationSetting.Name;
            node.ImageIndex = 0;
            node.SelectedImageIndex = 0;

            return node;
        }

        /// <summary>
        /// Adds a system configuration node to the tree view.
        /// </summary>
        /// <param name="configurationSetting">The system configuration setting.</param>
        /// <param name="parentNode">The parent tree node.</param>
        /// <param name="fromConfiguration">Whether the setting is already part of the configuration settings list.</param>
        public void AddItemNode(ConfigurationSetting configurationSetting, TreeNode parentNode, bool fromConfiguration)
        {
            TreeNode node = null;

            if (parentNode == null)
            {
                node = rootNode.Nodes.Add(configurationSetting.Name);
                node.Tag = configurationSetting;

                if (!fromConfiguration)
                {
                    if (((ConfigurationSettings)activeConfig).ConfigurationSettingList == null)
                        ((ConfigurationSettings)activeConfig).ConfigurationSettingList = new List<ConfigurationSetting>();

                    ((ConfigurationSettings)activeConfig).ConfigurationSettingList.Add(configurationSetting);
                }
            }
            else
            {
                node = parentNode.Nodes.Add(configurationSetting.Name);
                node.Tag = configurationSetting;
                parentNode.Expand();

                if (!fromConfiguration)
                    ((ConfigurationSetting)parentNode.Tag).SubConfigurationSettingsList.Add(configurationSetting);
            }

            node.Name = configurationSetting.Name;
            node.ImageIndex = configurationSetting.IsWindowsClient ? 1 : 3;
            node.SelectedImageIndex = configurationSetting.IsWindowsClient ? 1 : 3;
            node.ForeColor = configurationSetting.Inactive ? Color.Red : Color.FromName(KnownColor.WindowText.ToString());
        }
    }
}

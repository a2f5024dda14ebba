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
        private TreeView configurationTree;
        private ToolStripMenuItem newFolderButton;
        private ToolStripMenuItem newClientConfigurationButton;
        private ToolStripMenuItem duplicateButton;
        private ToolStripMenuItem topButton;
        private ToolStripMenuItem editButton;
        private ToolStripMenuItem deleteButton;
        private ToolStripMenuItem addButton;
        private ToolStripMenuItem newSubButton;
        private ToolStripMenuItem newProgramEntryButton;
        private ToolStripMenuItem newSeparatorButton;
        private ToolStripMenuItem copyMenuItem;
        private ToolStripMenuItem exportButton;
        private ToolStripMenuItem newSubFolderButton;
        private ToolStripMenuItem newSubClientConfigurationButton;
        private ToolStripMenuItem newSubProgramEntryMenuItem;
        private ToolStripMenuItem upButton;
        private ToolStripMenuItem downButton;
        private ToolStripMenuItem editMenuItem;
        private ToolStripMenuItem deleteMenuItem;
        private ToolStripMenuItem newMenuItem;
        private ToolStripMenuItem duplicateMenuItem;
        private ToolStripMenuItem moveToTopMenuItem;
        private ToolStripMenuItem moveUpMenuItem;
        private ToolStripMenuItem newFolderMenuItem;
        private ImageList imageList;
        private ToolTip tooltip;
        private ToolStripMenuItem newSubFolderMenuItem;
        private ToolStripMenuItem newSubClientConfigurationMenuItem;
        private ToolStrip toolStrip;
        private ToolStripMenuItem collapseAllButton;
        private ToolStripMenuItem exportMenuItem;
        private ToolStripMenuItem moveDownMenuItem;
        private ToolStripMenuItem inactiveMenuItem;
        private ToolStripMenuItem newClientConfigurationMenuItem;
        private ToolStripMenuItem proLabel;
        private ToolStripMenuItem newProgramEntryMenuItem;
        private ContextMenuStrip contextMenu;
        private ToolTip toolTipHint;
        private ToolStripMenuItem newSubSeparatorMenuItem;
        private ToolStripMenuItem newSubMenuItem;
        private ToolStripMenuItem newSeparatorMenuItem;
        private ToolStripMenuItem pasteMenuItem;

        public event EventHandler OnLock;
        public event EventHandler OnUnlock;
        public event EventHandler OnUpdate;

        public ConfigurationTreePanel(bool sharedOnly = false)
        {
            this.sharedOnly = sharedOnly;
            InitializeComponent();
            RefreshConfig();

            // When CollapsedConfig is off, this branch only sets the flag and the button to its
            // "expand" state. SetCollapsed is not called, so the nodes keep the state the rebuild
            // left them in.
            if (SettingsManager.Instance.App.CollapsedConfig)
            {
                SetCollapsed(false);
            }
            else
            {
                collapsed = true;
                collapseAllButton.Image = Resources.ExpandImage;
                collapseAllButton.Text = Resources.ExpandText;
                collapseAllButton.ToolTipText = Resources.ExpandToolTip;
            }

            proLabel.Visible = AppHelper.IsPro;
            // Building the tree from the stored configuration is not a user edit, so the panel
            // starts with no pending changes.
            changed = false;

            // In shared-only mode the editing commands are hidden. Paste stays visible but
            // disabled.
            editMenuItem.Visible = !this.sharedOnly;
            deleteMenuItem.Visible = !this.sharedOnly;
            newMenuItem.Visible = !this.sharedOnly;
            duplicateMenuItem.Visible = !this.sharedOnly;
            moveUpMenuItem.Visible = !this.sharedOnly;
            inactiveMenuItem.Visible = !this.sharedOnly;
            moveDownMenuItem.Visible = !this.sharedOnly;
            pasteMenuItem.Enabled = !this.sharedOnly;
            moveToTopMenuItem.Visible = !this.sharedOnly;
            exportMenuItem.Visible = !this.sharedOnly;
            newSubMenuItem.Visible = !this.sharedOnly;

            newSubButton.Enabled = !sharedOnly;
            exportButton.Enabled = !sharedOnly;
            duplicateButton.Enabled = !sharedOnly;
            topButton.Enabled = !sharedOnly;
            upButton.Enabled = !sharedOnly;
            deleteButton.Enabled = !sharedOnly;
            addButton.Enabled = !sharedOnly;
            proLabel.Enabled = !sharedOnly;
        }

        private void OnFileDrop(object sender, DragEventArgs e)
        {
            if (sharedOnly)
                return;

            // Each dropped path is reported on its own. Nothing is added to the configuration.
            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
            for (int i = 0; i < files.Length; i++)
            {
                string fileName = files[i];
                Messages.Message(this, fileName);
            }
        }

        private void OnFileDragEnter(object sender, DragEventArgs e)
        {
            if (sharedOnly)
                return;

            // The effect stays None for anything other than a file list, so OnFileDrop only
            // receives data it can cast to string[].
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
            // Rebuilding from the settings discards unsaved tree edits, so the change flag is
            // reset with it.
            RefreshConfig();
            changed = false;
        }

        /// <summary>
        /// Updates the tree view display with current configuration settings.
        /// </summary>
        private void RefreshConfig()
        {
            // A shared-only panel always edits the shared configuration. Otherwise
            // SharedConfigureMode picks between the shared and the personal configuration each
            // time the tree is rebuilt.
            activeConfig = sharedOnly ? SettingsManager.Instance.SharedConfig : SettingsManager.Instance.SharedConfigureMode ? SettingsManager.Instance.SharedConfig : SettingsManager.Instance.Config;
            // Cleared before rebuilding so that a repeated refresh does not add a second copy of
            // every node.
            configurationTree.Nodes.Clear();
            BuildConfigurationTree(activeConfig.ConfigurationSettingList, null);
        }

        /// <summary>
        /// Recursively populates the tree view with configuration items.
        /// </summary>
        /// <param name="settings">List of configuration settings to display.</param>
        /// <param name="parentNode">The parent tree node.</param>
        private void BuildConfigurationTree(List<ConfigurationSetting> settings, TreeNode parentNode)
        {
            // A null list gives an empty level. Settings of any type other than the four handled
            // here are skipped without a node.
            if (settings != null)
            {
                foreach (ConfigurationSetting setting in settings)
                {
                    if (setting.Type == TALNENIX.Management.ConfigurationType.Platform)
                    {
                        // fromConfiguration is true because these settings already sit in the
                        // model lists, so they must not be appended a second time.
                        TreeNode groupNode = AddGroupNode(setting, parentNode, true);

                        // Children are attached under the group node just created, so the tree
                        // nesting mirrors SubConfigurationSettingsList.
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
                node = configurationTree.Nodes.Add(configurationSetting.Name);
                node.Tag = configurationSetting;

                // A new setting is appended to the model as well as the tree. The root list is
                // created lazily when the configuration has none yet.
                if (!fromConfiguration)
                {
                    if (activeConfig.ConfigurationSettingList == null)
                        activeConfig.ConfigurationSettingList = new List<ConfigurationSetting>();

                    activeConfig.ConfigurationSettingList.Add(configurationSetting);
                }
            }
            else
            {
                node = parentNode.Nodes.Add(configurationSetting.Name);
                node.Tag = configurationSetting;
                // The parent is expanded so that a newly added child is visible at once.
                parentNode.Expand();

                // parentNode.Tag must hold a ConfigurationSetting whose
                // SubConfigurationSettingsList is not null, or this cast or Add throws.
                if (!fromConfiguration)
                    ((ConfigurationSetting)parentNode.Tag).SubConfigurationSettingsList.Add(configurationSetting);
            }

            // The node key is the setting name, so two settings with the same name share a key.
            node.Name = configurationSetting.Name;
            // Image 0 marks a group. Items use 1 for Windows clients and 3 otherwise.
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
                node = configurationTree.Nodes.Add(configurationSetting.Name);
                node.Tag = configurationSetting;

                if (!fromConfiguration)
                {
                    if (activeConfig.ConfigurationSettingList == null)
                        activeConfig.ConfigurationSettingList = new List<ConfigurationSetting>();

                    activeConfig.ConfigurationSettingList.Add(configurationSetting);
                }
            }
            else
            {
                node = parentNode.Nodes.Add(configurationSetting.Name);
                node.Tag = configurationSetting;
                parentNode.Expand();

                // This has the same precondition as groups: the parent's tag must be a setting
                // with a non-null sub-list.
                if (!fromConfiguration)
                    ((ConfigurationSetting)parentNode.Tag).SubConfigurationSettingsList.Add(configurationSetting);
            }

            node.Name = configurationSetting.Name;
            node.ImageIndex = configurationSetting.IsWindowsClient ? 1 : 3;
            node.SelectedImageIndex = configurationSetting.IsWindowsClient ? 1 : 3;
            // Inactive settings are drawn in red. Others use the system WindowText colour, so they
            // follow the current theme.
            node.ForeColor = configurationSetting.Inactive ? Color.Red : Color.FromName(KnownColor.WindowText.ToString());
        }
    }
}

/*
 * Lets the user rearrange the configuration tree by dragging nodes, drop configuration files onto
 * it, and run context-menu and toolbar actions on the selected node. Each structural change is
 * made twice: once to the model lists (the top-level list of activeConfig, or a parent setting's
 * SubConfigurationSettingsList) and once to the TreeView node collections, so both must keep the
 * same order. Drag handling shares the dragSourceNode field between OnItemDrag, OnDragDrop and
 * InsertSettingNode. When sharedOnly is set, the drag handlers and InsertSettingNode return at
 * once. Any edit sets the changed flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TALNENIX.Management;
using TALNENIX.Properties;

namespace ConfigurationEditor
{
    internal sealed partial class ConfigurationTreePanel : UserControl, IDockPanel
    {
        #region Events

        private void OnItemDrag(object sender, ItemDragEventArgs e)
        {
            if (sharedOnly) return;
            // Remembered so that OnDragDrop and InsertSettingNode can tell an internal move from a
            // file drop.
            dragSourceNode = (TreeNode)e.Item;
            configurationTree.SelectedNode = dragSourceNode;
            DoDragDrop(e.Item, DragDropEffects.Move);
        }

        private void OnDragDrop(object sender, DragEventArgs e)
        {
            if (sharedOnly) return;
            // Drag coordinates arrive in screen space and must be converted before hit-testing;
            // node is null when dropping on empty space.
            var point = configurationTree.PointToClient(new Point(e.X, e.Y));
            var node = configurationTree.GetNodeAt(point);
            // BeginUpdate and EndUpdate suppress repainting while several nodes change, and the
            // finally block restores drawing even on an early return.
            configurationTree.BeginUpdate();
            try
            {
                var paths = (string[])e.Data.GetData(DataFormats.FileDrop);
                var isFileDrop = paths != null;
                // File drops take precedence over an internal move; each file is loaded and placed
                // relative to the node under the cursor.
                if (isFileDrop)
                {
                    foreach (var path in paths)
                    {
                        var config = SettingsManager.Instance.LoadConfig(path);
                        InsertSettingNode(node, config, isFileDrop);
                    }
                    return;
                }
                if (node == null || dragSourceNode == null) return;
                var draggedNode = (ConfigurationSetting)dragSourceNode.Tag;
                InsertSettingNode(node, draggedNode, false);
            } finally
            {
                configurationTree.EndUpdate();
                // Cleared after every drop so a later file drop is not treated as a move of a
                // stale node.
                dragSourceNode = null;
            }
        }

        private void OnDragOver(object sender, DragEventArgs e)
        {
            if (sharedOnly) return;
            var point = configurationTree.PointToClient(new Point(e.X, e.Y));
            // Selecting the node under the cursor highlights the drop target while dragging.
            configurationTree.SelectedNode = configurationTree.GetNodeAt(point);
        }

        private void OnDragEnter(object sender, DragEventArgs e)
        {
            if (sharedOnly) return;
            // External files are copied in; internal drags keep the effect offered by the source,
            // which OnItemDrag sets to Move.
            e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : e.AllowedEffect;
        }

        private void OnCollapseAllClick(object sender, EventArgs e)
        {
            SetCollapsed(!GetCollapsed());
        }

        private void OnMoveToTopClick(object sender, EventArgs e)
        {
            var node = configurationTree.SelectedNode;
            // Nodes already at root level are left where they are.
            if (node.Parent == null) return;
            var item = node.Tag as ConfigurationSetting;
            var rootNodes = configurationTree.Nodes;
            if (activeConfig.ConfigurationSettingList == null) activeConfig.ConfigurationSettingList = new List<ConfigurationSetting>();
            // The setting is appended to the end of the top-level model list, matching
            // rootNodes.Add below.
            activeConfig.ConfigurationSettingList.Add(item);
            var parentNodes = node.Parent.Nodes;
            (node.Parent.Tag as ConfigurationSetting).SubConfigurationSettingsList.Remove(item);
            parentNodes.Remove(node);
            rootNodes.Add(node);
            configurationTree.SelectedNode = node;
            changed = true;
        }

        private void OnContextMenuOpening(object sender, CancelEventArgs e)
        {
            if (configurationTree.SelectedNode == null) return;
            var item = (ConfigurationSetting)configurationTree.SelectedNode.Tag;
            // The inactive toggle is offered only for File settings, and only when the panel is
            // not restricted to shared settings.
            inactiveMenuItem.Visible = item.Type == ConfigurationType.File && !sharedOnly;
            inactiveMenuItem.Checked = item.Inactive;
            pasteMenuItem.Enabled = SettingsManager.HasConfiguration && !sharedOnly;
        }

        private void OnInactiveChanged(object sender, EventArgs e)
        {
            var item = (ConfigurationSetting)configurationTree.SelectedNode.Tag;
            item.Inactive = inactiveMenuItem.Checked;
            // Inactive settings are drawn gray; active ones go back to the normal window text
            // color.
            configurationTree.SelectedNode.ForeColor = item.Inactive ? Color.Gray : Color.FromName(KnownColor.WindowText.ToString());
            changed = true;
        }

        private void OnExportClicked(object sender, EventArgs e)
        {
            var node = configurationTree.SelectedNode;
            if (node == null) return;
            var item = (ConfigurationSetting)node.Tag;

            if (item.Type != ConfigurationType.File) return;
            var text = "";
            // SaveFile writes the chosen path into text through the ref argument; a false result
            // stops the export.
            if (!DialogHelper.SaveFile(AppHelper.GetConstant("C_CONFIG_EXTENSION"), AppHelper.GetConstant("C_CONFIGURATION"), ref text)) return;
            SettingsManager.Instance.ExportConfig(item, text);
        }

        private void OnCopyClick(object sender, EventArgs e)
        {
            var node = configurationTree.SelectedNode;
            if (node == null) return;
            var item = (ConfigurationSetting)node.Tag;

            if (item.Type != ConfigurationType.File) return;
            // Only File settings are stored in SettingsManager.Configuration; other types are
            // ignored.
            SettingsManager.Configuration = ConfigurationSetting.FromConfiguration(item);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Places setting next to a non-folder node, as its following sibling, or inside a folder
        /// node as its last child. For a file drop (fromFile true) the model lists are not changed
        /// here.
        /// </summary>
        private void InsertSettingNode(TreeNode node, ConfigurationSetting setting, bool fromFile = false)
        {
            if (sharedOnly) return;
            TreeNodeCollection targetNodes;
            var inner = (node != null ? node.Tag : null) as ConfigurationSetting;

            if (inner != null && inner.Type != ConfigurationType.Folder)
            {
                if (node.Parent == null)
                {
                    targetNodes = configurationTree.Nodes;
                    if (activeConfig.ConfigurationSettingList == null) activeConfig.ConfigurationSettingList = new List<ConfigurationSetting>();
                    // node.Index + 1 puts the new entry directly after the drop node, in the same
                    // place the tree node will take.
                    if (!fromFile) activeConfig.ConfigurationSettingList.Insert(node.Index + 1, setting);
                }
                else
                {
                    targetNodes = node.Parent.Nodes;
                    var parentItem = (ConfigurationSetting)node.Parent.Tag;
                    if (!fromFile) parentItem.SubConfigurationSettingsList.Insert(node.Index + 1, setting);
                }
            }
            else
            {
                targetNodes = node != null ? node.Nodes : null;
                if (!fromFile) inner.SubConfigurationSettingsList.Add(setting);
            }

            // Internal move: the setting was already inserted into the target model list above, so
            // the old entry is removed here.
            if (dragSourceNode != null)
            {
                TreeNodeCollection sourceNodes;
                if (dragSourceNode.Parent == null)
                {
                    sourceNodes = configurationTree.Nodes;
                    if (activeConfig.ConfigurationSettingList == null) activeConfig.ConfigurationSettingList = new List<ConfigurationSetting>();
                    // When source and target share one collection and the drop node is at or above
                    // the source, the removal index is shifted by one. For example, a drop on
                    // index 1 with the source at index 3 inserts at 2 and pushes the source to 4,
                    // so RemoveAt(4) is used.
                    if (sourceNodes == targetNodes && node.Index <= dragSourceNode.Index)
                        activeConfig.ConfigurationSettingList.RemoveAt(dragSourceNode.Index + 1);
                    else
                        activeConfig.ConfigurationSettingList.RemoveAt(dragSourceNode.Index);
                }
                else
                {
                    sourceNodes = dragSourceNode.Parent.Nodes;
                    var sourceParent = (ConfigurationSetting)dragSourceNode.Parent.Tag;
                    if (sourceNodes == targetNodes && node.Index <= dragSourceNode.Index)
                        sourceParent.SubConfigurationSettingsList.RemoveAt(dragSourceNode.Index + 1);
                    else
                        sourceParent.SubConfigurationSettingsList.RemoveAt(dragSourceNode.Index);
                }

                // The existing tree node is moved rather than re-created, so its children and
                // state travel with it.
                sourceNodes.Remove(dragSourceNode);
                if (inner.Type != ConfigurationType.Folder)
                    targetNodes.Insert(node.Index + 1, dragSourceNode);
                else
                    targetNodes.Add(dragSourceNode);
                configurationTree.SelectedNode = dragSourceNode;
            }
            else if (inner != null)
            {
                // A new node goes under the drop node's parent when dropped on a non-folder, and
                // inside the drop node when it is a folder.
                AddItemNode(setting, inner.Type != ConfigurationType.Folder ? node.Parent : node, false);
            }
            else
            {
                AddItemNode(setting, null, false);
            }

            changed = true;
        }

        /// <summary>
        /// Reports the state last set by SetCollapsed.
        /// </summary>
        public bool GetCollapsed()
        {
            return collapsed;
        }

        public void SetCollapsed(bool value)
        {
            collapsed = value;
            // The button always offers the opposite action: Expand after collapsing and Collapse
            // after expanding.
            if (collapsed)
            {
                collapseAllButton.Image = Resources.ExpandImage;
                collapseAllButton.Text = Resources.ExpandText;
                collapseAllButton.ToolTipText = Resources.ExpandToolTip;
                configurationTree.CollapseAll();
            }
            else
            {
                collapseAllButton.Image = Resources.CollapseImage;
                collapseAllButton.Text = Resources.CollapseText;
                collapseAllButton.ToolTipText = Resources.CollapseToolTip;
                configurationTree.ExpandAll();
            }
        }

        #endregion
    }
}

/*
 * Pastes the configuration held by SettingsManager as a new setting node under the selected group,
 * and releases owned components on disposal.
 */
using System;
using System.Windows.Forms;
using TALNENIX.Management;

namespace ConfigurationEditor
{
    internal sealed partial class ConfigurationTreePanel : UserControl, IDockPanel
    {
        private void OnPasteClick(object sender, EventArgs e)
        {
            TreeNode node = (TreeNode)GetSelectedNode(configurationTree);
            // Pasting goes ahead only when nothing is selected or the selected node's setting is a
            // Group.
            if (node != null && ((ConfigurationSetting)GetNodeTag(node)).Type != ConfigurationType.Group)
            {
                return;
            }

            ConfigurationSetting setting = ConfigurationSetting.FromConfiguration(SettingsManager.Configuration);
            AddItemNode(setting, node, false);
            // Marks the panel as modified after the node is added.
            changed = true;
        }

        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit Dispose call.
            if (disposing && ownedComponents != null)
            {
                ((IDisposable)ownedComponents).Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

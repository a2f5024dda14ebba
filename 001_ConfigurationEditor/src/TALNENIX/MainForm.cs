using TALNENIX.Management;
using TALNENIX.Management;
using TALNENIX.Management;
using TALNENIX.Management;
using TALNENIX.Management;
using TALNENIX.Management;
using App.Settings2;
using ClientScan;
using ClientSettingsUi;
using CodeSmart.Ui;
using ConfigurationEditor;
using Hotkeys;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO.Compression;

namespace ClientLauncher
{
    internal partial class MainForm : global::System.Windows.Forms.Form
    {

        private void ShowContextHelp(object sender, HelpEventArgs hlpevent)
        {
            if (this.dockPanel == null)
            {
                HelpHandler.ShowHelp(ResourceStrings.StringTable.Get(7772), null);
            }
            if (this.dockPanel is SettingsPanel)
            {
                HelpHandler.ShowHelp(ResourceStrings.StringTable.Get(7784), null);
            }
            if (this.dockPanel is HotkeyPanel)
            {
                HelpHandler.ShowHelp(ResourceStrings.StringTable.Get(2462), null);
            }
            if (this.dockPanel is ClientListPanel)
            {
                HelpHandler.ShowHelp(ResourceStrings.StringTable.Get(7798), null);
            }
            if (this.dockPanel is ConfigurationTreePanel)
            {
                HelpHandler.ShowHelp(ResourceStrings.StringTable.Get(7816), null);
            }
            if (this.dockPanel is CodeTemplatePanels.CodeTemplatePanel)
            {
                HelpHandler.ShowHelp(ResourceStrings.StringTable.Get(7834), null);
            }
            if (this.dockPanel is CodeSmartSettingsPanel)
            {
                HelpHandler.ShowHelp(ResourceStrings.StringTable.Get(7856), null);
            }
            if (this.dockPanel is SettingsGridPanel)
            {
                HelpHandler.ShowHelp(ResourceStrings.StringTable.Get(7886), null);
            }
        }
        private void ConfirmLicenseClick(object sender, EventArgs e)
        {
            try
            {
                LicenseManager.Instance.ConfirmLicense();
                this.LicenseTextLabel.Visible = false;
                this.ProFeatureEntrySeven.Visible = true;
                ConfirmCloseAllowed(false);
            }
            catch (Exception ex)
            {
                Messages.Error(ex.ToString());
            }
        }
        private void UnregisterClick(object sender, EventArgs e)
        {
            if (Messages.Confirm(this, AppHelper.GetConstant(ResourceStrings.StringTable.Get(7898))))
            {
                LicenseManager.Instance.Unregister();
                this.LicenseTextLabel.Visible = true;
                this.ProFeatureEntrySeven.Visible = false;
            }
        }
		private void RebuildRecentMenu(object sender, EventArgs e)
		{
            if (this.IsLoaded)
            {
                this.BackupCache.DropDownItems.RemoveAt(this.ItemCount);
                this.BackupCache.DropDownItems.RemoveAt(this.ItemCount);
                this.IsLoaded = false;
            }
            if (SettingsManager.Instance.RecentlyUsedConfigurations.Settings.Count == 0)
            {
                return;
            }
            var StripSeparator1 = new ToolStripSeparator();
            this.ExecuteItemAction(StripSeparator1);
            var recentMenuItem = this.CreateSettingMenuItem(new ConfigurationSetting
            {
                Type = ConfigurationType.New,
                Name = ResourceStrings.StringTable.Get(7938)
            }, null, true);

            List<string> Recently_used_configuration_list = new List<string>();
            int count = 0;
            foreach (var conf in SettingsManager.Instance.RecentlyUsedConfigurations.Settings)
            {
                if (count < SettingsManager.Instance.App.MaxRecentItems)
                {
                    var configurationSetting = SettingsManager.Instance.FindConfiguration(conf.ConfigId);
                    if (configurationSetting != null)
                    {
                        this.AddActionMenuItem(configurationSetting, recentMenuItem);
                        count += 1;
                    }
                    else
                    {
                        Recently_used_configuration_list.Add(conf.ConfigId);
                    }
                }
                else
                {
                    Recently_used_configuration_list.Add(conf.ConfigId);
                }
            }

            this.IsLoaded = true;

            foreach (var un_available_conf in Recently_used_configuration_list)
            {
                SettingsManager.Instance.RecentlyUsedConfigurations.Remove(un_available_conf);
            }
        }

		private void ForwardClick(object sender, EventArgs e)
		{
				this.OnStartConfig(sender, e);
		}

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.SavedLayout != null)
            {
                this.SavedLayout.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

using TALNENIX.Management;
using System.IO;
using TagSettings;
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
                HelpHandler.ShowHelp(ResourceStrings.StringTable.GetString(7772), null);
            }
            if (this.dockPanel is SettingsPanel)
            {
                HelpHandler.ShowHelp(ResourceStrings.StringTable.GetString(7784), null);
            }
            if (this.dockPanel is HotkeyPanel)
            {
                HelpHandler.ShowHelp(ResourceStrings.StringTable.GetString(2462), null);
            }
            if (this.dockPanel is ClientListPanel)
            {
                HelpHandler.ShowHelp(ResourceStrings.StringTable.GetString(7798), null);
            }
            if (this.dockPanel is ConfigurationTreePanel)
            {
                HelpHandler.ShowHelp(ResourceStrings.StringTable.GetString(7816), null);
            }
            if (this.dockPanel is CodeTemplatePanels.CodeTemplatePanel)
            {
                HelpHandler.ShowHelp(ResourceStrings.StringTable.GetString(7834), null);
            }
            if (this.dockPanel is CodeSmartSettingsPanel)
            {
                HelpHandler.ShowHelp(ResourceStrings.StringTable.GetString(7856), null);
            }
            if (this.dockPanel is SettingsGridPanel)
            {
                HelpHandler.ShowHelp(ResourceStrings.StringTable.GetString(7886), null);
            }
        }
        private void ConfirmLicenseClick(object sender, EventArgs e)
        {
            try
            {
                TALNENIX.Management.LicenseManager.Instance.ConfirmLicense();
                this.LicenseTextLabel.Visible = false;
                this.ProFeatureEntrySeven.Visible = true;
                SaveAndHide(false);
            }
            catch (Exception ex)
            {
                Messages.Error(ex.ToString());
            }
        }
        private void UnregisterClick(object sender, EventArgs e)
        {
            if (Messages.Confirm(this, AppHelper.GetConstant(ResourceStrings.StringTable.GetString(7898))))
            {
                TALNENIX.Management.LicenseManager.Instance.Unregister();
                this.LicenseTextLabel.Visible = true;
                this.ProFeatureEntrySeven.Visible = false;
            }
        }
		private void RebuildRecentMenu(object sender, EventArgs e)
		{
            if (this.HasRecentMenu)
            {
                this.TrayMenu.Items.RemoveAt(this.ItemCount);
                this.TrayMenu.Items.RemoveAt(this.ItemCount);
                this.HasRecentMenu = false;
            }
            if (SettingsManager.Instance.RecentlyUsedConfigurations.Settings.Count == 0)
            {
                return;
            }
            this.InsertTrayMenuItem(new ToolStripSeparator());
            var recentMenuItem = this.AddFolderMenuItem(new ConfigurationSetting
            {
                Type = ConfigurationType.New,
                Name = ResourceStrings.StringTable.GetString(7938)
            }, null, true);

            List<string> removedConfigIds = new List<string>();
            int count = 0;
            foreach (var conf in SettingsManager.Instance.RecentlyUsedConfigurations.Settings)
            {
                if (count < SettingsManager.Instance.App.MaxRecentItems)
                {
                    var configurationSetting = SettingsManager.Instance.FindConfiguration(conf.ConfigId);
                    if (configurationSetting != null)
                    {
                        this.AddClientMenuItem(configurationSetting, recentMenuItem);
                        count += 1;
                    }
                    else
                    {
                        removedConfigIds.Add(conf.ConfigId);
                    }
                }
                else
                {
                    removedConfigIds.Add(conf.ConfigId);
                }
            }

            this.HasRecentMenu = true;

            foreach (var configId in removedConfigIds)
            {
                SettingsManager.Instance.RecentlyUsedConfigurations.Remove(configId);
            }
        }

		private void OnStartConfigurationClick(object sender, EventArgs e)
		{
				this.OnStartConfig(sender, e);
		}

        private void OnActivateTalnenix(object sender, EventArgs e)
        {
            ShowMainWindow();
        }

        private void OnToggleHotkeys(object sender, EventArgs e)
        {
            this.HotkeysActive = !this.HotkeysActive;
        }

        private void OnGoProClick(object sender, EventArgs e)
        {
            DonateFactory.ShowGoPro();
        }

        private void OnOpenDbManagerClick(object sender, EventArgs e)
        {
            OpenDbManagerWithSettings(null);
        }

        private void OpenDbManagerWithSettings(ConfigurationSetting setting)
        {
            TALNENIX.Management.LicenseManager.Instance.CheckLicense(this);
        }

        private void OnDbCompareClick(object sender, EventArgs e)
        {
            TALNENIX.Management.LicenseManager.Instance.CheckLicense(this);
        }

        private void OnStartConfig(object sender, EventArgs e)
        {
            string fileName = null;
            if (DialogHelper.OpenFile(ResourceStrings.StringTable.GetString(8606), AppHelper.GetConstant("C_CONFIGURATION"), AppHelper.GetConstant("C_CONFIG_EXTENSION"), ref fileName))
            {
                WorkbenchFactory.StartNewWorkbench(SettingsManager.Instance.LoadConfig(fileName));
            }
        }

        private void OnProfileClicked(object sender, EventArgs e)
        {
            var item = (ToolStripMenuItem)sender;
            ((ConfigurationSetting)item.Tag).StartClient(Target.WindowsClient, null, item.Text, -1);
        }

        private void OnFileViewerClick(object sender, EventArgs e)
        {
            string fileName = null;
            if (!DialogHelper.OpenFile(ResourceStrings.StringTable.GetString(8898), null, null, ref fileName))
            {
                return;
            }
            switch (Path.GetExtension(fileName).ToLowerInvariant())
            {
                case Constants.ObjectFileExtension:
                    FormFactory.CreateObjectFileForm(fileName).Show();
                    break;
                case Constants.LicenseFileExtension:
                    FormFactory.CreateLicenseFileForm(fileName).Show();
                    break;
                default:
                    FormFactory.CreateFileForm(fileName, this).Show();
                    break;
            }
        }

        private void OnCompareClick(object sender, EventArgs e)
        {
            FormFactory.CreateCompare(null, null).Show();
        }

        private void OnDirectoryCompareClick(object sender, EventArgs e)
        {
            string leftFolder = null, rightFolder = null;
            if (DialogHelper.SelectFolder(ResourceStrings.StringTable.GetString(9032), ref leftFolder) && DialogHelper.SelectFolder(ResourceStrings.StringTable.GetString(9032), ref rightFolder))
            {
                FileHelper.CompareDirectories(leftFolder, rightFolder);
            }
        }

        private void OnSplitFileClick(object sender, EventArgs e)
        {
            string fileName = null;
            if (DialogHelper.OpenFile(ResourceStrings.StringTable.GetString(9148), null, null, ref fileName))
            {
                FileHelper.SplitFile(fileName);
            }
        }

        private void OnJoinFilesClick(object sender, EventArgs e)
        {
            string folder = null;
            if (DialogHelper.SelectFolder(ResourceStrings.StringTable.GetString(9216), ref folder))
            {
                FileHelper.JoinFiles(folder);
            }
        }

        private void OnFileTouchClick(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog { Title = ResourceStrings.StringTable.GetString(9356), Multiselect = true })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                foreach (string fileName in dialog.FileNames)
                {
                    File.SetLastWriteTime(fileName, DateTime.Now);
                }
            }
        }

        private void OnSharedConfigSyncTimerTick(object sender, EventArgs e)
        {
            if (this.IsSyncPending)
            {
                this.IsSyncPending = false;
                SettingsManager.Instance.LoadSettings();
                RebuildMenu(true);
            }
        }

        private void OnUpdateRequested(object sender, EventArgs e)
        {
            OnCheckUpdatesClick(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

using System.IO;
using System.Windows.Forms;
using TALNENIX.Management;
using Xunit;

namespace TALNENIX.Tests
{
    public class SettingsModelTests
    {
        readonly string home;

        public SettingsModelTests()
        {
            home = TestHome.Create();
            SettingsManager.Instance.LoadSettings();
            SettingsManager.Instance.App.ZupFolder = "zup";
        }

        static ConfigurationSetting Tree()
        {
            var folder = new ConfigurationSetting { Type = ConfigurationType.Folder, Name = "Customers" };
            var sub = new ConfigurationSetting { Type = ConfigurationType.Group, Name = "Contoso" };
            sub.SubConfigurationSettingsList.Add(new ConfigurationSetting
            {
                Type = ConfigurationType.Client, Name = "Dev", Client = "NAV 2013", ServiceTier = "nav", InstanceName = "DynamicsNAV71",
                WebServer = "web", MenuDefault = MenuDefault.VmConnect, Hotkey = new Hotkey("Ctrl+Alt+D")
            });
            sub.SubConfigurationSettingsList.Add(new ConfigurationSetting { Type = ConfigurationType.Separator });
            sub.SubConfigurationSettingsList.Add(new ConfigurationSetting { Type = ConfigurationType.Program, Name = "Notepad", CommandLine = "notepad.exe" });
            folder.SubConfigurationSettingsList.Add(sub);
            return folder;
        }

        [Fact]
        public void ConfigurationTreeAndHotkeysLoadBack()
        {
            SettingsManager manager = SettingsManager.Instance;
            ConfigurationSetting folder = Tree();
            manager.Config.ConfigurationSettingList.Add(folder);
            manager.HotkeySettings.Indent = new Hotkey("Ctrl+Shift+I");
            manager.HotkeySettings.IndentActive = true;
            manager.App.NewerColor = System.Drawing.Color.Red;
            manager.SaveSettings(false);

            manager.LoadSettings();

            ConfigurationSetting sub = manager.Config.ConfigurationSettingList[0].SubConfigurationSettingsList[0];
            Assert.Equal(ConfigurationType.Folder, sub.Type);
            Assert.Equal(folder.SubConfigurationSettingsList[0].SubConfigurationSettingsList[0].ConfigID, sub.SubConfigurationSettingsList[0].ConfigID);
            Assert.Equal(ConfigurationType.DynamicsNAV, sub.SubConfigurationSettingsList[0].Type);
            Assert.Equal("DynamicsNAV71", sub.SubConfigurationSettingsList[0].InstanceName);
            Assert.Equal(MenuDefault.VmConnect, sub.SubConfigurationSettingsList[0].MenuDefault);
            Assert.Equal("Ctrl+Alt+D", sub.SubConfigurationSettingsList[0].Hotkey.ToString());
            Assert.Equal(ConfigurationType.Separator, sub.SubConfigurationSettingsList[1].Type);
            Assert.Equal("notepad.exe", sub.SubConfigurationSettingsList[2].CommandLine);
            Assert.Equal(Keys.I, manager.HotkeySettings.Indent.Key);
            Assert.True(manager.HotkeySettings.IndentActive);
            Assert.Equal(System.Drawing.Color.Red.ToArgb(), manager.App.NewerColor.ToArgb());
        }

        [Fact]
        public void FindConfigurationSearchesSubFolders()
        {
            ConfigurationSetting folder = Tree();
            SettingsManager.Instance.Config.ConfigurationSettingList.Add(folder);
            ConfigurationSetting program = folder.SubConfigurationSettingsList[0].SubConfigurationSettingsList[2];

            Assert.Same(program, SettingsManager.Instance.FindConfiguration(program.ConfigID));
            Assert.Null(SettingsManager.Instance.FindConfiguration("unknown"));
        }

        [Fact]
        public void ExportedConfigurationLoadsBack()
        {
            ConfigurationSetting client = Tree().SubConfigurationSettingsList[0].SubConfigurationSettingsList[0];
            string path = Path.Combine(home, "dev.cgsi");

            SettingsManager.Instance.ExportConfig(client, path);
            ConfigurationSetting loaded = SettingsManager.Instance.LoadConfig(path);

            Assert.Equal("Dev", loaded.Name);
            Assert.Equal("nav", loaded.ServiceTier);
            Assert.Equal("web", loaded.WebServer);
        }

        [Fact]
        public void CopyHasNewIds()
        {
            ConfigurationSetting folder = Tree();
            ConfigurationSetting copy = ConfigurationSetting.FromConfiguration(folder);

            Assert.Equal("Contoso", copy.SubConfigurationSettingsList[0].Name);
            Assert.NotEqual(folder.ConfigID, copy.ConfigID);
            Assert.NotEqual(folder.SubConfigurationSettingsList[0].ConfigID, copy.SubConfigurationSettingsList[0].ConfigID);
        }

        [Fact]
        public void SharedConfigurationIsSavedInTheSharedFolder()
        {
            SettingsManager manager = SettingsManager.Instance;
            manager.App.SharedConfigurationFolder = Directory.CreateDirectory(Path.Combine(home, "shared")).FullName;
            manager.SharedConfig.ConfigurationSettingList.Add(new ConfigurationSetting { Name = "Shared" });
            manager.SaveSettings(true);

            manager.LoadSettings();

            Assert.Equal("Shared", manager.SharedConfig.ConfigurationSettingList[0].Name);
        }

        [Fact]
        public void SharedFolderIsLockedWhileEdited()
        {
            SettingsManager manager = SettingsManager.Instance;
            manager.App.SharedConfigurationFolder = Directory.CreateDirectory(Path.Combine(home, "shared")).FullName;
            string lockFile = Path.Combine(manager.App.SharedConfigurationFolder, "ConfigurationSettings.lock");

            manager.SharedConfigureMode = true;
            Assert.True(File.Exists(lockFile));
            manager.UnlockSharedConfigMode();
            Assert.False(File.Exists(lockFile));

            File.WriteAllText(lockFile, "someone@elsewhere");
            Assert.Throws<LockException>(() => manager.SharedConfigureMode = true);
            Assert.False(manager.SharedConfigureMode);
        }

        [Fact]
        public void RecentlyUsedPutsTheLatestFirst()
        {
            RecentlyUsedConfigurations recent = SettingsManager.Instance.RecentlyUsedConfigurations;
            int updates = 0;
            SettingsManager.Instance.OnUpdateRecentlyUsed += (sender, e) => updates++;
            recent.Add("a");
            recent.Add("b");
            recent.Add("a");
            recent.Remove("b");
            SettingsManager.Instance.UpdateRecentlyUsed();

            SettingsManager.Instance.LoadSettings();

            Assert.Single(SettingsManager.Instance.RecentlyUsedConfigurations.Settings);
            Assert.Equal("a", SettingsManager.Instance.RecentlyUsedConfigurations.Settings[0].ConfigId);
            Assert.Equal(1, updates);
        }
    }
}

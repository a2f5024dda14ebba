using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using TALNENIX.Management;
using Xunit;

namespace TALNENIX.Tests
{
    public class SettingsTests
    {
        public SettingsTests()
        {
            TestHome.Create();
            SettingsManager.Instance.LoadSettings();
        }

        [Fact]
        public void ClassicClientArgumentsHoldZupAuthenticationCompanyDatabaseAndServer()
        {
            SettingsManager.Instance.App.ZupFolder = "zup";
            var config = new ConfigurationSetting
            {
                Type = ConfigurationType.DynamicsNAV, Name = "Dev", ClientType = ClientType.Native, NTAuthentication = true,
                Company = "CRONUS", Database = "Demo.fdb", Server = "navserver", NetType = NetType.TCP, Port = 2407
            };
            string size = string.Format("{0}x{1}", Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height);

            Assert.Equal("12(" + Path.Combine("zup", "Dev") + "),29(" + size + "),255(1),25(CRONUS),23(Demo.fdb),75(navserver),7800+(2407),6020+(TCP)", config.Arguments);

            config.ZupFileName = "dev.zup";
            config.NTAuthentication = false;
            config.Port = 0;
            Assert.Equal("12(" + Path.Combine("zup", "dev.zup") + "),29(" + size + "),25(CRONUS),23(Demo.fdb),75(navserver),6020+(TCP)", config.Arguments);
        }

        [Fact]
        public void WindowsClientArgumentsAreADynamicsNavUrl()
        {
            var config = new ConfigurationSetting
            {
                Type = ConfigurationType.DynamicsNAV, ClientType = ClientType.RTC, Server = "nav", Port = 7046,
                Database = "DynamicsNAV71", Company = "CRONUS International", Profile = "ACCOUNTANT", Configure = true
            };

            Assert.Equal("DynamicsNAV://nav:7046/DynamicsNAV71/\"CRONUS%20International\"/ -profile:\"ACCOUNTANT\" -configure", config.Arguments);

            var program = new ConfigurationSetting { Type = ConfigurationType.ThirdParty, Arguments = "/x" };
            Assert.Equal("/x", program.Arguments);
        }

        [Fact]
        public void ClientTypeFollowsTheExecutableName()
        {
            Assert.Equal(ClientType.RTC, new ClientSetting { Location = "/nav/RoleTailored Client/Microsoft.Dynamics.Nav.Client.exe" }.ClientType());
            Assert.Equal(ClientType.SQL, new ClientSetting { Location = "/nav/finsql.exe" }.ClientType());
            Assert.Equal(ClientType.Native, new ClientSetting { Location = "/nav/fin.exe" }.ClientType());
            Assert.Equal(ClientType.Native, new ClientSetting().ClientType());

            SettingsManager.Instance.Config.ClientSettingsList.Add(new ClientSetting { Key = "NAV 2013", Location = "/nav/Microsoft.Dynamics.Nav.Client.exe" });
            Assert.Equal(ClientType.RTC, new ConfigurationSetting { Client = "NAV 2013" }.ClientType);
        }

        [Fact]
        public void SavedSettingsLoadBack()
        {
            SettingsManager manager = SettingsManager.Instance;
            manager.App.Author = "Jane";
            manager.App.ZupFolder = "zup";
            manager.App.UserTags.Add(new Tag("Ticket", "T-1"));
            manager.Config.ClientSettingsList.Add(new ClientSetting { Key = "NAV <2009>", Location = "/nav/fin.exe", Version = "6.0" });
            var folder = new ConfigurationSetting { Type = ConfigurationType.Folder, Name = "Customers" };
            folder.SubConfigurationSettingsList.Add(new ConfigurationSetting
            {
                Type = ConfigurationType.DynamicsNAV, Name = "Contoso", Client = "NAV <2009>", Server = "srv", Hotkey = new Hotkey("Ctrl+Alt+F5")
            });
            manager.Config.ConfigurationSettingList.Add(folder);
            manager.CodeTemplates.Settings = new List<CodeTemplateSetting> { new CodeTemplateSetting { Name = "Header", Code = "// <:]Author>:)", Hotkey = new Hotkey("Ctrl+Shift+H") } };
            manager.CodeSmart.Settings = new List<CodeSmartSetting> { new CodeSmartSetting { Name = "IF", Code = "IF | THEN", Type = 2 } };
            manager.CodeSmart.ActivateDot = true;
            manager.SaveSettings();

            manager.LoadSettings();

            Assert.Equal("Jane", manager.App.Author);
            Assert.Equal("T-1", manager.App.UserTags[0].Value);
            Assert.Equal("NAV <2009>", manager.Config.ClientSettingsList[0].Key);
            ConfigurationSetting entry = manager.Config.ConfigurationSettingList[0].SubConfigurationSettingsList[0];
            Assert.Equal("Contoso", entry.Name);
            Assert.Equal("srv", entry.Server);
            Assert.Equal("Ctrl+Alt+F5", entry.Hotkey.ToString());
            Assert.Equal(Keys.F5, entry.Hotkey.Key);
            Assert.Equal("Ctrl+Shift+H", manager.CodeTemplates.Settings[0].Hotkey.ToString());
            Assert.Equal("IF | THEN", manager.CodeSmart.Settings[0].Code);
            Assert.True(manager.CodeSmart.ActivateDot);
        }
    }
}

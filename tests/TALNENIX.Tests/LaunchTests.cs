using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using TALNENIX.Management;
using Xunit;

namespace TALNENIX.Tests
{
    /// <summary>
    /// Starts configurations against the stand-ins built next to the tests: the NAV clients and (in opener/) the URL opener
    /// </summary>
    public class LaunchTests
    {
        static readonly string Here = AppDomain.CurrentDomain.BaseDirectory;

        public LaunchTests()
        {
            TestHome.Create();
            SettingsManager.Instance.LoadSettings();
            SettingsManager.Instance.App.ZupFolder = "zup";
            Environment.SetEnvironmentVariable("PATH", Path.Combine(Here, "opener") + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
            SettingsManager.Instance.Config.ClientSettingsList.Add(new ClientSetting { Key = "NAV 2013 SQL", Location = Path.Combine(Here, "finsql.exe") });
            SettingsManager.Instance.Config.ClientSettingsList.Add(new ClientSetting { Key = "NAV 2013", Location = Path.Combine(Here, "Microsoft.Dynamics.Nav.Client.exe") });
        }

        static ConfigurationSetting Configuration()
        {
            return new ConfigurationSetting
            {
                Type = ConfigurationType.DynamicsNAV, Name = "Dev", Client = "NAV 2013 SQL;NAV 2013", NTAuthentication = true, Company = "CRONUS",
                Server = "sql1", Database = "W1", ServiceTier = "nav1", Port = 7046, InstanceName = "DynamicsNAV71",
                WebServer = "web1", WebPort = "8080", WebInstanceName = "DynamicsNAV71"
            };
        }

        /// <summary>
        /// Runs the start and gives the line the stand-in at that path recorded for it
        /// </summary>
        static string Recorded(string standIn, Action start)
        {
            string log = standIn + ".log";
            File.Delete(log);
            start();
            for (int i = 0; i < 200 && !(File.Exists(log) && File.ReadAllText(log).EndsWith("\n")); i++)
                Thread.Sleep(50);
            return File.ReadAllText(log).TrimEnd();
        }

        [Fact]
        public void ClassicClientStartsWithTheArgumentsOfItsConfiguration()
        {
            string size = string.Format("{0}x{1}", Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height);

            string line = Recorded(Path.Combine(Here, "finsql.exe"), () => Configuration().StartClient(Target.ClassicClient));

            Assert.Equal("12(" + Path.Combine("zup", "Dev") + "),29(" + size + "),255(1),25(CRONUS),23(W1),6(Server=sql1;Database=W1;Trusted_Connection=True)", line);
        }

        [Fact]
        public void WindowsClientStartsWithTheServiceTierUrlInTheCompanyChosen()
        {
            ConfigurationSetting config = Configuration();

            string line = Recorded(Path.Combine(Here, "Microsoft.Dynamics.Nav.Client.exe"), () => config.StartClient(Target.MarketingClient, company: "CRONUS International"));

            Assert.Equal("DynamicsNAV://nav1:7046/DynamicsNAV71/CRONUS%20International/", line);
            Assert.Equal("CRONUS", config.Company);
        }

        [Fact]
        public void ProgramEntryStartsItsCommandLine()
        {
            var entry = new ConfigurationSetting { Type = ConfigurationType.Program, CommandLine = Path.Combine(Here, "fin.exe"), Arguments = "/open report.txt" };

            Assert.Equal("/open report.txt", Recorded(entry.CommandLine, () => entry.StartClient(Target.ClassicClient)));

            var site = new ConfigurationSetting { Type = ConfigurationType.Url, CommandLine = "https://nav.example/help" };
            Assert.Equal(site.CommandLine, Recorded(Path.Combine(Here, "opener", "xdg-open"), () => site.StartClient(Target.ClassicClient)));
        }

        [Fact]
        public void StartedWebClientLeadsTheRecentlyUsedList()
        {
            ConfigurationSetting config = Configuration();

            string url = Recorded(Path.Combine(Here, "opener", "xdg-open"), () => config.StartClient(Target.DataGateway));

            Assert.Equal("http://web1:8080/DynamicsNAV71/WebClient/", url);
            Assert.Equal(config.ConfigID, SettingsManager.Instance.RecentlyUsedConfigurations.Settings[0].ConfigId);
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ClientLauncher;
using TALNENIX.Management;
using Xunit;

namespace TALNENIX.Tests
{
    /// <summary>
    /// The program's start (Startup.Launcher) in each command-line mode
    /// </summary>
    public class MainFormTests : IDisposable
    {
        static readonly string Here = AppDomain.CurrentDomain.BaseDirectory;
        static readonly byte[] EmptyObjectFile = new byte[161].Select((b, i) => i < 2 ? (byte)26 : b).ToArray();
        readonly List<string> messages = new List<string>();
        readonly ConfigurationSetting client = new ConfigurationSetting
        {
            Type = ConfigurationType.DynamicsNAV, Name = "Dev", Client = "NAV 2013 SQL;NAV 2013", NTAuthentication = true, Server = "sql1", Database = "W1",
            ServiceTier = "nav1", Port = 7046, InstanceName = "DynamicsNAV71", WebServer = "web1", WebPort = "8080", WebInstanceName = "DynamicsNAV71"
        };

        public MainFormTests()
        {
            TestHome.Create();
            SettingsManager.Instance.LoadSettings();
            SettingsManager.Instance.App.EulaAccepted = true;
            SettingsManager.Instance.App.Author = "Tester";
            SettingsManager.Instance.App.IndentLevel = 2;
            SettingsManager.Instance.App.AutoStartServiceTier = false;
            SettingsManager.Instance.App.ZupFolder = "zup";
            SettingsManager.Instance.App.JoinSplitFileName = "{0} {1}.txt";
        }

        public void Dispose()
        {
            // the started window's hold on the settings, which outlive it in this process
            typeof(SettingsManager).GetField("OnUpdateRecentlyUsed", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(SettingsManager.Instance, null);
            SettingsManager.Instance.UnlockSharedConfigMode();
        }

        static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        /// <summary>
        /// Saves the settings and starts the program with the arguments; a timer hands the forms that are open to the check
        /// till it closes them (message boxes are recorded and answered); the single-instance mutex is freed after, as the
        /// process end would
        /// </summary>
        void Start(Action<Form> check, params string[] args)
        {
            SettingsManager.Instance.SaveSettings();
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(form => !form.IsDisposed).ToList())
                    {
                        if (form.GetType().Name != "MessageBoxForm")
                            check(form);
                        else if (form.DialogResult == DialogResult.None)
                        {
                            messages.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form));
                            form.DialogResult = DialogResult.OK;
                        }
                    }
                };
                timer.Start();
                Startup.Launcher.StartApplication(args);
            }
            using (var mutex = new Mutex(false, "C0D5E29B-6112-4A77-8138-448D1A266517"))
                try { while (true) mutex.ReleaseMutex(); } catch (ApplicationException) { }
        }

        /// <summary>
        /// The line the stand-in at that path recorded once the start is done
        /// </summary>
        static string Recorded(string standIn)
        {
            for (int i = 0; i < 200 && !(File.Exists(standIn + ".log") && File.ReadAllText(standIn + ".log").EndsWith("\n")); i++)
                Thread.Sleep(50);
            return File.ReadAllText(standIn + ".log").TrimEnd();
        }

        string ConfigurationFile()
        {
            SettingsManager.Instance.Config.ClientSettingsList.Add(new ClientSetting { Key = "NAV 2013 SQL", Location = Path.Combine(Here, "finsql.exe") });
            SettingsManager.Instance.Config.ClientSettingsList.Add(new ClientSetting { Key = "NAV 2013", Location = Path.Combine(Here, "Microsoft.Dynamics.Nav.Client.exe") });
            string file = TestHome.TempFile("Dev.cgsi", new byte[0]);
            SettingsManager.Instance.ExportConfig(client, file);
            foreach (string log in Directory.GetFiles(Here, "*.log", SearchOption.AllDirectories))
                File.Delete(log);
            return file;
        }

        [Theory]
        [InlineData("")]
        [InlineData("/editor")]
        public void StartShowsTheWindowAndTheTrayMenuOfTheSavedConfigurations(string arg)
        {
            var folder = new ConfigurationSetting { Type = ConfigurationType.Folder, Name = "Customers" };
            folder.SubConfigurationSettingsList.Add(client);
            SettingsManager.Instance.Config.ConfigurationSettingList.Add(folder);
            SettingsManager.Instance.Config.ConfigurationSettingList.Add(new ConfigurationSetting { Type = ConfigurationType.Program, Name = "Notepad", CommandLine = "notepad.exe" });
            ToolStripItem[] menu = null;
            string[] pages = null;
            Control page = null;

            Start(form =>
            {
                if (!(form is MainForm) || Field<object>(form, "dockPanel") == null)
                    return;
                menu = Field<ContextMenuStrip>(form, "TrayMenu").Items.Cast<ToolStripItem>().ToArray();
                pages = Field<ListView>(form, "PageListView").Items.Cast<ListViewItem>().Select(item => item.Text).ToArray();
                page = Field<Panel>(form, "ContentPanel").Controls.Cast<Control>().Single(control => control.Visible);
                form.Dispose();
            }, arg == "" ? new string[0] : new[] { arg });

            Assert.Equal(new[] { "Customers", "Notepad", "" }, menu.Take(3).Select(item => item.Text));
            Assert.Equal("Dev", ((ToolStripMenuItem)menu[0]).DropDownItems[0].Text);
            Assert.Equal(new[] { "Preferences", "Hotkeys", "Dynamics NAV Clients", "Configurations", "Shared Configurations", "Code Templates", "CodeSmart", "Tags" }, pages);
            Assert.IsAssignableFrom<IDockPanel>(page);
            Assert.Empty(messages);
        }

        [Fact]
        public void SpecialHotkeysDoTheirActionsAndNoneRepeatsTheLastEntry()
        {
            SettingsManager.Instance.Config.ConfigurationSettingList.Add(new ConfigurationSetting { Type = ConfigurationType.Program, Name = "Client", CommandLine = Path.Combine(Here, "fin.exe"), Hotkey = new Hotkey("Ctrl+Alt+F5") });
            int starts = 0;
            bool pressed = false, colorAsked = false, windowShown = false, menuShown = false;
            var hotkeysActive = new List<bool>();

            Start(form =>
            {
                if (form.GetType().Name == "DialogForm")
                {
                    colorAsked = true;
                    form.Close();
                }
                if (!(form is MainForm) || Field<object>(form, "dockPanel") == null || pressed)
                    return;
                pressed = true;
                SettingsManager.Instance.OnUpdateRecentlyUsed += delegate { starts++; };
                var messageHandler = Field<WindowMessageHandler>(form, "messageHandler");
                MethodInfo wndProc = typeof(WindowMessageHandler).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);
                form.Hide();
                form.BeginInvoke((Action)delegate
                {
                    foreach (int id in new[] { 4096, 1018, 1019, 1020, 1021, 1022, 1023, 1024, 1026, 1027, 1017, 1017 })
                    {
                        wndProc.Invoke(messageHandler, new object[] { Message.Create(messageHandler.Handle, 0x312, (IntPtr)id, IntPtr.Zero) });
                        if (id == 1017)
                            hotkeysActive.Add(Field<ToolStripMenuItem>(form, "HotkeysActiveMenuItem").Checked);
                    }
                    windowShown = form.Visible;
                    menuShown = Field<ContextMenuStrip>(form, "TrayMenu").Visible;
                    form.Dispose();
                });
            });

            Assert.Equal(new[] { false, true }, hotkeysActive);
            Assert.True(windowShown && menuShown && colorAsked);
            Assert.Equal(1, starts);
        }

        [Fact]
        public void RightClickOnATrayEntryEditsItAndRenamesItsZupFiles()
        {
            string zupFolder = Path.Combine(Path.GetDirectoryName(TestHome.TempFile("readme.txt", new byte[0])), "Dev zup");
            Directory.CreateDirectory(zupFolder);
            File.WriteAllText(Path.Combine(zupFolder, "Dev.zup"), "zup");
            SettingsManager.Instance.App.ZupFolder = zupFolder;
            SettingsManager.Instance.Config.ClientSettingsList.Add(new ClientSetting { Key = "NAV 2013 SQL", Location = Path.Combine(Here, "finsql.exe") });
            SettingsManager.Instance.Config.ConfigurationSettingList.Add(new ConfigurationSetting { Type = ConfigurationType.DynamicsNAV, Name = "Dev", Client = "NAV 2013 SQL", NTAuthentication = true });
            Exception failure = null;
            bool clicked = false;

            Start(form =>
            {
                if (form is ConnectionSettings.ConnectionSettingsForm dialog && dialog.Modal)
                {
                    dialog.ItemName = "Prod";
                    dialog.AcceptButton.PerformClick();
                }
                if (!(form is MainForm) || Field<object>(form, "dockPanel") == null || clicked)
                    return;
                clicked = true;
                ToolStripItem entry = ((ToolStripMenuItem)Field<ContextMenuStrip>(form, "TrayMenu").Items[0]).DropDownItems[2];
                form.BeginInvoke((Action)delegate
                {
                    try
                    {
                        typeof(MainForm).GetMethod("OnMenuMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { entry, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0) });
                    }
                    catch (TargetInvocationException e)
                    {
                        failure = e.InnerException;
                    }
                    form.Dispose();
                });
            });

            Assert.Null(failure);
            Assert.Equal("Prod", SettingsManager.Instance.Config.ConfigurationSettingList[0].Name);
            Assert.Equal(new[] { "Prod.zup" }, Directory.GetFiles(zupFolder).Select(Path.GetFileName));
        }

        [Fact]
        public void ServerStartStaysInTheTrayAndTellsThatItKeepsRunning()
        {
            bool window = true, trayIcon = false;
            string balloon = null;

            Start(form =>
            {
                if (form is MainForm)
                {
                    window = form.Visible;
                    trayIcon = Field<NotifyIcon>(form, "notifyIcon").Visible;
                    balloon = Field<NotifyIcon>(form, "notifyIcon").BalloonTipText;
                }
                // the balloon too, which would outlive the window
                form.Dispose();
            }, "/server");

            Assert.False(window);
            Assert.True(trayIcon);
            Assert.Equal(TALNENIX.Properties.Resources.TrayBalloonText, balloon);
        }

        [Fact]
        public void SharedStartEditsTheSharedConfigurationUnderItsLock()
        {
            string shared = TestHome.TempFile("readme.txt", new byte[0]);
            SettingsManager.Instance.App.SharedConfigurationFolder = Path.GetDirectoryName(shared);
            string lockFile = Path.Combine(Path.GetDirectoryName(shared), "ConfigurationSettings.lock");
            bool locked = false;
            string title = null;
            int pages = 0;

            Start(form =>
            {
                if (!(form is MainForm))
                    return;
                locked = File.Exists(lockFile);
                title = form.Text;
                pages = Field<ListView>(form, "PageListView").Items.Count;
                form.Dispose();
            }, "/shared");

            Assert.True(locked);
            Assert.Equal("TALNENIX - Shared Configuration", title);
            Assert.Equal(7, pages);
        }

        [Fact]
        public void DisableCodeSmartGreysAndBlocksTheCodeSmartPage()
        {
            SettingsManager.Instance.App.DisableCodeSmart = true;
            string[] grey = null;
            object page = null;
            bool codeSmartSelected = true;

            Start(form =>
            {
                if (!(form is MainForm) || Field<object>(form, "dockPanel") == null)
                    return;
                ListView pages = Field<ListView>(form, "PageListView");
                grey = pages.Items.Cast<ListViewItem>().Where(item => item.ForeColor == System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.ControlDark)).Select(item => item.Text).ToArray();
                pages.Items[5].Selected = true;
                page = Field<object>(form, "dockPanel");
                pages.Items[6].Selected = true;
                codeSmartSelected = pages.Items[6].Selected;
                form.Dispose();
            });

            Assert.Equal(new[] { "CodeSmart" }, grey);
            Assert.IsType<CodeTemplatePanels.CodeTemplatePanel>(page);
            Assert.False(codeSmartSelected);
        }

        [Fact]
        public void FileStartOpensTheViewerOfItsKind()
        {
            var viewers = new List<Type>();

            foreach (string name in new[] { "objects.fob", "backup.fbk", "license.flf" })
                Start(form => { viewers.Add(form.GetType()); form.Close(); }, "/file:\"" + TestHome.TempFile(name, EmptyObjectFile) + "\"");

            Assert.Equal(new[] { typeof(ObjectFileForm), typeof(ObjectFileForm), typeof(LicenseFileForm) }, viewers);
        }

        [Fact]
        public void FileCompareStartComparesTheTwoFiles()
        {
            Type compare = null;

            Start(form => { compare = form.GetType(); form.Close(); }, "/file:" + TestHome.TempFile("left.fob", EmptyObjectFile), "/file2:" + TestHome.TempFile("right.fob", EmptyObjectFile));

            Assert.Equal(typeof(CompareForm), compare);
        }

        [Fact]
        public void SplitStartSplitsTheObjectFile()
        {
            string file = TestHome.TempFile("All.txt", System.Text.Encoding.ASCII.GetBytes("OBJECT Table 18 Customer\r\n{\r\n}\r\n"));

            Start(null, "/split:" + file);

            Assert.True(File.Exists(Path.Combine(Path.GetDirectoryName(file), "All", "Table 18.txt")));
        }

        [Fact]
        public void JoinStartJoinsTheObjectFilesOfTheFolder()
        {
            string folder = Path.GetDirectoryName(TestHome.TempFile("Table 18.txt", System.Text.Encoding.ASCII.GetBytes("OBJECT Table 18 Customer\r\n")));

            Start(null, "/join:" + folder);

            Assert.Equal("OBJECT Table 18 Customer\r\n", File.ReadAllText(Path.Combine(folder, Path.GetFileName(folder) + ".txt")));
        }

        /// <summary>
        /// The object lines of the workbench the start opens on the database CRONUS that the SQL Server stand-in holds
        /// (SqlServerTests' database), for a configuration of it
        /// </summary>
        int WorkbenchObjects(Func<ConfigurationSetting, string> arguments)
        {
            int objects = -1;
            using (var sql = new SqlServerTests())
            {
                string argument = arguments(Field<ConfigurationSetting>(sql, "setting"));
                Start(form => { objects = form.Controls.OfType<ListView>().Single().Items.Count; form.Close(); }, argument);
            }
            return objects;
        }

        [Fact]
        public void EditingStartOpensTheWorkbenchOfTheConfigurationWithThatId()
        {
            Assert.Equal(2, WorkbenchObjects(setting =>
            {
                SettingsManager.Instance.Config.ConfigurationSettingList.Add(setting);
                return "/id:" + setting.ConfigID;
            }));
        }

        [Fact]
        public void ConfigurationFileStartOpensItsWorkbench()
        {
            Assert.Equal(2, WorkbenchObjects(setting =>
            {
                string file = TestHome.TempFile("Cronus.cgsi", new byte[0]);
                SettingsManager.Instance.ExportConfig(setting, file);
                return file;
            }));
        }

        [Fact]
        public void TrayMenuOfASqlConfigurationHoldsTheCompaniesAndProfilesOfItsDatabase()
        {
            SettingsManager.Instance.Config.ClientSettingsList.Add(new ClientSetting { Key = "NAV 2013", Location = Path.Combine(Here, "Microsoft.Dynamics.Nav.Client.exe") });
            ToolStripItem[] submenu = null;

            using (var sql = new SqlServerTests())
            {
                var setting = Field<ConfigurationSetting>(sql, "setting");
                setting.Type = ConfigurationType.DynamicsNAV;
                setting.Client = "NAV 2013";
                setting.Company = "My Company";
                SettingsManager.Instance.Config.ConfigurationSettingList.Add(setting);
                Start(form =>
                {
                    if (!(form is MainForm) || Field<object>(form, "dockPanel") == null)
                        return;
                    submenu = ((ToolStripMenuItem)Field<ContextMenuStrip>(form, "TrayMenu").Items[0]).DropDownItems.Cast<ToolStripItem>().ToArray();
                    form.Dispose();
                });
            }

            var companies = submenu.OfType<ToolStripComboBox>().Single();
            Assert.Equal(new[] { "CRONUS International Ltd.", "My Company" }, companies.Items.Cast<string>());
            Assert.Equal("My Company", companies.Text);
            Assert.Equal(new[] { "ACCOUNTANT", "ORDER PROCESSOR" }, ((ToolStripMenuItem)submenu.Single(item => item.Text == "Profiles")).DropDownItems.Cast<ToolStripItem>().Select(item => item.Text));
        }

        [Fact]
        public void ClassicClientStartStartsTheClientOfTheConfigurationFile()
        {
            string file = ConfigurationFile();

            Start(null, "/cc:" + file);

            Assert.EndsWith("6(Server=sql1;Database=W1;Trusted_Connection=True)", Recorded(Path.Combine(Here, "finsql.exe")));
        }

        [Fact]
        public void WindowsClientStartStartsTheClientOfTheConfigurationFile()
        {
            string file = ConfigurationFile();

            Start(null, "/wc:" + file);

            Assert.StartsWith("DynamicsNAV://nav1:7046/DynamicsNAV71/", Recorded(Path.Combine(Here, "Microsoft.Dynamics.Nav.Client.exe")));
        }

        [Fact]
        public void WebClientStartOpensTheWebClientOfTheConfigurationFile()
        {
            Environment.SetEnvironmentVariable("PATH", Path.Combine(Here, "opener") + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
            string file = ConfigurationFile();

            Start(null, "/wb:" + file);

            Assert.Equal("http://web1:8080/DynamicsNAV71/WebClient/", Recorded(Path.Combine(Here, "opener", "xdg-open")));
        }
    }
}

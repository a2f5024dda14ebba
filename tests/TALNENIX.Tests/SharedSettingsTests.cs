using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ClientLauncher;
using OptionsForms;
using TALNENIX.Management;
using Xunit;

namespace TALNENIX.Tests
{
    /// <summary>
    /// The File menu's settings import and settings location, and the shared configuration's lock
    /// </summary>
    public class SharedSettingsTests : IDisposable
    {
        static readonly string Here = AppDomain.CurrentDomain.BaseDirectory;
        readonly List<string> messages = new List<string>();
        DialogResult answer = DialogResult.OK;

        [DllImport("__Internal")]
        static extern int mono_runtime_set_main_args(int argc, string[] argv);

        public SharedSettingsTests()
        {
            TestHome.Create();
            SettingsManager.Instance.LoadSettings();
            SettingsManager.Instance.App.EulaAccepted = true;
            SettingsManager.Instance.App.Author = "Tester";
            SettingsManager.Instance.App.IndentLevel = 2;
            SettingsManager.Instance.App.AutoStartServiceTier = false;
            SettingsManager.Instance.App.ZupFolder = "zup";
        }

        public void Dispose()
        {
            typeof(SettingsManager).GetField("OnUpdateRecentlyUsed", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(SettingsManager.Instance, null);
            SettingsManager.Instance.UnlockSharedConfigMode();
        }

        static object Field(object owner, string name)
        {
            return owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(owner);
        }

        /// <summary>
        /// Starts the program with the arguments as TALNENIX.exe of this folder (Mono's Application.ExecutablePath, the program's
        /// folder, is the process's first command-line argument, here the test host's); once the window is up, runs its menu
        /// handler from the message loop, then the check, and closes it. A timer answers what opens: the import options with OK,
        /// a file or folder dialog with the path, message boxes (recorded).
        /// </summary>
        void Start(string handler, string path, Action<MainForm> check, params string[] args)
        {
            SettingsManager.Instance.SaveSettings();
            string[] commandLine = Environment.GetCommandLineArgs();
            mono_runtime_set_main_args(1, new[] { Path.Combine(Here, "TALNENIX.exe") });
            var answered = new HashSet<Form>();
            Exception failure = null;
            try
            {
                using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
                {
                    timer.Tick += delegate
                    {
                        foreach (Form form in Application.OpenForms.Cast<Form>().Where(form => !form.IsDisposed && answered.Add(form)).ToList())
                        {
                            if (form is MainForm main)
                            {
                                if (Field(form, "dockPanel") == null)
                                    answered.Remove(form);
                                else
                                    form.BeginInvoke(new Action(() =>
                                    {
                                        try
                                        {
                                            typeof(MainForm).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
                                            check(main);
                                        }
                                        catch (Exception e)
                                        {
                                            failure = e;
                                        }
                                        form.Dispose();
                                    }));
                            }
                            else if (form is OptionsDialog)
                                form.DialogResult = DialogResult.OK;
                            else if (Field(form, "owner") is FolderBrowserDialog folderDialog)
                            {
                                folderDialog.SelectedPath = path;
                                form.DialogResult = DialogResult.OK;
                            }
                            else if (Field(form, "owner") is FileDialog fileDialog)
                            {
                                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(fileDialog)).Text = path;
                                typeof(FileDialog).GetMethod("OnClickOpenSaveButton", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(fileDialog, new object[] { null, EventArgs.Empty });
                            }
                        }
                        foreach (Form form in Application.OpenForms.Cast<Form>().Where(form => form.GetType().Name == "MessageBoxForm" && form.DialogResult == DialogResult.None).ToList())
                        {
                            messages.Add((string)Field(form, "msgbox_text"));
                            form.DialogResult = answer;
                        }
                    };
                    timer.Start();
                    Startup.Launcher.StartApplication(args);
                }
            }
            finally
            {
                mono_runtime_set_main_args(commandLine.Length, commandLine);
            }
            using (var mutex = new Mutex(false, "C0D5E29B-6112-4A77-8138-448D1A266517"))
                try { while (true) mutex.ReleaseMutex(); } catch (ApplicationException) { }
            if (failure != null)
                throw failure;
        }

        [Fact]
        public void ImportReadsEachKindOfNodeOfThePackageIntoTheSettings()
        {
            string package = TestHome.TempFile("settings.tpk", new byte[0]);
            using (var gzip = new GZipStream(File.Create(package), CompressionMode.Compress))
            {
                byte[] xml = Encoding.UTF8.GetBytes(@"<?xml version=""1.0""?>
<Settings>
  <ApplicationSettings><Author>Importer</Author><IndentLevel>4</IndentLevel></ApplicationSettings>
  <Configuration><ConfigurationSetting><Type>DynamicsNAV</Type><Name>Dev</Name><Server>sql1</Server></ConfigurationSetting></Configuration>
  <ConfigurationSetting><Type>Folder</Type><Name>Customers</Name></ConfigurationSetting>
  <SubConfiguration><Name>Notepad</Name><CommandLine>notepad.exe</CommandLine><Arguments>todo.txt</Arguments></SubConfiguration>
  <CodeTemplate><Name>Header</Name><Code>// header</Code></CodeTemplate>
</Settings>");
                gzip.Write(xml, 0, xml.Length);
            }
            string shownAuthor = null;

            Start("OnImportSettingsClick", package, form =>
            {
                shownAuthor = ((Control)Field(form, "dockPanel")).Controls.Find("authorTextBox", true).Single().Text;
                form.Close();
            });
            SettingsManager.Instance.LoadSettings();

            Assert.Equal("Importer", shownAuthor);
            Assert.Equal(new object[] { "Importer", 4, 10 }, new object[] { SettingsManager.Instance.App.Author, SettingsManager.Instance.App.IndentLevel, SettingsManager.Instance.App.MaxRecentItems });
            ConfigurationSetting imported = SettingsManager.Instance.Config.ConfigurationSettingList.Single(setting => setting.Name == "Imported Settings");
            Assert.Equal(new[] { "Dev", "Customers", "Notepad" }, imported.SubConfigurationSettingsList.Select(setting => setting.Name));
            Assert.Equal(new object[] { "sql1", ConfigurationType.Folder, "notepad.exe", "todo.txt" },
                new object[] { imported.SubConfigurationSettingsList[0].Server, imported.SubConfigurationSettingsList[1].Type, imported.SubConfigurationSettingsList[2].CommandLine, imported.SubConfigurationSettingsList[2].Arguments });
            Assert.Equal("// header", SettingsManager.Instance.CodeTemplates.Settings.Single(template => template.Name == "Header").Code);
        }

        [Fact]
        public void ImportOfAPackageThatHoldsNothingChangesNothing()
        {
            string package = TestHome.TempFile("empty.tpk", new byte[0]);
            using (new GZipStream(File.Create(package), CompressionMode.Compress))
            {
            }

            Start("OnImportSettingsClick", package, form => form.Close());
            SettingsManager.Instance.LoadSettings();

            Assert.Equal("Tester", SettingsManager.Instance.App.Author);
        }

        [Fact]
        public void SelectingASettingsFolderTakesItsConfigurationsIntoTheMenu()
        {
            string folder = Path.GetDirectoryName(TestHome.TempFile("readme.txt", new byte[0]));
            SettingsManager.Instance.Config.ConfigurationSettingList.Add(new ConfigurationSetting { Type = ConfigurationType.Program, Name = "Dropbox entry", CommandLine = "notepad.exe" });
            SettingsManager.Instance.SaveSettings();
            File.Copy(SettingsManager.Instance.DbxFileName, Path.Combine(folder, Path.GetFileName(SettingsManager.Instance.DbxFileName)));
            SettingsManager.Instance.Config.ConfigurationSettingList[0].Name = "Local entry";
            string[] menu = null;

            Start("OnSelectDropboxFolder", folder, form => menu = ((ContextMenuStrip)Field(form, "TrayMenu")).Items.Cast<ToolStripItem>().Select(item => item.Text).ToArray());

            Assert.Equal(new[] { "Dropbox entry", "" }, menu.Take(2));
            Assert.True(File.Exists(SettingsManager.Instance.DbxFileName + ".bak"));
            Assert.StartsWith("The settings location has been changed to '" + folder + "'.", messages.Single());
        }

        [Fact]
        public void SavingSettingsWhereTheyAreKeepsTheFileWhenOverwriteIsDeclined()
        {
            string folder = Path.GetDirectoryName(TestHome.TempFile("readme.txt", new byte[0]));
            string file = Path.Combine(folder, Path.GetFileName(SettingsManager.Instance.DbxFileName));
            File.WriteAllText(file, "other settings");

            Start("OnChangeDropboxLocation", folder, form => { });

            Assert.Equal("other settings", File.ReadAllText(file));
            Assert.Equal(new[] { TALNENIX.Properties.Resources.OverwriteConfirmation }, messages);
        }

        [Fact]
        public void SavingToOrSelectingTheFolderThatHoldsTheSettingsKeepsThem()
        {
            SettingsManager.Instance.Config.ConfigurationSettingList.Add(new ConfigurationSetting { Type = ConfigurationType.Program, Name = "Local entry", CommandLine = "notepad.exe" });
            string folder = Path.GetDirectoryName(SettingsManager.Instance.DbxFileName);
            answer = DialogResult.Yes;

            Start("OnChangeDropboxLocation", folder, form => { });
            Start("OnSelectDropboxFolder", folder, form => { });

            Assert.Equal("Local entry", SettingsManager.Instance.Config.ConfigurationSettingList.Single().Name);
            Assert.Equal("The settings have been saved to '" + folder + "'.", messages[0]);
            Assert.StartsWith("The settings location has been changed to '" + folder + "'.", messages[1]);
        }

        [Fact]
        public void ASecondInstanceCannotTakeTheSharedLock()
        {
            string folder = Path.GetDirectoryName(TestHome.TempFile("readme.txt", new byte[0]));
            SettingsManager.Instance.App.SharedConfigurationFolder = folder;
            SettingsManager.Instance.SaveSettings();
            string lockFile = Path.Combine(folder, "ConfigurationSettings.lock");

            using (Process first = Process.Start(Path.Combine(Here, "TALNENIX.exe"), "/shared"))
            {
                try
                {
                    for (int i = 0; i < 300 && !File.Exists(lockFile); i++)
                        Thread.Sleep(100);
                    Start(null, null, null, "/shared");
                }
                finally
                {
                    first.Kill();
                }
            }

            Assert.StartsWith("The shared configuration in " + folder + " is being edited by ", messages.Single());
        }
    }
}

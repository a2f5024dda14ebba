using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using CodeTemplateEditing;
using FileVersionTools;
using ConnectionSettings;
using OptionsForms;
using ShortcutSettings.Forms;
using TALNENIX.Management;
using Xunit;

namespace TALNENIX.Tests
{
    public class DialogTests
    {
        readonly List<string> messages = new List<string>();

        public DialogTests()
        {
            TestHome.Create();
            SettingsManager.Instance.LoadSettings();
        }

        /// <summary>
        /// Runs the action while a timer records and closes the message boxes that open and presses OK on the modal dialog that opens
        /// </summary>
        T Answer<T>(Func<T> action)
        {
            List<Form> done = Application.OpenForms.Cast<Form>().ToList();
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Except(done).ToList())
                    {
                        if (form.GetType().Name == "MessageBoxForm")
                        {
                            done.Add(form);
                            messages.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form));
                            form.DialogResult = DialogResult.OK;
                        }
                        else if (form.Modal && form.AcceptButton != null)
                            form.AcceptButton.PerformClick();
                    }
                };
                timer.Start();
                return action();
            }
        }

        bool Validate(Form dialog)
        {
            dialog.Show();
            bool valid = Answer(() => dialog.ValidateChildren(ValidationConstraints.None));
            dialog.Dispose();
            return valid;
        }

        [Fact]
        public void NameDialogHandsBackTheName()
        {
            var dialog = new InputPrompt.InputDialog { InputText = "Customers" };

            Assert.Equal(DialogResult.OK, Answer(dialog.ShowDialog));
            Assert.Equal("Customers", dialog.InputText);
        }

        [Fact]
        public void CodeSmartEntryDialogHandsBackItsValues()
        {
            var dialog = new InputDialogs.InputDialog();
            dialog.SetTitle("MESSAGE");
            dialog.SetValue("Shows a message");
            dialog.SetBody("MESSAGE('%1');");
            dialog.SetChoiceIndex(2);

            Assert.Equal(DialogResult.OK, Answer(dialog.ShowDialog));
            Assert.Equal(new object[] { "MESSAGE", "Shows a message", "MESSAGE('%1');", 2 },
                new object[] { dialog.GetTitle(), dialog.GetValue(), dialog.GetBody(), dialog.GetChoiceIndex() });
        }

        [Fact]
        public void ProgramEntryEditorHandsBackItsValues()
        {
            string program = TestHome.TempFile("tool.exe", new byte[1]);
            var dialog = new HotkeyConfigForm { ItemName = "Tool", CommandLine = program, Arguments = "/x", Hotkey = new Hotkey("Ctrl+Alt+T") };

            Assert.Equal(DialogResult.OK, Answer(dialog.ShowDialog));
            Assert.Equal(new[] { "Tool", program, "/x", "Ctrl+Alt+T" }, new[] { dialog.ItemName, dialog.CommandLine, dialog.Arguments, dialog.Hotkey.ToString() });
        }

        [Fact]
        public void ProgramEntryEditorRefusesAPathThatIsNeitherFileNorUrl()
        {
            var dialog = new HotkeyConfigForm { ItemName = "Tool", CommandLine = "no such tool" };

            Assert.False(Validate(dialog));
            Assert.Equal(new[] { "The file or address 'no such tool' is not valid." }, messages);
        }

        static ConnectionSettingsForm ClientEditor()
        {
            var dialog = new ConnectionSettingsForm();
            dialog.PopulateClientCombos(new List<ClientSetting>
            {
                new ClientSetting { Key = "NAV 2009", Location = "/nav/finsql.exe" },
                new ClientSetting { Key = "NAV 2018", Location = "/nav/Microsoft.Dynamics.Nav.Client.exe" }
            });
            return dialog;
        }

        [Fact]
        public void ClientConfigurationEditorHandsBackItsValues()
        {
            string config = TestHome.TempFile("ClientUserSettings.config", new byte[1]);
            ConnectionSettingsForm dialog = ClientEditor();
            object[] values =
            {
                "Dev", "dev", "NAV 2009;NAV 2018", "sql", "Cronus", "nst", "DynamicsNAV110", config, "ACCOUNTANT", true, true, true, true, "web", "8080",
                "NAV", "help", "49000", "default", "/src", 7046, NetType.TCPS, "CRONUS", false, "sa", "secret", "Ctrl+Alt+N", MenuDefault.VmConnect, true
            };
            dialog.ItemName = "Dev";
            dialog.ZupFileName = "dev";
            dialog.ClientType = ClientType.SQL;
            dialog.Client = "NAV 2009;NAV 2018";
            dialog.Server = "sql";
            dialog.Database = "Cronus";
            dialog.ServiceTier = "nst";
            dialog.InstanceName = "DynamicsNAV110";
            dialog.ConfigFileName = config;
            dialog.Profile = "ACCOUNTANT";
            dialog.Configure = dialog.RunAsAdministrator = dialog.UseOldEditor = dialog.GenerateSymbolReference = true;
            dialog.WebServer = "web";
            dialog.WebPort = "8080";
            dialog.WebInstanceName = "NAV";
            dialog.HelpServerName = "help";
            dialog.HelpPortNo = "49000";
            dialog.Tenant = "default";
            dialog.SourceControlFolder = "/src";
            dialog.Port = 7046;
            dialog.NetType = NetType.TCPS;
            dialog.Company = "CRONUS";
            dialog.NTAuthentication = false;
            dialog.Username = "sa";
            dialog.Password = "secret";
            dialog.Hotkey = new Hotkey("Ctrl+Alt+N");
            dialog.MenuDefault = MenuDefault.VmConnect;
            dialog.Inactive = true;

            Assert.Equal(DialogResult.OK, Answer(dialog.ShowDialog));
            Assert.Equal(values, new object[]
            {
                dialog.ItemName, dialog.ZupFileName, dialog.Client, dialog.Server, dialog.Database, dialog.ServiceTier, dialog.InstanceName, dialog.ConfigFileName,
                dialog.Profile, dialog.Configure, dialog.RunAsAdministrator, dialog.UseOldEditor, dialog.GenerateSymbolReference, dialog.WebServer, dialog.WebPort,
                dialog.WebInstanceName, dialog.HelpServerName, dialog.HelpPortNo, dialog.Tenant, dialog.SourceControlFolder, dialog.Port, dialog.NetType,
                dialog.Company, dialog.NTAuthentication, dialog.Username, dialog.Password, dialog.Hotkey.ToString(), dialog.MenuDefault, dialog.Inactive
            });
        }

        [Fact]
        public void ClientConfigurationEditorRefusesAPortOutOfRange()
        {
            ConnectionSettingsForm dialog = ClientEditor();
            dialog.ItemName = "Dev";
            dialog.Port = 65536;

            Assert.False(Validate(dialog));
            Assert.Equal(new[] { "'65536' is not a valid number." }, messages);
        }

        [Fact]
        public void CodeTemplateEditorHandsBackItsValues()
        {
            var dialog = new HotkeyDialog { Hotkey = new Hotkey("Ctrl+Shift+T"), CodeSmart = true };
            dialog.SetNameText("Loop");
            dialog.SetToolTipText("A FIND loop");
            dialog.SetCodeText("IF FIND('-') THEN\r\n  REPEAT\r\n  UNTIL NEXT = 0;");
            dialog.SetShortKeyText("loop");

            Assert.Equal(DialogResult.OK, Answer(dialog.ShowDialog));
            Assert.Equal(new object[] { "Loop", "A FIND loop", "IF FIND('-') THEN\r\n  REPEAT\r\n  UNTIL NEXT = 0;", "loop", "Ctrl+Shift+T", "Ctrl+Shift+T", true },
                new object[] { dialog.GetNameText(), dialog.GetToolTipText(), dialog.GetCodeText(), dialog.GetShortKeyText(), dialog.Hotkey.ToString(), dialog.GetHotkeyText(), dialog.CodeSmart });
        }

        [Fact]
        public void ClientDialogHandsBackItsValues()
        {
            string client = TestHome.TempFile("finsql.exe", new byte[1]);
            var dialog = new FileVersionForm();
            dialog.SetTitle("NAV 2009");
            dialog.SetFilePath(client);
            dialog.SetVersion("6.0.32012.0");

            Assert.Equal(DialogResult.OK, Answer(dialog.ShowDialog));
            Assert.Equal(new[] { "NAV 2009", client, "6.0.32012.0" }, new[] { dialog.Title(), dialog.FilePath(), dialog.Version() });
        }

        [Fact]
        public void HotkeyPickListHandsBackTheChosenEntryAndClient()
        {
            var entries = new List<IHotkey> { new ConfigurationSetting { Name = "Dev" }, new ConfigurationSetting { Name = "Test" } };
            var dialog = new ActivateHotkeyForm { AvailableHotkeys = entries };
            dialog.Controls.OfType<ListBox>().Single().SelectedIndex = 1;
            dialog.Controls.OfType<RadioButton>().Single(button => button.Text == "Windows client").Checked = true;

            Assert.Equal(DialogResult.OK, Answer(() => dialog.ShowDialog()));
            Assert.Same(entries[1], dialog.Selected);
            Assert.True(dialog.RunRtc);
            Assert.False(dialog.RunWorkbench);
        }

        [Fact]
        public void ImportOptionsDialogHandsBackItsOptions()
        {
            var dialog = new OptionsDialog { Preferences = true, Configurations = false };
            dialog.SetCodeTemplates(false);
            dialog.SetPrograms(true);

            Assert.Equal(DialogResult.OK, Answer(dialog.ShowDialog));
            Assert.Equal(new[] { true, false, false, true }, new[] { dialog.Preferences, dialog.GetCodeTemplates(), dialog.Configurations, dialog.GetPrograms() });
        }

        [Fact]
        public void ServerLookUpListsTheInstancesTheSqlServerBrowserAnswers()
        {
            TALNENIX.Management.Properties.Settings.Default.SqlBrowserAddress = "127.0.0.1";
            using (var browser = new UdpClient(new IPEndPoint(IPAddress.Loopback, 1434)))
            {
                Task.Run(() =>
                {
                    IPEndPoint client = null;
                    browser.Receive(ref client);
                    byte[] text = Encoding.ASCII.GetBytes("ServerName;NAVSQL;InstanceName;NAV;IsClustered;No;Version;10.50.1600.1;tcp;1433;;");
                    byte[] answer = new byte[] { 5, (byte)text.Length, 0 }.Concat(text).ToArray();
                    browser.Send(answer, answer.Length, client);
                });
                string server = "";

                Assert.True(Answer(() => SqlFactory.SelectSqlServer(ref server)));
                Assert.Equal("NAVSQL\\NAV", server);
            }

            // No instance answers: OK on the empty list keeps the server
            string kept = "NAVSQL\\NAV";
            Assert.True(Answer(() => SqlFactory.SelectSqlServer(ref kept)));
            Assert.Equal("NAVSQL\\NAV", kept);
        }
    }
}

using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TagSettings;
using ClientScan;
using ClientSettingsUi;
using CodeSmart.Ui;
using CodeTemplateEditing;
using CodeTemplatePanels;
using ConfigurationEditor;
using FileVersionTools;
using Hotkeys;
using ConnectionSettings;
using TALNENIX.Management;
using Xunit;

namespace TALNENIX.Tests
{
    /// <summary>
    /// The panels of the settings window, opened on saved settings and written back with UpdateSettings
    /// </summary>
    public class PanelTests : IDisposable
    {
        static readonly string Here = AppDomain.CurrentDomain.BaseDirectory;
        readonly Form window = new Form();

        public PanelTests()
        {
            TestHome.Create();
            SettingsManager.Instance.LoadSettings();
        }

        public void Dispose()
        {
            window.Dispose();
        }

        /// <summary>
        /// Loads the saved settings back and shows the panel in a window
        /// </summary>
        T Open<T>(Func<T> panel) where T : Control
        {
            SettingsManager.Instance.SaveSettings();
            SettingsManager.Instance.LoadSettings();
            T opened = panel();
            opened.Dock = DockStyle.Fill;
            window.Controls.Add(opened);
            window.Show();
            return opened;
        }

        static T Get<T>(object panel, string field)
        {
            return (T)panel.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(panel);
        }

        /// <summary>
        /// Clicks the item while a timer answers Yes to the message boxes and fills in and accepts the dialog that opens
        /// </summary>
        static void Click<T>(object panel, string item, Action<T> fill = null) where T : Form
        {
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (form.GetType().Name == "MessageBoxForm")
                            form.DialogResult = DialogResult.Yes;
                        else if (form is T dialog && dialog.Modal && dialog.DialogResult == DialogResult.None)
                        {
                            fill?.Invoke(dialog);
                            dialog.AcceptButton.PerformClick();
                        }
                    }
                };
                timer.Start();
                object control = Get<object>(panel, item);
                if (control is ToolStripItem)
                    ((ToolStripItem)control).PerformClick();
                else
                    ((Button)control).PerformClick();
            }
        }

        static void Click(object panel, string item)
        {
            Click<Form>(panel, item);
        }

        [Fact]
        public void SettingsPanelWritesBackTheApplicationSettings()
        {
            TALNENIXSettings app = SettingsManager.Instance.App;
            app.Author = "Jane Doe";
            app.IndentLevel = 2;
            app.MaxRecentItems = 10;
            SettingsPanel panel = Open(() => new SettingsPanel());
            Assert.Equal("Jane Doe", Get<TextBox>(panel, "authorTextBox").Text);

            Get<TextBox>(panel, "authorTextBox").Text = "John Doe";
            Get<TextBox>(panel, "initialsTextBox").Text = "JD";
            Get<TextBox>(panel, "companyTextBox").Text = "Cronus";
            Get<NumericUpDown>(panel, "indentLevelNumericUpDown").Value = 4;
            Get<NumericUpDown>(panel, "maxRecentItemsNumericUpDown").Value = 5;
            Get<CheckBox>(panel, "disableCodeSmartCheckBox").Checked = true;
            Get<Button>(panel, "newerColorButton").BackColor = Color.Orange;
            panel.UpdateSettings();

            app = SettingsManager.Instance.App;
            Assert.Equal(new object[] { "John Doe", "JD", "Cronus", 4, 5, true, Color.Orange.ToArgb() },
                new object[] { app.Author, app.Initials, app.Company, app.IndentLevel, app.MaxRecentItems, app.DisableCodeSmart, app.NewerColor.ToArgb() });
        }

        [Fact]
        public void HotkeyPanelWritesBackTheSpecialHotkeys()
        {
            HotkeySettings hotkeys = SettingsManager.Instance.HotkeySettings;
            hotkeys.Comment = new Hotkey("Ctrl+Shift+C");
            hotkeys.CommentActive = true;
            hotkeys.Indent = new Hotkey("Ctrl+Shift+I");
            HotkeyPanel panel = Open(() => new HotkeyPanel());
            Assert.Equal("Ctrl+Shift+C", Get<ShortcutInput>(panel, "tsiComment").Keys.ToString());

            Get<CheckBox>(panel, "chkCommentActive").Checked = false;
            Get<CheckBox>(panel, "chkIndentActive").Checked = true;
            Get<ShortcutInput>(panel, "tsiIndent").Keys = new Hotkey("Ctrl+Alt+I");
            panel.UpdateSettings();

            hotkeys = SettingsManager.Instance.HotkeySettings;
            Assert.Equal(new object[] { false, "Ctrl+Shift+C", true, "Ctrl+Alt+I" },
                new object[] { hotkeys.CommentActive, hotkeys.Comment.ToString(), hotkeys.IndentActive, hotkeys.Indent.ToString() });
        }

        [Fact]
        public void ClientListPanelWritesBackTheAddedAndRemovedClients()
        {
            SettingsManager.Instance.Config.ClientSettingsList.Add(new ClientSetting { Key = "NAV 5", Location = "/nav/5/fin.exe", Version = "5.0" });
            ClientListPanel panel = Open(() => new ClientListPanel());
            string client = Path.Combine(Here, "finsql.exe");

            Get<ListView>(panel, "listView").Items[0].Selected = true;
            Click(panel, "removeButton");
            Click<FileVersionForm>(panel, "addButton", dialog =>
            {
                dialog.SetTitle("NAV 2013");
                dialog.SetFilePath(client);
            });
            panel.UpdateSettings();

            Assert.Equal(new[] { "NAV 2013|" + client + "|7.0.0.0" },
                SettingsManager.Instance.Config.ClientSettingsList.Select(c => c.Key + "|" + c.Location + "|" + c.Version));
        }

        [Fact]
        public void ClientScanFindsTheNavClientsOfAFolder()
        {
            string folder = Path.GetDirectoryName(TestHome.TempFile("readme.txt", new byte[1]));
            var clients = new[] { "classic/fin.exe", "classic/finsql.exe", "native/fin.exe", "rtc/Microsoft.Dynamics.Nav.Client.exe", "rtc/setup.exe" };
            foreach (string client in clients)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(folder, client)));
                File.Copy(Path.Combine(Here, "fin.exe"), Path.Combine(folder, client));
            }
            var panel = new ClientListPanel();

            panel.ScanDirectory(folder);
            panel.UpdateSettings();

            Assert.Equal(new[] { "classic/finsql.exe|FINSQL7.0.0.0|7.0.0.0", "native/fin.exe|FIN7.0.0.0|7.0.0.0", "rtc/Microsoft.Dynamics.Nav.Client.exe|MICROSOFT.DYNAMICS.NAV.CLIENT7.0.0.0|7.0.0.0" },
                SettingsManager.Instance.Config.ClientSettingsList.Select(c => c.Location.Substring(folder.Length + 1) + "|" + c.Key + "|" + c.Version).OrderBy(c => c));
        }

        [Fact]
        public void ClientListPanelShownAgainWhileItScansStartsNoSecondScan()
        {
            string folder = Path.GetDirectoryName(TestHome.TempFile("readme.txt", new byte[1]));
            SettingsManager.Instance.App.MruFolder = folder;
            Exception failure = null;
            System.Threading.ThreadExceptionEventHandler record = (sender, e) => failure = e.Exception;
            using (var scanning = new System.Threading.ManualResetEvent(false))
            using (var timer = new Timer { Interval = 50 })
            {
                // answers the scan question with Yes and the folder dialog with OK
                timer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(form => form.Modal).ToList())
                        form.DialogResult = form.GetType().Name == "MessageBoxForm" ? DialogResult.Yes : DialogResult.OK;
                };
                timer.Start();
                Application.ThreadException += record;
                try
                {
                    Open(() =>
                    {
                        var panel = new ClientListPanel();
                        var worker = Get<System.ComponentModel.BackgroundWorker>(panel, "scanWorker");
                        worker.DoWork += delegate { scanning.WaitOne(); };
                        worker.RunWorkerAsync(folder);
                        return panel;
                    });
                }
                finally
                {
                    Application.ThreadException -= record;
                    scanning.Set();
                }
            }

            Assert.Null(failure);
        }

        [Fact]
        public void CodeTemplatePanelWritesBackTheAddedAndDeletedTemplates()
        {
            SettingsManager.Instance.CodeTemplates.Settings = new List<CodeTemplateSetting> { new CodeTemplateSetting { Name = "Old", Hotkey = new Hotkey("Ctrl+Shift+O") } };
            CodeTemplatePanel panel = Open(() => new CodeTemplatePanel());

            Get<ListView>(panel, "templatesListView").Items[0].Selected = true;
            Click(panel, "deleteButton");
            Click<HotkeyDialog>(panel, "addButton", dialog =>
            {
                dialog.SetNameText("Loop");
                dialog.SetToolTipText("A FIND loop");
                dialog.SetCodeText("REPEAT UNTIL NEXT = 0;");
                dialog.SetShortKeyText("loop");
                dialog.Hotkey = new Hotkey("Ctrl+Shift+L");
            });
            panel.UpdateSettings();

            Assert.Equal(new[] { "Loop|A FIND loop|REPEAT UNTIL NEXT = 0;|loop|Ctrl+Shift+L" },
                SettingsManager.Instance.CodeTemplates.Settings.Select(t => string.Join("|", t.Name, t.ToolTip, t.Code, t.ShortKey, t.Hotkey)));
        }

        [Fact]
        public void CodeSmartPanelWritesBackTheEntriesAndTheActivation()
        {
            SettingsManager.Instance.CodeSmart.Settings = new List<CodeSmartSetting> { new CodeSmartSetting { Name = "OLD", ToolTip = "old", Code = "OLD;" } };
            CodeSmartSettingsPanel panel = Open(() => new CodeSmartSettingsPanel());
            Assert.Equal(7, Get<ImageList>(panel, "imageList").Images.Count);

            ListView list = Get<ListView>(panel, "settingsListView");
            list.Items[0].Selected = true;
            Click<InputDialogs.InputDialog>(panel, "copyButton", dialog => dialog.SetTitle("NEW"));
            foreach (ListViewItem item in list.Items)
                item.Selected = item.Text == "OLD";
            Click(panel, "deleteButton");
            Get<CheckBox>(panel, "dotCheckBox").Checked = true;
            panel.UpdateSettings();

            Assert.Equal(new[] { "NEW|old|OLD;" }, SettingsManager.Instance.CodeSmart.Settings.Select(s => string.Join("|", s.Name, s.ToolTip, s.Code)));
            Assert.True(SettingsManager.Instance.CodeSmart.ActivateDot);
        }

        [Fact]
        public void TagPanelWritesBackTheAddedTag()
        {
            SettingsManager.Instance.App.TALNENIXTags.Add(new Tag("Ticket", "T-1"));
            SettingsGridPanel panel = Open(() => new SettingsGridPanel());

            Click(panel, "addButton");
            DataGridView grid = Get<DataGridView>(panel, "tagsGrid");
            grid.Rows[1].Cells[0].Value = "Version";
            grid.Rows[1].Cells[1].Value = "NAVW17.00";
            panel.UpdateSettings();

            Assert.Equal(new[] { "Ticket=T-1", "Version=NAVW17.00" }, SettingsManager.Instance.App.TALNENIXTags.Select(t => t.Name + "=" + t.Value));
        }

        [Fact]
        public void ConfigurationTreeWritesBackAddedMovedAndDeletedEntries()
        {
            SettingsManager.Instance.App.ZupFolder = "zup";
            SettingsManager.Instance.Config.ConfigurationSettingList.Add(new ConfigurationSetting { Type = ConfigurationType.DynamicsNAV, Name = "Old" });
            ConfigurationTreePanel panel = Open(() => new ConfigurationTreePanel());
            TreeView tree = Get<TreeView>(panel, "configurationTree");

            Click<InputPrompt.InputDialog>(panel, "newFolderButton", dialog => dialog.InputText = "Customers");
            tree.SelectedNode = tree.Nodes[1];
            Click<ConnectionSettingsForm>(panel, "newSubClientConfigurationButton", dialog =>
            {
                dialog.ItemName = "Dev";
                dialog.Server = "sql1";
            });
            Click(panel, "upButton");
            tree.SelectedNode = tree.Nodes[1];
            Click(panel, "deleteButton");
            panel.UpdateSettings();

            Assert.True(panel.IsChanged);
            Assert.Equal(new[] { "Customers(Dev@sql1)" }, SettingsManager.Instance.Config.ConfigurationSettingList
                .Select(f => f.Name + "(" + string.Join(",", f.SubConfigurationSettingsList.Select(c => c.Name + "@" + c.Server)) + ")"));
            Assert.Equal(new[] { "Customers" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
        }

        [Fact]
        public void EmptyConfigurationTreeOpensItsContextMenuForNewEntries()
        {
            ConfigurationTreePanel panel = Open(() => new ConfigurationTreePanel());
            TreeView tree = Get<TreeView>(panel, "configurationTree");

            Get<ContextMenuStrip>(panel, "contextMenu").Show(tree, 5, 5);
            Click<InputPrompt.InputDialog>(panel, "newFolderMenuItem", dialog => dialog.InputText = "Customers");

            Assert.Equal(new[] { "Customers" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
        }
    }
}

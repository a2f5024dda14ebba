using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using TALNENIX.Management;
using Xunit;

namespace TALNENIX.Tests
{
    public class DesktopIntegrationTests
    {
        const int WM_HOTKEY = 0x312;

        [DllImport("libX11")]
        static extern IntPtr XOpenDisplay(IntPtr display);

        [DllImport("libX11")]
        static extern int XSetInputFocus(IntPtr display, IntPtr window, int revertTo, IntPtr time);

        [DllImport("libX11")]
        static extern int XCloseDisplay(IntPtr display);

        public DesktopIntegrationTests()
        {
            TestHome.Create();
            SettingsManager.Instance.LoadSettings();
        }

        [Fact]
        public void HotkeyHandlerRegistersTheEntriesAndRaisesTheIdOfAPressedHotkey()
        {
            ConfigurationSetting client = new ConfigurationSetting { Name = "NAV 2009", Type = ConfigurationType.DynamicsNAV, Hotkey = new Hotkey("Ctrl+Alt+F5") };
            ConfigurationSetting program = new ConfigurationSetting { Name = "Notepad", Type = ConfigurationType.ThirdParty, Hotkey = new Hotkey("Ctrl+Alt+F6"), Inactive = true };
            ConfigurationSetting folder = new ConfigurationSetting { Name = "Customers", Type = ConfigurationType.Folder };
            folder.SubConfigurationSettingsList.Add(program);
            SettingsManager.Instance.Config.ConfigurationSettingList.Add(client);
            SettingsManager.Instance.Config.ConfigurationSettingList.Add(new ConfigurationSetting { Type = ConfigurationType.Separator });
            SettingsManager.Instance.Config.ConfigurationSettingList.Add(folder);
            CodeTemplateSetting template = new CodeTemplateSetting { Name = "Header", Code = "// <:]Author>:)", Hotkey = new Hotkey("Ctrl+Shift+H") };
            SettingsManager.Instance.CodeTemplates.Settings = new List<CodeTemplateSetting> { template };

            WindowMessageHandler messageHandler = new WindowMessageHandler();
            HotkeyHandler hotkeyHandler = new HotkeyHandler(messageHandler);
            List<int> pressed = new List<int>();
            hotkeyHandler.HotkeyPressed += (sender, id) => pressed.Add(id);
            hotkeyHandler.RegisterSpecialHotkey(SpecialHotkey.OpenConfigLauncher, new Hotkey("Ctrl+Alt+L"));
            hotkeyHandler.RegisterHotkeys();

            Assert.Equal(new object[] { client, program, template }, hotkeyHandler.RegisteredHotkeys.ToArray());
            MethodInfo wndProc = typeof(WindowMessageHandler).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);
            foreach (int id in new[] { 4098, (int)SpecialHotkey.OpenConfigLauncher })
                wndProc.Invoke(messageHandler, new object[] { Message.Create(messageHandler.Handle, WM_HOTKEY, (IntPtr)id, IntPtr.Zero) });
            wndProc.Invoke(messageHandler, new object[] { Message.Create(messageHandler.Handle, 0x100, (IntPtr)4096, IntPtr.Zero) });
            Assert.Equal(new[] { 4098, 1028 }, pressed);
            Assert.Same(template, hotkeyHandler.RegisteredHotkeys[pressed[0] - 4096]);

            hotkeyHandler.UnregisterSpecialHotkey(SpecialHotkey.OpenConfigLauncher);
            hotkeyHandler.UnregisterHotkeys();
            Assert.Empty(hotkeyHandler.RegisteredHotkeys);
        }

        [Fact]
        public void CodeSmartFiltersTheEntriesByTypedTextAndMovesTheSelection()
        {
            SettingsManager.Instance.CodeSmart.Settings = new List<CodeSmartSetting>
            {
                new CodeSmartSetting { Name = "FINDFIRST", Code = "FINDFIRST" },
                new CodeSmartSetting { Name = "SETRANGE", Code = "SETRANGE(|)" },
                new CodeSmartSetting { Name = "FINDSET", Code = "FINDSET" },
                new CodeSmartSetting { Name = "FIND", Code = "FIND('-')" }
            };
            CodeSmartHandler codeSmart = new CodeSmartHandler();
            codeSmart.CreateCodeSmartWindow(IntPtr.Zero);
            Assert.True(codeSmart.CodeSmartActive);

            codeSmart.Filter = codeSmart.Filter + "f";
            codeSmart.Filter = codeSmart.Filter + "i";
            codeSmart.Move(MoveType.Down);
            codeSmart.Move(MoveType.Down);
            codeSmart.Move(MoveType.WheelUp);
            codeSmart.CloseCodeSmartWindow('(');

            Assert.False(codeSmart.CodeSmartActive);
            Assert.Equal("FINDSET", codeSmart.Name);
            Assert.Equal("FINDSET", codeSmart.Code);
            Assert.Equal("(", codeSmart.ClosingChar);
            Assert.True(codeSmart.Preselected);

            codeSmart.Clear();
            codeSmart.CreateCodeSmartWindow(IntPtr.Zero);
            codeSmart.Filter = "findf";
            codeSmart.Move(MoveType.End);
            codeSmart.CloseCodeSmartWindow();
            Assert.Equal("FINDFIRST", codeSmart.Name);
            Assert.Equal("", codeSmart.ClosingChar);
        }

        [Fact]
        public void CodeSmartListsTheTemplatesMarkedForItByTheirShortKey()
        {
            SettingsManager.Instance.CodeSmart.Settings = new List<CodeSmartSetting> { new CodeSmartSetting { Name = "HEADER", Code = "HEADER" } };
            SettingsManager.Instance.CodeTemplates.Settings = new List<CodeTemplateSetting>
            {
                new CodeTemplateSetting { Name = "Header", Code = "// <:]Author>:)", ShortKey = "hdr", UseInCodeSmart = true },
                new CodeTemplateSetting { Name = "Hidden", Code = "// hidden", ShortKey = "hdx" }
            };
            CodeSmartHandler codeSmart = new CodeSmartHandler();
            codeSmart.CreateCodeSmartWindow(IntPtr.Zero);

            codeSmart.Filter = "hd";
            codeSmart.Move(MoveType.End);
            codeSmart.CloseCodeSmartWindow();

            Assert.Equal("Header", codeSmart.Name);
            Assert.Equal("// <:]Author>:)", codeSmart.Code);
            Assert.True(codeSmart.Preselected);
        }

        [Fact]
        public void ExecuteScriptSendsEachLineOfTheScriptAsKeys()
        {
            using (Form editor = new Form())
            {
                TextBox text = new TextBox { Multiline = true, AcceptsReturn = true, Dock = DockStyle.Fill };
                editor.Controls.Add(text);
                editor.Show();
                text.Focus();
                // the display has no window manager: give the window the input focus as one would
                IntPtr display = XOpenDisplay(IntPtr.Zero);
                XSetInputFocus(display, editor.Handle, 2, IntPtr.Zero);
                XCloseDisplay(display);
                Application.DoEvents();

                TALNENIXFunctions.ExecuteScript(new ScriptSetting { Code = "ab\r\n{LEFT}c\r\n{END}d" }, IntPtr.Zero);
                Application.DoEvents();

                Assert.Equal("acbd", text.Text);
            }
        }

        [Fact]
        public void EditorActionsIndentUnindentCommentAndUncommentTheSelectedLines()
        {
            SettingsManager.Instance.App.IndentLevel = 2;
            using (Form editor = new Form())
            {
                TextBox text = new TextBox { Multiline = true, AcceptsReturn = true, Dock = DockStyle.Fill, Text = "a\r\nb" };
                editor.Controls.Add(text);
                editor.Show();
                text.Focus();
                IntPtr display = XOpenDisplay(IntPtr.Zero);
                XSetInputFocus(display, editor.Handle, 2, IntPtr.Zero);
                XCloseDisplay(display);
                Application.DoEvents();
                List<string> texts = new List<string>();

                foreach (Action<IntPtr> action in new Action<IntPtr>[] { TALNENIXFunctions.Indent, TALNENIXFunctions.Unindent, TALNENIXFunctions.Comment, TALNENIXFunctions.Uncomment })
                {
                    text.SelectAll();
                    action(IntPtr.Zero);
                    Application.DoEvents();
                    texts.Add(text.Text);
                }

                Assert.Equal(new[] { "  a\r\n  b", "a\r\nb", "//a\r\n//b", "a\r\nb" }, texts);
            }
        }
    }
}

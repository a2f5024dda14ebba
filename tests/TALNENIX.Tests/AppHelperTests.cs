using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using TALNENIX.Management;
using Xunit;

namespace TALNENIX.Tests
{
    public class AppHelperTests
    {
        [Fact]
        public void ExecutionTypeFollowsTheArgumentPrefix()
        {
            string configFile = TestHome.TempFile("dev.cgsi", new byte[0]);

            Assert.Equal(ExecutionType.Editor, AppHelper.GetExecutionType(new string[0]));
            Assert.Equal(ExecutionType.File, AppHelper.GetExecutionType(new[] { "/file:\"a.fob\"" }));
            Assert.Equal(ExecutionType.FileCompare, AppHelper.GetExecutionType(new[] { "/file:a.fob", "/file2:b.fob" }));
            Assert.Equal(ExecutionType.Split, AppHelper.GetExecutionType(new[] { "/split:a.txt" }));
            Assert.Equal(ExecutionType.Join, AppHelper.GetExecutionType(new[] { "/join:objects" }));
            Assert.Equal(ExecutionType.Editing, AppHelper.GetExecutionType(new[] { "/id:42" }));
            Assert.Equal(ExecutionType.MainClient, AppHelper.GetExecutionType(new[] { "/cc:" + configFile }));
            Assert.Equal(ExecutionType.MainClientWindows, AppHelper.GetExecutionType(new[] { "/wc:" + configFile }));
            Assert.Equal(ExecutionType.MainClientWeb, AppHelper.GetExecutionType(new[] { "/wb:" + configFile }));
            Assert.Equal(ExecutionType.Startup, AppHelper.GetExecutionType(new[] { configFile }));
            Assert.Equal(ExecutionType.PluginManagement, AppHelper.GetExecutionType(new[] { "/shared" }));
            Assert.Equal(ExecutionType.PluginManagement, AppHelper.ExecutionType);
            // The modes that may run beside another instance come from File on
            Assert.True(ExecutionType.Editor.CompareTo(ExecutionType.File) < 0 && ExecutionType.PluginManagement.CompareTo(ExecutionType.File) < 0);
        }

        [Fact]
        public void ConstantsAreLookedUpAndFormatted()
        {
            Assert.Equal("Zup", AppHelper.GetConstant("Folder_Zup"));
            Assert.Equal("TALNENIX is already running.", AppHelper.GetConstant(Constants.Strings.Message_Application_Already_Running, AppHelper.ApplicationName));
            Assert.Equal("File a.fob not found", AppHelper.GetConstant("File {0} not found", "a.fob"));
            Assert.Equal("Ctrl+Shift+I", new Hotkey(AppHelper.GetConstant("Hotkey_Indent")).ToString());
        }

        class KeyInput : ShortcutInput
        {
            public void Press(Keys keys)
            {
                OnKeyDown(new KeyEventArgs(keys));
            }
        }

        [Fact]
        public void ShortcutInputTakesTheKeyCombinationPressed()
        {
            var input = new KeyInput();

            input.Press(Keys.Control | Keys.ShiftKey);
            Assert.Equal("", input.Keys.ToString());
            input.Press(Keys.Control | Keys.Alt | Keys.F7);
            Assert.Equal("Ctrl+Alt+F7", input.Text);
            Hotkey hotkey = new Hotkey(input.Keys.ToString());
            Assert.True(hotkey.Ctrl && hotkey.Alt && !hotkey.Shift);
            Assert.Equal(Keys.F7, hotkey.Key);
            input.Press(Keys.Back);
            Assert.Equal(Keys.None, input.Keys.Key);
        }

        [Fact]
        public void FileAssociationIsWrittenAndCleared()
        {
            RegistryHelper.WriteFileAssociations();
            Assert.True(RegistryHelper.FileAssociationSet);
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\Classes\TALNENIX.File\shell\open\command"))
                Assert.Contains("/file:%1", (string)key.GetValue(""));

            RegistryHelper.ClearFileAssociations();
            Assert.False(RegistryHelper.FileAssociationSet);
            Assert.Null(Registry.CurrentUser.OpenSubKey(@"Software\Classes\.fob"));
        }

        [Fact]
        public void RunAtStartupIsWrittenAndCleared()
        {
            // Never set: nothing to clear
            SettingsManager.Instance.RunAtStartup = false;
            Assert.False(SettingsManager.Instance.RunAtStartup);

            SettingsManager.Instance.RunAtStartup = true;
            Assert.True(SettingsManager.Instance.RunAtStartup);
            SettingsManager.Instance.RunAtStartup = false;
            Assert.False(SettingsManager.Instance.RunAtStartup);
        }
    }
}

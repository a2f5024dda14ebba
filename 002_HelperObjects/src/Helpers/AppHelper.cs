using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace TALNENIX.Management
{
    public static class AppHelper
    {
        static readonly Dictionary<string, string> constants = new Dictionary<string, string>
        {
            { Constants.Strings.Application_Caption, "TALNENIX" },
            { Constants.Strings.Message_Application_Already_Running, "{0} is already running." },
            { Constants.ProgramFileFilter, "Programs (*.exe)|*.exe|All Files (*.*)|*.*" },
            { Constants.ProgramEntryHelpPage, "ProgramEntry" },
            { "Folder_Zup", "Zup" },
            { "Constant_JoinSplitFileName", "{0} {1}.txt" },
            { "C_CONFIG_EXTENSION", "cgsi" },
            { "C_CONFIGURATION", "Configuration Files (*.cgsi)|*.cgsi" },
            { "Label_ApplicationOutdated", "A newer version of {0} is available. Do you want to check for updates now?" },
            { "Label_Active", "Hotkeys active" },
            { "Confirm_AutoStartServiceTier", "{0} can start the service tier of a configuration when its Windows client starts. Do you want to turn this on?" },
            { "Hotkey_Unindent", "Ctrl+Shift+U" },
            { "Hotkey_Indent", "Ctrl+Shift+I" },
            { "Hotkey_Uncomment", "Ctrl+Shift+K" },
            { "Hotkey_Comment", "Ctrl+Shift+C" },
            { "Hotkey_InsertTemplate", "Ctrl+Shift+T" },
            { "Hotkey_RepeatTemplate", "Ctrl+Shift+R" },
            { "Hotkey_TALNENIXConfigure", "Ctrl+Shift+F12" },
            { "Hotkey_ToggleHotkeys", "Ctrl+Shift+F11" },
            { "Hotkey_InsertCredentials", "Ctrl+Shift+L" },
            { "Hotkey_InsertColor", "Ctrl+Shift+O" },
            { "Hotkey_ShowMenu", "Ctrl+Shift+M" },
            { "Hotkey_OpenConfigLauncher", "Ctrl+Shift+N" },
            { "$$_NewWorkbench_$$", "New Workbench" },
            { "$$_WebClientName_$$", "Web Client" },
            { "$$_Debugger_$$", "Debugger" },
            { "$$_WebDebugText_$$", "Web Client (Debug)" },
            { "$$_CompileHtml_$$", "Compile Help" },
            { "$$_ServiceTierRemote_$$", "Remote Desktop to Service Tier" },
            { "$$_ServerRemote_$$", "Remote Desktop to Server" },
            { "$$_ChangeSettings_$$", "Change Settings..." },
            { "$$_Configure_$$", "Configure" },
            { "$$_Connectinfo_$$", "Profiles" },
            { "Url_WebSite", "https://www.talnenix.com" },
            { "Url_Facebook", "https://www.facebook.com/talnenix" },
            { "Url_LinkedIn", "https://www.linkedin.com/company/talnenix" },
            { "Url_Contact", "mailto:support@talnenix.com" },
            { "Url_Help", "https://www.talnenix.com/help/{0}.html" },
            { "Url_Donate", "https://www.talnenix.com/donate" },
            { "Url_GoPro", "https://www.talnenix.com/pro" }
        };

        /// <summary>
        /// The text of a named constant (or the key itself when it names none), formatted with the arguments
        /// </summary>
        public static string GetConstant(string key, params object[] args)
        {
            string text;
            if (key == null || !constants.TryGetValue(key, out text))
                text = key;
            if (args != null && args.Length > 0)
                return string.Format(text, args);
            return text;
        }

        public static ExecutionType ExecutionType { get; private set; }

        public static ExecutionType GetExecutionType(string[] args)
        {
            ExecutionType = ExecutionType.Editor;
            if (args != null && args.Length > 0)
            {
                string arg = args[0];
                if (arg.Equals("/editor", StringComparison.OrdinalIgnoreCase))
                    ExecutionType = ExecutionType.EditorShared;
                else if (arg.Equals("/server", StringComparison.OrdinalIgnoreCase))
                    ExecutionType = ExecutionType.ConfigurationAssistant;
                else if (arg.Equals("/shared", StringComparison.OrdinalIgnoreCase))
                    ExecutionType = ExecutionType.PluginManagement;
                else if (arg.StartsWith("/file:", StringComparison.OrdinalIgnoreCase))
                    ExecutionType = args.Length > 1 && args[1].StartsWith("/file2:", StringComparison.OrdinalIgnoreCase) ? ExecutionType.FileCompare : ExecutionType.File;
                else if (arg.StartsWith("/split:", StringComparison.OrdinalIgnoreCase))
                    ExecutionType = ExecutionType.Split;
                else if (arg.StartsWith("/join:", StringComparison.OrdinalIgnoreCase))
                    ExecutionType = ExecutionType.Join;
                else if (arg.StartsWith("/id:", StringComparison.OrdinalIgnoreCase))
                    ExecutionType = ExecutionType.Editing;
                else if (arg.StartsWith("/cc:", StringComparison.OrdinalIgnoreCase))
                    ExecutionType = ExecutionType.MainClient;
                else if (arg.StartsWith("/wc:", StringComparison.OrdinalIgnoreCase))
                    ExecutionType = ExecutionType.MainClientWindows;
                else if (arg.StartsWith("/wb:", StringComparison.OrdinalIgnoreCase))
                    ExecutionType = ExecutionType.MainClientWeb;
                else if (File.Exists(arg))
                    ExecutionType = ExecutionType.Startup;
            }
            return ExecutionType;
        }

        public static string ApplicationName
        {
            get
            {
                return GetConstant(Constants.Strings.Application_Caption);
            }
        }

        /// <summary>
        /// The folder of the program's settings and data
        /// </summary>
        public static string ApplicationFolder
        {
            get
            {
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Application.CompanyName, Application.ProductName);
            }
        }

        /// <summary>
        /// The folder of the executable, which ships the default database files
        /// </summary>
        public static string ExecutableDbFolder
        {
            get
            {
                return Path.GetDirectoryName(Application.ExecutablePath);
            }
        }

        public static string UserName
        {
            get
            {
                return Environment.UserName;
            }
        }

        /// <summary>
        /// Shared configurations are offered in every edition; the shared folder itself is checked where it is used
        /// </summary>
        public static bool IsSharedModeAvailable
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// A machine other than this one, to open a remote desktop to
        /// </summary>
        public static bool IsValidRemoteMachine(string machine)
        {
            if (string.IsNullOrWhiteSpace(machine))
                return false;
            string name = machine.Split('\\', ':')[0].Trim();
            return name != "" && name != "." && !name.Equals("localhost", StringComparison.OrdinalIgnoreCase)
                   && !name.Equals(Environment.MachineName, StringComparison.OrdinalIgnoreCase);
        }

        public static bool IsPro
        {
            get
            {
                return LicenseManager.Instance.IsLicensed;
            }
        }

        public static void ShowWebSite()
        {
            OpenUrl(GetConstant("Url_WebSite"));
        }

        public static void ShowFacebook()
        {
            OpenUrl(GetConstant("Url_Facebook"));
        }

        public static void ShowLinkedIn()
        {
            OpenUrl(GetConstant("Url_LinkedIn"));
        }

        public static void ShowContact()
        {
            OpenUrl(GetConstant("Url_Contact"));
        }

        /// <summary>
        /// Opens a web page or mail address with the system's opener
        /// </summary>
        public static void OpenUrl(string url)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                Process.Start("xdg-open", "\"" + url + "\"");
            else
                Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
        }
    }
}

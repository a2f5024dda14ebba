/*
 * Holds the program's settings in one lazily created instance. This covers the configurations, the
 * application, code smart, code template, hotkey and recently used settings, and a shared
 * configuration from App.SharedConfigurationFolder. LoadSettings reads every file, leaves the
 * shared configuration empty when no shared file exists, and then upgrades older settings. The
 * first read of App triggers LoadSettings, which also replaces the other fields. SaveSettings
 * writes everything back, and SharedConfigureMode guards editing of the shared configuration with
 * a lock file. The class also manages the run-at-startup registry value and keeps up to ten
 * timestamped backups of the settings files.
 */
namespace TALNENIX.Management
{
    #region Usings
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Windows.Forms;
    using System.Xml.Serialization;
    using Microsoft.Win32;
    using Properties;
    #endregion
    public class SettingsManager
    {
        #region Instance

        private static SettingsManager instance;

        public static SettingsManager Instance
        {
            get
            {
                // The instance is made on first use and then kept. The constructor only sets empty
                // configurations; loading waits until App is read or LoadSettings is called.
                if (instance == null)
                {
                    instance = new SettingsManager();
                }

                return instance;
            }
        }

        #endregion

        #region Constructor

        private SettingsManager()
        {
            // Config and SharedConfig are non-null from the start, while the other settings stay
            // null until LoadSettings runs.
            config = new ConfigurationSettings();
            sharedConfig = new ConfigurationSettings();
        }

        #endregion

        #region Properties

        private ConfigurationSettings config;

        public ConfigurationSettings Config { get
        {
            return config; 
        } }

        private TALNENIXSettings app;

        public TALNENIXSettings App
        {
            get
            {
                // A first read loads every settings file, not only the application settings, so it
                // also replaces config, codesmart and the rest.
                if (app == null)
                    LoadSettings();
                return app;
            }
            // The setter does not save; SaveSettings writes the value.
            set { app = value; }
        }

        private CodeSmartSettings codesmart;
        public CodeSmartSettings CodeSmart { get { return codesmart; } }

        private CodeTemplateSettings codetemplates;
        public CodeTemplateSettings CodeTemplates { get { return codetemplates; } }

        private HotkeySettings hotkeySettings;
        public HotkeySettings HotkeySettings { get { return hotkeySettings; } }

        private RecentlyUsedConfigurations recentlyUsed;
        public RecentlyUsedConfigurations RecentlyUsedConfigurations { get { return recentlyUsed; } }

        public event EventHandler OnUpdateRecentlyUsed;

        /// <summary>
        /// The shared configuration of App.SharedConfigurationFolder
        /// </summary>
        private ConfigurationSettings sharedConfig;
        public ConfigurationSettings SharedConfig { get { return sharedConfig; } }

        /// <summary>
        /// The lock file of the shared configuration folder while this instance edits the shared configuration
        /// </summary>
        private string sharedLockFile;

        /// <summary>
        /// Editing the shared configuration: takes the lock of the shared configuration folder
        /// </summary>
        public bool SharedConfigureMode
        {
            get { return sharedLockFile != null; }
            // Setting false releases the lock, and setting true while this instance already holds
            // it does nothing. Otherwise a lock file holding user@machine is created in the shared
            // folder. If that file already exists, a LockException names whoever wrote it.
            set
            {
                if (!value)
                {
                    UnlockSharedConfigMode();
                    return;
                }
                if (sharedLockFile != null)
                    return;

                string lockFile = Path.Combine(App.SharedConfigurationFolder, SharedLockFileName);
                try
                {
                    // created only where none is, so that of two instances one takes the lock
                    using (StreamWriter writer = new StreamWriter(new FileStream(lockFile, FileMode.CreateNew)))
                        writer.Write(Environment.UserName + "@" + Environment.MachineName);
                }
                catch (IOException) when (File.Exists(lockFile))
                {
                    // The catch filter lets only an IOException with the lock file present reach
                    // here. Others, such as one for a missing shared folder, propagate unchanged.
                    throw new LockException(string.Format("The shared configuration in {0} is being edited by {1}.", App.SharedConfigurationFolder, File.ReadAllText(lockFile)));
                }
                // The field is recorded only after the file was written, so a failed attempt
                // leaves SharedConfigureMode false.
                sharedLockFile = lockFile;
            }
        }

        /// <summary>
        /// The configuration copied in the configuration tree, to paste
        /// </summary>
        public static ConfigurationSetting Configuration { get; set; }

        public static bool HasConfiguration
        {
            get { return Configuration != null; }
        }

        public DateTime LastDateTimeCheckUpdates
        {
            // Both dates pass straight through to App, so reading them before any load triggers
            // LoadSettings.
            get { return App.LastDateTimeCheckUpdates; }
            set { App.LastDateTimeCheckUpdates = value; }
        }

        public DateTime NextDateTimeCheckUpdates
        {
            get { return App.NextDateTimeCheckUpdates; }
            set { App.NextDateTimeCheckUpdates = value; }
        }

        public bool RunAtStartup
        {
            get
            {
                // Registry.GetValue needs the hive in the key name, hence getKey(true). A missing
                // key or value gives null and so false.
                var value = (string)Registry.GetValue(getKey(true), Resources.ApplicationTitle, null);
                return value != null;
            }

            set
            {
                if (value)
                {
                    // The path is quoted so that one containing spaces is read as a single
                    // command.
                    Registry.SetValue(getKey(true), Resources.ApplicationTitle, string.Format("\"{0}\"", Application.ExecutablePath));
                }
                else
                {
                    // OpenSubKey is relative to the current-user hive and takes no hive name,
                    // hence getKey(false). It returns null when the key does not exist, and
                    // DeleteValue with false does not throw on a missing value.
                    RegistryKey registryKey = Registry.CurrentUser.OpenSubKey(getKey(false), true);
                    registryKey?.DeleteValue(Resources.ApplicationTitle, false);
                    registryKey?.Close();
                }
            }
        }

        private string getKey(bool includeRoot)
        {
            if (!includeRoot)
                return Resources.RegKeyRunTALNENIX;

            return Resources.RegKeyCurrentUser + "\\" + Resources.RegKeyRunTALNENIX;
        }

        #endregion

        #region Methods

        public bool SpecialKey(string key)
        {
            try
            {
                // With the default 0, a missing value in an existing key reads as 0 and a missing
                // key reads as null. Only a stored integer 1 gives true; a non-integer value makes
                // the cast throw, and the catch turns that into false.
                object value = Registry.GetValue(Resources.RegKeyCurrentUser + "\\" + Resources.RegKeySoftware, key, 0);
                if (value != null)
                    return ((int)value == 1);
                return false;
            }
            catch
            {
                return false;
            }
        }

        public void LoadSettings()
        {
            LoadSettings("");
        }

        public void LoadSettings(string ConfigFolder)
        {
            // Each file is read into a fresh default object passed by ref, and whatever
            // LoadXmlConfiguration leaves in it becomes the field.
            object loadedConfig = new ConfigurationSettings();
            TALNENIXFunctions.LoadXmlConfiguration(ref loadedConfig, Resources.FilenameConfigurationSettings);
            config = (ConfigurationSettings)loadedConfig;

            object loadedApp = new TALNENIXSettings();
            TALNENIXFunctions.LoadXmlConfiguration(ref loadedApp, Resources.FilenameApplicationSettings);
            app = (TALNENIXSettings)loadedApp;

            object loadedCodeSmart = new CodeSmartSettings();
            TALNENIXFunctions.LoadXmlConfiguration(ref loadedCodeSmart, Resources.FilenameCodeSmartSettings);
            codesmart = (CodeSmartSettings)loadedCodeSmart;

            object loadedCodeTemplates = new CodeTemplateSettings();
            TALNENIXFunctions.LoadXmlConfiguration(ref loadedCodeTemplates, Resources.FilenameCodeTemplateSettings);
            codetemplates = (CodeTemplateSettings)loadedCodeTemplates;

            object loadedHotkeys = new HotkeySettings();
            TALNENIXFunctions.LoadXmlConfiguration(ref loadedHotkeys, FilenameHotkeySettings);
            hotkeySettings = (HotkeySettings)loadedHotkeys;

            object loadedRecentlyUsed = new RecentlyUsedConfigurations();
            TALNENIXFunctions.LoadXmlConfiguration(ref loadedRecentlyUsed, FilenameRecentlyUsed);
            recentlyUsed = (RecentlyUsedConfigurations)loadedRecentlyUsed;

            sharedConfig = new ConfigurationSettings();
            // Reads the field app, not App, because App's getter would call LoadSettings again
            // while app is null. Without a folder setting or shared file, the shared configuration
            // stays empty.
            if (!string.IsNullOrEmpty(app.SharedConfigurationFolder) && File.Exists(SharedConfigurationFilename))
                sharedConfig = (ConfigurationSettings)LoadXml(typeof(ConfigurationSettings), SharedConfigurationFilename);

            // Runs last because it moves values between app, codesmart and codetemplates, which
            // must all be loaded first.
            UpgradeSettings();
        }

        public void AutoBackup()
        {
            CreateAutoBackup();
        }

        void UpgradeSettings()
        {
            // A Version of 0 is raised to 1; the change stays in memory until SaveSettings writes
            // it.
            if (config.Version == 0)
                config.Version = 1;

            // For application settings at version 0, the code smart and code template values move
            // out of app into their own objects, and app's copies are cleared so each value is
            // held in one place. Until the settings are saved, each load repeats this move from
            // the file.
            if (app.Version == 0)
            {
                codesmart.ActivateCtrlSpace = app.ActivateCtrlSpace;
                codesmart.ActivateDot = app.ActivateDot;
                codesmart.Settings = app.CodeSmartSettings;
                app.ActivateCtrlSpace = false;
                app.CodeSmartSettings = null;
                app.ActivateDot = false;

                codetemplates.Settings = app.CodeTemplateSettings;
                app.CodeTemplateSettings = null;

                app.Version = 1;

                codesmart.Version = 1;
                codetemplates.Version = 1;
            }

        }


        public void SaveSettings()
        {
            SaveSettings("");
        }

        /// <summary>
        /// Writes all six settings files. The shared configuration is written only by the bool
        /// overload.
        /// </summary>
        public void SaveSettings(string ConfigFolder)
        {
            TALNENIXFunctions.SaveXmlConfiguration(config, Resources.FilenameConfigurationSettings);
            TALNENIXFunctions.SaveXmlConfiguration(app, Resources.FilenameApplicationSettings);
            TALNENIXFunctions.SaveXmlConfiguration(codesmart, Resources.FilenameCodeSmartSettings);
            TALNENIXFunctions.SaveXmlConfiguration(codetemplates, Resources.FilenameCodeTemplateSettings);
            TALNENIXFunctions.SaveXmlConfiguration(hotkeySettings, FilenameHotkeySettings);
            TALNENIXFunctions.SaveXmlConfiguration(recentlyUsed, FilenameRecentlyUsed);
        }

        /// <summary>
        /// Saves the settings, and with shared the shared configuration too
        /// </summary>
        public void SaveSettings(bool shared)
        {
            SaveSettings("");
            if (shared)
                SaveXml(sharedConfig, SharedConfigurationFilename);
        }

        public void UnlockSharedConfigMode()
        {
            // Deletes only the lock this instance created. Calling it again, or with no lock held,
            // just clears the field.
            if (sharedLockFile != null)
                File.Delete(sharedLockFile);
            sharedLockFile = null;
        }

        /// <summary>
        /// Saves the recently used configurations and tells the menu
        /// </summary>
        public void UpdateRecentlyUsed()
        {
            // Saves only the recently used file, then raises the event; with no subscriber, only
            // the save happens.
            TALNENIXFunctions.SaveXmlConfiguration(recentlyUsed, FilenameRecentlyUsed);
            if (OnUpdateRecentlyUsed != null)
                OnUpdateRecentlyUsed(this, EventArgs.Empty);
        }

        /// <summary>
        /// The configuration with this id, in the configurations or the shared configurations
        /// </summary>
        public ConfigurationSetting FindConfiguration(string id)
        {
            // Searches the local configurations first, so a local configuration hides a shared one
            // with the same id.
            return FindConfiguration(id, config.ConfigurationSettingList) ?? FindConfiguration(id, sharedConfig.ConfigurationSettingList);
        }

        public ConfigurationSetting FindConfiguration(string id, List<ConfigurationSetting> list)
        {
            // Searches depth-first: each configuration is checked before its sub-configurations,
            // and the first match is returned. Every SubConfigurationSettingsList must be
            // non-null, since foreach over null throws.
            foreach (ConfigurationSetting setting in list)
            {
                if (setting.ConfigID == id)
                    return setting;
                ConfigurationSetting found = FindConfiguration(id, setting.SubConfigurationSettingsList);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>
        /// The kind of client the menu starts for a client (by its key, or by its executable when the key is unknown):
        /// Classic for fin.exe and finsql.exe, RTC for the Windows client
        /// </summary>
        public ClientType GetClientType(string client, string name)
        {
            // An unknown key gives a temporary ClientSetting whose Location is the executable
            // name, so ClientType() decides from that name. Any result other than RTC maps to
            // Classic.
            ClientSetting setting = config.ClientSettingsList.Find(c => c.Key == client) ?? new ClientSetting { Location = name };
            return setting.ClientType() == ClientType.RTC ? ClientType.RTC : ClientType.Classic;
        }

        /// <summary>
        /// Reads one configuration from its own file
        /// </summary>
        public ConfigurationSetting LoadConfig(string path)
        {
            return (ConfigurationSetting)LoadXml(typeof(ConfigurationSetting), path);
        }

        /// <summary>
        /// Writes one configuration to its own file
        /// </summary>
        public void ExportConfig(ConfigurationSetting setting, string path)
        {
            SaveXml(setting, path);
        }

        /// <summary>
        /// LoadXml and SaveXml use XmlSerializer directly on the given full path, whereas the other
        /// settings files go through TALNENIXFunctions with a resource file name.
        /// </summary>
        static object LoadXml(Type type, string path)
        {
            using (FileStream stream = File.OpenRead(path))
                return new XmlSerializer(type).Deserialize(stream);
        }

        static void SaveXml(object settings, string path)
        {
            // StreamWriter replaces any existing file at the path.
            using (StreamWriter writer = new StreamWriter(path))
                new XmlSerializer(settings.GetType()).Serialize(writer, settings);
        }

        const string FilenameHotkeySettings = "HotkeySettings.sbe";
        const string FilenameRecentlyUsed = "RecentlyUsed.sbe";
        const string SharedLockFileName = "ConfigurationSettings.lock";

        string SharedConfigurationFilename
        {
            get { return Path.Combine(App.SharedConfigurationFolder, Resources.FilenameConfigurationSettings); }
        }

        /// <summary>
        /// The settings file that is copied to and from another location (Dropbox): the configurations
        /// </summary>
        public string DbxFileName
        {
            get { return ConfigurationSettingsFilename; }
        }

        public string AutoBackupPath
        {
            get { return Path.Combine(BaseFolderPath, "Auto Backup"); }
        }

        string BaseFolderPath
        {
            get
            {
                // The path ends with a separator, so the *Filename properties below append a file
                // name with +. It takes the form ApplicationData\CompanyName\ProductName\.
                return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + Path.DirectorySeparatorChar
                       + Application.CompanyName + Path.DirectorySeparatorChar
                       + Application.ProductName + Path.DirectorySeparatorChar;
            }
        }

        public string ApplicationSettingsFilename
        {
            get
            {
                return BaseFolderPath + Resources.FilenameApplicationSettings;
            }
        }

        public string ConfigurationSettingsFilename
        {
            get
            {
                return BaseFolderPath + Resources.FilenameConfigurationSettings;
            }
        }

        public string CodeSmartSettingsFilename
        {
            get
            {
                return BaseFolderPath + Resources.FilenameCodeSmartSettings;
            }
        }

        public string CodeTemplateSettingsFilename
        {
            get
            {
                return BaseFolderPath + Resources.FilenameCodeTemplateSettings;
            }
        }

        private void CreateAutoBackup()
        {
            try
            {
                string folder = CreateAutoBackupPath();

                // Each file is copied into the new folder. File.Copy throws if a source is
                // missing, and the empty catch then ends the backup silently, which also skips the
                // pruning below.
                File.Copy(ApplicationSettingsFilename, folder + Path.DirectorySeparatorChar + Path.GetFileName(Instance.ApplicationSettingsFilename));
                File.Copy(ConfigurationSettingsFilename, folder + Path.DirectorySeparatorChar + Path.GetFileName(Instance.ConfigurationSettingsFilename));
                File.Copy(CodeTemplateSettingsFilename, folder + Path.DirectorySeparatorChar + Path.GetFileName(Instance.CodeTemplateSettingsFilename));
                File.Copy(CodeSmartSettingsFilename, folder + Path.DirectorySeparatorChar + Path.GetFileName(Instance.CodeSmartSettingsFilename));
                File.Copy(BaseFolderPath + FilenameHotkeySettings, Path.Combine(folder, FilenameHotkeySettings));

                string[] dirs = Directory.GetDirectories(AutoBackupPath);
                Array.Sort(dirs); // oldest first, by their time names
                // Keeps the ten newest folders: with 13 folders, indices 0 to 2 are deleted.
                if (dirs.Length > 10)
                {
                    for (int i = 0; i < dirs.Length - 10; i++)
                    {
                        // Directory.Delete without recursion needs an empty folder, so the files
                        // are deleted first. A folder that still holds a subfolder makes it throw
                        // into the empty catch.
                        string[] files = System.IO.Directory.GetFiles(dirs[i]);

                        foreach (string file in files)
                        {
                            File.Delete(file);
                        }

                        Directory.Delete(dirs[i]);
                    }
                }
            }
            catch (Exception)
            { }

        }

        private string CreateAutoBackupPath()
        {
            // Names in the yyyyMMdd HHmmssff format sort in time order as plain strings, which the
            // pruning in CreateAutoBackup relies on. CreateDirectory also creates the Auto Backup
            // folder itself if needed.
            string folder = Path.Combine(AutoBackupPath, DateTime.Now.ToString("yyyyMMdd HHmmssff"));

            if (!Directory.Exists(folder))
                Directory.CreateDirectory(folder);

            return folder;
        }
        #endregion
    }
}

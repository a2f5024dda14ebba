namespace TALNENIX.Management
{
    #region Usings
    using System;
    using System.IO;
    using System.Windows.Forms;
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
            config = new ConfigurationSettings();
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
            get { return app; }
            set { app = value; }
        }

        private CodeSmartSettings codesmart;
        public CodeSmartSettings CodeSmart { get { return codesmart; } }

        private CodeTemplateSettings codetemplates;
        public CodeTemplateSettings CodeTemplates { get { return codetemplates; } }

        public bool RunAtStartup
        {
            get
            {
                var value = (string)Registry.GetValue(getKey(true), Resources.ApplicationTitle, null);
                return value != null;
            }

            set
            {
                if (value)
                {
                    Registry.SetValue(getKey(true), Resources.ApplicationTitle, string.Format("\"{0}\"", Application.ExecutablePath));
                }
                else
                {
                    RegistryKey registryKey = Registry.CurrentUser.OpenSubKey(getKey(false), true);
                    registryKey.DeleteValue(Resources.ApplicationTitle);
                    registryKey.Close();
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
            object cfg = new ConfigurationSettings();
            TALNENIXFunctions.LoadXmlConfiguration(ref cfg, Resources.FilenameConfigurationSettings);
            config = (ConfigurationSettings)cfg;

            object cfg2 = new TALNENIXSettings();
            TALNENIXFunctions.LoadXmlConfiguration(ref cfg2, Resources.FilenameApplicationSettings);
            app = (TALNENIXSettings)cfg2;

            object cfg3 = new CodeSmartSettings();
            TALNENIXFunctions.LoadXmlConfiguration(ref cfg3, Resources.FilenameCodeSmartSettings);
            codesmart = (CodeSmartSettings)cfg3;

            object cfg4 = new CodeTemplateSettings();
            TALNENIXFunctions.LoadXmlConfiguration(ref cfg4, Resources.FilenameCodeTemplateSettings);
            codetemplates = (CodeTemplateSettings)cfg4;

            UpgradeSettings();
        }

        public void AutoBackup()
        {
            CreateAutoBackup();
        }

        void UpgradeSettings()
        {
            if (config.Version == 0)
                config.Version = 1;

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

        public void SaveSettings(string ConfigFolder)
        {
            TALNENIXFunctions.SaveXmlConfiguration(config, Resources.FilenameConfigurationSettings);
            TALNENIXFunctions.SaveXmlConfiguration(app, Resources.FilenameApplicationSettings);
            TALNENIXFunctions.SaveXmlConfiguration(codesmart, Resources.FilenameCodeSmartSettings);
            TALNENIXFunctions.SaveXmlConfiguration(codetemplates, Resources.FilenameCodeTemplateSettings);

        }

        string BaseFolderPath
        {
            get
            {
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

                File.Copy(ApplicationSettingsFilename, folder + Path.DirectorySeparatorChar + Path.GetFileName(Instance.ApplicationSettingsFilename));
                File.Copy(ConfigurationSettingsFilename, folder + Path.DirectorySeparatorChar + Path.GetFileName(Instance.ConfigurationSettingsFilename));
                File.Copy(CodeTemplateSettingsFilename, folder + Path.DirectorySeparatorChar + Path.GetFileName(Instance.CodeTemplateSettingsFilename));
                File.Copy(CodeSmartSettingsFilename, folder + Path.DirectorySeparatorChar + Path.GetFileName(Instance.CodeSmartSettingsFilename));

                string[] dirs = Directory.GetDirectories(Path.Combine(BaseFolderPath, "Auto Backup"));
                if (dirs.Length > 10)
                {
                    for (int i = 0; i < dirs.Length - 10; i++)
                    {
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
            string folder = Path.Combine(BaseFolderPath, "Auto Backup", DateTime.Now.ToString("yyyyMMdd hhmmssff"));

            if (!Directory.Exists(folder))
                Directory.CreateDirectory(folder);

            return folder;
        }
        #endregion
    }
}

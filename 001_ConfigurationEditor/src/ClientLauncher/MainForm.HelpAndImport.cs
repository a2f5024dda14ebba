using OptionsForms;
using ResourceStrings;
using TALNENIX.Management;
using TALNENIX.Properties;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace ClientLauncher
{
    /// <summary>
    /// Класс описывает главную форму приложения
    /// </summary>
    internal partial class MainForm : Form
    {
        #region Private API

        /// <summary>
        /// Обработчик события MouseDown значка в области уведомлений
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnNotifyIconMouseDown(object sender, MouseEventArgs e)
        {
            if(SettingsManager.Instance.App.LeftMouseOpen && e.Button == MouseButtons.Left)
            {
                ShowTrayMenu();
            }
        }

        /// <summary>
        /// Метод вызывает закрытый метод значка в области уведомлений
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowTrayMenu()
        {
            MethodInfo methodInfo = typeof(NotifyIcon).GetMethod(StringTable.GetString(7700), BindingFlags.Instance | BindingFlags.NonPublic);
            if(methodInfo == null) // Mono's NotifyIcon has no ShowContextMenu: show the menu as its right click does
                TrayMenu.Show(Cursor.Position);
            else
                methodInfo.Invoke(notifyIcon, null);
        }

        /// <summary>
        /// Обработчик события OnCheckUpdatesClick
        /// Проверяет наличие обновлений
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnCheckUpdatesClick(object sender, EventArgs e)
        {
            CheckUpdatesForm.CheckUpdates(this, (string)GetProductVersion());
        }

        /// <summary>
        /// Обработчик события OnEscapeKeyPress
        /// Закрывает форму по нажатию клавиши ESC
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnEscapeKeyPress(object sender, KeyPressEventArgs e)
        {
            if(e.KeyChar == (char)Keys.Escape)
            {
                SaveAndHide(true);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Обработчик события AutoCheckUpdatesWork
        /// Автоматическая проверка обновлений в отдельном потоке
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AutoCheckUpdatesWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                if(SettingsManager.Instance.App.AutoCheckUpdates)
                {
                    CheckUpdatesForm.AutoCheckUpdates((string)GetProductVersion());
                }
            }
            catch(Exception ex)
            {
                ExceptionHandler.ShowException(ex, false);
            }
        }

        /// <summary>
        /// Обработчик события OnAutoCheckCompleted
        /// Обновляет настройки проверки обновлений через 2 дня
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnAutoCheckCompleted(
          object sender,
          RunWorkerCompletedEventArgs e)
        {
            SettingsManager.Instance.LastDateTimeCheckUpdates = DateTime.Now;
            SettingsManager.Instance.NextDateTimeCheckUpdates = SettingsManager.Instance.LastDateTimeCheckUpdates.AddDays(2.0);
        }

        /// <summary>
        /// Обработчик события OnDonateClick
        /// Вызывает окно "Поддержать проект"
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnDonateClick(object sender, EventArgs e)
        {
            DonateFactory.ShowDonate();
        }

        /// <summary>
        /// Обработчик события OnFacebookClick
        /// Обработчик события OnLinkedInClick
        /// Обработчик события OnWebSiteClick
        /// Обработчик события OnContactClick
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnFacebookClick(object sender, EventArgs e)
        {
            AppHelper.ShowFacebook();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnLinkedInClick(object sender, EventArgs e)
        {
            AppHelper.ShowLinkedIn();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnWebSiteClick(object sender, EventArgs e)
        {
            AppHelper.ShowWebSite();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnContactClick(object sender, EventArgs e)
        {
            AppHelper.ShowContact();
        }

        /// <summary>
        /// Метод распаковывает пакет данных и импортирует из него настройки
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnImportSettingsClick(object sender, EventArgs e)
        {
            using OptionsDialog optionsDialog = new OptionsDialog();
            SetPreferences(optionsDialog, true);
            SetCodeTemplates(optionsDialog, true);
            SetConfigurations(optionsDialog, true);
            SetPrograms(optionsDialog, true);
            if(optionsDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            string applicationFolder = Path.GetDirectoryName(Application.ExecutablePath);
            if(applicationFolder == null)
            {
                return;
            }

            string unpackerPath = Path.Combine(applicationFolder, Resources.UnpackerFileName());
            using OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.DefaultExt = Resources.SettingsPackageExtension();
            openFileDialog.Filter = Resources.SettingsPackageFilter();
            openFileDialog.Title = Resources.ImportSettingsTitle();
            openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            if(openFileDialog.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            // Created empty: the unpacker writes the settings into it
            string tempFilePath = Path.GetTempFileName();
            try
            {
                using Process process = Process.Start(unpackerPath, string.Format(StringTable.GetString(7734), openFileDialog.FileName, tempFilePath));
                if(process != null)
                {
                    process.WaitForExit();
                }

                if(!File.Exists(tempFilePath) || new FileInfo(tempFilePath).Length == 0)
                {
                    return;
                }

                XmlDocument xmlDocument = new XmlDocument();
                xmlDocument.Load(tempFilePath);
                foreach(XmlNode childNode in xmlDocument.ChildNodes)
                {
                    ReadSettingsNode(childNode, GetPreferences(optionsDialog), GetCodeTemplates(optionsDialog), GetConfigurations(optionsDialog), GetPrograms(optionsDialog));
                }

                dockPanel.UpdatePanel();
            }
            finally
            {
                File.Delete(tempFilePath);
            }
        }

        /// <summary>
        /// Выполняет разбор элемента пакета данных <see cref="XmlNode" /></summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReadSettingsNode(
          XmlNode node,
          bool readAppSettings,
          bool readCodeTemplates,
          bool readConfigurations,
          bool readSubConfigurations)
        {
            foreach(XmlNode childNode in node.ChildNodes)
            {
                if(readAppSettings && AreStringsEqual(childNode.Name, Resources.ApplicationSettingsElement()))
                {
                    ReadAppSettings(childNode);
                    continue;
                }

                if(readConfigurations && (AreStringsEqual(childNode.Name, Resources.ConfigurationElement()) || AreStringsEqual(childNode.Name, Resources.ConfigurationSettingElement())))
                {
                    ReadConfigurationNode(childNode);
                    continue;
                }

                if(readCodeTemplates && AreStringsEqual(childNode.Name, Resources.CodeTemplateElement()))
                {
                    ReadCodeTemplate(childNode);
                    continue;
                }

                if(readSubConfigurations && AreStringsEqual(childNode.Name, Resources.SubConfigurationElement()))
                {
                    ReadConfigurationSetting(childNode);
                }
            }
        }

        /// <summary>
        /// Обрабатывает конфигурационный элемент <see cref="ConfigurationSetting" />
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReadConfigurationSetting(XmlNode node)
        {
            ConfigurationSetting importedSettingsFolder = (ConfigurationSetting)GetImportedSettingsFolder();
            ConfigurationSetting configurationSetting = new ConfigurationSetting();
            configurationSetting.Type = ConfigurationType.SubConfiguration;
            foreach(XmlNode childNode in node.ChildNodes)
            {
                if(AreStringsEqual(childNode.Name, Resources.NameElement()))
                {
                    configurationSetting.Name = childNode.InnerText;
                }
                else if(AreStringsEqual(childNode.Name, Resources.CommandLineElement()))
                {
                    configurationSetting.CommandLine = childNode.InnerText;
                }
                else if(AreStringsEqual(childNode.Name, Resources.ArgumentsElement()))
                {
                    configurationSetting.Arguments = childNode.InnerText;
                }
                else if(AreStringsEqual(childNode.Name, Resources.HotkeyElement()))
                {
                    configurationSetting.Hotkey = new Hotkey(childNode.InnerText);
                }
            }

            importedSettingsFolder.SubConfigurationSettingsList.Add(configurationSetting);
        }

        /// <summary>
        /// Возвращает конфигурационный элемент <see cref="ConfigurationSetting" />
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ConfigurationSetting GetOrCreateImportedSettingsFolder()
        {
            ConfigurationSetting configurationSetting = null;
            foreach(ConfigurationSetting setting in SettingsManager.Instance.Config.ConfigurationSettingList)
            {
                if(setting.Type == ConfigurationType.Configuration && AreStringsEqual(setting.Name, Resources.ImportedSettingsFolder()))
                {
                    configurationSetting = setting;
                    break;
                }
            }

            if(configurationSetting != null)
            {
                return configurationSetting;
            }

            configurationSetting = new ConfigurationSetting();
            configurationSetting.Type = ConfigurationType.Configuration;
            configurationSetting.Name = Resources.ImportedSettingsFolder();
            SettingsManager.Instance.Config.ConfigurationSettingList.Add(configurationSetting);
            return configurationSetting;
        }

        /// <summary>
        /// Обрабатывает конфигурационный элемент <see cref="CodeTemplateSetting" />
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReadCodeTemplate(XmlNode node)
        {
            CodeTemplateSetting setting = new CodeTemplateSetting();
            foreach(XmlNode childNode in node.ChildNodes)
            {
                if(AreStringsEqual(childNode.Name, Resources.NameElement()))
                {
                    setting.Name = childNode.InnerText;
                    setting.ToolTip = childNode.InnerText;
                }
                else if(AreStringsEqual(childNode.Name, Resources.CodeElement()))
                {
                    setting.Code = childNode.InnerText;
                }
                else if(AreStringsEqual(childNode.Name, Resources.HotkeyElement()))
                {
                    setting.Hotkey = new Hotkey(childNode.InnerText);
                }
            }

            SettingsManager.Instance.CodeTemplates.Settings.Add(setting);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReadAppSettings(XmlNode node)
        {
            TALNENIXSettings settings = (TALNENIXSettings)Deserialize(node, typeof(TALNENIXSettings));
            foreach(XmlNode childNode in node.ChildNodes)
            {
                PropertyInfo property = typeof(TALNENIXSettings).GetProperty(childNode.Name);
                if(property != null)
                {
                    property.SetValue(SettingsManager.Instance.App, property.GetValue(settings));
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReadConfigurationNode(XmlNode node, ConfigurationSetting parent)
        {
            foreach(XmlNode childNode in node.ChildNodes)
            {
                ReadConfigurationSetting(childNode, parent);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReadConfigurationSetting(XmlNode node, ConfigurationSetting parent)
        {
            parent.SubConfigurationSettingsList.Add((ConfigurationSetting)Deserialize(node, typeof(ConfigurationSetting)));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object Deserialize(XmlNode node, Type type)
        {
            using(XmlNodeReader reader = new XmlNodeReader(node))
            {
                return new XmlSerializer(type, new XmlRootAttribute(node.Name)).Deserialize(reader);
            }
        }

        /// <summary>
        /// Обрабатывает элемент конфигурации <see cref="XmlNode" />
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReadConfigurationNode(XmlNode node)
        {
            ConfigurationSetting configurationSetting = (ConfigurationSetting)GetImportedSettingsFolder();
            if(AreStringsEqual(node.Name, Resources.ConfigurationElement()))
            {
                ReadConfigurationNode(node, configurationSetting);
            }
            else if(AreStringsEqual(node.Name, Resources.ConfigurationSettingElement()))
            {
                ReadConfigurationSetting(node, configurationSetting);
            }
        }

        #endregion
    }
}

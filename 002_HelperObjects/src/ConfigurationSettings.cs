/*
 * Holds the two lists kept in a configurations settings file: the configurations and the client
 * settings. SettingsManager loads and saves it as XML and raises its inherited Version from 0 to
 * 1.
 */
namespace TALNENIX.Management
{
    #region Usings
    using System.Collections.Generic;
    #endregion
    public sealed class ConfigurationSettings : BaseSettings
    {
        private List<ConfigurationSetting> configurationSettingList;
        private List<ClientSetting> clientSettingList;
        /// <summary>
        /// Both lists start empty rather than null, so a new instance can be searched at once; the
        /// setters still accept null.
        /// </summary>
        public ConfigurationSettings()
        {
            configurationSettingList = new List<ConfigurationSetting>();
            clientSettingList = new List<ClientSetting>();
        }

        public List<ConfigurationSetting> ConfigurationSettingList
        {
            get
            {
                return configurationSettingList;
            }

            set
            {
                configurationSettingList = value;
            }
        }
        public List<ClientSetting> ClientSettingsList
        {
            get
            {
                return clientSettingList;
            }
            set
            {
                clientSettingList = value;
            }
        }

    }
}

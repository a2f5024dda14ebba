using System.Collections.Generic;

namespace TALNENIX.Management
{
    /// <summary>
    /// The configurations started last, the latest first
    /// </summary>
    public class RecentlyUsedConfigurations : BaseSettings
    {
        public RecentlyUsedConfigurations()
        {
            Settings = new List<RecentlyUsedConfiguration>();
        }

        public List<RecentlyUsedConfiguration> Settings { get; set; }

        /// <summary>
        /// Puts a configuration at the top of the list
        /// </summary>
        public void Add(string configId)
        {
            Remove(configId);
            Settings.Insert(0, new RecentlyUsedConfiguration { ConfigId = configId });
        }

        public void Remove(string configId)
        {
            Settings.RemoveAll(setting => setting.ConfigId == configId);
        }
    }

    public class RecentlyUsedConfiguration
    {
        public string ConfigId { get; set; }
    }
}

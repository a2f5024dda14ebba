using System;
using System.Data.SqlClient;

namespace TALNENIX.Management
{
    /// <summary>
    /// Dynamics NAV windows and databases
    /// </summary>
    public static partial class DynamicsNAVHelper
    {
        public static bool IsEditorWindow(IntPtr hWnd)
        {
            return TALNENIXFunctions.isEditorWindow(hWnd);
        }

        public static string ConnectionString(ConfigurationSetting setting)
        {
            return SqlFactory.ConnectionString(setting.Server, setting.Database, setting.NTAuthentication, setting.Username, setting.Password);
        }

        /// <summary>
        /// The companies of the configuration's database; none when it cannot be read
        /// </summary>
        public static object[] GetCompanies(ConfigurationSetting setting)
        {
            return ReadNames(setting, "SELECT [Name] FROM [Company]");
        }

        /// <summary>
        /// The profiles of the configuration's database; none when it cannot be read
        /// </summary>
        public static object[] GetProfiles(ConfigurationSetting setting)
        {
            return ReadNames(setting, "SELECT [Profile ID] FROM [Profile]");
        }

        static object[] ReadNames(ConfigurationSetting setting, string query)
        {
            try
            {
                return SqlFactory.ReadNames(ConnectionString(setting), query).ToArray();
            }
            catch (SqlException)
            {
                return new object[0];
            }
        }
    }
}

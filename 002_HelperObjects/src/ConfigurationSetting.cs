using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

namespace TALNENIX.Management
{
    public class ConfigurationSetting : IHotkey
    {
        List<ConfigurationSetting> subConfigurationSettingsList;
        ConfigurationType type;
        string name;
        string zupFileName;
        string client;
        ClientType clientType;
        string server;
        string database;
        int port;
        string profile;
        bool configure;
        NetType netType;
        string company;
        bool ntauthentication;
        string username;
        string password;
        Hotkey hotkey;
        bool inactive;

        string commandLine;
        string arguments;

        public ConfigurationSetting()
        {
            subConfigurationSettingsList = new List<ConfigurationSetting>();
        }

        public List<ConfigurationSetting> SubConfigurationSettingsList
        {
            get
            {
                return subConfigurationSettingsList;
            }
            set
            {
                subConfigurationSettingsList = value;
            }
        }
        public ConfigurationType Type
        {
            get
            {
                return type;
            }
            set
            {
                type = value;
            }
        }
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }
        public string ToolTip
        {
            get
            {
                return name;
            }
        }
        public string ZupFileName
        {
            get
            {
                return zupFileName;
            }
            set
            {
                zupFileName = value;
            }
        }

        public string Client
        {
            get
            {
                return client;
            }
            set
            {
                client = value;
            }
        }
        public ClientType ClientType
        {
            get
            {
                foreach (ClientSetting setting in SettingsManager.Instance.Config.ClientSettingsList)
                {
                    if (setting.Key == client)
                    {
                        clientType = setting.ClientType();
                        return clientType;
                    }
                }
                return clientType;
            }
            set
            {
                clientType = value;
            }
        }
        public string Server
        {
            get
            {
                return server;
            }
            set
            {
                server = value;
            }
        }
        public string Database
        {
            get
            {
                return database;
            }
            set
            {
                database = value;
            }
        }
        public string Profile
        {
            get
            {
                return profile;
            }
            set
            {
                profile = value;
            }
        }
        public bool Configure
        {
            get
            {
                return configure;
            }
            set
            {
                configure = value;
            }
        }
        public int Port
        {
            get
            {
                return port;
            }
            set
            {
                port = value;
            }
        }
        public NetType NetType
        {
            get
            {
                return netType;
            }
            set
            {
                netType = value;
            }
        }
        public string Company
        {
            get
            {
                return company;
            }
            set
            {
                company = value;
            }
        }
        public bool NTAuthentication
        {
            get
            {
                return ntauthentication;
            }
            set
            {
                ntauthentication = value;
            }
        }
        public string Username
        {
            get
            {
                return username;
            }
            set
            {
                username = value;
            }
        }
        public string Password
        {
            get
            {
                return password;
            }
            set
            {
                password = value;
            }
        }
        public Hotkey Hotkey
        {
            get
            {
                return hotkey;
            }
            set
            {
                hotkey = value;
            }
        }
        public HotkeyType HotkeyType
        {
            get
            {
                if (type == ConfigurationType.DynamicsNAV)
                    return HotkeyType.DynamicsNAV;
                else
                    return HotkeyType.ThirdParty;
            }
        }
        public bool Inactive
        {
            get
            {
                return inactive;
            }
            set
            {
                inactive = value;
            }
        }
        public string CommandLine
        {
            get
            {
                return commandLine;
            }
            set
            {
                commandLine = value;
            }
        }
        public string Arguments
        {
            get
            {
                if (Type == ConfigurationType.DynamicsNAV)
                {
                    string parameters = "";

                    if (clientType == ClientType.RTC)
                    {
                        parameters = string.Format(@"DynamicsNAV://{0}:{1}/{2}/", server, port, database);
                        if (!string.IsNullOrEmpty(company))
                            parameters += string.Format(@"""{0}""/", Uri.EscapeUriString(company));
                        if (!string.IsNullOrWhiteSpace(profile))
                            parameters += string.Format(@" -profile:""{0}""", profile);
                        if (configure)
                            parameters += " -configure";
                    }
                    else
                    {
                        //Check if there is a zup file or not
                        if (zupFileName != "" && zupFileName != null)
                            parameters = string.Format(Properties.Resources.ZupParameter, Path.Combine(SettingsManager.Instance.App.ZupFolder, zupFileName), BuildDimensions(System.Windows.Forms.Screen.PrimaryScreen.Bounds));
                        else
                            parameters = string.Format(Properties.Resources.ZupParameter, Path.Combine(SettingsManager.Instance.App.ZupFolder, name), BuildDimensions(System.Windows.Forms.Screen.PrimaryScreen.Bounds));

                        //Check if this should use NT or SQL Authentication 
                        if (ntauthentication || clientType == ClientType.SQL)
                            parameters += "," + string.Format(Properties.Resources.NTAuthenticationParameter, Convert.ToInt32(ntauthentication));


                        //If it was specified to set a default company then add that as well
                        if (company != null && company!="")
                            parameters += "," + string.Format(Properties.Resources.CompanyParameter, company);

                        //Add the server and database selection
                        if (clientType == ClientType.SQL)
                            parameters += "," + string.Format(Properties.Resources.DatabaseParameter, database) + "," + string.Format(Properties.Resources.SqlServerParameter, server);
                        else
                        {
                            if (database != null && database!="")
                                parameters += "," + string.Format(Properties.Resources.DatabaseParameter, database);

                            if (server != null && server != "")
                            {
                                if (netType == NetType.TCP && port != 0)
                                    parameters += "," + string.Format(Properties.Resources.NativeServerInclPortParameter, server, port, netType);
                                else
                                    parameters += "," + string.Format(Properties.Resources.NativeServerExclPortParameter, server, netType);
                            }
                        }
                    }

                    return parameters;
                }
                else
                    return arguments;
            }
            set
            {
                arguments = value;
            }
        }

        private string BuildDimensions(Rectangle rect)
        {
            return string.Format("{0}x{1}",rect.Width,rect.Height);
        }
    }
}

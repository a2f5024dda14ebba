/*
 * Describes one launchable entry: either a Dynamics NAV connection (servers, database, company,
 * credentials, client keys) or a third-party command line, plus nested sub-configurations. It is
 * copied through XmlSerializer using its public properties. Client holds one or more ClientSetting
 * keys separated by ";". FindClient resolves them against the client list of SettingsManager to
 * give the classic or Windows client, its name and its icon. The Arguments getter turns the fields
 * into a command line for the stored client type. StartClient dispatches a Target to
 * ClientManager, the workbench or a browser, then records the entry as recently used.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace TALNENIX.Management
{
    public class ConfigurationSetting : IHotkey
    {
        /// <summary>
        /// Nested configurations; NewIds walks this list so that copies get fresh ids all the way
        /// down.
        /// </summary>
        List<ConfigurationSetting> subConfigurationSettingsList;
        ConfigurationType type;
        string name;
        string zupFileName;
        string client;
        /// <summary>
        /// Cached type. The ClientType getter refreshes it from a matching ClientSetting, while
        /// Arguments reads the field directly, so Arguments sees the last refresh or assignment.
        /// </summary>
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

        /// <summary>
        /// A new GUID string for each instance, used as the key in the recently used list.
        /// </summary>
        string configID;
        string serviceTier;
        string instanceName;
        string configFileName;
        bool runAsAdministrator;
        bool useOldEditor;
        bool generateSymbolReference;
        string webServer;
        string webPort;
        string webInstanceName;
        string helpServerName;
        string helpPortNo;
        string tenant;
        string sourceControlFolder;
        MenuDefault menuDefault;

        public ConfigurationSetting()
        {
            subConfigurationSettingsList = new List<ConfigurationSetting>();
            configID = Guid.NewGuid().ToString();
        }

        /// <summary>
        /// A copy of a configuration and its sub-configurations, with new ids
        /// </summary>
        public static ConfigurationSetting FromConfiguration(ConfigurationSetting configuration)
        {
            // The XML round trip gives a deep copy, including the sub-configuration list, unlike
            // MemberwiseClone.
            XmlSerializer serializer = new XmlSerializer(typeof(ConfigurationSetting));
            StringWriter writer = new StringWriter();
            serializer.Serialize(writer, configuration);
            ConfigurationSetting copy = (ConfigurationSetting)serializer.Deserialize(new StringReader(writer.ToString()));
            // Without this the copy would keep the original's ConfigID, and both would share one
            // recently used entry.
            copy.NewIds();
            return copy;
        }

        void NewIds()
        {
            configID = Guid.NewGuid().ToString();
            foreach (ConfigurationSetting setting in subConfigurationSettingsList)
                setting.NewIds();
        }

        public string ConfigID
        {
            get { return configID; }
            set { configID = value; }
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

        /// <summary>
        /// The zup file the classic client uses: ZupFileName, or the name when none is given
        /// </summary>
        public string FileNameZupFile
        {
            // Example: with no zupFileName and name "Dev", the result is "Dev".
            get { return string.IsNullOrEmpty(zupFileName) ? name : zupFileName; }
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
        /// <summary>
        /// Only a setting whose key equals the Client string as a whole refreshes the cache.
        /// Otherwise the stored value is returned, coming from the setter, from XML or from an
        /// earlier refresh.
        /// </summary>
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
        /// <summary>
        /// The executables of the configuration's clients (Client holds their keys), separated by ";"
        /// </summary>
        public string ClientId
        {
            // Example: Client "A;B", where A is at C:\a.exe and B has no setting, gives
            // "C:\a.exe;". The empty slot keeps positions aligned with the keys.
            get
            {
                List<string> locations = new List<string>();
                foreach (string key in Clients)
                {
                    ClientSetting setting = SettingsManager.Instance.Config.ClientSettingsList.Find(c => c.Key == key);
                    locations.Add(setting == null ? "" : setting.Location);
                }
                return string.Join(";", locations);
            }
        }

        string[] Clients
        {
            // Example: "A;;B" gives A and B, while null or "" gives an empty array.
            get { return (client ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries); }
        }

        /// <summary>
        /// The first of the configuration's clients that is a Windows client (or a classic client)
        /// </summary>
        ClientSetting FindClient(bool windows)
        {
            // Keys are tried in the order written, so the first key of the requested kind wins,
            // and keys without a setting are skipped. Classic means any type that is not RTC, that
            // is Native or SQL.
            foreach (string key in Clients)
            {
                ClientSetting setting = SettingsManager.Instance.Config.ClientSettingsList.Find(c => c.Key == key);
                if (setting != null && (setting.ClientType() == ClientType.RTC) == windows)
                    return setting;
            }
            return null;
        }

        public bool IsClassicClient
        {
            get { return FindClient(false) != null; }
        }
        public bool IsWindowsClient
        {
            get { return FindClient(true) != null; }
        }
        /// <summary>
        /// The Windows client is Dynamics NAV 2013 (7.0) or later
        /// </summary>
        public bool IsNav70
        {
            get
            {
                ClientSetting setting = FindClient(true);
                Version version;
                // Version.TryParse needs at least major.minor, so "7" alone or unparsable text
                // gives false; "7.1.0" gives true and "6.0" gives false.
                return setting != null && Version.TryParse(setting.Version, out version) && version.Major >= 7;
            }
        }
        public bool IsMenuClassicClient
        {
            // The classic client goes in the menu only for the Embedded and MstscAdmin defaults;
            // the Windows client, below, only for Embedded and VmConnect.
            get { return IsClassicClient && (menuDefault == MenuDefault.Embedded || menuDefault == MenuDefault.MstscAdmin); }
        }
        public bool IsMenuWindowsClient
        {
            get { return IsWindowsClient && (menuDefault == MenuDefault.Embedded || menuDefault == MenuDefault.VmConnect); }
        }
        public bool IsWorkbench
        {
            get { return menuDefault == MenuDefault.Console; }
        }
        public string ClassicClientName
        {
            get { ClientSetting setting = FindClient(false); return setting == null ? "" : setting.Key; }
        }
        public string WindowsClientName
        {
            get { ClientSetting setting = FindClient(true); return setting == null ? "" : setting.Key; }
        }
        public Bitmap ClassicClientBitmap
        {
            get { ClientSetting setting = FindClient(false); return setting == null ? null : IconOf(setting.Location); }
        }
        public Bitmap WindowsClientBitmap
        {
            get { ClientSetting setting = FindClient(true); return setting == null ? null : IconOf(setting.Location); }
        }
        /// <summary>
        /// The debugger runs in the Windows client
        /// </summary>
        public Bitmap DebuggerBitmap
        {
            get { return WindowsClientBitmap; }
        }
        public Bitmap ThirdPartyBitmap
        {
            get { return IconOf(commandLine); }
        }

        static Bitmap IconOf(string path)
        {
            // Returns null when the path is empty or the file is missing. The Icon is disposed
            // after conversion, so the caller owns the returned Bitmap.
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
                return null;
            using (Icon icon = Icon.ExtractAssociatedIcon(path))
                return icon.ToBitmap();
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
        public string ServiceTier
        {
            get { return serviceTier; }
            set { serviceTier = value; }
        }
        public string InstanceName
        {
            get { return instanceName; }
            set { instanceName = value; }
        }
        public string ConfigFileName
        {
            get { return configFileName; }
            set { configFileName = value; }
        }
        public bool RunAsAdministrator
        {
            get { return runAsAdministrator; }
            set { runAsAdministrator = value; }
        }
        public bool UseOldEditor
        {
            get { return useOldEditor; }
            set { useOldEditor = value; }
        }
        public bool GenerateSymbolReference
        {
            get { return generateSymbolReference; }
            set { generateSymbolReference = value; }
        }
        public string WebServer
        {
            get { return webServer; }
            set { webServer = value; }
        }
        public string WebPort
        {
            get { return webPort; }
            set { webPort = value; }
        }
        public string WebInstanceName
        {
            get { return webInstanceName; }
            set { webInstanceName = value; }
        }
        public string HelpServerName
        {
            get { return helpServerName; }
            set { helpServerName = value; }
        }
        public string HelpPortNo
        {
            get { return helpPortNo; }
            set { helpPortNo = value; }
        }
        public string Tenant
        {
            get { return tenant; }
            set { tenant = value; }
        }
        public string SourceControlFolder
        {
            get { return sourceControlFolder; }
            set { sourceControlFolder = value; }
        }
        public MenuDefault MenuDefault
        {
            get { return menuDefault; }
            set { menuDefault = value; }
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
                // Every type other than DynamicsNAV, folders and separators included, counts as a
                // third-party hotkey.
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
                // For DynamicsNAV the stored arguments are ignored and the line is rebuilt from
                // the current fields on every read; other types return what was set.
                if (Type == ConfigurationType.DynamicsNAV)
                {
                    // RTC order: address, company, profile, then -configure. Classic order: zup
                    // path with the primary screen size, the NT flag, company, then database and
                    // server.
                    string parameters = "";

                    // Reads the field, not the ClientType property, so ClientManager.StartClient
                    // or the getter must have stored the right type first.
                    if (clientType == ClientType.RTC)
                    {
                        parameters = string.Format(@"DynamicsNAV://{0}/", ServiceTierAddress);
                        if (!string.IsNullOrEmpty(company))
                            parameters += string.Format(@"""{0}""/", Uri.EscapeUriString(company));
                        // Whitespace-only profiles are skipped, whereas company is skipped only
                        // when null or empty.
                        if (!string.IsNullOrWhiteSpace(profile))
                            parameters += string.Format(@" -profile:""{0}""", profile);
                        if (configure)
                            parameters += " -configure";
                    }
                    else
                    {
                        //The zup file and the screen size
                        parameters = string.Format(Properties.Resources.ZupParameter, Path.Combine(SettingsManager.Instance.App.ZupFolder, FileNameZupFile), BuildDimensions(System.Windows.Forms.Screen.PrimaryScreen.Bounds));

                        //Check if this should use NT or SQL Authentication 
                        if (ntauthentication || clientType == ClientType.SQL)
                            parameters += "," + string.Format(Properties.Resources.NTAuthenticationParameter, Convert.ToInt32(ntauthentication));


                        //If it was specified to set a default company then add that as well
                        if (company != null && company!="")
                            parameters += "," + string.Format(Properties.Resources.CompanyParameter, company);

                        //Add the server and database selection
                        if (clientType == ClientType.SQL)
                            parameters += "," + string.Format(Properties.Resources.DatabaseParameter, database) + "," + string.Format(Properties.Resources.SqlServerParameter, server, database, ntauthentication);
                        else
                        {
                            // Native client: database and server are each optional, and an empty
                            // value adds nothing.
                            if (database != null && database!="")
                                parameters += "," + string.Format(Properties.Resources.DatabaseParameter, database);

                            if (server != null && server != "")
                            {
                                // The port is added only for TCP, or its HTTP alias, with a
                                // non-zero port; otherwise the server goes without one.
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

        /// <summary>
        /// server:port/instance of the Windows client's service tier (older entries kept them in Server and Database)
        /// </summary>
        string ServiceTierAddress
        {
            get
            {
                // Example: with serviceTier and instanceName both empty, server "old", port 8000
                // and database "Inst" give "old:8000/Inst".
                bool older = string.IsNullOrEmpty(serviceTier) && string.IsNullOrEmpty(instanceName);
                return string.Format("{0}:{1}/{2}", older ? server : serviceTier, port, older ? database : instanceName);
            }
        }

        /// <summary>
        /// Starts what the target names; a company or profile given is used instead of the configuration's,
        /// an index picks the configuration's client by its position (-1: the first of the target's kind)
        /// </summary>
        public void StartClient(Target target, string company = null, string profile = null, int index = -1)
        {
            ConfigurationSetting setting = this;
            // The overrides go to a shallow copy, so the stored configuration keeps its own
            // company and profile; the copy still shares the sub-configuration list.
            if (company != null || profile != null)
            {
                setting = (ConfigurationSetting)MemberwiseClone();
                setting.company = company ?? this.company;
                setting.profile = profile ?? this.profile;
            }
            // index counts positions in the key list of Client; an index past its end throws
            // IndexOutOfRangeException.
            string key = index < 0 ? null : Clients[index];
            string debugger = string.Format(@"-consolemode -shownavigationpage:0 ""DynamicsNAV://{0}//debug""", ServiceTierAddress);
            switch (target)
            {
                case Target.ClassicClient:
                    // An explicit key wins; otherwise the first key of that kind is used, which
                    // may be empty and then ends in the no-client message.
                    ClientManager.Instance.StartClient(setting, key ?? ClassicClientName, null);
                    break;
                case Target.WindowsClient:
                    ClientManager.Instance.StartClient(setting, key ?? WindowsClientName, null);
                    break;
                case Target.Workbench:
                    WorkbenchFactory.StartNewWorkbench(setting);
                    break;
                case Target.DataGateway:
                    ClientManager.Instance.StartWebClient(setting);
                    break;
                case Target.ErrorReport:
                    // ErrorReport and Utilities start the Windows client with the debugger line
                    // instead of the configuration's Arguments; Utilities also opens the web
                    // client.
                    ClientManager.Instance.StartClient(setting, key ?? WindowsClientName, debugger);
                    break;
                case Target.Utilities:
                    ClientManager.Instance.StartClient(setting, key ?? WindowsClientName, debugger);
                    ClientManager.Instance.StartWebClient(setting);
                    break;
                case Target.DataImport:
                    AppHelper.OpenUrl(string.Format("http://{0}:{1}/", helpServerName, helpPortNo));
                    break;
                case Target.RemoteServer:
                    ClientManager.Instance.StartRemoteDesktop(server);
                    break;
                case Target.RemoteServiceTier:
                    ClientManager.Instance.StartRemoteDesktop(serviceTier);
                    break;
                default:
                    // Any other target starts the configuration through CreateProcess with its own
                    // Client key and Arguments.
                    ClientManager.Instance.CreateProcess(setting);
                    break;
            }
            // Reached for every target, even after a no-client message; the copy, if one was made,
            // holds the same configID.
            SettingsManager.Instance.RecentlyUsedConfigurations.Add(configID);
            SettingsManager.Instance.UpdateRecentlyUsed();
        }

        private string BuildDimensions(Rectangle rect)
        {
            // Example: a 1920 by 1080 screen gives "1920x1080".
            return string.Format("{0}x{1}",rect.Width,rect.Height);
        }
    }
}

/*
 * Launches configured clients and keeps a list of the ones it started, so a client can be refused
 * to a second configuration that has no server. Callers use the lazily created
 * ClientManager.Instance. StartClient resolves a client key to a ClientSetting and stores its kind
 * in the configuration, so that the Arguments getter builds the right command line; CreateProcess
 * then starts the executable. For non-Windows clients it waits for a window, registers the Process
 * in a Client record and subscribes to Exited. RemoveProcess then drops the entry on another
 * thread, which is why every access to the list locks it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using TALNENIX.Win32;

namespace TALNENIX.Management
{
    /// <summary>
    /// Record tying a started process to the client setting and the configuration it was launched
    /// with; AddProcess fills in all three.
    /// </summary>
    public class Client
    {
        ClientSetting setting;
        Process application;
        ConfigurationSetting config;

        public ClientSetting Setting
        {
            get
            {
                return setting;
            }
            set
            {
                setting = value;
            }
        }
        public Process Application
        {
            get
            {
                return application;
            }
            set
            {
                application = value;
            }
        }
        public ConfigurationSetting Config
        {
            get
            {
                return config;
            }
            set
            {
                config = value;
            }
        }
    }
    public class ClientManager
    {
        static ClientManager instance;
        /// <summary>
        /// Started clients, guarded by lock(clients) because Exited handlers remove entries on
        /// another thread.
        /// </summary>
        List<Client> clients;

        public static ClientManager Instance
        {
            get
            {
                if (instance == null)
                    instance = new ClientManager();
                return instance;
            }
        }

        ClientManager()
        {
            clients = new List<Client>();
        }

        public void AddProcess(ClientSetting setting, ConfigurationSetting config, Process application)
        {
            Client client = new Client();
            client.Setting = setting;
            client.Config = config;
            client.Application = application;

            lock (clients)
                clients.Add(client);
        }
        public void RemoveProcess(Process application)
        {
            //Called when a client exits, on a thread of its own
            lock (clients)
            {
                // Removing inside the foreach works only because the loop breaks right after it;
                // going on with the enumeration after Remove would throw.
                foreach (Client client in clients)
                {
                    // Matches by Process reference, which is the object Exited passes as sender.
                    if (client.Application == application)
                    {
                        clients.Remove(client);
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Only configurations without a Server are limited. The result is false when a tracked
        /// process uses the same ClientSetting under a different configuration object that also has
        /// no Server. Example: A and B both lack a Server and use client X, with X running for A;
        /// then IsAvailable(X, B) is false and IsAvailable(X, A) is true. A configuration with a
        /// Server always gets true.
        /// </summary>
        public bool IsAvailable(ClientSetting setting, ConfigurationSetting config)
        {
            //Check if there is a process running with that client setting
            if (config.Server == null || config.Server == "")
            {
                lock (clients)
                {
                    foreach (Client client in clients)
                    {
                        if (client.Setting == setting)             //Check if the configurations match, if this process is using the same database then ofcourse the same client has to be used
                        {
                            if (client.Config.Server == null || client.Config.Server == "")
                            {
                                // Compares references; ConfigurationSetting defines no equality of
                                // its own.
                                if (client.Config != config)
                                    return false;
                            }
                        }
                    }
                }
            }
            return true;
        }
        public bool IsRunning(ClientSetting setting)
        {
            lock (clients)
            {
                foreach (Client client in clients)
                {
                    if (client.Setting == setting)
                        return true;
                }
            }
            return false;
        }
        public ConfigurationSetting GetConfigFromProcess(Process process)
        {
            lock (clients)
            {
                foreach (Client client in clients)
                {
                    // Compared by Id rather than by reference, so a Process object obtained
                    // separately for the same running program also matches.
                    if (client.Application.Id == process.Id)
                        return client.Config;
                }
            }
            return null;
        }

        public void StartClassicClient(ConfigurationSetting config)
        {
            // ClassicClientName is empty when the configuration has no classic client; for a
            // DynamicsNAV configuration that ends in the no-client message.
            StartClient(config, config.ClassicClientName, null);
        }
        public void StartWindowsClient(ConfigurationSetting config)
        {
            StartClient(config, config.WindowsClientName, null);
        }
        public void StartWebClient(ConfigurationSetting config)
        {
            AppHelper.OpenUrl(string.Format("http://{0}:{1}/{2}/WebClient/", config.WebServer, config.WebPort, config.WebInstanceName));
        }
        /// <summary>
        /// Starts the configuration's client of that key, with the arguments given or those the configuration builds for its kind
        /// </summary>
        public void StartClient(ConfigurationSetting config, string client, string arguments)
        {
            ClientSetting setting = SettingsManager.Instance.Config.ClientSettingsList.Find(c => c.Key == client);
            // Must come before CreateProcess, because the Arguments getter reads the stored type
            // to choose between the Windows and the classic command line; an unknown key leaves
            // the previous type in place.
            if (setting != null)
                config.ClientType = setting.ClientType();
            CreateProcess(config, client, arguments);
        }
        public void StartRemoteDesktop(string machine)
        {
            // Only the host part is kept: "host\INST" and "host:1234" both give /v:host. A null
            // machine throws.
            Process.Start("mstsc.exe", "/v:" + machine.Split('\\', ':')[0]);
        }

        public void CreateProcess(ConfigurationSetting config, string client = null, string arguments = null)
        {
            if (config.Type == ConfigurationType.ThirdParty)
            {
                ProcessStartInfo process = new ProcessStartInfo(config.CommandLine, config.Arguments);
                // A command line containing "://" is opened as a URL, and its Arguments are not
                // used; types other than ThirdParty and DynamicsNAV start nothing.
                if (config.CommandLine.Contains("://"))
                    AppHelper.OpenUrl(config.CommandLine);
                else
                    Process.Start(process);
            }
            else if (config.Type == ConfigurationType.DynamicsNAV)
            {
                ProcessStartInfo process = new ProcessStartInfo();
                ClientSetting clientSetting = null;
                // Takes the first setting whose key matches and that IsAvailable allows; an
                // explicit client key wins over config.Client.
                foreach (ClientSetting setting in SettingsManager.Instance.Config.ClientSettingsList)
                {
                    if (setting.Key.Equals(client ?? config.Client) && IsAvailable(setting, config))
                    {
                        clientSetting = setting;
                        break;
                    }
                }
                if (clientSetting != null)
                {
                    process.FileName = clientSetting.Location;
                    // A null arguments value falls back to the configuration's Arguments, which
                    // DynamicsNAV configurations build from their fields.
                    process.Arguments = arguments ?? config.Arguments;
                    if (config.RunAsAdministrator)
                        process.Verb = "runas";
                    Process runningProcess = System.Diagnostics.Process.Start(process);

                    // Windows (RTC) clients are started but never tracked or given credentials.
                    if (config.ClientType != ClientType.RTC)
                    {
                        try
                        {
                            IntPtr winHandle = IntPtr.Zero;
                            int tries = 0;
                            // Try 1 checks at once, and tries 2 to 100 each sleep 100 ms, about
                            // 9.9 seconds in all. Giving up returns before registration, so such a
                            // process is not tracked and gets no Exited handler.
                            while (winHandle == IntPtr.Zero)
                            {
                                //Wait until the application is in idle before trying to get the handle, for a window at most 10 seconds
                                if (!runningProcess.WaitForInputIdle() || ++tries > 100)
                                    return;
                                if (tries > 1)
                                    System.Threading.Thread.Sleep(100);

                                //Refresh the process info and retry to get the handle
                                runningProcess.Refresh();
                                winHandle = WinAPI.GetWindow(runningProcess.MainWindowHandle, (int)UnmanagedConstants.GetWindow_Cmd.GW_ENABLEDPOPUP);
                            }
                            //Wait until we get notification if the process has exited
                            runningProcess.EnableRaisingEvents = true;
                            // Subscribed only once a handle was found; process_Exited then removes
                            // the entry.
                            runningProcess.Exited += new EventHandler(process_Exited);

                            //Add this process to the list
                            AddProcess(clientSetting, config, runningProcess);

                            //Perform the credential insert unless it uses NT Authentication
                            if (!config.NTAuthentication)
                                TALNENIXFunctions.InsertCredentials(winHandle);
                        }
                        catch
                        {
                            //If the process is starting with login page(as in 3.70a) or if nav is not installed properly
                            //there is no window handle. So in these cases don't do anything.
                        }
                    }
                }
                else
                    Messages.Message(FocusWindow, Properties.Resources.NoMoreClientsAvailable, client ?? config.Client);
            }
        }

        /// <summary>
        /// sender is the Process that exited, the same object AddProcess stored.
        /// </summary>
        private void process_Exited(object sender, EventArgs e)
        {
            RemoveProcess((Process)sender);
        }

        private IWin32Window FocusWindow
        {
            get
            {
                // Wraps whatever window is in the foreground at the moment of the call and uses it
                // as owner of the message box.
                return new UnmanagedWindow(WinAPI.GetForegroundWindow());
            }
        }

    }
}

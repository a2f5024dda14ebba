using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace TALNENIX.Management
{
    /// <summary>
    /// A SQL Server instance as the SQL Server Browser (UDP port 1434) describes it
    /// </summary>
    public class SqlServerInfo
    {
        public string ServerName { get; private set; }
        public string InstanceName { get; private set; }
        public string Version { get; private set; }
        public string Address { get; private set; }
        public string TcpPort { get; private set; }
        public string NamedPipe { get; private set; }
        public bool IsClustered { get; private set; }

        public override string ToString()
        {
            return InstanceName == "" || InstanceName == "MSSQLSERVER" ? ServerName : ServerName + "\\" + InstanceName;
        }

        /// <summary>
        /// The instances whose browsers answer the request sent to the SqlBrowserAddress setting within a second
        /// </summary>
        public static List<SqlServerInfo> Seek()
        {
            List<SqlServerInfo> servers = new List<SqlServerInfo>();
            using (UdpClient client = new UdpClient())
            {
                client.EnableBroadcast = true;
                client.Client.ReceiveTimeout = 1000;
                client.Send(new byte[] { 2 }, 1, Properties.Settings.Default.SqlBrowserAddress, 1434);
                IPEndPoint sender = null;
                try
                {
                    while (true)
                    {
                        byte[] answer = client.Receive(ref sender);
                        foreach (string instance in Encoding.ASCII.GetString(answer, 3, answer.Length - 3).Split(new[] { ";;" }, StringSplitOptions.RemoveEmptyEntries))
                            servers.Add(Parse(instance, sender.Address.ToString()));
                    }
                }
                catch (SocketException)
                {
                }
            }
            return servers;
        }

        static SqlServerInfo Parse(string instance, string address)
        {
            Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            string[] parts = instance.Split(';');
            for (int i = 0; i + 1 < parts.Length; i += 2)
                values[parts[i]] = parts[i + 1];
            Func<string, string> value = key => values.ContainsKey(key) ? values[key] : "";
            return new SqlServerInfo
            {
                ServerName = value("ServerName"),
                InstanceName = value("InstanceName"),
                Version = value("Version"),
                Address = address,
                TcpPort = value("tcp"),
                NamedPipe = value("np"),
                IsClustered = value("IsClustered") == "Yes"
            };
        }
    }
}

/*
 * Describes one installed client: the key that configurations refer to, the executable location
 * and a version string. Each value is stored through BaseSetting's toXml and read back through
 * toText. ClientType() classifies the client by its executable's file name. ConfigurationSetting
 * and ClientManager use that class to build command lines and to decide which clients to track.
 */
using System;
using System.IO;

namespace TALNENIX.Management
{
    public class ClientSetting : BaseSetting
    {
        string key;        
        string location;
        string version;

        public string Key
        {
            get
            {
                return toText(key);
            }
            set
            {
                key = toXml(value);
            }
        }
        public string Location
        {
            get
            {
                return toText(location);
            }
            set
            {
                location = toXml(value);
            }
        }
        public string Version
        {
            get
            {
                return toText(version);
            }
            set
            {
                version = toXml(value);
            }
        }

        public override string ToString()
        {
            return Key;
        }
        public ClientType ClientType()
        {
            if (Location != "" && Location != null)
            {
                // Example: "C:\x\finsql.exe" gives "finsql", which upper-cased equals FINSQL and
                // means SQL. "Microsoft.Dynamics.Nav.Client.exe" in any case means RTC. Every
                // other name, and an empty or null Location, means Native.
                if (Path.GetFileNameWithoutExtension(Location).Equals("Microsoft.Dynamics.Nav.Client", StringComparison.CurrentCultureIgnoreCase))
                    return global::TALNENIX.Management.ClientType.RTC;
                else if (Path.GetFileNameWithoutExtension(Location).ToUpper().Equals("FINSQL"))
                    return global::TALNENIX.Management.ClientType.SQL;
                else
                    return global::TALNENIX.Management.ClientType.Native;
            }
            else
                return global::TALNENIX.Management.ClientType.Native;
        }
    }
}

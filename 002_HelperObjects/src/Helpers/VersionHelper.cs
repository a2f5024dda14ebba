using System;
using System.IO;
using System.Reflection;

namespace TALNENIX.Management
{
    public static class VersionHelper
    {
        public static string VersionNumber
        {
            get
            {
                return Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
        }

        public static DateTime BuildDate
        {
            get
            {
                return File.GetLastWriteTime(Assembly.GetExecutingAssembly().Location);
            }
        }
    }
}

using System.Windows.Forms;
using Microsoft.Win32;

namespace TALNENIX.Management
{
    /// <summary>
    /// Associates the NAV files and the configuration files with the program, for the current user
    /// </summary>
    public static class RegistryHelper
    {
        const string ClassesKey = @"Software\Classes\";
        const string ProgId = "TALNENIX.File";

        static readonly string[] FileExtensions = { Constants.BackupFileExtension, Constants.ObjectFileExtension, Constants.LicenseFileExtension };

        static string ConfigExtension
        {
            get
            {
                return "." + AppHelper.GetConstant("C_CONFIG_EXTENSION");
            }
        }

        public static bool FileAssociationSet
        {
            get
            {
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(ClassesKey + ConfigExtension))
                    return key != null && ProgId + ".Configuration" == (string)key.GetValue("");
            }
        }

        public static void WriteFileAssociations()
        {
            foreach (string extension in FileExtensions)
                Associate(extension, ProgId, string.Format("\"{0}\" \"/file:%1\"", Application.ExecutablePath));
            Associate(ConfigExtension, ProgId + ".Configuration", string.Format("\"{0}\" \"%1\"", Application.ExecutablePath));
        }

        public static void ClearFileAssociations()
        {
            foreach (string extension in FileExtensions)
                Registry.CurrentUser.DeleteSubKeyTree(ClassesKey + extension, false);
            Registry.CurrentUser.DeleteSubKeyTree(ClassesKey + ConfigExtension, false);
            Registry.CurrentUser.DeleteSubKeyTree(ClassesKey + ProgId, false);
            Registry.CurrentUser.DeleteSubKeyTree(ClassesKey + ProgId + ".Configuration", false);
        }

        static void Associate(string extension, string progId, string command)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(ClassesKey + extension))
                key.SetValue("", progId);
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(ClassesKey + progId + @"\shell\open\command"))
                key.SetValue("", command);
        }
    }
}

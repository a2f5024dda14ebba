using System;
using System.IO;
using System.Windows.Forms;
using TALNENIX.Management;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TALNENIX.Tests
{
    /// <summary>
    /// Points the settings folder (ApplicationData) at a fresh temporary folder
    /// </summary>
    public static class TestHome
    {
        public static string Create()
        {
            string home = Path.Combine(Path.GetTempPath(), "talnenix-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(home);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", home);
            Directory.CreateDirectory(Path.GetDirectoryName(SettingsManager.Instance.ApplicationSettingsFilename));
            return home;
        }

        public static string TempFile(string name, byte[] content)
        {
            string folder = Path.Combine(Path.GetTempPath(), "talnenix-files-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, name);
            File.WriteAllBytes(path, content);
            return path;
        }
    }
}

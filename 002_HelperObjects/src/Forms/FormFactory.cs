using System.Windows.Forms;

namespace TALNENIX.Management
{
    /// <summary>
    /// Creates the file tools' forms and shows the licence agreement
    /// </summary>
    public static class FormFactory
    {
        /// <summary>
        /// Shows the licence agreement until it is accepted once; false when it is declined
        /// </summary>
        public static bool ShowEula()
        {
            SettingsManager.Instance.LoadSettings();
            if (SettingsManager.Instance.App.EulaAccepted)
                return true;

            using (EulaForm form = new EulaForm())
            {
                if (form.ShowDialog() != DialogResult.OK)
                    return false;
            }
            SettingsManager.Instance.App.EulaAccepted = true;
            System.IO.Directory.CreateDirectory(AppHelper.ApplicationFolder);
            SettingsManager.Instance.SaveSettings();
            return true;
        }

        /// <summary>
        /// The about panel in a dialog
        /// </summary>
        public static void ShowAbout(IWin32Window owner)
        {
            using (Form form = new Form { Text = AppHelper.ApplicationName, FormBorderStyle = FormBorderStyle.FixedDialog, MaximizeBox = false, MinimizeBox = false, ShowInTaskbar = false, StartPosition = FormStartPosition.CenterParent })
            {
                SplashScreen.AboutPanel panel = new SplashScreen.AboutPanel { Dock = DockStyle.Fill };
                form.ClientSize = panel.Size;
                form.Controls.Add(panel);
                form.ShowDialog(owner);
            }
        }

        /// <summary>
        /// The objects of a NAV backup file
        /// </summary>
        public static Form CreateFileForm(string fileName, Form owner)
        {
            return new ObjectFileForm(fileName, FileHelper.ObjectTextToObjects(FileHelper.LoadBackupFile(fileName))) { Owner = owner };
        }

        /// <summary>
        /// The objects of a NAV object file
        /// </summary>
        public static Form CreateObjectFileForm(string fileName)
        {
            return new ObjectFileForm(fileName, FileHelper.ObjectTextToObjects(FileHelper.LoadObjectFile(fileName)));
        }

        /// <summary>
        /// The text of a NAV licence file
        /// </summary>
        public static Form CreateLicenseFileForm(string fileName)
        {
            return new LicenseFileForm(fileName, FileHelper.LoadLicenseFile(fileName));
        }

        /// <summary>
        /// Two NAV object files compared object by object; a side not given is chosen in the form
        /// </summary>
        public static Form CreateCompare(string leftFileName, string rightFileName)
        {
            return new CompareForm(leftFileName, rightFileName);
        }
    }
}

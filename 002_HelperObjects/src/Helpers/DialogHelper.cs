using System.Windows.Forms;

namespace TALNENIX.Management
{
    /// <summary>
    /// The common file and folder dialogs; the chosen path is handed back in the ref argument
    /// </summary>
    public static class DialogHelper
    {
        public static bool OpenFile(string title, string filter, string defaultExtension, ref string fileName)
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Title = title, Filter = filter, DefaultExt = defaultExtension, FileName = fileName })
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                    return false;
                fileName = dialog.FileName;
                return true;
            }
        }

        public static bool SaveFile(string defaultExtension, string filter, ref string fileName)
        {
            using (SaveFileDialog dialog = new SaveFileDialog { DefaultExt = defaultExtension, Filter = filter, FileName = fileName })
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                    return false;
                fileName = dialog.FileName;
                return true;
            }
        }

        public static bool SelectFolder(string description, ref string folder)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog { Description = description, SelectedPath = folder })
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                    return false;
                folder = dialog.SelectedPath;
                return true;
            }
        }
    }
}

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using TALNENIX.Management.CodeGenius;
using TALNENIX.Management.Properties;

namespace TALNENIX.Management
{
    /// <summary>
    /// Asks the update service whether a newer version exists and offers to download and install it;
    /// the form shows the download
    /// </summary>
    public class CheckUpdatesForm : Form
    {
        WebClient client;
        string fileName;
        Label downloadLabel;
        ProgressBar progressBar;
        Button cancelButton;

        public CheckUpdatesForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The Help menu's check: says whether a newer version exists
        /// </summary>
        public static void CheckUpdates(IWin32Window owner, string version)
        {
            UpdateService service = new UpdateService();
            service.IsNewVersionAvailableCompleted += delegate (object sender, IsNewVersionAvailableCompletedEventArgs e)
            {
                service.Dispose();
                if (e.Error != null)
                    ExceptionHandler.ShowException(e.Error);
                else if (e.Result)
                    OfferUpdate(owner);
                else
                    Messages.Message(owner, Resources.NoNewVersionAvailable);
            };
            service.IsNewVersionAvailableAsync(version);
        }

        /// <summary>
        /// The automatic check at start-up (on a worker thread): says nothing when there is no newer version
        /// </summary>
        public static void AutoCheckUpdates(string version)
        {
            using (UpdateService service = new UpdateService())
            {
                if (service.IsNewVersionAvailable(version))
                    OfferUpdate(null);
            }
        }

        static void OfferUpdate(IWin32Window owner)
        {
            if (Messages.Confirm(owner, Resources.NewVersionAvailable))
            {
                using (CheckUpdatesForm form = new CheckUpdatesForm())
                    form.ShowDialog(owner);
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            Uri url = new Uri(Settings.Default.UpdateDownloadUrl);
            fileName = Path.Combine(Path.GetTempPath(), Path.GetFileName(url.LocalPath));
            client = new WebClient();
            client.DownloadProgressChanged += OnDownloadProgressChanged;
            client.DownloadFileCompleted += OnDownloadFileCompleted;
            client.DownloadFileAsync(url, fileName);
        }

        void OnDownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            progressBar.Value = e.ProgressPercentage;
        }

        void OnDownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            client.Dispose();
            if (e.Cancelled)
                Messages.Message(this, Resources.DownloadCancelled);
            else if (e.Error != null)
                Messages.Error(this, Resources.ErrorDownloadingUpdate, e.Error.Message);
            else
            {
                Messages.Message(this, Resources.ShutdownForUpdate);
                Process.Start(fileName);
                Application.Exit();
            }
            Close();
        }

        void OnCancelClick(object sender, EventArgs e)
        {
            client.CancelAsync();
        }

        private void InitializeComponent()
        {
            this.downloadLabel = new Label();
            this.progressBar = new ProgressBar();
            this.cancelButton = new Button();
            this.SuspendLayout();
            // 
            // downloadLabel
            // 
            this.downloadLabel.AutoSize = true;
            this.downloadLabel.Location = new Point(12, 12);
            this.downloadLabel.Name = "downloadLabel";
            this.downloadLabel.Text = "Downloading the update...";
            // 
            // progressBar
            // 
            this.progressBar.Location = new Point(12, 36);
            this.progressBar.Size = new Size(360, 23);
            this.progressBar.Name = "progressBar";
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new Point(297, 72);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new EventHandler(this.OnCancelClick);
            // 
            // CheckUpdatesForm
            // 
            this.ClientSize = new Size(384, 107);
            this.ControlBox = false;
            this.Controls.Add(this.downloadLabel);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CheckUpdatesForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Update";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

/*
 * Displays the application name and a version line over a background image, and the constructor
 * fills both labels once the designer layout has created them.
 */
using ResourceStrings;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AppHelper = TALNENIX.Management.AppHelper;
using VersionHelper = TALNENIX.Management.VersionHelper;

namespace SplashScreen
{
	internal partial class AboutPanel : UserControl
	{
		public AboutPanel()
		{
			// Runs first because the labels stay null until it creates them.
			this.InitializeComponent();
			applicationNameLabel.Text = AppHelper.ApplicationName;
			// Version number and build date are the two format arguments.
			versionLabel.Text = string.Format(AppHelper.GetConstant(StringTable.GetString(19348)), VersionHelper.VersionNumber, VersionHelper.BuildDate);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.versionLabel = new Label();
			this.applicationNameLabel = new Label();
			base.SuspendLayout();
			this.versionLabel.Font = new Font("URW Bookman L", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.versionLabel.Location = new Point(3, 353);
			this.versionLabel.Name = "label1";
			this.versionLabel.Size = new Size(514, 23);
			this.versionLabel.TabIndex = 1;
			this.versionLabel.Text = StringTable.GetString(13350);
			this.versionLabel.TextAlign = ContentAlignment.MiddleCenter;
			this.applicationNameLabel.Font = new Font("URW Bookman L", 36f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.applicationNameLabel.Location = new Point(-1, 278);
			this.applicationNameLabel.Name = "lblApplicationName";
			this.applicationNameLabel.Size = new Size(521, 56);
			this.applicationNameLabel.TabIndex = 3;
			this.applicationNameLabel.Text = StringTable.GetString(13350);
			this.applicationNameLabel.TextAlign = ContentAlignment.MiddleCenter;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.BackgroundImage = TALNENIX.Properties.Resources.AboutBackground();
			base.Controls.Add(this.versionLabel);
			base.Controls.Add(this.applicationNameLabel);
			base.Name = "AboutControl";
			base.Size = new Size(520, 405);
			base.ResumeLayout(false);
		}

		private IContainer components;

		private Label versionLabel;

		private Label applicationNameLabel;
	}
}

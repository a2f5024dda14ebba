/*
 * Shows client files as rows of name, path and file version, grouped by name, and copies them to
 * and from SettingsManager's ClientSettingsList. Rows come from an add or edit dialog, or from a
 * background scan of a folder tree; the worker thread only reports matching paths, and the UI
 * thread passes each one to AddFile, which reads its version info and applies the duplicate rules.
 * OnLock and OnUnlock disable and re-enable the toolbar and list around a scan. LoadList rebuilds
 * rows from settings, and UpdateSettings writes them back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using FileVersionTools;
using ResourceStrings;
using TALNENIX.Management;
using TALNENIX.Properties;

namespace ClientScan
{
    partial class ClientListPanel : UserControl, IDockPanel
	{
		private IContainer components;
		private ListView listView;
		private ColumnHeader nameColumn;
		private ColumnHeader locationColumn;
		private ColumnHeader versionColumn;
		private ToolStrip toolStrip;
		private ToolStripButton addButton;
		private ToolStripButton removeButton;
		private ContextMenuStrip contextMenu;
		private ToolStripMenuItem addMenuItem;
		private ToolStripMenuItem removeMenuItem;
		private ToolStripButton scanButton;
		private ProgressBar progressBar;
		private BackgroundWorker scanWorker;
		private Panel waitPanel;
		private Label waitLabel;
		private ToolStripButton editButton;
		private ToolStripMenuItem editMenuItem;

		#region Constructors

		/// <summary>
		/// InitializeComponent must run first, because LoadList and the handlers use the controls
		/// it creates.
		/// </summary>
		public ClientListPanel()
		{
			InitializeComponent();
			OnUnlock += OnUnlockAction;
			OnLock += OnLockAction;
			OnUpdate += OnUpdateAction;
			LoadList();
		}

		#endregion

		#region Events

		public event EventHandler OnLock;

		public event EventHandler OnUnlock;

		public event EventHandler OnUpdate;

		/// <summary>
		/// Returns true in every case, so the panel never reports itself as unchanged.
		/// </summary>
		public bool IsChanged
		{
			get { return true; }
		}

		/// <summary>
		/// Reverses OnLockAction, hiding the wait panel and marquee bar and enabling input again.
		/// </summary>
		private void OnUnlockAction(object sender, EventArgs e)
		{
			progressBar.Visible = false;
			waitPanel.Visible = false;
			listView.Enabled = true;
			toolStrip.Enabled = true;
		}

		private void OnLockAction(object sender, EventArgs e)
		{
			toolStrip.Enabled = false;
			listView.Enabled = false;
			waitPanel.Visible = true;
			progressBar.Visible = true;
		}

		private void OnUpdateAction(object sender, EventArgs e)
		{
			LoadList();
		}

		#endregion

		#region Load / Save list

		/// <summary>
		/// Update local application settings
		/// </summary>
		public void UpdateSettings()
		{
			// Creates the list when it is null and otherwise empties it in place, so the saved
			// list ends up holding exactly the current rows.
			if (SettingsManager.Instance.Config.ClientSettingsList == null)
				SettingsManager.Instance.Config.ClientSettingsList = new List<TALNENIX.Management.ClientSetting>();
			else
				SettingsManager.Instance.Config.ClientSettingsList.Clear();

			// Sub-item order is name, location, version, matching the three columns added in
			// InitializeComponent.
			foreach (ListViewItem lvi in listView.Items)
			{
				var setting = new TALNENIX.Management.ClientSetting();
				setting.Key = lvi.SubItems[0].Text;
				setting.Location = lvi.SubItems[1].Text;
				setting.Version = lvi.SubItems[2].Text;
				SettingsManager.Instance.Config.ClientSettingsList.Add(setting);
			}
		}

		/// <summary>
		/// Update panel view
		/// </summary>
		public void UpdatePanel()
		{
			LoadList();
		}

		/// <summary>
		/// Clears only the items and not the groups, so a group whose Name equals a setting's Key
		/// is reused rather than duplicated.
		/// </summary>
		private void LoadList()
		{
			listView.Items.Clear();

			if (SettingsManager.Instance.Config.ClientSettingsList != null)
			{
				foreach (var setting in SettingsManager.Instance.Config.ClientSettingsList)
				{
					ListViewGroup lvg = null;
					for (int i = 0; i < listView.Groups.Count; ++i)
						if (listView.Groups[i].Name == setting.Key) lvg = listView.Groups[i];

					if (lvg == null) lvg = listView.Groups.Add(setting.Key, setting.Key);
					var lvi = listView.Items.Add(setting.Key);
					lvi.SubItems.Add(setting.Location);
					lvi.SubItems.Add(setting.Version);
					lvi.Group = lvg;
				}
			}
		}

		#endregion

		#region Add Editor

		/// <summary>
		/// Opens the dialog with every field blank, and adds a file only on OK, with warnings
		/// shown.
		/// </summary>
		private void AddEditorClick(object sender, EventArgs e)
		{
			using var fileVersionForm = new FileVersionForm();
			fileVersionForm.SetTitle("");
			fileVersionForm.SetFilePath("");
			fileVersionForm.SetVersion("");

			if (fileVersionForm.ShowDialog() == DialogResult.OK)
			{
				AddFile(fileVersionForm.FilePath(), fileVersionForm.Title(), true);
			}
		}

		private void AddFile(string fileName, bool showWarnings)
		{
			AddFile(fileName, "", showWarnings);
		}

		/// <summary>
		/// Checks each row in turn. A row with the same path (case-insensitive) triggers a warning
		/// and is overwritten with the new title and version. A row with a different title is
		/// ignored. A row with the same title, the same version and the same base file name is also
		/// ignored. Any other row with the same title rejects the file with a warning. A new row is
		/// added only when no row decides the outcome. Any exception, for example from a missing
		/// file, drops the file silently.
		/// </summary>
		private void AddFile(string fileName, string title, bool showWarnings)
		{
			try
			{
				FileVersionInfo info = FileVersionInfo.GetVersionInfo(fileName);
				foreach (ListViewItem lvi in listView.Items)
				{
					if (lvi.SubItems[1].Text.Equals(fileName, StringComparison.CurrentCultureIgnoreCase))
					{
						if (showWarnings)
							Messages.Warning(AppHelper.GetConstant(StringTable.GetString(19470), new object[] { fileName }));
						UpdateListInfo(lvi, fileName, title, info);
						return;
					}
					if (!lvi.SubItems[0].Text.Equals(title))
						continue;
					if (lvi.SubItems[2].Text.ToUpper().Equals(info.FileVersion.ToUpper()) &&
						System.IO.Path.GetFileNameWithoutExtension(lvi.SubItems[1].Text).ToUpper()
							.Equals(System.IO.Path.GetFileNameWithoutExtension(fileName).ToUpper()))
						continue;
					if (showWarnings)
						Messages.Warning(AppHelper.GetConstant(StringTable.GetString(19518), new object[] { fileName }));
					return;
				}
				var itm = new ListViewItem();
				// With no title, the name is the upper-case base name followed by the version, so
				// client.exe at version 1.2 becomes CLIENT1.2.
				if (title != "")
					itm.Text = title;
				else
					itm.Text = System.IO.Path.GetFileNameWithoutExtension(fileName).ToUpper() + 
						info.FileVersion.ToUpper();
				itm.SubItems.Add(fileName);
				itm.SubItems.Add(info.FileVersion);
				itm.ImageIndex = 0;
				AssignGroup(itm);
				listView.Items.Add(itm);
			}
			catch
			{
				// Skip this Item
			}
		}

		/// <summary>
		/// Finds a group whose Name equals the item text, keeping the last match, and creates one
		/// when none exists.
		/// </summary>
		private void AssignGroup(ListViewItem li)
		{
			ListViewGroup lvg = null;
			for (int i = 0; i < listView.Groups.Count; ++i)
				if (listView.Groups[i].Name == li.Text)
					lvg = listView.Groups[i];

			if (lvg == null)
				lvg = listView.Groups.Add(li.Text, li.Text);
			li.Group = lvg;
		}

		/// <summary>
		/// Uses the same naming rule as AddFile so that an updated row regroups consistently.
		/// </summary>
		private void UpdateListInfo(ListViewItem lvi, string fileName, string title, FileVersionInfo fvi)
		{
			if (title != "")
				lvi.Text = title;
			else
				lvi.Text = System.IO.Path.GetFileNameWithoutExtension(fileName).ToUpper() + fvi.FileVersion.ToUpper();
			lvi.SubItems[1].Text = fileName;
			lvi.SubItems[2].Text = fvi.FileVersion;
			AssignGroup(lvi);
		}

		#endregion

		#region Remove Editor

		/// <summary>
		/// When one row is selected, the row that moves into its index is selected after the
		/// removal. For example, removing index 4 of 5 leaves a count of 4, which equals the index,
		/// so index 3 is selected instead.
		/// </summary>
		private void RemoveEditorClick(object sender, EventArgs e)
		{
			if (listView.SelectedItems.Count == 1)
			{
				if (MessageBox.Show(Resources.ConfirmRemoveItem, AppHelper.GetConstant(StringTable.GetString(92)),
									MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
					return;

				int index = listView.SelectedItems[0].Index;
				listView.Items.Remove(listView.SelectedItems[0]);
				if (listView.Items.Count == 0)
					return;
				if (listView.Items.Count == index)
					listView.Items[index - 1].Selected = true;
				else
					listView.Items[index].Selected = true;
				return;
			}

			if (listView.SelectedItems.Count <= 1)
				return;
			if (MessageBox.Show(Resources.ConfirmRemoveItems, AppHelper.GetConstant(StringTable.GetString(92)),
								MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				return;

			foreach (ListViewItem li in listView.SelectedItems)
			{
				listView.Items.Remove(li);
			}

			// After a multi-row removal, selection goes to the focused row if there is one,
			// otherwise to the first row.
			if (listView.Items.Count == 0)
				return;
			if (listView.FocusedItem != null)
			{
				listView.FocusedItem.Selected = true;
			}
			else
			{
				listView.Items[0].Selected = true;
				listView.Items[0].Focused = true;
			}
		}

		#endregion

		#region Edit Editor

		/// <summary>
		/// Also wired to a double click on the list, and does nothing unless exactly one row is
		/// selected.
		/// </summary>
		private void EditEditorClick(object sender, EventArgs e)
		{
			if (listView.SelectedItems.Count != 1)
				return;

			ListViewItem lvi = listView.SelectedItems[0];
			using var fileVersionForm = new FileVersionForm();
			fileVersionForm.SetTitle(lvi.Text);
			fileVersionForm.SetFilePath(lvi.SubItems[1].Text);
			fileVersionForm.SetVersion(lvi.SubItems[2].Text);
			if (fileVersionForm.ShowDialog() != DialogResult.OK)
				return;

			// Dialog values are stored as entered, with no version lookup, and the row is then
			// regrouped and resorted.
			lvi.Text = fileVersionForm.Title();
			lvi.SubItems[1].Text = fileVersionForm.FilePath();
			lvi.SubItems[2].Text = fileVersionForm.Version();

			ListViewGroup lvg = null;
			for (int i = 0; i < listView.Groups.Count; ++i)
				if (listView.Groups[i].Name == lvi.Text)
					lvg = listView.Groups[i];

			if (lvg == null)
				lvg = listView.Groups.Add(lvi.Text, lvi.Text);
			lvi.Group = lvg;
			listView.Sort();
		}

		#endregion

		#region Auto load

		private void AutoLoadClick(object sender, EventArgs e)
		{
			var fbd = new FolderBrowserDialog
			{
				Description = Resources.SelectScanFolder,
				RootFolder = Environment.SpecialFolder.Desktop,
				SelectedPath = SettingsManager.Instance.App.MruFolder,
				ShowNewFolderButton = false
			};
			if (fbd.ShowDialog() != DialogResult.OK)
				return;

			// Locking before the worker starts disables the scan button, so a second
			// RunWorkerAsync cannot start while one is running.
			if (OnLock != null)
				OnLock(this, new EventArgs());

			scanWorker.RunWorkerAsync(fbd.SelectedPath);

			// Offers to remember the folder only when no scan folder is stored yet. This prompt
			// appears while the scan is already running.
			if (string.IsNullOrEmpty(SettingsManager.Instance.App.ClientScanFolder) &&
				Messages.Confirm(AppHelper.GetConstant(StringTable.GetString(19568))))
				SettingsManager.Instance.App.ClientScanFolder = fbd.SelectedPath;

			SettingsManager.Instance.App.MruFolder = fbd.SelectedPath;
		}

		/// <summary>
		/// Runs on the worker thread and never touches the list, only reporting full paths through
		/// ReportProgress. Files matching the second pattern are skipped when a specific sibling
		/// file exists in their folder. Subfolders are scanned recursively, and an exception stops
		/// only the folder where it occurred, so the parent goes on to its next subfolder.
		/// </summary>
		internal void ScanDirectory(string path)
		{
			try
			{
				var di = new DirectoryInfo(path);

				foreach (FileInfo fi in di.EnumerateFiles(AppHelper.GetConstant(StringTable.GetString(19630))))
				{
					scanWorker.ReportProgress(1, fi.FullName);
				}

				foreach (FileInfo fi in di.EnumerateFiles(AppHelper.GetConstant(StringTable.GetString(19684))))
				{
					if (fi.DirectoryName == null)
						continue;
					if (File.Exists(Path.Combine(fi.DirectoryName, AppHelper.GetConstant(StringTable.GetString(19732)))))
						continue;
					scanWorker.ReportProgress(1, fi.FullName);
				}

                foreach (FileInfo fi in di.EnumerateFiles
                             (AppHelper.GetConstant(StringTable.GetString(19782))))
                {
                    scanWorker.ReportProgress(1,
                                       fi.FullName);
                }

                foreach (FileInfo fi in di.EnumerateFiles
                             (AppHelper.GetConstant(StringTable.GetString(19838))))
                {
                    scanWorker.ReportProgress(1,
                                       fi.FullName);
                }

				foreach (DirectoryInfo p in di.EnumerateDirectories())
					ScanDirectory(p.FullName);
			}
			catch
			{
			}
		}

		private void ScanWorkerDoWork(object sender, DoWorkEventArgs e)
		{
			ScanDirectory((string) e.Argument);
		}

        /// <summary>
        /// Runs on the UI thread, and calls AddFile without warnings so that scanned duplicates
        /// raise no prompts.
        /// </summary>
        private void ScanWorkerProgressChanged(object sender,
                                ProgressChangedEventArgs e)
        {
            if (e.UserState != null)
                AddFile((string)e.UserState, false);
		}

        /// <summary>
        /// Fires when the scan ends, including after a failure, so the panel is always unlocked
        /// again.
        /// </summary>
        private void ScanWorkerCompleted(object sender,
                                RunWorkerCompletedEventArgs
                                    e)
        {
            if (OnUnlock != null)
                OnUnlock(this, new EventArgs());
		}

		/// <summary>
		/// Handles both Load and VisibleChanged, and offers a scan only when the panel is visible,
		/// the list is empty and no scan is running.
		/// </summary>
		private void ClientListPanelShown(object sender, EventArgs e)
		{
			if (!Visible)
				return;
			if (listView.Items.Count != 0 || scanWorker.IsBusy)
				return;
			if (!Messages.Confirm(AppHelper.GetConstant(StringTable.GetString(19898))))
				return;

			AutoLoadClick(sender, e);
		}

		#endregion

		#region IDockPanel

		/// <summary>
		/// Explicit interface members that forward to the Control implementations.
		/// </summary>
		void IDockPanel.Show()
		{
			Show();
		}

		Control IDockPanel.Parent
		{
			get { return Parent; }
			set { Parent = value; }
		}

		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Disposes the container that owns the context menu before the base control.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// WorkerReportsProgress must be true, because BackgroundWorker throws when ReportProgress
		/// is called without it. Load and VisibleChanged both start the first-show scan prompt.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			listView = new ListView();
			nameColumn = new ColumnHeader();
			locationColumn = new ColumnHeader();
			versionColumn = new ColumnHeader();
			contextMenu = new ContextMenuStrip(components);
			addMenuItem = new ToolStripMenuItem();
			removeMenuItem = new ToolStripMenuItem();
			toolStrip = new ToolStrip();
			addButton = new ToolStripButton();
			editButton = new ToolStripButton();
			removeButton = new ToolStripButton();
			scanButton = new ToolStripButton();
			progressBar = new ProgressBar();
			scanWorker = new BackgroundWorker();
			waitPanel = new Panel();
			waitLabel = new Label();
			editMenuItem = new ToolStripMenuItem();
			contextMenu.SuspendLayout();
			toolStrip.SuspendLayout();
			waitPanel.SuspendLayout();
			SuspendLayout();
			// 
			// listView
			// 
			listView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			listView.Columns.AddRange(new ColumnHeader[] { nameColumn, locationColumn, versionColumn });
			listView.ContextMenuStrip = contextMenu;
			listView.FullRowSelect = true;
			listView.Location = new Point(0, 29);
			listView.Name = StringTable.GetString(19940);
			listView.Size = new Size(520, 376);
			listView.Sorting = SortOrder.Ascending;
			listView.TabIndex = 0;
			listView.UseCompatibleStateImageBehavior = false;
			listView.View = View.Details;
			listView.DoubleClick += EditEditorClick;
			// 
			// nameColumn
			// 
			nameColumn.Text = StringTable.GetString(19972);
			nameColumn.Width = 150;
			// 
			// locationColumn
			// 
			locationColumn.Text = StringTable.GetString(19996);
			locationColumn.Width = 240;
			// 
			// versionColumn
			// 
			versionColumn.Text = StringTable.GetString(20030);
			versionColumn.Width = 100;
			// 
			// contextMenu
			// 
			contextMenu.Items.AddRange(new ToolStripItem[] { addMenuItem, editMenuItem, removeMenuItem });
			contextMenu.Name = StringTable.GetString(20062);
			contextMenu.Size = new Size(153, 92);
			// 
			// addMenuItem
			// 
			addMenuItem.Image = Resources.AddImage;
			addMenuItem.Name = StringTable.GetString(20088);
			addMenuItem.ShortcutKeys = Keys.Insert;
			addMenuItem.Size = new Size(152, 22);
			addMenuItem.Text = StringTable.GetString(20106);
			addMenuItem.Click += AddEditorClick;
			// 
			// removeMenuItem
			// 
			removeMenuItem.Image = Resources.RemoveImage;
			removeMenuItem.Name = StringTable.GetString(20118);
			removeMenuItem.ShortcutKeys = Keys.Delete;
			removeMenuItem.Size = new Size(152, 22);
			removeMenuItem.Text = StringTable.GetString(20142);
			removeMenuItem.Click += RemoveEditorClick;
			// 
			// toolStrip
			// 
			toolStrip.GripStyle = ToolStripGripStyle.Hidden;
			toolStrip.Items.AddRange(new ToolStripItem[] { addButton, editButton, removeButton, scanButton });
			toolStrip.Location = new Point(0, 0);
			toolStrip.Name = StringTable.GetString(20160);
			toolStrip.Size = new Size(520, 25);
			toolStrip.TabIndex = 3;
			toolStrip.Text = StringTable.GetString(20194);
			// 
			// addButton
			// 
			addButton.Image = Resources.AddImage;
			addButton.ImageTransparentColor = Color.Transparent;
			addButton.Name = StringTable.GetString(20218);
			addButton.Size = new Size(49, 22);
			addButton.Text = StringTable.GetString(20106);
			addButton.ToolTipText = StringTable.GetString(20240);
			addButton.Click += AddEditorClick;
			// 
			// editButton
			// 
			editButton.Image = Resources.EditImage;
			editButton.ImageTransparentColor = Color.Magenta;
			editButton.Name = StringTable.GetString(20264);
			editButton.Size = new Size(65, 22);
			editButton.Text = StringTable.GetString(20292);
			editButton.ToolTipText = StringTable.GetString(20310);
			editButton.Click += EditEditorClick;
			// 
			// removeButton
			// 
			removeButton.Image = Resources.RemoveImage;
			removeButton.ImageTransparentColor = Color.Transparent;
			removeButton.Name = StringTable.GetString(20340);
			removeButton.Size = new Size(60, 22);
			removeButton.Text = StringTable.GetString(20142);
			removeButton.ToolTipText = StringTable.GetString(20368);
			removeButton.Click += RemoveEditorClick;
			// 
			// scanButton
			// 
			scanButton.Image = Resources.ScanImage;
			scanButton.ImageTransparentColor = Color.Transparent;
			scanButton.Name = StringTable.GetString(20398);
			scanButton.Size = new Size(109, 22);
			scanButton.Text = StringTable.GetString(20422);
			scanButton.ToolTipText = StringTable.GetString(20458);
			scanButton.Click += AutoLoadClick;
			// 
			// progressBar
			// 
			progressBar.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			progressBar.Location = new Point(3, 379);
			progressBar.MarqueeAnimationSpeed = 50;
			progressBar.Name = StringTable.GetString(20536);
			progressBar.Size = new Size(514, 23);
			progressBar.Style = ProgressBarStyle.Marquee;
			progressBar.TabIndex = 4;
			progressBar.Visible = false;
			// 
			// scanWorker
			// 
			scanWorker.WorkerReportsProgress = true;
			scanWorker.DoWork += ScanWorkerDoWork;
			scanWorker.RunWorkerCompleted += ScanWorkerCompleted;
			scanWorker.ProgressChanged += ScanWorkerProgressChanged;
			// 
			// waitPanel
			// 
			waitPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			waitPanel.Controls.Add(waitLabel);
			waitPanel.Location = new Point(3, 56);
			waitPanel.Name = StringTable.GetString(20570);
			waitPanel.Size = new Size(514, 317);
			waitPanel.TabIndex = 5;
			waitPanel.Visible = false;
			// 
			// waitLabel
			// 
			waitLabel.Anchor = AnchorStyles.None;
			waitLabel.Location = new Point(133, 144);
			waitLabel.Name = StringTable.GetString(13350);
			waitLabel.Size = new Size(248, 28);
			waitLabel.TabIndex = 0;
			waitLabel.Text = StringTable.GetString(20592);
			// 
			// editMenuItem
			// 
			editMenuItem.Image = Resources.EditImage;
			editMenuItem.Name = StringTable.GetString(20724);
			editMenuItem.Size = new Size(152, 22);
			editMenuItem.Text = StringTable.GetString(20292);
			editMenuItem.Click += EditEditorClick;
			// 
			// ClientListPanel
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(waitPanel);
			Controls.Add(progressBar);
			Controls.Add(toolStrip);
			Controls.Add(listView);
			Name = StringTable.GetString(20748);
			Size = new Size(520, 405);
			Load += ClientListPanelShown;
			VisibleChanged += ClientListPanelShown;
			contextMenu.ResumeLayout(false);
			toolStrip.ResumeLayout(false);
			toolStrip.PerformLayout();
			waitPanel.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();
		}

    	#endregion

    }
}

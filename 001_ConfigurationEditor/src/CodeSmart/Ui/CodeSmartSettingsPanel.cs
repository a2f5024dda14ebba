/*
 * Shows the code-completion entries held in SettingsManager.Instance.CodeSmart in a sortable list
 * and lets the user add, edit, delete and duplicate them through InputDialog. LoadSettings copies
 * the stored entries and the two activation flags into the controls, and UpdateSettings copies
 * them back. The toolbar buttons, context menu items and double-click all route to the same four
 * handlers. Each list row carries the entry's name, tooltip and code as sub-items 0, 1 and 2, and
 * its type as the row's image index.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using InputDialogs;
using ResourceStrings;
using TALNENIX.Management;
using TALNENIX.Properties;

namespace CodeSmart.Ui
{
	internal class CodeSmartSettingsPanel : UserControl, IDockPanel
	{
		private IContainer components;
		private ToolStrip toolStrip;
		private CheckBox ctrlSpaceCheckBox;
		private CheckBox dotCheckBox;
		private ToolStripButton addButton;
		private ToolStripButton editButton;
		private ToolStripButton deleteButton;
		private ToolStripButton copyButton;
		private ListView settingsListView;
		private ColumnHeader nameColumnHeader;
		private ColumnHeader toolTipColumnHeader;
		private ImageList imageList;
		private ContextMenuStrip contextMenu;
		private ToolStripMenuItem addMenuItem;
		private ToolStripMenuItem editMenuItem;
		private ToolStripMenuItem deleteMenuItem;
		private ToolStripSeparator menuSeparator;
		private ToolStripMenuItem copyMenuItem;

		public CodeSmartSettingsPanel()
		{
			this.InitializeComponent();
			this.LoadSettings();
		}

		public event EventHandler OnLock;

		public event EventHandler OnUnlock;

		public event EventHandler OnUpdate;

		/// <summary>
		/// Returns true no matter what the user has edited, so a caller that checks it will always
		/// treat this panel as changed.
		/// </summary>
		public bool IsChanged
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Rebuilds the stored list from the rows in their displayed order, which is ascending by
		/// name. Clearing the existing list in place means any other holder of that same list
		/// object sees the new contents. If the list view is empty, the stored list ends up empty
		/// rather than null.
		/// </summary>
		public void UpdateSettings()
		{
			if (SettingsManager.Instance.CodeSmart.Settings == null)
			{
				SettingsManager.Instance.CodeSmart.Settings = new List<CodeSmartSetting>();
			}
			else
			{
				SettingsManager.Instance.CodeSmart.Settings.Clear();
			}
			foreach (ListViewItem listViewItem in this.settingsListView.Items)
			{
				CodeSmartSetting codeSmartSetting = new CodeSmartSetting();
				codeSmartSetting.Name = listViewItem.SubItems[0].Text;
				codeSmartSetting.ToolTip = listViewItem.SubItems[1].Text;
				codeSmartSetting.Code = listViewItem.SubItems[2].Text;
				codeSmartSetting.Type = listViewItem.ImageIndex;
				SettingsManager.Instance.CodeSmart.Settings.Add(codeSmartSetting);
			}
			SettingsManager.Instance.CodeSmart.ActivateDot = this.dotCheckBox.Checked;
			SettingsManager.Instance.CodeSmart.ActivateCtrlSpace = this.ctrlSpaceCheckBox.Checked;
		}

		public void UpdatePanel()
		{
			this.LoadSettings();
		}

		/// <summary>
		/// Clears the rows first, so repeated calls from UpdatePanel never duplicate entries. A
		/// null stored list gives an empty view, but the checkboxes are still set.
		/// </summary>
		private void LoadSettings()
		{
			this.settingsListView.Items.Clear();
			if (SettingsManager.Instance.CodeSmart.Settings != null)
			{
				foreach (CodeSmartSetting codeSmartSetting in SettingsManager.Instance.CodeSmart.Settings)
				{
					ListViewItem listViewItem = this.settingsListView.Items.Add(codeSmartSetting.Name, codeSmartSetting.Type);
					listViewItem.SubItems.Add(codeSmartSetting.ToolTip);
					listViewItem.SubItems.Add(codeSmartSetting.Code);
				}
			}
			this.dotCheckBox.Checked = SettingsManager.Instance.CodeSmart.ActivateDot;
			this.ctrlSpaceCheckBox.Checked = SettingsManager.Instance.CodeSmart.ActivateCtrlSpace;
		}

		/// <summary>
		/// Opens a blank dialog with choice index 0. On OK it adds a row, makes it the only
		/// selection and scrolls to it. Because the view sorts ascending, the new row lands at its
		/// sorted position rather than at the end.
		/// </summary>
		private void AddSetting(object sender, EventArgs e)
		{
			InputDialog inputDialog = new InputDialog();
			try
			{
				inputDialog.Text = Resources.NewCodeSmartEntryTitle();
				inputDialog.SetTitle("");
				inputDialog.SetValue("");
				inputDialog.SetBody("");
				inputDialog.SetChoiceIndex(0);
				if (inputDialog.ShowDialog() == DialogResult.OK)
				{
					this.settingsListView.SelectedItems.Clear();
					ListViewItem listViewItem = this.settingsListView.Items.Add(inputDialog.GetTitle(), inputDialog.GetChoiceIndex());
					listViewItem.SubItems.Add(inputDialog.GetValue());
					listViewItem.SubItems.Add(inputDialog.GetBody());
					listViewItem.Selected = true;
					listViewItem.Focused = true;
					listViewItem.EnsureVisible();
				}
			}
			finally
			{
				inputDialog.Dispose();
			}
		}

		/// <summary>
		/// Does nothing unless exactly one row is selected, which also covers a double-click on
		/// empty space. Cancelling the dialog leaves the row unchanged.
		/// </summary>
		private void EditSetting(object sender, EventArgs e)
		{
			if (this.settingsListView.SelectedItems.Count != 1)
			{
				return;
			}
			ListViewItem selectedItem = this.settingsListView.SelectedItems[0];
			InputDialog inputDialog = new InputDialog();
			try
			{
				inputDialog.Text = Resources.EditCodeSmartEntryTitle();
				inputDialog.SetTitle(selectedItem.SubItems[0].Text);
				inputDialog.SetValue(selectedItem.SubItems[1].Text);
				inputDialog.SetBody(selectedItem.SubItems[2].Text);
				inputDialog.SetChoiceIndex(selectedItem.ImageIndex);
				if (inputDialog.ShowDialog() == DialogResult.OK)
				{
					selectedItem.SubItems[0].Text = inputDialog.GetTitle();
					selectedItem.SubItems[1].Text = inputDialog.GetValue();
					selectedItem.SubItems[2].Text = inputDialog.GetBody();
					selectedItem.ImageIndex = inputDialog.GetChoiceIndex();
				}
			}
			finally
			{
				inputDialog.Dispose();
			}
		}

		/// <summary>
		/// With one row selected, it asks for confirmation naming that row. With several rows
		/// selected, it asks one general confirmation. With no rows selected, it returns silently.
		/// </summary>
		private void DeleteSetting(object sender, EventArgs e)
		{
			if (this.settingsListView.SelectedItems.Count == 1)
			{
				ListViewItem listViewItem = this.settingsListView.SelectedItems[0];
				if (Messages.Confirm(Resources.ConfirmDeleteCodeSmartEntry(), listViewItem.Text))
				{
					listViewItem.Remove();
				}
				return;
			}
			if (this.settingsListView.SelectedItems.Count <= 1)
			{
				return;
			}
			if (!Messages.Confirm(Resources.ConfirmDeleteCodeSmartEntries()))
			{
				return;
			}
			foreach (ListViewItem listViewItem in this.settingsListView.SelectedItems)
			{
				listViewItem.Remove();
			}
		}

		/// <summary>
		/// Pre-fills the dialog from the selected row like EditSetting, but on OK it adds a new row
		/// and leaves the original untouched.
		/// </summary>
		private void DuplicateSetting(object sender, EventArgs e)
		{
			if (this.settingsListView.SelectedItems.Count != 1)
			{
				return;
			}
			ListViewItem selectedItem = this.settingsListView.SelectedItems[0];
			InputDialog inputDialog = new InputDialog();
			try
			{
				inputDialog.Text = Resources.EditCodeSmartEntryTitle();
				inputDialog.SetTitle(selectedItem.SubItems[0].Text);
				inputDialog.SetValue(selectedItem.SubItems[1].Text);
				inputDialog.SetBody(selectedItem.SubItems[2].Text);
				inputDialog.SetChoiceIndex(selectedItem.ImageIndex);
				if (inputDialog.ShowDialog() == DialogResult.OK)
				{
					this.settingsListView.SelectedItems.Clear();
					ListViewItem listViewItem = this.settingsListView.Items.Add(inputDialog.GetTitle(), inputDialog.GetChoiceIndex());
					listViewItem.SubItems.Add(inputDialog.GetValue());
					listViewItem.SubItems.Add(inputDialog.GetBody());
					listViewItem.Selected = true;
					listViewItem.Focused = true;
					listViewItem.EnsureVisible();
				}
			}
			finally
			{
				inputDialog.Dispose();
			}
		}

		/// <summary>
		/// The components container owns the context menu and the image list, so disposing it
		/// releases both.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Insert, Delete and Shift+Insert are bound as shortcut keys on the context menu items
		/// only. The image list receives key names for slots 0 through 6, and a setting's Type is
		/// used directly as an index into it.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(CodeSmartSettingsPanel));
			this.toolStrip = new ToolStrip();
			this.addButton = new ToolStripButton();
			this.editButton = new ToolStripButton();
			this.deleteButton = new ToolStripButton();
			this.copyButton = new ToolStripButton();
			this.ctrlSpaceCheckBox = new CheckBox();
			this.dotCheckBox = new CheckBox();
			this.settingsListView = new ListView();
			this.nameColumnHeader = new ColumnHeader();
			this.toolTipColumnHeader = new ColumnHeader();
			this.contextMenu = new ContextMenuStrip(this.components);
			this.addMenuItem = new ToolStripMenuItem();
			this.editMenuItem = new ToolStripMenuItem();
			this.deleteMenuItem = new ToolStripMenuItem();
			this.menuSeparator = new ToolStripSeparator();
			this.copyMenuItem = new ToolStripMenuItem();
			this.imageList = new ImageList(this.components);
			this.toolStrip.SuspendLayout();
			this.contextMenu.SuspendLayout();
			this.SuspendLayout();
			this.toolStrip.GripStyle = ToolStripGripStyle.Hidden;
			this.toolStrip.Items.AddRange(new ToolStripItem[]
			{
				this.addButton,
				this.editButton,
				this.deleteButton,
				this.copyButton
			});
			this.toolStrip.Location = new Point(0, 0);
			this.toolStrip.Name = StringTable.GetString(20772);
			this.toolStrip.Size = new Size(520, 25);
			this.toolStrip.TabIndex = 0;
			this.toolStrip.Text = StringTable.GetString(20194);
			this.addButton.Image = Resources.AddImage;
			this.addButton.ImageTransparentColor = Color.Transparent;
			this.addButton.Name = StringTable.GetString(20812);
			this.addButton.Size = new Size(49, 22);
			this.addButton.Text = StringTable.GetString(20106);
			this.addButton.ToolTipText = StringTable.GetString(20834);
			this.addButton.Click += new EventHandler(this.AddSetting);
			this.editButton.Image = Resources.EditImage;
			this.editButton.ImageTransparentColor = Color.Transparent;
			this.editButton.Name = StringTable.GetString(20264);
			this.editButton.Size = new Size(65, 22);
			this.editButton.Text = StringTable.GetString(20292);
			this.editButton.ToolTipText = StringTable.GetString(20854);
			this.editButton.Click += new EventHandler(this.EditSetting);
			this.deleteButton.Image = Resources.RemoveImage;
			this.deleteButton.ImageTransparentColor = Color.Transparent;
			this.deleteButton.Name = StringTable.GetString(20340);
			this.deleteButton.Size = new Size(60, 22);
			this.deleteButton.Text = StringTable.GetString(20142);
			this.deleteButton.ToolTipText = StringTable.GetString(20880);
			this.deleteButton.Click += new EventHandler(this.DeleteSetting);
			this.copyButton.Image = Resources.CopyImage();
			this.copyButton.ImageTransparentColor = Color.Transparent;
			this.copyButton.Name = StringTable.GetString(20906);
			this.copyButton.Size = new Size(55, 22);
			this.copyButton.Text = StringTable.GetString(20930);
			this.copyButton.ToolTipText = StringTable.GetString(20944);
			this.copyButton.Click += new EventHandler(this.DuplicateSetting);
			this.ctrlSpaceCheckBox.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.ctrlSpaceCheckBox.AutoSize = true;
			this.ctrlSpaceCheckBox.Location = new Point(0, 388);
			this.ctrlSpaceCheckBox.Name = StringTable.GetString(21010);
			this.ctrlSpaceCheckBox.Size = new Size(203, 17);
			this.ctrlSpaceCheckBox.TabIndex = 1;
			this.ctrlSpaceCheckBox.Text = StringTable.GetString(21048);
			this.ctrlSpaceCheckBox.UseVisualStyleBackColor = true;
			this.dotCheckBox.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.dotCheckBox.AutoSize = true;
			this.dotCheckBox.Location = new Point(0, 365);
			this.dotCheckBox.Name = StringTable.GetString(21124);
			this.dotCheckBox.Size = new Size(168, 17);
			this.dotCheckBox.TabIndex = 2;
			this.dotCheckBox.Text = StringTable.GetString(21150);
			this.dotCheckBox.UseVisualStyleBackColor = true;
			this.settingsListView.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.settingsListView.Columns.AddRange(new ColumnHeader[]
			{
				this.nameColumnHeader,
				this.toolTipColumnHeader
			});
			this.settingsListView.ContextMenuStrip = this.contextMenu;
			this.settingsListView.FullRowSelect = true;
			this.settingsListView.Location = new Point(0, 28);
			this.settingsListView.Name = StringTable.GetString(21212);
			this.settingsListView.Size = new Size(517, 331);
			this.settingsListView.SmallImageList = this.imageList;
			this.settingsListView.Sorting = SortOrder.Ascending;
			this.settingsListView.TabIndex = 3;
			this.settingsListView.UseCompatibleStateImageBehavior = false;
			this.settingsListView.View = View.Details;
			this.settingsListView.DoubleClick += new EventHandler(this.EditSetting);
			this.nameColumnHeader.Text = StringTable.GetString(21250);
			this.nameColumnHeader.Width = 175;
			this.toolTipColumnHeader.Text = StringTable.GetString(21262);
			this.toolTipColumnHeader.Width = 315;
			this.contextMenu.Items.AddRange(new ToolStripItem[]
			{
				this.addMenuItem,
				this.editMenuItem,
				this.deleteMenuItem,
				this.menuSeparator,
				this.copyMenuItem
			});
			this.contextMenu.Name = StringTable.GetString(20062);
			this.contextMenu.Size = new Size(157, 98);
			this.addMenuItem.Image = Resources.AddImage;
			this.addMenuItem.Name = StringTable.GetString(20088);
			this.addMenuItem.ShortcutKeys = Keys.Insert;
			this.addMenuItem.Size = new Size(156, 22);
			this.addMenuItem.Text = StringTable.GetString(21304);
			this.addMenuItem.Click += new EventHandler(this.AddSetting);
			this.editMenuItem.Image = Resources.EditImage;
			this.editMenuItem.Name = StringTable.GetString(21314);
			this.editMenuItem.Size = new Size(156, 22);
			this.editMenuItem.Text = StringTable.GetString(21334);
			this.editMenuItem.Click += new EventHandler(this.EditSetting);
			this.deleteMenuItem.Image = Resources.RemoveImage;
			this.deleteMenuItem.Name = StringTable.GetString(20118);
			this.deleteMenuItem.ShortcutKeys = Keys.Delete;
			this.deleteMenuItem.Size = new Size(156, 22);
			this.deleteMenuItem.Text = StringTable.GetString(21350);
			this.deleteMenuItem.Click += new EventHandler(this.DeleteSetting);
			this.menuSeparator.Name = StringTable.GetString(21366);
			this.menuSeparator.Size = new Size(153, 6);
			this.copyMenuItem.Image = Resources.CopyImage();
			this.copyMenuItem.Name = StringTable.GetString(21378);
			this.copyMenuItem.ShortcutKeys = (Keys.Shift | Keys.Insert);
			this.copyMenuItem.Size = new Size(156, 22);
			this.copyMenuItem.Text = StringTable.GetString(21398);
			this.copyMenuItem.Click += new EventHandler(this.DuplicateSetting);
			this.imageList.ImageStream = (ImageListStreamer)componentResourceManager.GetObject(StringTable.GetString(21410));
			this.imageList.TransparentColor = Color.Transparent;
			this.imageList.Images.SetKeyName(0, StringTable.GetString(21474));
			this.imageList.Images.SetKeyName(1, StringTable.GetString(21500));
			this.imageList.Images.SetKeyName(2, StringTable.GetString(21528));
			this.imageList.Images.SetKeyName(3, StringTable.GetString(21548));
			this.imageList.Images.SetKeyName(4, StringTable.GetString(21574));
			this.imageList.Images.SetKeyName(5, StringTable.GetString(21598));
			this.imageList.Images.SetKeyName(6, StringTable.GetString(21620));
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.settingsListView);
			this.Controls.Add(this.dotCheckBox);
			this.Controls.Add(this.ctrlSpaceCheckBox);
			this.Controls.Add(this.toolStrip);
			this.Name = StringTable.GetString(21642);
			this.Size = new Size(520, 405);
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			this.contextMenu.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Forwards to the control's own Parent, so setting it through the interface re-hosts this
		/// panel in the given control.
		/// </summary>
		Control IDockPanel.Parent
		{
			get
			{
				return this.Parent;
			}
			set
			{
				this.Parent = value;
			}
		}

		void IDockPanel.Show()
		{
			this.Show();
		}
	}
}

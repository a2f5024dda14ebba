/*
 * Shows the code templates held in the settings in a list, lets the user add, edit, delete and
 * copy them through a HotkeyDialog, and writes the list back to the settings on request. The
 * ListView is the working copy: LoadTemplates fills it from SettingsManager, the click handlers
 * change only its items, and UpdateSettings rebuilds the settings list from it. Each item carries
 * seven subitems: 0 name, 1 hotkey display text, 2 tooltip, 3 code, 4 hotkey string, 5
 * UseInCodeSmart as "True"/"False", and 6 short key. Only the first two appear as columns.
 */
using CodeTemplateEditing;
using ResourceStrings;
using TALNENIX.Management;
using TALNENIX.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CodeTemplatePanels
{
    internal partial class CodeTemplatePanel : UserControl, IDockPanel
    {
        /// <summary>
        /// Owns the context menu, so disposing this container also disposes the menu.
        /// </summary>
        private IContainer components;
        private ToolStrip toolStrip;
        private ToolStripButton addButton;
        private ToolStripButton editButton;
        private ToolStripButton deleteButton;
        private ToolStripButton copyButton;
        /// <summary>
        /// Holds every edit made in the panel until UpdateSettings copies it back; its Ascending
        /// sorting keeps the rows ordered by name.
        /// </summary>
        private ListView templatesListView;
        private ColumnHeader nameColumn;
        private ColumnHeader hotkeyColumn;
        private ContextMenuStrip contextMenu;
        private ToolStripMenuItem addMenuItem;
        private ToolStripMenuItem editMenuItem;
        private ToolStripMenuItem deleteMenuItem;
        private ToolStripSeparator menuSeparator;
        private ToolStripMenuItem copyMenuItem;

        /// <summary>
        /// InitializeComponent must run first because LoadTemplates reads templatesListView, which
        /// it creates.
        /// </summary>
        public CodeTemplatePanel()
        {
            this.InitializeComponent();
            this.LoadTemplates();
        }

        public event EventHandler OnLock;

        public event EventHandler OnUnlock;

        public event EventHandler OnUpdate;

        /// <summary>
        /// Always reports true, so callers treat the panel as changed whether or not anything was
        /// edited.
        /// </summary>
        public bool IsChanged
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Rebuilds the settings from the list rows. An existing list is cleared and refilled in
        /// place rather than replaced. Subitem 4 is parsed back into a Hotkey instead of the
        /// display text in subitem 1. Subitem 5 goes through bool.Parse, which accepts the
        /// "True"/"False" text that bool.ToString wrote.
        /// </summary>
        public void UpdateSettings()
        {
            if (SettingsManager.Instance.CodeTemplates.Settings != null)
            {
                SettingsManager.Instance.CodeTemplates.Settings.Clear();
            }
            else
            {
                SettingsManager.Instance.CodeTemplates.Settings = new List<CodeTemplateSetting>();
            }
            foreach (ListViewItem listViewItem in this.templatesListView.Items)
            {
                CodeTemplateSetting codeTemplateSetting = new CodeTemplateSetting();
                codeTemplateSetting.Name = listViewItem.SubItems[0].Text;
                codeTemplateSetting.Hotkey = new Hotkey(listViewItem.SubItems[4].Text);
                codeTemplateSetting.ToolTip = listViewItem.SubItems[2].Text;
                codeTemplateSetting.Code = listViewItem.SubItems[3].Text;
                codeTemplateSetting.UseInCodeSmart = bool.Parse(listViewItem.SubItems[5].Text);
                codeTemplateSetting.ShortKey = listViewItem.SubItems[6].Text;
                SettingsManager.Instance.CodeTemplates.Settings.Add(codeTemplateSetting);
            }
        }

        /// <summary>
        /// Discards unsaved edits in the list and reloads it from the current settings.
        /// </summary>
        public void UpdatePanel()
        {
            this.LoadTemplates();
        }

        /// <summary>
        /// With null settings the list stays empty after clearing. Both subitem 1 and subitem 4 get
        /// the same Hotkey.ToString text here, while AddListItem fills subitem 1 from the dialog's
        /// hotkey text.
        /// </summary>
        private void LoadTemplates()
        {
            this.templatesListView.Items.Clear();
            if (SettingsManager.Instance.CodeTemplates.Settings == null)
            {
                return;
            }
            foreach (CodeTemplateSetting set in SettingsManager.Instance.CodeTemplates.Settings)
            {
                ListViewItem listViewItem = this.templatesListView.Items.Add(set.Name);
                listViewItem.SubItems.Add(set.Hotkey.ToString());
                listViewItem.SubItems.Add(set.ToolTip);
                listViewItem.SubItems.Add(set.Code);
                listViewItem.SubItems.Add(set.Hotkey.ToString());
                listViewItem.SubItems.Add(set.UseInCodeSmart.ToString());
                listViewItem.SubItems.Add(set.ShortKey);
            }
        }

        /// <summary>
        /// Appends a row in the seven-subitem layout that UpdateSettings and the edit and copy
        /// handlers read by index. It then selects, focuses and scrolls to the row, since sorting
        /// may place it anywhere.
        /// </summary>
        private void AddListItem(HotkeyDialog dialog)
        {
            ListViewItem listViewItem = this.templatesListView.Items.Add(dialog.GetNameText());
            listViewItem.SubItems.Add(dialog.GetHotkeyText());
            listViewItem.SubItems.Add(dialog.GetToolTipText());
            listViewItem.SubItems.Add(dialog.GetCodeText());
            listViewItem.SubItems.Add(dialog.Hotkey.ToString());
            listViewItem.SubItems.Add(dialog.CodeSmart.ToString());
            listViewItem.SubItems.Add(dialog.GetShortKeyText());
            listViewItem.Selected = true;
            listViewItem.Focused = true;
            listViewItem.EnsureVisible();
        }

        /// <summary>
        /// Opens the dialog with empty fields and CodeSmart on. Only OK adds a row; the earlier
        /// selection is cleared so that only the new row ends up selected.
        /// </summary>
        private void OnAddClick(object sender, EventArgs e)
        {
            using (HotkeyDialog dialog = new HotkeyDialog())
            {
                dialog.Text = Resources.NewCodeTemplateTitle();
                dialog.SetNameText("");
                dialog.SetToolTipText("");
                dialog.SetCodeText("");
                dialog.Hotkey = new Hotkey("");
                dialog.CodeSmart = true;
                dialog.SetShortKeyText("");
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    this.templatesListView.SelectedItems.Clear();
                    this.AddListItem(dialog);
                }
            }
        }

        /// <summary>
        /// Runs only with exactly one row selected, and is also reached by double-clicking the
        /// list. The dialog is seeded from subitem 4, not 1, for the hotkey. On OK every subitem is
        /// overwritten; on cancel the row is untouched.
        /// </summary>
        private void OnEditClick(object sender, EventArgs e)
        {
            if (this.templatesListView.SelectedItems.Count != 1)
            {
                return;
            }
            ListViewItem listViewItem = this.templatesListView.SelectedItems[0];
            using (HotkeyDialog dialog = new HotkeyDialog())
            {
                dialog.Text = Resources.EditCodeTemplateTitle();
                dialog.SetNameText(listViewItem.SubItems[0].Text);
                dialog.Hotkey = new Hotkey(listViewItem.SubItems[4].Text);
                dialog.SetToolTipText(listViewItem.SubItems[2].Text);
                dialog.SetCodeText(listViewItem.SubItems[3].Text);
                dialog.CodeSmart = bool.Parse(listViewItem.SubItems[5].Text);
                dialog.SetShortKeyText(listViewItem.SubItems[6].Text);
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    listViewItem.SubItems[0].Text = dialog.GetNameText();
                    listViewItem.SubItems[1].Text = dialog.GetHotkeyText();
                    listViewItem.SubItems[2].Text = dialog.GetToolTipText();
                    listViewItem.SubItems[3].Text = dialog.GetCodeText();
                    listViewItem.SubItems[4].Text = dialog.Hotkey.ToString();
                    listViewItem.SubItems[5].Text = dialog.CodeSmart.ToString();
                    listViewItem.SubItems[6].Text = dialog.GetShortKeyText();
                }
            }
        }

        /// <summary>
        /// One selected row is confirmed by its name, several rows by a single general prompt, and
        /// with none nothing happens. Rows leave only the list; the settings change when
        /// UpdateSettings runs.
        /// </summary>
        private void OnDeleteClick(object sender, EventArgs e)
        {
            if (this.templatesListView.SelectedItems.Count == 1)
            {
                ListViewItem listViewItem = this.templatesListView.SelectedItems[0];
                if (Messages.Confirm(Resources.ConfirmDeleteCodeTemplate(), listViewItem.Text))
                {
                    listViewItem.Remove();
                }
                return;
            }
            if (this.templatesListView.SelectedItems.Count <= 1)
            {
                return;
            }
            if (!Messages.Confirm(Resources.ConfirmDeleteCodeTemplates()))
            {
                return;
            }
            foreach (ListViewItem listViewItem in this.templatesListView.SelectedItems)
            {
                listViewItem.Remove();
            }
        }

        /// <summary>
        /// Seeds the dialog from the one selected row, with the name passed through CopyOfFormat.
        /// On OK the result is added as a new row, so the source row stays as it was.
        /// </summary>
        private void OnCopyClick(object sender, EventArgs e)
        {
            if (this.templatesListView.SelectedItems.Count != 1)
            {
                return;
            }
            ListViewItem listViewItem = this.templatesListView.SelectedItems[0];
            using (HotkeyDialog dialog = new HotkeyDialog())
            {
                dialog.Text = Resources.NewCodeTemplateTitle();
                dialog.SetNameText(string.Format(Resources.CopyOfFormat(), listViewItem.SubItems[0].Text));
                dialog.Hotkey = new Hotkey(listViewItem.SubItems[4].Text);
                dialog.SetToolTipText(listViewItem.SubItems[2].Text);
                dialog.SetCodeText(listViewItem.SubItems[3].Text);
                dialog.CodeSmart = bool.Parse(listViewItem.SubItems[5].Text);
                dialog.SetShortKeyText(listViewItem.SubItems[6].Text);
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    this.templatesListView.SelectedItems.Clear();
                    this.AddListItem(dialog);
                }
            }
        }

        /// <summary>
        /// Disposes the designer container, and with it the context menu, before the base control.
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
        /// Builds the toolbar and the context menu, and both call the same four click handlers. The
        /// menu adds Insert for add, Delete for delete and Shift+Insert for copy. Double-clicking
        /// the list also opens edit.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.toolStrip = new ToolStrip();
            this.addButton = new ToolStripButton();
            this.editButton = new ToolStripButton();
            this.deleteButton = new ToolStripButton();
            this.copyButton = new ToolStripButton();
            this.templatesListView = new ListView();
            this.nameColumn = new ColumnHeader();
            this.hotkeyColumn = new ColumnHeader();
            this.contextMenu = new ContextMenuStrip(this.components);
            this.addMenuItem = new ToolStripMenuItem();
            this.editMenuItem = new ToolStripMenuItem();
            this.deleteMenuItem = new ToolStripMenuItem();
            this.menuSeparator = new ToolStripSeparator();
            this.copyMenuItem = new ToolStripMenuItem();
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
            this.toolStrip.Name = StringTable.GetString(21670);
            this.toolStrip.Size = new Size(520, 25);
            this.toolStrip.TabIndex = 0;
            this.toolStrip.Text = StringTable.GetString(20194);
            this.addButton.Image = Resources.AddImage;
            this.addButton.ImageTransparentColor = Color.Transparent;
            this.addButton.Name = StringTable.GetString(20812);
            this.addButton.Size = new Size(49, 22);
            this.addButton.Text = StringTable.GetString(20106);
            this.addButton.ToolTipText = StringTable.GetString(20834);
            this.addButton.Click += new EventHandler(this.OnAddClick);
            this.editButton.Image = Resources.EditImage;
            this.editButton.ImageTransparentColor = Color.Transparent;
            this.editButton.Name = StringTable.GetString(20264);
            this.editButton.Size = new Size(65, 22);
            this.editButton.Text = StringTable.GetString(20292);
            this.editButton.ToolTipText = StringTable.GetString(20854);
            this.editButton.Click += new EventHandler(this.OnEditClick);
            this.deleteButton.Image = Resources.RemoveImage;
            this.deleteButton.ImageTransparentColor = Color.Transparent;
            this.deleteButton.Name = StringTable.GetString(20340);
            this.deleteButton.Size = new Size(60, 22);
            this.deleteButton.Text = StringTable.GetString(20142);
            this.deleteButton.ToolTipText = StringTable.GetString(20880);
            this.deleteButton.Click += new EventHandler(this.OnDeleteClick);
            this.copyButton.Image = Resources.CopyImage();
            this.copyButton.ImageTransparentColor = Color.Transparent;
            this.copyButton.Name = StringTable.GetString(20906);
            this.copyButton.Size = new Size(55, 22);
            this.copyButton.Text = StringTable.GetString(20930);
            this.copyButton.ToolTipText = StringTable.GetString(20944);
            this.copyButton.Click += new EventHandler(this.OnCopyClick);
            this.templatesListView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.templatesListView.Columns.AddRange(new ColumnHeader[]
            {
                this.nameColumn,
                this.hotkeyColumn
            });
            this.templatesListView.ContextMenuStrip = this.contextMenu;
            this.templatesListView.FullRowSelect = true;
            this.templatesListView.Location = new Point(0, 28);
            this.templatesListView.Name = StringTable.GetString(21718);
            this.templatesListView.Size = new Size(520, 377);
            this.templatesListView.Sorting = SortOrder.Ascending;
            this.templatesListView.TabIndex = 1;
            this.templatesListView.UseCompatibleStateImageBehavior = false;
            this.templatesListView.View = View.Details;
            this.templatesListView.DoubleClick += new EventHandler(this.OnEditClick);
            this.nameColumn.Text = StringTable.GetString(21250);
            this.nameColumn.Width = 365;
            this.hotkeyColumn.Text = StringTable.GetString(21764);
            this.hotkeyColumn.Width = 125;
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
            this.addMenuItem.Click += new EventHandler(this.OnAddClick);
            this.editMenuItem.Image = Resources.EditImage;
            this.editMenuItem.Name = StringTable.GetString(21314);
            this.editMenuItem.Size = new Size(156, 22);
            this.editMenuItem.Text = StringTable.GetString(21780);
            this.editMenuItem.Click += new EventHandler(this.OnEditClick);
            this.deleteMenuItem.Image = Resources.RemoveImage;
            this.deleteMenuItem.Name = StringTable.GetString(20118);
            this.deleteMenuItem.ShortcutKeys = Keys.Delete;
            this.deleteMenuItem.Size = new Size(156, 22);
            this.deleteMenuItem.Text = StringTable.GetString(21350);
            this.deleteMenuItem.Click += new EventHandler(this.OnDeleteClick);
            this.menuSeparator.Name = StringTable.GetString(21366);
            this.menuSeparator.Size = new Size(153, 6);
            this.copyMenuItem.Image = Resources.CopyImage();
            this.copyMenuItem.Name = StringTable.GetString(21378);
            this.copyMenuItem.ShortcutKeys = Keys.Shift | Keys.Insert;
            this.copyMenuItem.Size = new Size(156, 22);
            this.copyMenuItem.Text = StringTable.GetString(21398);
            this.copyMenuItem.Click += new EventHandler(this.OnCopyClick);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.templatesListView);
            base.Controls.Add(this.toolStrip);
            base.Name = StringTable.GetString(21792);
            base.Size = new Size(520, 405);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.contextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Forwards the IDockPanel members to the base Control so the docking host can show and
        /// reparent the panel.
        /// </summary>
        void IDockPanel.Show()
        {
            base.Show();
        }

        Control IDockPanel.Parent
        {
            get
            {
                return base.Parent;
            }
            set
            {
                base.Parent = value;
            }
        }
    }
}

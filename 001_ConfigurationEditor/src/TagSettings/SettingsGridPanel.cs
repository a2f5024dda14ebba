/*
 * Shows the application's tag collection from the settings manager in a two-column grid, with a
 * toolbar and a context menu that add and remove rows. The toolbar buttons and the menu items
 * share one pair of click handlers, and these act on the binding source rather than the grid.
 * UpdatePanel rebinds, so the grid follows whatever collection the settings hold at that moment.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using TALNENIX.Management;
using System.Drawing;
using TALNENIX.Properties;
namespace TagSettings
{
    partial class SettingsGridPanel : UserControl, IDockPanel
    {
        private IContainer components;
        private DataGridView tagsGrid;
        private DataGridViewTextBoxColumn firstColumn;
        private DataGridViewTextBoxColumn secondColumn;
        private BindingSource tagsBindingSource;
        private ToolStrip toolStrip;
        private ToolStripButton addButton;
        private ToolStripButton removeButton;
        private ContextMenuStrip contextMenu;
        private ToolStripMenuItem addMenuItem;
        private ToolStripMenuItem removeMenuItem;
        public event EventHandler OnLock;
        public event EventHandler OnUnlock;
        public event EventHandler OnUpdate;
        /// <summary>
        /// Always true, whatever has been edited.
        /// </summary>
        public bool IsChanged => true;
        public SettingsGridPanel()
        {
            InitializeComponent();
            BindData();
        }
        public void UpdateSettings()
        {
        }
		public void UpdatePanel()
        {
            BindData();
        }
		private void BindData()
        {
            // The grid reads its rows through this binding source, so AddNew and RemoveCurrent in
            // the click handlers change this same collection and the grid refreshes.
            tagsBindingSource.DataSource = SettingsManager.Instance.App.TALNENIXTags;
            tagsGrid.DataSource = tagsBindingSource;
        }
		private void AddItem_Click(object sender, EventArgs e)
        {
            tagsBindingSource.AddNew();
        }
		private void RemoveItem_Click(object sender, EventArgs e)
        {
            // When no row is current, for example on an empty list, there is nothing to delete, so
            // no prompt is shown.
            if (tagsBindingSource.Current == null)
            {
                return;
            }
            // The row is removed only after the user answers Yes.
            if (MessageBox.Show(Resources.DoYouReallyDelete, AppHelper.GetConstant(ResourceStrings.StringTable.GetString(92)), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                tagsBindingSource.RemoveCurrent();
            }
        }
		protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
		private void InitializeComponent()
        {
            components = new Container();
            tagsGrid = new DataGridView();
            firstColumn = new DataGridViewTextBoxColumn();
            secondColumn = new DataGridViewTextBoxColumn();
            tagsBindingSource = new BindingSource(components);
            toolStrip = new ToolStrip();
            addButton = new ToolStripButton();
            removeButton = new ToolStripButton();
            contextMenu = new ContextMenuStrip(components);
            addMenuItem = new ToolStripMenuItem();
            removeMenuItem = new ToolStripMenuItem();
            ((ISupportInitialize)tagsGrid).BeginInit();
            ((ISupportInitialize)tagsBindingSource).BeginInit();
            toolStrip.SuspendLayout();
            contextMenu.SuspendLayout();
            SuspendLayout();
            // 
            // tagsGrid
            // 
            tagsGrid.AllowUserToAddRows = false;
            tagsGrid.AllowUserToDeleteRows = false;
            tagsGrid.AllowUserToResizeRows = false;
            tagsGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tagsGrid.BackgroundColor = SystemColors.Window;
            tagsGrid.CellBorderStyle = DataGridViewCellBorderStyle.None;
            tagsGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            tagsGrid.Columns.AddRange(new DataGridViewColumn[]{firstColumn, secondColumn}
                );
            tagsGrid.ContextMenuStrip = contextMenu;
            tagsGrid.GridColor = SystemColors.Control;
            tagsGrid.Location = new Point(0, 28);
            tagsGrid.MultiSelect = false;
            tagsGrid.Name = ResourceStrings.StringTable.GetString(31316);
            tagsGrid.RowHeadersVisible = false;
            tagsGrid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            tagsGrid.Size = new Size(517, 374);
            tagsGrid.TabIndex = 1;
            // 
            // firstColumn
            // 
            firstColumn.DataPropertyName = ResourceStrings.StringTable.GetString(21250);
            firstColumn.HeaderText = ResourceStrings.StringTable.GetString(21250);
            firstColumn.Name = ResourceStrings.StringTable.GetString(31350);
            firstColumn.Width = 150;
            // 
            // secondColumn
            // 
            secondColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            secondColumn.DataPropertyName = ResourceStrings.StringTable.GetString(31374);
            secondColumn.HeaderText = ResourceStrings.StringTable.GetString(31374);
            secondColumn.Name = ResourceStrings.StringTable.GetString(31388);
            // 
            // toolStrip
            // 
            toolStrip.Items.AddRange(new ToolStripItem[]{addButton, removeButton}
                );
            toolStrip.Location = new Point(0, 0);
            toolStrip.Name = ResourceStrings.StringTable.GetString(20194);
            toolStrip.Size = new Size(520, 25);
            toolStrip.TabIndex = 2;
            toolStrip.Text = ResourceStrings.StringTable.GetString(20194);
            // 
            // addButton
            // 
            addButton.Image = Resources.Add;
            addButton.ImageTransparentColor = Color.White;
            addButton.Name = ResourceStrings.StringTable.GetString(31414);
            addButton.Size = new Size(49, 22);
            addButton.Text = ResourceStrings.StringTable.GetString(20106);
            addButton.ToolTipText = ResourceStrings.StringTable.GetString(20834);
            addButton.Click += AddItem_Click;
            // 
            // removeButton
            // 
            removeButton.Image = Resources.Remove;
            removeButton.ImageTransparentColor = Color.White;
            removeButton.Name = ResourceStrings.StringTable.GetString(31432);
            removeButton.Size = new Size(60, 22);
            removeButton.Text = ResourceStrings.StringTable.GetString(20142);
            removeButton.ToolTipText = ResourceStrings.StringTable.GetString(20880);
            removeButton.Click += RemoveItem_Click;
            // 
            // contextMenu
            // 
            contextMenu.Items.AddRange(new ToolStripItem[]{addMenuItem, removeMenuItem}
                );
            contextMenu.Name = ResourceStrings.StringTable.GetString(20062);
            contextMenu.Size = new Size(153, 70);
            // 
            // addMenuItem
            // 
            addMenuItem.Image = Resources.Add;
            addMenuItem.Name = ResourceStrings.StringTable.GetString(20088);
            addMenuItem.ShortcutKeys = Keys.Insert;
            addMenuItem.Size = new Size(152, 22);
            addMenuItem.Text = ResourceStrings.StringTable.GetString(21304);
            addMenuItem.Click += AddItem_Click;
            // 
            // removeMenuItem
            // 
            removeMenuItem.Image = Resources.Remove;
            removeMenuItem.Name = ResourceStrings.StringTable.GetString(20118);
            removeMenuItem.ShortcutKeys = Keys.Delete;
            removeMenuItem.Size = new Size(152, 22);
            removeMenuItem.Text = ResourceStrings.StringTable.GetString(21350);
            removeMenuItem.Click += RemoveItem_Click;
            // 
            // SettingsGridPanel
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(toolStrip);
            Controls.Add(tagsGrid);
            Name = ResourceStrings.StringTable.GetString(31456);
            Size = new Size(520, 405);
            ((ISupportInitialize)tagsGrid).EndInit();
            ((ISupportInitialize)tagsBindingSource).EndInit();
            toolStrip.ResumeLayout(false);
            toolStrip.PerformLayout();
            contextMenu.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
        void IDockPanel.Show()
        {
            Show();
        }
        Control IDockPanel.Parent { get => Parent; set => Parent = value; }
    }
}

namespace TALNENIX.Management
{
    partial class SqlServerForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SqlServerForm));
            this.sqlBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.sqlGridView = new System.Windows.Forms.DataGridView();
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.serverNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.instanceNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.versionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ipColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tcpPortColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.namePipeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isClusteredColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.sqlBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sqlGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // sqlBindingSource
            // 
            this.sqlBindingSource.AllowNew = false;
            this.sqlBindingSource.DataSource = typeof(TALNENIX.Management.SqlServerInfo);
            // 
            // sqlGridView
            // 
            this.sqlGridView.AllowUserToAddRows = false;
            this.sqlGridView.AllowUserToDeleteRows = false;
            this.sqlGridView.AllowUserToResizeRows = false;
            this.sqlGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sqlGridView.AutoGenerateColumns = false;
            this.sqlGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.sqlGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.sqlGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.sqlGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.serverNameColumn,
            this.instanceNameColumn,
            this.versionColumn,
            this.ipColumn,
            this.tcpPortColumn,
            this.namePipeColumn,
            this.isClusteredColumn});
            this.sqlGridView.DataSource = this.sqlBindingSource;
            this.sqlGridView.Location = new System.Drawing.Point(12, 12);
            this.sqlGridView.MultiSelect = false;
            this.sqlGridView.Name = "sqlGridView";
            this.sqlGridView.ReadOnly = true;
            this.sqlGridView.RowHeadersVisible = false;
            this.sqlGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.sqlGridView.Size = new System.Drawing.Size(706, 248);
            this.sqlGridView.TabIndex = 0;
            this.sqlGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.sqlGridView_KeyDown);
            this.sqlGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.sqlGridView_CellDoubleClick);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(642, 266);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(561, 266);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 2;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // serverNameColumn
            // 
            this.serverNameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.serverNameColumn.DataPropertyName = "ServerName";
            this.serverNameColumn.HeaderText = "Server Name";
            this.serverNameColumn.Name = "serverNameColumn";
            this.serverNameColumn.ReadOnly = true;
            // 
            // instanceNameColumn
            // 
            this.instanceNameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.instanceNameColumn.DataPropertyName = "InstanceName";
            this.instanceNameColumn.HeaderText = "Instance Name";
            this.instanceNameColumn.Name = "instanceNameColumn";
            this.instanceNameColumn.ReadOnly = true;
            // 
            // versionColumn
            // 
            this.versionColumn.DataPropertyName = "Version";
            this.versionColumn.HeaderText = "Version";
            this.versionColumn.Name = "versionColumn";
            this.versionColumn.ReadOnly = true;
            // 
            // ipColumn
            // 
            this.ipColumn.DataPropertyName = "Address";
            this.ipColumn.HeaderText = "IP Address";
            this.ipColumn.Name = "ipColumn";
            this.ipColumn.ReadOnly = true;
            // 
            // tcpPortColumn
            // 
            this.tcpPortColumn.DataPropertyName = "TcpPort";
            this.tcpPortColumn.HeaderText = "TCP Port";
            this.tcpPortColumn.Name = "tcpPortColumn";
            this.tcpPortColumn.ReadOnly = true;
            this.tcpPortColumn.Width = 50;
            // 
            // namePipeColumn
            // 
            this.namePipeColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.namePipeColumn.DataPropertyName = "NamedPipe";
            this.namePipeColumn.HeaderText = "Named Pipe";
            this.namePipeColumn.Name = "namePipeColumn";
            this.namePipeColumn.ReadOnly = true;
            // 
            // isClusteredColumn
            // 
            this.isClusteredColumn.DataPropertyName = "IsClustered";
            this.isClusteredColumn.HeaderText = "IsClustered";
            this.isClusteredColumn.Name = "isClusteredColumn";
            this.isClusteredColumn.ReadOnly = true;
            this.isClusteredColumn.Width = 75;
            // 
            // SqlServerForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(730, 301);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.sqlGridView);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SqlServerForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SqlServerForm";
            this.Load += new System.EventHandler(this.SqlServerForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.sqlBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sqlGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.BindingSource sqlBindingSource;
        private System.Windows.Forms.DataGridView sqlGridView;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.DataGridViewTextBoxColumn serverNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn instanceNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn versionColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ipColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn tcpPortColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn namePipeColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn isClusteredColumn;
    }
}

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace TALNENIX.Management
{
    /// <summary>
    /// Picks one of the names a SQL Server look-up found (databases, companies)
    /// </summary>
    public class SqlListForm : Form
    {
        ListBox namesListBox;
        Button okButton;
        Button cancelButton;

        public SqlListForm()
        {
            InitializeComponent();
        }

        public List<string> Names
        {
            set
            {
                namesListBox.Items.AddRange(value.ToArray());
            }
        }

        public string Selected
        {
            get
            {
                return (string)namesListBox.SelectedItem;
            }
            set
            {
                namesListBox.SelectedItem = value;
            }
        }

        private void namesListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            okButton.Enabled = namesListBox.SelectedItem != null;
        }

        private void namesListBox_DoubleClick(object sender, EventArgs e)
        {
            if (okButton.Enabled)
                DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.namesListBox = new ListBox();
            this.okButton = new Button();
            this.cancelButton = new Button();
            this.SuspendLayout();
            // 
            // namesListBox
            // 
            this.namesListBox.Location = new Point(12, 12);
            this.namesListBox.Name = "namesListBox";
            this.namesListBox.Size = new Size(360, 212);
            this.namesListBox.Sorted = true;
            this.namesListBox.SelectedIndexChanged += new EventHandler(this.namesListBox_SelectedIndexChanged);
            this.namesListBox.DoubleClick += new EventHandler(this.namesListBox_DoubleClick);
            // 
            // okButton
            // 
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Enabled = false;
            this.okButton.Location = new Point(216, 232);
            this.okButton.Name = "okButton";
            this.okButton.Text = "OK";
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new Point(297, 232);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Text = "Cancel";
            // 
            // SqlListForm
            // 
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size(384, 267);
            this.Controls.Add(this.namesListBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SqlListForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}

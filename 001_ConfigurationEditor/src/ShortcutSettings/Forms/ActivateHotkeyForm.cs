namespace ShortcutSettings.Forms
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using TALNENIX.Management;

    internal class ActivateHotkeyForm : Form
    {
        private ListBox hotkeysListBox;
        private RadioButton classicClientRadioButton;
        private RadioButton windowsClientRadioButton;
        private RadioButton workbenchRadioButton;
        private Button okButton;
        private Button cancelButton;

        public ActivateHotkeyForm()
        {
            this.InitializeComponent();
        }

        public List<IHotkey> AvailableHotkeys
        {
            set
            {
                this.hotkeysListBox.Items.AddRange(value.ToArray());
                this.hotkeysListBox.SelectedIndex = 0;
            }
        }

        public IHotkey Selected => (IHotkey)this.hotkeysListBox.SelectedItem;

        public bool RunRtc => this.windowsClientRadioButton.Checked;

        public bool RunWorkbench => this.workbenchRadioButton.Checked;

        private void HotkeysListBoxDoubleClick(object sender, EventArgs e) => this.DialogResult = DialogResult.OK;

        private void InitializeComponent()
        {
            this.hotkeysListBox = new ListBox();
            this.classicClientRadioButton = new RadioButton();
            this.windowsClientRadioButton = new RadioButton();
            this.workbenchRadioButton = new RadioButton();
            this.okButton = new Button();
            this.cancelButton = new Button();
            this.SuspendLayout();
            this.hotkeysListBox.DisplayMember = "Name";
            this.hotkeysListBox.Location = new Point(12, 12);
            this.hotkeysListBox.Name = "hotkeysListBox";
            this.hotkeysListBox.Size = new Size(360, 160);
            this.hotkeysListBox.DoubleClick += new EventHandler(this.HotkeysListBoxDoubleClick);
            this.classicClientRadioButton.AutoSize = true;
            this.classicClientRadioButton.Checked = true;
            this.classicClientRadioButton.Location = new Point(12, 180);
            this.classicClientRadioButton.Name = "classicClientRadioButton";
            this.classicClientRadioButton.Text = "Classic client";
            this.windowsClientRadioButton.AutoSize = true;
            this.windowsClientRadioButton.Location = new Point(130, 180);
            this.windowsClientRadioButton.Name = "windowsClientRadioButton";
            this.windowsClientRadioButton.Text = "Windows client";
            this.workbenchRadioButton.AutoSize = true;
            this.workbenchRadioButton.Location = new Point(260, 180);
            this.workbenchRadioButton.Name = "workbenchRadioButton";
            this.workbenchRadioButton.Text = "Workbench";
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Location = new Point(216, 210);
            this.okButton.Name = "okButton";
            this.okButton.Text = "OK";
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new Point(297, 210);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Text = "Cancel";
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size(384, 245);
            this.Controls.AddRange(new Control[]
            {
                this.hotkeysListBox, this.classicClientRadioButton, this.windowsClientRadioButton, this.workbenchRadioButton, this.okButton, this.cancelButton
            });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ActivateHotkeyForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Start";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

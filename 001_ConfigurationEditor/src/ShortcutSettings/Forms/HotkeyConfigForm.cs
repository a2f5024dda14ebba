namespace ShortcutSettings.Forms
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using TALNENIX.Management;
    using TALNENIX.Properties;

    internal class HotkeyConfigForm : Form
    {
        private IContainer components = null;
        private Label hotkeyLabel;
        private ShortcutInput hotkeyTextBox;
        private Button cancelButton;
        private Button createButton;
        private Label aliasLabel;
        private TextBox aliasTextBox;
        private Label fileLabel;
        private ButtonTextBox fileTextBox;
        private Label descriptionLabel;
        private TextBox descriptionTextBox;

        public HotkeyConfigForm()
        {
            this.InitializeComponent();
        }

        public string ItemName { get => this.aliasTextBox.Text; set => this.aliasTextBox.Text = value; }

        public string CommandLine { get => this.fileTextBox.Text; set => this.fileTextBox.Text = value; }

        public string Arguments { get => this.descriptionTextBox.Text; set => this.descriptionTextBox.Text = value; }

        public Hotkey Hotkey
        {
            get => this.hotkeyTextBox.Keys;
            set => this.hotkeyTextBox.Keys = value;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void EnableCreateButton(object sender, EventArgs e) => this.UpdateCreateButton();

        private void UpdateCreateButton()
        {
            this.createButton.Enabled = this.aliasTextBox.Text != "" && this.fileTextBox.Text != "";
        }

        private void FileTextBoxValidating(object sender, CancelEventArgs e)
        {
            e.Cancel = this.fileTextBox.Text != "" && !this.FilePathIsValid(this.fileTextBox.Text) && !this.cancelButton.Focused;
            if (!e.Cancel)
            {
                this.UpdateCreateButton();
                return;
            }

            Messages.Warning(Resources.InvalidFile, this.fileTextBox.Text);
        }

        private bool FilePathIsValid(string path) => File.Exists(path) || Uri.TryCreate(path, UriKind.Absolute, out _);

        private void FileButtonClick(object sender, EventArgs e)
        {
            using (var fileDialog = new OpenFileDialog
            {
                CheckFileExists = true,
                CheckPathExists = true,
                DefaultExt = AppHelper.GetConstant("cgsi"),
                Filter = AppHelper.GetConstant(Constants.ProgramFileFilter),
                FileName = this.fileTextBox.Text,
            })
            {
                if (fileDialog.ShowDialog() == DialogResult.OK)
                {
                    this.fileTextBox.Text = fileDialog.FileName;
                    this.UpdateCreateButton();
                }
            }
        }

        private void HotkeyConfigFormHelpRequested(object sender, HelpEventArgs e) => HelpHandler.ShowHelp(Constants.ProgramEntryHelpPage, null);

        private void InitializeComponent()
        {
            Hotkey hotkey1 = new Hotkey();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(HotkeyConfigForm));
            this.hotkeyLabel = new Label();
            this.cancelButton = new Button();
            this.createButton = new Button();
            this.aliasLabel = new Label();
            this.aliasTextBox = new TextBox();
            this.fileLabel = new Label();
            this.descriptionLabel = new Label();
            this.descriptionTextBox = new TextBox();
            this.fileTextBox = new ButtonTextBox();
            this.hotkeyTextBox = new ShortcutInput();
            this.SuspendLayout();

            this.hotkeyLabel.AutoSize = true;
            this.hotkeyLabel.Location = new Point(10, 94);
            this.hotkeyLabel.Name = "hotkeyLabel";
            this.hotkeyLabel.Size = new Size(41, 13);
            this.hotkeyLabel.TabIndex = 7;
            this.hotkeyLabel.Text = "Hotkey:";

            this.cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new Point(322, 117);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(75, 23);
            this.cancelButton.TabIndex = 10;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;

            this.createButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.createButton.DialogResult = DialogResult.OK;
            this.createButton.Location = new Point(241, 117);
            this.createButton.Name = "createButton";
            this.createButton.Size = new Size(75, 23);
            this.createButton.TabIndex = 9;
            this.createButton.Text = "OK";
            this.createButton.UseVisualStyleBackColor = true;

            this.aliasLabel.AutoSize = true;
            this.aliasLabel.Location = new Point(10, 15);
            this.aliasLabel.Name = "aliasLabel";
            this.aliasLabel.Size = new Size(35, 13);
            this.aliasLabel.TabIndex = 1;
            this.aliasLabel.Text = "Alias:";

            this.aliasTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.aliasTextBox.Location = new Point(114, 12);
            this.aliasTextBox.Name = "aliasTextBox";
            this.aliasTextBox.Size = new Size(283, 20);
            this.aliasTextBox.TabIndex = 2;
            this.aliasTextBox.TextChanged += new EventHandler(this.EnableCreateButton);

            this.fileLabel.AutoSize = true;
            this.fileLabel.Location = new Point(10, 42);
            this.fileLabel.Name = "fileLabel";
            this.fileLabel.Size = new Size(77, 13);
            this.fileLabel.TabIndex = 3;
            this.fileLabel.Text = "File or URL:";

            this.descriptionLabel.AutoSize = true;
            this.descriptionLabel.Location = new Point(10, 67);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Size = new Size(57, 13);
            this.descriptionLabel.TabIndex = 5;
            this.descriptionLabel.Text = "Description:";

            this.descriptionTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.descriptionTextBox.Location = new Point(114, 64);
            this.descriptionTextBox.Name = "descriptionTextBox";
            this.descriptionTextBox.Size = new Size(283, 20);
            this.descriptionTextBox.TabIndex = 6;
            this.descriptionTextBox.TextChanged += new EventHandler(this.EnableCreateButton);

            this.fileTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.fileTextBox.Location = new Point(114, 38);
            this.fileTextBox.Name = "fileTextBox";
            this.fileTextBox.ReadOnly = false;
            this.fileTextBox.Size = new Size(283, 20);
            this.fileTextBox.TabIndex = 4;
            this.fileTextBox.ButtonClicked += new EventHandler(this.FileButtonClick);
            this.fileTextBox.Validating += new CancelEventHandler(this.FileTextBoxValidating);

            this.hotkeyTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            hotkey1.Alt = false;
            hotkey1.Ctrl = false;
            hotkey1.Key = Keys.None;
            hotkey1.Shift = false;
            hotkey1.Win = false;
            this.hotkeyTextBox.Keys = hotkey1;
            this.hotkeyTextBox.Location = new Point(114, 90);
            this.hotkeyTextBox.Name = "hotkeyTextBox";
            this.hotkeyTextBox.Size = new Size(283, 21);
            this.hotkeyTextBox.TabIndex = 8;

            this.AcceptButton = this.createButton;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size(406, 150);
            this.Controls.Add(this.descriptionLabel);
            this.Controls.Add(this.descriptionTextBox);
            this.Controls.Add(this.fileLabel);
            this.Controls.Add(this.fileTextBox);
            this.Controls.Add(this.hotkeyLabel);
            this.Controls.Add(this.hotkeyTextBox);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.createButton);
            this.Controls.Add(this.aliasLabel);
            this.Controls.Add(this.aliasTextBox);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Hotkey";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Hotkey";
            this.Shown += new EventHandler(this.EnableCreateButton);
            this.HelpRequested += new HelpEventHandler(this.HotkeyConfigFormHelpRequested);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

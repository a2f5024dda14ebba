namespace CodeTemplateEditing
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using TALNENIX.Management;

    internal class HotkeyDialog : Form
    {
        private Label nameLabel;
        private TextBox nameTextBox;
        private Label toolTipLabel;
        private TextBox toolTipTextBox;
        private Label codeLabel;
        private TextBox codeTextBox;
        private Label shortKeyLabel;
        private TextBox shortKeyTextBox;
        private Label hotkeyLabel;
        private ShortcutInput hotkeyTextBox;
        private CheckBox codeSmartCheckBox;
        private Button okButton;
        private Button cancelButton;

        public HotkeyDialog()
        {
            this.InitializeComponent();
        }

        public string GetNameText() => this.nameTextBox.Text;

        public void SetNameText(string value) => this.nameTextBox.Text = value;

        public string GetToolTipText() => this.toolTipTextBox.Text;

        public void SetToolTipText(string value) => this.toolTipTextBox.Text = value;

        public string GetCodeText() => this.codeTextBox.Text;

        public void SetCodeText(string value) => this.codeTextBox.Text = value;

        public string GetShortKeyText() => this.shortKeyTextBox.Text;

        public void SetShortKeyText(string value) => this.shortKeyTextBox.Text = value;

        public string GetHotkeyText() => this.hotkeyTextBox.Text;

        public Hotkey Hotkey
        {
            get => this.hotkeyTextBox.Keys;
            set => this.hotkeyTextBox.Keys = value;
        }

        public bool CodeSmart
        {
            get => this.codeSmartCheckBox.Checked;
            set => this.codeSmartCheckBox.Checked = value;
        }

        private void EnableOkButton(object sender, EventArgs e) => this.okButton.Enabled = this.nameTextBox.Text != "";

        private void InitializeComponent()
        {
            this.nameLabel = new Label();
            this.nameTextBox = new TextBox();
            this.toolTipLabel = new Label();
            this.toolTipTextBox = new TextBox();
            this.codeLabel = new Label();
            this.codeTextBox = new TextBox();
            this.shortKeyLabel = new Label();
            this.shortKeyTextBox = new TextBox();
            this.hotkeyLabel = new Label();
            this.hotkeyTextBox = new ShortcutInput();
            this.codeSmartCheckBox = new CheckBox();
            this.okButton = new Button();
            this.cancelButton = new Button();
            this.SuspendLayout();
            this.nameLabel.AutoSize = true;
            this.nameLabel.Location = new Point(12, 15);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Text = "Name:";
            this.nameTextBox.Location = new Point(100, 12);
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Size = new Size(374, 20);
            this.nameTextBox.TextChanged += new EventHandler(this.EnableOkButton);
            this.toolTipLabel.AutoSize = true;
            this.toolTipLabel.Location = new Point(12, 41);
            this.toolTipLabel.Name = "toolTipLabel";
            this.toolTipLabel.Text = "Tooltip:";
            this.toolTipTextBox.Location = new Point(100, 38);
            this.toolTipTextBox.Name = "toolTipTextBox";
            this.toolTipTextBox.Size = new Size(374, 20);
            this.codeLabel.AutoSize = true;
            this.codeLabel.Location = new Point(12, 67);
            this.codeLabel.Name = "codeLabel";
            this.codeLabel.Text = "Code:";
            this.codeTextBox.AcceptsReturn = true;
            this.codeTextBox.AcceptsTab = true;
            this.codeTextBox.Font = new Font("Courier New", 9F);
            this.codeTextBox.Location = new Point(100, 64);
            this.codeTextBox.Multiline = true;
            this.codeTextBox.Name = "codeTextBox";
            this.codeTextBox.ScrollBars = ScrollBars.Both;
            this.codeTextBox.Size = new Size(374, 160);
            this.shortKeyLabel.AutoSize = true;
            this.shortKeyLabel.Location = new Point(12, 233);
            this.shortKeyLabel.Name = "shortKeyLabel";
            this.shortKeyLabel.Text = "Short key:";
            this.shortKeyTextBox.Location = new Point(100, 230);
            this.shortKeyTextBox.Name = "shortKeyTextBox";
            this.shortKeyTextBox.Size = new Size(120, 20);
            this.hotkeyLabel.AutoSize = true;
            this.hotkeyLabel.Location = new Point(12, 259);
            this.hotkeyLabel.Name = "hotkeyLabel";
            this.hotkeyLabel.Text = "Hotkey:";
            this.hotkeyTextBox.Location = new Point(100, 256);
            this.hotkeyTextBox.Name = "hotkeyTextBox";
            this.hotkeyTextBox.Size = new Size(200, 20);
            this.codeSmartCheckBox.AutoSize = true;
            this.codeSmartCheckBox.Location = new Point(100, 282);
            this.codeSmartCheckBox.Name = "codeSmartCheckBox";
            this.codeSmartCheckBox.Text = "Use in CodeSmart";
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Location = new Point(318, 310);
            this.okButton.Name = "okButton";
            this.okButton.Text = "OK";
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new Point(399, 310);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Text = "Cancel";
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size(486, 345);
            this.Controls.AddRange(new Control[]
            {
                this.nameLabel, this.nameTextBox, this.toolTipLabel, this.toolTipTextBox, this.codeLabel, this.codeTextBox, this.shortKeyLabel,
                this.shortKeyTextBox, this.hotkeyLabel, this.hotkeyTextBox, this.codeSmartCheckBox, this.okButton, this.cancelButton
            });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HotkeyDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Code Template";
            this.Shown += new EventHandler(this.EnableOkButton);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

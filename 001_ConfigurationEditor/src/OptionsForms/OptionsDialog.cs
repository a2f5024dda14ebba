namespace OptionsForms
{
    using System.Drawing;
    using System.Windows.Forms;

    internal class OptionsDialog : Form
    {
        private Label importLabel;
        private CheckBox preferencesCheckBox;
        private CheckBox codeTemplatesCheckBox;
        private CheckBox configurationsCheckBox;
        private CheckBox programsCheckBox;
        private Button okButton;
        private Button cancelButton;

        public OptionsDialog()
        {
            this.InitializeComponent();
        }

        public bool Preferences
        {
            get => this.preferencesCheckBox.Checked;
            set => this.preferencesCheckBox.Checked = value;
        }

        public bool GetCodeTemplates() => this.codeTemplatesCheckBox.Checked;

        public void SetCodeTemplates(bool value) => this.codeTemplatesCheckBox.Checked = value;

        public bool Configurations
        {
            get => this.configurationsCheckBox.Checked;
            set => this.configurationsCheckBox.Checked = value;
        }

        public bool GetPrograms() => this.programsCheckBox.Checked;

        public void SetPrograms(bool value) => this.programsCheckBox.Checked = value;

        private void InitializeComponent()
        {
            this.importLabel = new Label();
            this.preferencesCheckBox = new CheckBox();
            this.codeTemplatesCheckBox = new CheckBox();
            this.configurationsCheckBox = new CheckBox();
            this.programsCheckBox = new CheckBox();
            this.okButton = new Button();
            this.cancelButton = new Button();
            this.SuspendLayout();
            this.importLabel.AutoSize = true;
            this.importLabel.Location = new Point(12, 12);
            this.importLabel.Name = "importLabel";
            this.importLabel.Text = "Import from the settings package:";
            this.preferencesCheckBox.AutoSize = true;
            this.preferencesCheckBox.Location = new Point(24, 36);
            this.preferencesCheckBox.Name = "preferencesCheckBox";
            this.preferencesCheckBox.Text = "Preferences";
            this.codeTemplatesCheckBox.AutoSize = true;
            this.codeTemplatesCheckBox.Location = new Point(24, 60);
            this.codeTemplatesCheckBox.Name = "codeTemplatesCheckBox";
            this.codeTemplatesCheckBox.Text = "Code templates";
            this.configurationsCheckBox.AutoSize = true;
            this.configurationsCheckBox.Location = new Point(24, 84);
            this.configurationsCheckBox.Name = "configurationsCheckBox";
            this.configurationsCheckBox.Text = "Configurations";
            this.programsCheckBox.AutoSize = true;
            this.programsCheckBox.Location = new Point(24, 108);
            this.programsCheckBox.Name = "programsCheckBox";
            this.programsCheckBox.Text = "Program entries";
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Location = new Point(116, 140);
            this.okButton.Name = "okButton";
            this.okButton.Text = "OK";
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new Point(197, 140);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Text = "Cancel";
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size(284, 175);
            this.Controls.AddRange(new Control[]
            {
                this.importLabel, this.preferencesCheckBox, this.codeTemplatesCheckBox, this.configurationsCheckBox, this.programsCheckBox,
                this.okButton, this.cancelButton
            });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionsDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Import Settings";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

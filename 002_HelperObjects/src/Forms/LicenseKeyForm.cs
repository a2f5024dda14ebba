using System.Drawing;
using System.Windows.Forms;

namespace TALNENIX.Management
{
    /// <summary>
    /// Asks the licence key that the licence server is to confirm
    /// </summary>
    public class LicenseKeyForm : Form
    {
        Label keyLabel;
        TextBox keyTextBox;
        Button okButton;
        Button cancelButton;

        public LicenseKeyForm()
        {
            InitializeComponent();
        }

        public string LicenseKey
        {
            get
            {
                return keyTextBox.Text;
            }
        }

        private void InitializeComponent()
        {
            this.keyLabel = new Label();
            this.keyTextBox = new TextBox();
            this.okButton = new Button();
            this.cancelButton = new Button();
            this.SuspendLayout();
            // 
            // keyLabel
            // 
            this.keyLabel.AutoSize = true;
            this.keyLabel.Location = new Point(12, 12);
            this.keyLabel.Name = "keyLabel";
            this.keyLabel.Text = "License key:";
            // 
            // keyTextBox
            // 
            this.keyTextBox.Location = new Point(12, 32);
            this.keyTextBox.Size = new Size(360, 20);
            this.keyTextBox.Name = "keyTextBox";
            // 
            // okButton
            // 
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Location = new Point(216, 66);
            this.okButton.Name = "okButton";
            this.okButton.Text = "OK";
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new Point(297, 66);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Text = "Cancel";
            // 
            // LicenseKeyForm
            // 
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size(384, 101);
            this.Controls.Add(this.keyLabel);
            this.Controls.Add(this.keyTextBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LicenseKeyForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "License";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

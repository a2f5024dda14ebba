using System.Drawing;
using System.Windows.Forms;

namespace TALNENIX.Management
{
    /// <summary>
    /// The licence agreement; OK when it is accepted
    /// </summary>
    public class EulaForm : Form
    {
        const string EulaText =
            "END USER LICENSE AGREEMENT\r\n\r\n" +
            "This program is licensed, not sold. You may install and use it to develop for Microsoft Dynamics NAV. " +
            "You may not sell, rent or lend it, nor reverse engineer it except as the law allows.\r\n\r\n" +
            "The program is provided \"as is\", without warranty of any kind. In no event shall the author be liable for any damage " +
            "arising from the use of the program, including loss of data or of profit.\r\n\r\n" +
            "By choosing \"I Accept\" you agree to these terms. If you do not agree, choose \"Decline\" and the program ends.";

        TextBox eulaTextBox;
        Button acceptButton;
        Button declineButton;

        public EulaForm()
        {
            InitializeComponent();
            Text = AppHelper.ApplicationName + " - License Agreement";
            eulaTextBox.Text = EulaText;
        }

        private void InitializeComponent()
        {
            this.eulaTextBox = new TextBox();
            this.acceptButton = new Button();
            this.declineButton = new Button();
            this.SuspendLayout();
            // 
            // eulaTextBox
            // 
            this.eulaTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.eulaTextBox.Location = new Point(12, 12);
            this.eulaTextBox.Multiline = true;
            this.eulaTextBox.Name = "eulaTextBox";
            this.eulaTextBox.ReadOnly = true;
            this.eulaTextBox.ScrollBars = ScrollBars.Vertical;
            this.eulaTextBox.Size = new Size(460, 300);
            // 
            // acceptButton
            // 
            this.acceptButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.acceptButton.DialogResult = DialogResult.OK;
            this.acceptButton.Location = new Point(316, 326);
            this.acceptButton.Name = "acceptButton";
            this.acceptButton.Text = "I Accept";
            // 
            // declineButton
            // 
            this.declineButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.declineButton.DialogResult = DialogResult.Cancel;
            this.declineButton.Location = new Point(397, 326);
            this.declineButton.Name = "declineButton";
            this.declineButton.Text = "Decline";
            // 
            // EulaForm
            // 
            this.AcceptButton = this.acceptButton;
            this.CancelButton = this.declineButton;
            this.ClientSize = new Size(484, 361);
            this.Controls.Add(this.eulaTextBox);
            this.Controls.Add(this.acceptButton);
            this.Controls.Add(this.declineButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EulaForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }
    }
}

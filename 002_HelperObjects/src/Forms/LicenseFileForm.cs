using System.Drawing;
using System.Windows.Forms;

namespace TALNENIX.Management
{
    /// <summary>
    /// Shows the text of a NAV licence file
    /// </summary>
    public class LicenseFileForm : Form
    {
        TextBox licenseTextBox;

        public LicenseFileForm(string fileName, string license)
        {
            InitializeComponent();
            Text = fileName;
            licenseTextBox.Text = license;
        }

        private void InitializeComponent()
        {
            this.licenseTextBox = new TextBox();
            this.SuspendLayout();
            // 
            // licenseTextBox
            // 
            this.licenseTextBox.Dock = DockStyle.Fill;
            this.licenseTextBox.Font = new Font(FontFamily.GenericMonospace, 9F);
            this.licenseTextBox.Multiline = true;
            this.licenseTextBox.Name = "licenseTextBox";
            this.licenseTextBox.ReadOnly = true;
            this.licenseTextBox.ScrollBars = ScrollBars.Both;
            this.licenseTextBox.WordWrap = false;
            // 
            // LicenseFileForm
            // 
            this.ClientSize = new Size(700, 500);
            this.Controls.Add(this.licenseTextBox);
            this.Name = "LicenseFileForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }
    }
}

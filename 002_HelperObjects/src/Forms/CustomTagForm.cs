using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace TALNENIX.Management
{
    /// <summary>
    /// Asks the values of the user tags of a code template
    /// </summary>
    public class CustomTagForm : Form
    {
        ArrayList tags;
        TableLayoutPanel tagsPanel;
        Button okButton;
        Button cancelButton;

        public CustomTagForm()
        {
            InitializeComponent();
        }

        public string TemplateName
        {
            get
            {
                return Text;
            }
            set
            {
                Text = value;
            }
        }

        public ArrayList Tags
        {
            get
            {
                for (int i = 0; i < tags.Count; i++)
                    ((Tag)tags[i]).Value = tagsPanel.GetControlFromPosition(1, i).Text;
                return tags;
            }
            set
            {
                tags = value;
                tagsPanel.Controls.Clear();
                tagsPanel.RowCount = tags.Count;
                for (int i = 0; i < tags.Count; i++)
                {
                    Tag tag = (Tag)tags[i];
                    tagsPanel.Controls.Add(new Label { Text = tag.Name, AutoSize = true, Anchor = AnchorStyles.Left }, 0, i);
                    tagsPanel.Controls.Add(new TextBox { Text = tag.Value, Dock = DockStyle.Fill }, 1, i);
                }
            }
        }

        private void InitializeComponent()
        {
            this.tagsPanel = new TableLayoutPanel();
            this.okButton = new Button();
            this.cancelButton = new Button();
            this.SuspendLayout();
            // 
            // tagsPanel
            // 
            this.tagsPanel.AutoScroll = true;
            this.tagsPanel.ColumnCount = 2;
            this.tagsPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            this.tagsPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60F));
            this.tagsPanel.Location = new Point(12, 12);
            this.tagsPanel.Size = new Size(360, 200);
            this.tagsPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tagsPanel.Name = "tagsPanel";
            // 
            // okButton
            // 
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Location = new Point(216, 226);
            this.okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.okButton.Name = "okButton";
            this.okButton.Text = "OK";
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new Point(297, 226);
            this.cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Text = "Cancel";
            // 
            // CustomTagForm
            // 
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size(384, 261);
            this.Controls.Add(this.tagsPanel);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CustomTagForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}

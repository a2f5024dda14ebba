using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace TALNENIX.Management
{
    /// <summary>
    /// A text box with a browse button beside it
    /// </summary>
    public class ButtonTextBox : UserControl
    {
        readonly TextBox textBox;
        readonly Button button;

        public event EventHandler ButtonClicked;

        public ButtonTextBox()
        {
            textBox = new TextBox { Dock = DockStyle.Fill };
            button = new Button { Dock = DockStyle.Right, Text = "...", Width = 24 };
            textBox.TextChanged += (sender, e) => OnTextChanged(e);
            button.Click += (sender, e) => ButtonClicked?.Invoke(this, e);
            Controls.Add(textBox);
            Controls.Add(button);
            Height = textBox.PreferredHeight;
        }

        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get
            {
                return textBox.Text;
            }
            set
            {
                textBox.Text = value;
            }
        }

        public bool ReadOnly
        {
            get
            {
                return textBox.ReadOnly;
            }
            set
            {
                textBox.ReadOnly = value;
            }
        }
    }
}

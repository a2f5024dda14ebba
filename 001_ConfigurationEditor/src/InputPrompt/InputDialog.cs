/*
 * A fixed-size modal prompt with one text box and OK/Cancel buttons, whose DialogResult values
 * close the form; callers preset or read the typed value through InputText.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TALNENIX.Management;

namespace InputPrompt
{
	internal partial class InputDialog : Form
	{
		private IContainer components;
		private TextBox inputTextBox;
		private Label promptLabel;
		private Button okButton;
		private Button cancelButton;

		public InputDialog()
		{
			InitializeComponent();
		}

		public string InputText
		{
			get
			{
				return inputTextBox.Text;
			}
			set
			{
				inputTextBox.Text = value;
			}
		}

		private void OnInputTextChanged(object sender, EventArgs e)
		{
			// This runs on every change, including assignments through InputText, so an emptied
			// box disables OK. Before the first change, OK keeps its default enabled state.
			okButton.Enabled = inputTextBox.Text != "";
		}

		private void OnHelpRequested(object sender, HelpEventArgs e)
		{
			HelpHandler.ShowHelp(ResourceStrings.StringTable.GetString(2320), null);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(InputDialog));
			inputTextBox = new TextBox();
			promptLabel = new Label();
			okButton = new Button();
			cancelButton = new Button();
			SuspendLayout();
			inputTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			inputTextBox.Location = new Point(123, 12);
			inputTextBox.Name = ResourceStrings.StringTable.GetString(18438);
			inputTextBox.Size = new Size(172, 20);
			inputTextBox.TabIndex = 1;
			inputTextBox.TextChanged += new EventHandler(OnInputTextChanged);
			promptLabel.AutoSize = true;
			promptLabel.Location = new Point(10, 15);
			promptLabel.Name = ResourceStrings.StringTable.GetString(18478);
			promptLabel.Size = new Size(107, 13);
			promptLabel.TabIndex = 0;
			promptLabel.Text = ResourceStrings.StringTable.GetString(18514);
			okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			okButton.DialogResult = DialogResult.OK;
			okButton.Location = new Point(139, 38);
			okButton.Name = ResourceStrings.StringTable.GetString(13572);
			okButton.Size = new Size(75, 23);
			okButton.TabIndex = 2;
			okButton.Text = ResourceStrings.StringTable.GetString(13592);
			okButton.UseVisualStyleBackColor = true;
			cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			cancelButton.DialogResult = DialogResult.Cancel;
			cancelButton.Location = new Point(220, 38);
			cancelButton.Name = ResourceStrings.StringTable.GetString(13528);
			cancelButton.Size = new Size(75, 23);
			cancelButton.TabIndex = 3;
			cancelButton.Text = ResourceStrings.StringTable.GetString(13556);
			cancelButton.UseVisualStyleBackColor = true;
			AcceptButton = okButton;
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			CancelButton = cancelButton;
			ClientSize = new Size(307, 71);
			Controls.Add(cancelButton);
			Controls.Add(okButton);
			Controls.Add(promptLabel);
			Controls.Add(inputTextBox);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			Icon = (Icon)resources.GetObject(ResourceStrings.StringTable.GetString(12782));
			MaximizeBox = false;
			MinimizeBox = false;
			Name = ResourceStrings.StringTable.GetString(18558);
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = ResourceStrings.StringTable.GetString(18592);
			HelpRequested += new HelpEventHandler(OnHelpRequested);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}

/*
 * Dialog that collects a title and a file path, and shows the chosen file's version and
 * upper-cased base name as read from disk. SetTitle, SetFilePath and the validation handlers all
 * run UpdateFields, which refills the read-only boxes, supplies a title when none was given, and
 * enables OK only when both title and path are non-empty. A nonexistent path keeps focus in the
 * path box.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using TALNENIX.Management;
using TALNENIX.Properties;

namespace FileVersionTools
{
internal partial class FileVersionForm : Form
{
  private IContainer components;
  private Label versionLabel;
  private TextBox versionTextBox;
  private Label filePathLabel;
  private ButtonTextBox filePathTextBox;
  private Label fileNameLabel;
  private Button cancelButton;
  private Button okButton;
  private Label titleLabel;
  private TextBox titleTextBox;
  private TextBox fileNameTextBox;

  public FileVersionForm()
  {
    InitializeComponent();
  }

  private void UpdateFields()
  {
    if (!string.IsNullOrEmpty(this.filePathTextBox.Text))
    {
      // For example, a path ending in "app.exe" gives "APP".
      this.fileNameTextBox.Text = Path.GetFileNameWithoutExtension(this.filePathTextBox.Text).ToUpper();
      try
      {
        // Any failure while reading version data falls back to the unknown-version text rather
        // than propagating.
        FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo(this.filePathTextBox.Text);
        this.versionTextBox.Text = versionInfo.FileVersion;
      }
      catch (Exception)
      {
        this.versionTextBox.Text = Resources.UnknownVersion();
      }
      if (this.titleTextBox.Text == "")
        this.titleTextBox.Text = this.fileNameTextBox.Text.ToUpper() + this.versionTextBox.Text;
    }
    this.okButton.Enabled = this.titleTextBox.Text != "" && this.filePathTextBox.Text != "";
  }

  private void filePathTextBox_Validating(object sender, CancelEventArgs e)
  {
    e.Cancel = false;
    if (this.filePathTextBox.Text != "")
      e.Cancel = !File.Exists(this.filePathTextBox.Text) && !this.cancelButton.Focused;
    if (!e.Cancel)
      this.UpdateFields();
    else
      Messages.Warning(Resources.FileDoesNotExist(), this.filePathTextBox.Text);
  }

  private void fileNameTextBox_Validating(object sender, CancelEventArgs e) => this.UpdateFields();

  public string Title() => this.titleTextBox.Text;

  public void SetTitle(string value)
  {
    this.titleTextBox.Text = value;
    this.UpdateFields();
  }

  public string FilePath() => this.filePathTextBox.Text;

  public void SetFilePath(string value)
  {
    this.filePathTextBox.Text = value;
    this.UpdateFields();
  }

  public string Version() => this.versionTextBox.Text;

  /// <summary>
  /// The value can be overwritten, because UpdateFields rewrites the version whenever the path is
  /// non-empty.
  /// </summary>
  public void SetVersion(string value) => this.versionTextBox.Text = value;

  private void filePathTextBox_ButtonClicked(object sender, EventArgs e)
  {
    using OpenFileDialog openFileDialog = new OpenFileDialog();
    openFileDialog.FileName = AppHelper.GetConstant(ResourceStrings.StringTable.GetString(13166));
    openFileDialog.Filter = AppHelper.GetConstant(ResourceStrings.StringTable.GetString(13220));
    openFileDialog.Multiselect = false;
    openFileDialog.Title = AppHelper.GetConstant(ResourceStrings.StringTable.GetString(13278));
    if (openFileDialog.ShowDialog() == DialogResult.OK)
      this.filePathTextBox.Text = openFileDialog.FileName;
  }

  private void FileVersionForm_HelpRequested(object sender, HelpEventArgs e)
  {
    HelpHandler.ShowHelp(ResourceStrings.StringTable.GetString(13334), null);
  }

  protected override void Dispose(bool disposing)
  {
    if (disposing && this.components != null)
      this.components.Dispose();
    base.Dispose(disposing);
  }

  private void InitializeComponent()
  {
    ComponentResourceManager resources = new ComponentResourceManager(typeof (FileVersionForm));
    this.versionLabel = new Label();
    this.versionTextBox = new TextBox();
    this.filePathLabel = new Label();
    this.fileNameLabel = new Label();
    this.cancelButton = new Button();
    this.okButton = new Button();
    this.titleLabel = new Label();
    this.titleTextBox = new TextBox();
    this.fileNameTextBox = new TextBox();
    this.filePathTextBox = new ButtonTextBox();
    this.SuspendLayout();
    this.versionLabel.AutoSize = true;
    this.versionLabel.Location = new Point(5, 61);
    this.versionLabel.Name = ResourceStrings.StringTable.GetString(13350);
    this.versionLabel.Size = new Size(42, 13);
    this.versionLabel.TabIndex = 15;
    this.versionLabel.Text = ResourceStrings.StringTable.GetString(13366);
    this.versionTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    this.versionTextBox.Location = new Point(109, 58);
    this.versionTextBox.Name = ResourceStrings.StringTable.GetString(13386);
    this.versionTextBox.ReadOnly = true;
    this.versionTextBox.Size = new Size(283, 20);
    this.versionTextBox.TabIndex = 16;
    this.filePathLabel.AutoSize = true;
    this.filePathLabel.Location = new Point(5, 36);
    this.filePathLabel.Name = ResourceStrings.StringTable.GetString(13418);
    this.filePathLabel.Size = new Size(77, 13);
    this.filePathLabel.TabIndex = 13;
    this.filePathLabel.Text = ResourceStrings.StringTable.GetString(13448);
    this.fileNameLabel.AutoSize = true;
    this.fileNameLabel.Location = new Point(5, 88);
    this.fileNameLabel.Name = ResourceStrings.StringTable.GetString(13484);
    this.fileNameLabel.Size = new Size(60, 13);
    this.fileNameLabel.TabIndex = 17;
    this.fileNameLabel.Text = ResourceStrings.StringTable.GetString(13500);
    this.cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
    this.cancelButton.DialogResult = DialogResult.Cancel;
    this.cancelButton.Location = new Point(317, 111);
    this.cancelButton.Name = ResourceStrings.StringTable.GetString(13528);
    this.cancelButton.Size = new Size(75, 23);
    this.cancelButton.TabIndex = 20;
    this.cancelButton.Text = ResourceStrings.StringTable.GetString(13556);
    this.cancelButton.UseVisualStyleBackColor = true;
    this.okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
    this.okButton.DialogResult = DialogResult.OK;
    this.okButton.Location = new Point(236, 111);
    this.okButton.Name = ResourceStrings.StringTable.GetString(13572);
    this.okButton.Size = new Size(75, 23);
    this.okButton.TabIndex = 19;
    this.okButton.Text = ResourceStrings.StringTable.GetString(13592);
    this.okButton.UseVisualStyleBackColor = true;
    this.titleLabel.AutoSize = true;
    this.titleLabel.Location = new Point(5, 9);
    this.titleLabel.Name = ResourceStrings.StringTable.GetString(13600);
    this.titleLabel.Size = new Size(64, 13);
    this.titleLabel.TabIndex = 11;
    this.titleLabel.Text = ResourceStrings.StringTable.GetString(13636);
    this.titleTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    this.titleTextBox.Location = new Point(109, 6);
    this.titleTextBox.Name = ResourceStrings.StringTable.GetString(13664);
    this.titleTextBox.Size = new Size(283, 20);
    this.titleTextBox.TabIndex = 12;
    this.fileNameTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    this.fileNameTextBox.CharacterCasing = CharacterCasing.Upper;
    this.fileNameTextBox.Location = new Point(109, 85);
    this.fileNameTextBox.Name = ResourceStrings.StringTable.GetString(13702);
    this.fileNameTextBox.ReadOnly = true;
    this.fileNameTextBox.Size = new Size(283, 20);
    this.fileNameTextBox.TabIndex = 21;
    this.fileNameTextBox.Validating += new CancelEventHandler(this.fileNameTextBox_Validating);
    this.filePathTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    this.filePathTextBox.Location = new Point(109, 32);
    this.filePathTextBox.Name = ResourceStrings.StringTable.GetString(13740);
    this.filePathTextBox.ReadOnly = false;
    this.filePathTextBox.Size = new Size(283, 20);
    this.filePathTextBox.TabIndex = 14;
    this.filePathTextBox.ButtonClicked += new EventHandler(this.filePathTextBox_ButtonClicked);
    this.filePathTextBox.Validating += new CancelEventHandler(this.filePathTextBox_Validating);
    this.AcceptButton = this.okButton;
    this.AutoScaleDimensions = new SizeF(6f, 13f);
    this.AutoScaleMode = AutoScaleMode.Font;
    this.CancelButton = this.cancelButton;
    this.ClientSize = new Size(396, 140);
    this.Controls.Add(this.fileNameTextBox);
    this.Controls.Add(this.versionLabel);
    this.Controls.Add(this.versionTextBox);
    this.Controls.Add(this.filePathLabel);
    this.Controls.Add(this.filePathTextBox);
    this.Controls.Add(this.fileNameLabel);
    this.Controls.Add(this.cancelButton);
    this.Controls.Add(this.okButton);
    this.Controls.Add(this.titleLabel);
    this.Controls.Add(this.titleTextBox);
    this.FormBorderStyle = FormBorderStyle.FixedDialog;
    this.Icon = (Icon) resources.GetObject(ResourceStrings.StringTable.GetString(12782));
    this.MaximizeBox = false;
    this.MinimizeBox = false;
    this.Name = ResourceStrings.StringTable.GetString(13780);
    this.ShowInTaskbar = false;
    this.StartPosition = FormStartPosition.CenterParent;
    this.Text = ResourceStrings.StringTable.GetString(13804);
    this.HelpRequested += new HelpEventHandler(this.FileVersionForm_HelpRequested);
    this.ResumeLayout(false);
    this.PerformLayout();
  }
}
}

/*
 * Shows the application-wide settings on a dockable user control and copies values between its
 * controls and SettingsManager.Instance. LoadSettings fills the input controls from the settings,
 * both at construction and again on UpdatePanel. UpdateSettings copies the edited values back, so
 * the caller edits through the controls and then calls UpdateSettings to commit them. Some
 * controls skip that round trip: the run-at-startup box, the file-association box and the four
 * color buttons apply their change as soon as the user makes it. The isLoadingForm flag keeps
 * these immediate writers quiet while the constructor loads the stored values.
 */
using ResourceStrings;
using TALNENIX.Management;
using TALNENIX.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ClientSettingsUi
{
	internal class SettingsPanel : System.Windows.Forms.UserControl, IDockPanel
	{
		/// <summary>
		/// True only while the constructor runs LoadSettings. The CheckedChanged handlers that
		/// write immediately check it, so loading stored values is not echoed back as a user
		/// change.
		/// </summary>
		private bool isLoadingForm;

		/// <summary>
		/// Owns the tool tip created in InitializeComponent, so Dispose releases it along with this
		/// container.
		/// </summary>
		private IContainer components;

		private GroupBox optionsGroupBox;

		private Label zupFolderLabel;

		private CheckBox runAtStartupCheckBox;

		private GroupBox userGroupBox;

		private Label companyLabel;

		private Label authorLabel;

		private TextBox authorTextBox;

		private TextBox initialsTextBox;

		private TextBox companyTextBox;

		private ButtonTextBox zupFolderTextBox;

		private CheckBox leftMouseOpenCheckBox;

		private Label indentLevelLabel;

		private NumericUpDown indentLevelNumericUpDown;

		private CheckBox collapsedConfigCheckBox;

		private CheckBox autoCheckUpdatesCheckBox;

		private GroupBox colorsGroupBox;

		private Button notPresentColorButton;

		private Button newerColorButton;

		private Button differentColorButton;

		private Button olderColorButton;

		private GroupBox toolsGroupBox;

		private Label argumentsLabel;

		private Label compareLabel;

		private Label editorLabel;

		private ButtonTextBox editorTextBox;

		private ButtonTextBox compareTextBox;

		private ComboBox argumentsComboBox;

		private Label sharedFolderLabel;

		private ButtonTextBox sharedFolderTextBox;

		private Label joinSplitLabel;

		private ComboBox joinSplitComboBox;

		private ToolTip toolTip;

		private CheckBox disableCodeSmartCheckBox;

		private CheckBox fileAssociationCheckBox;

		private CheckBox useScreenDimensionCheckBox;

		private Label clientScanFolderLabel;

		private ButtonTextBox clientScanFolderTextBox;

		private CheckBox scanClientFolderCheckBox;

		private Label maxRecentItemsLabel;

		private NumericUpDown maxRecentItemsNumericUpDown;

		private CheckBox autoStartServiceTierCheckBox;

		public SettingsPanel()
		{
			InitializeComponent();
			// The finally block clears the flag even if LoadSettings throws, for example when a
			// stored number is outside a NumericUpDown range.
			isLoadingForm = true;
			try
			{
				LoadSettings();
			}
			finally
			{
				isLoadingForm = false;
			}
		}

		public event EventHandler OnLock;

		public event EventHandler OnUnlock;

		public event EventHandler OnUpdate;

		/// <summary>
		/// Returns true unconditionally, so any caller that asks whether the panel has changes
		/// always gets yes.
		/// </summary>
		public bool IsChanged => true;

		/// <summary>
		/// Reloads the controls from the current settings and discards edits the panel has not
		/// committed. isLoadingForm is not raised here, so the guarded handlers run whenever a
		/// loaded value differs from the box's current state.
		/// </summary>
		public void UpdatePanel()
		{
			LoadSettings();
		}

		private void LoadSettings()
		{
			// Enabled follows AppHelper.IsSharedModeAvailable, but the folder text is loaded
			// either way.
			sharedFolderTextBox.Enabled = AppHelper.IsSharedModeAvailable;
			authorTextBox.Text = SettingsManager.Instance.App.Author;
			initialsTextBox.Text = SettingsManager.Instance.App.Initials;
			companyTextBox.Text = SettingsManager.Instance.App.Company;
			sharedFolderTextBox.Text = SettingsManager.Instance.App.SharedConfigurationFolder;
			clientScanFolderTextBox.Text = SettingsManager.Instance.App.ClientScanFolder;
			scanClientFolderCheckBox.Checked = SettingsManager.Instance.App.ScanClientFolderAtStartup;
			zupFolderTextBox.Text = SettingsManager.Instance.App.ZupFolder;
			// This value is read from the manager itself rather than from App. Setting Checked
			// fires RunAtStartupCheckBox_CheckedChanged, which isLoadingForm suppresses during
			// construction.
			runAtStartupCheckBox.Checked = SettingsManager.Instance.RunAtStartup;
			leftMouseOpenCheckBox.Checked = SettingsManager.Instance.App.LeftMouseOpen;
			// NumericUpDown throws ArgumentOutOfRangeException for a value outside its designer
			// range of 1 to 10. The same applies to MaxRecentItems, whose range is 1 to 25.
			indentLevelNumericUpDown.Value = SettingsManager.Instance.App.IndentLevel;
			collapsedConfigCheckBox.Checked = SettingsManager.Instance.App.CollapsedConfig;
			autoCheckUpdatesCheckBox.Checked = SettingsManager.Instance.App.AutoCheckUpdates;
			newerColorButton.BackColor = SettingsManager.Instance.App.NewerColor;
			olderColorButton.BackColor = SettingsManager.Instance.App.OlderColor;
			notPresentColorButton.BackColor = SettingsManager.Instance.App.NotPresentColor;
			differentColorButton.BackColor = SettingsManager.Instance.App.DifferentColor;
			// When automatic checks are on, the caption becomes a formatted string carrying the
			// last check's long date and short time. Otherwise the caption is left as it is.
			if (SettingsManager.Instance.App.AutoCheckUpdates)
			{
				DateTime lastCheck = SettingsManager.Instance.LastDateTimeCheckUpdates;
				autoCheckUpdatesCheckBox.Text = AppHelper.GetConstant(StringTable.GetString(26940), new object[] { lastCheck.ToLongDateString(), lastCheck.ToShortTimeString() });
			}
			editorTextBox.Text = SettingsManager.Instance.App.EditorFileName;
			compareTextBox.Text = SettingsManager.Instance.App.CompareFileName;
			argumentsComboBox.Text = SettingsManager.Instance.App.Arguments;
			joinSplitComboBox.Text = SettingsManager.Instance.App.JoinSplitFileName;
			disableCodeSmartCheckBox.Checked = SettingsManager.Instance.App.DisableCodeSmart;
			// This state comes from RegistryHelper, not from SettingsManager, and UpdateSettings
			// never writes it. FileAssociationCheckBox_CheckedChanged applies it instead.
			fileAssociationCheckBox.Checked = RegistryHelper.FileAssociationSet;
			useScreenDimensionCheckBox.Checked = SettingsManager.Instance.App.UseScreenDimensionForZup;
			maxRecentItemsNumericUpDown.Value = SettingsManager.Instance.App.MaxRecentItems;
			// When AppHelper.IsPro is false, the box is disabled and its Checked state is not
			// loaded. When it is true, GetValueOrDefault turns a null setting into unchecked.
			autoStartServiceTierCheckBox.Enabled = AppHelper.IsPro;
			if (AppHelper.IsPro)
			{
				autoStartServiceTierCheckBox.Checked = SettingsManager.Instance.App.AutoStartServiceTier.GetValueOrDefault();
			}
		}

		/// <summary>
		/// Commits the control values into SettingsManager.Instance.App. Run-at-startup and file
		/// association are not copied here, because their handlers have already applied them.
		/// </summary>
		public void UpdateSettings()
		{
			// The old folder is captured before it is overwritten, so the comparison below can
			// tell whether it changed. The string != test is ordinal, so a change in letter case
			// alone counts as a change.
			string zupFolder = SettingsManager.Instance.App.ZupFolder;
			SettingsManager.Instance.App.Author = authorTextBox.Text;
			SettingsManager.Instance.App.Initials = initialsTextBox.Text;
			SettingsManager.Instance.App.Company = companyTextBox.Text;
			SettingsManager.Instance.App.SharedConfigurationFolder = sharedFolderTextBox.Text;
			SettingsManager.Instance.App.ClientScanFolder = clientScanFolderTextBox.Text;
			SettingsManager.Instance.App.ScanClientFolderAtStartup = scanClientFolderCheckBox.Checked;
			SettingsManager.Instance.App.ZupFolder = zupFolderTextBox.Text;
			SettingsManager.Instance.App.LeftMouseOpen = leftMouseOpenCheckBox.Checked;
			SettingsManager.Instance.App.IndentLevel = (int)indentLevelNumericUpDown.Value;
			SettingsManager.Instance.App.CollapsedConfig = collapsedConfigCheckBox.Checked;
			SettingsManager.Instance.App.AutoCheckUpdates = autoCheckUpdatesCheckBox.Checked;
			SettingsManager.Instance.App.NewerColor = newerColorButton.BackColor;
			SettingsManager.Instance.App.OlderColor = olderColorButton.BackColor;
			SettingsManager.Instance.App.NotPresentColor = notPresentColorButton.BackColor;
			SettingsManager.Instance.App.DifferentColor = differentColorButton.BackColor;
			SettingsManager.Instance.App.EditorFileName = editorTextBox.Text;
			SettingsManager.Instance.App.CompareFileName = compareTextBox.Text;
			SettingsManager.Instance.App.Arguments = argumentsComboBox.Text;
			SettingsManager.Instance.App.JoinSplitFileName = joinSplitComboBox.Text;
			SettingsManager.Instance.App.DisableCodeSmart = disableCodeSmartCheckBox.Checked;
			SettingsManager.Instance.App.UseScreenDimensionForZup = useScreenDimensionCheckBox.Checked;
			SettingsManager.Instance.App.MaxRecentItems = (int)maxRecentItemsNumericUpDown.Value;
			SettingsManager.Instance.App.AutoStartServiceTier = autoStartServiceTierCheckBox.Checked;
			try
			{
				// When the folder changes, files in the old folder that match the StringTable
				// 26994 search pattern move to the new folder under the same names: old\name goes
				// to Path.Combine(new, name). The first exception stops the loop, for example a
				// missing old folder or a name that already exists in the new folder. Files moved
				// before it stay moved, and the new folder setting is kept.
				if (zupFolder != SettingsManager.Instance.App.ZupFolder)
				{
					FileInfo[] files = new DirectoryInfo(zupFolder).GetFiles(StringTable.GetString(26994));
					for (int i = 0; i < files.Length; i++)
					{
						FileInfo file = files[i];
						File.Move(file.FullName, Path.Combine(SettingsManager.Instance.App.ZupFolder, file.Name));
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Opens a folder picker that starts at the current text and writes the chosen path back
		/// only on OK. The setting itself changes only when UpdateSettings runs. If any control
		/// other than zupFolderTextBox raised the event, nothing is shown.
		/// </summary>
		private void ZupFolderTextBox_ButtonClicked(object sender, EventArgs e)
		{
			using FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
			if (sender != zupFolderTextBox)
			{
				return;
			}
			folderBrowserDialog.SelectedPath = zupFolderTextBox.Text;
			folderBrowserDialog.Description = Resources.ZupFolderDescription();
			if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
			{
				zupFolderTextBox.Text = folderBrowserDialog.SelectedPath;
			}
		}

		/// <summary>
		/// Writes straight to SettingsManager.Instance.RunAtStartup on each user toggle, so this
		/// choice takes effect without UpdateSettings.
		/// </summary>
		private void RunAtStartupCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			if (!isLoadingForm)
			{
				SettingsManager.Instance.RunAtStartup = runAtStartupCheckBox.Checked;
			}
		}

		/// <summary>
		/// Opens the dialog on the stored color, stores the pick in the settings at once and then
		/// repaints the button from the stored value. Cancelling changes neither. UpdateSettings
		/// later copies the button color back, which writes the same value again.
		/// </summary>
		private void NewerColorButton_Click(object sender, EventArgs e)
		{
			using ColorDialog colorDialog = new ColorDialog();
			colorDialog.AnyColor = true;
			colorDialog.Color = SettingsManager.Instance.App.NewerColor;
			if (colorDialog.ShowDialog(this) == DialogResult.OK)
			{
				SettingsManager.Instance.App.NewerColor = colorDialog.Color;
				newerColorButton.BackColor = SettingsManager.Instance.App.NewerColor;
			}
		}

		/// <summary>
		/// Follows the same flow as NewerColorButton_Click, for the not-present color.
		/// </summary>
		private void NotPresentColorButton_Click(object sender, EventArgs e)
		{
			using ColorDialog colorDialog = new ColorDialog();
			colorDialog.AnyColor = true;
			colorDialog.Color = SettingsManager.Instance.App.NotPresentColor;
			if (colorDialog.ShowDialog(this) == DialogResult.OK)
			{
				SettingsManager.Instance.App.NotPresentColor = colorDialog.Color;
				notPresentColorButton.BackColor = SettingsManager.Instance.App.NotPresentColor;
			}
		}

		/// <summary>
		/// Follows the same flow as NewerColorButton_Click, for the older color.
		/// </summary>
		private void OlderColorButton_Click(object sender, EventArgs e)
		{
			using ColorDialog colorDialog = new ColorDialog();
			colorDialog.AnyColor = true;
			colorDialog.Color = SettingsManager.Instance.App.OlderColor;
			if (colorDialog.ShowDialog(this) == DialogResult.OK)
			{
				SettingsManager.Instance.App.OlderColor = colorDialog.Color;
				olderColorButton.BackColor = SettingsManager.Instance.App.OlderColor;
			}
		}

		/// <summary>
		/// Follows the same flow as NewerColorButton_Click, for the different color.
		/// </summary>
		private void DifferentColorButton_Click(object sender, EventArgs e)
		{
			using ColorDialog colorDialog = new ColorDialog();
			colorDialog.AnyColor = true;
			colorDialog.Color = SettingsManager.Instance.App.DifferentColor;
			if (colorDialog.ShowDialog(this) == DialogResult.OK)
			{
				SettingsManager.Instance.App.DifferentColor = colorDialog.Color;
				differentColorButton.BackColor = SettingsManager.Instance.App.DifferentColor;
			}
		}

		/// <summary>
		/// Lets the user pick an existing file, starting from the current text, and changes the
		/// text only on OK. CompareTextBox_ButtonClicked uses the same default extension and
		/// filter.
		/// </summary>
		private void EditorTextBox_ButtonClicked(object sender, EventArgs e)
		{
			using OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.CheckFileExists = true;
			openFileDialog.DefaultExt = StringTable.GetString(27008);
			openFileDialog.FileName = editorTextBox.Text;
			openFileDialog.Filter = StringTable.GetString(27020);
			openFileDialog.FilterIndex = 0;
			openFileDialog.Multiselect = false;
			openFileDialog.Title = StringTable.GetString(27124);
			if (openFileDialog.ShowDialog(this) == DialogResult.OK)
			{
				editorTextBox.Text = openFileDialog.FileName;
			}
		}

		private void CompareTextBox_ButtonClicked(object sender, EventArgs e)
		{
			using OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.CheckFileExists = true;
			openFileDialog.DefaultExt = StringTable.GetString(27008);
			openFileDialog.FileName = compareTextBox.Text;
			openFileDialog.Filter = StringTable.GetString(27020);
			openFileDialog.FilterIndex = 0;
			openFileDialog.Multiselect = false;
			openFileDialog.Title = StringTable.GetString(27186);
			if (openFileDialog.ShowDialog(this) != DialogResult.OK)
			{
				return;
			}
			compareTextBox.Text = openFileDialog.FileName;
			// After a compare tool is picked, the arguments box is preset from its path. A path
			// that contains the StringTable 27250 text selects the first item, and a path that
			// ends in either of the two other texts selects the second. The ending test runs last,
			// so a path that matches both ends at index 1, and a path that matches neither leaves
			// the arguments untouched. Both indexes rely on the two items added in
			// InitializeComponent.
			if (compareTextBox.Text.Contains(StringTable.GetString(27250)))
			{
				argumentsComboBox.SelectedIndex = 0;
			}
			if (compareTextBox.Text.EndsWith(StringTable.GetString(27266)) || compareTextBox.Text.EndsWith(StringTable.GetString(27294)))
			{
				argumentsComboBox.SelectedIndex = 1;
			}
		}

		/// <summary>
		/// Every help handler passes through here, with a fixed first argument from StringTable
		/// 7784 and a topic id chosen per control.
		/// </summary>
		private void ShowHelp(string topic)
		{
			HelpHandler.ShowHelp(StringTable.GetString(7784), topic);
		}

		private void AuthorTextBox_HelpRequested(object sender, HelpEventArgs e)
		{
			ShowHelp(StringTable.GetString(27318));
		}

		private void InitialsTextBox_HelpRequested(object sender, HelpEventArgs e)
		{
			ShowHelp(StringTable.GetString(27334));
		}

		private void CompanyTextBox_HelpRequested(object sender, HelpEventArgs e)
		{
			ShowHelp(StringTable.GetString(27354));
		}

		private void ZupFolderTextBox_HelpRequested(object sender, HelpEventArgs e)
		{
			ShowHelp(StringTable.GetString(27372));
		}

		private void IndentLevelNumericUpDown_HelpRequested(object sender, HelpEventArgs e)
		{
			ShowHelp(StringTable.GetString(24652));
		}

		private void RunAtStartupCheckBox_HelpRequested(object sender, HelpEventArgs e)
		{
			ShowHelp(StringTable.GetString(27382));
		}

		private void LeftMouseOpenCheckBox_HelpRequested(object sender, HelpEventArgs e)
		{
			ShowHelp(StringTable.GetString(27392));
		}

		private void CollapsedConfigCheckBox_HelpRequested(object sender, HelpEventArgs e)
		{
			ShowHelp(StringTable.GetString(27414));
		}

		private void AutoCheckUpdatesCheckBox_HelpRequested(object sender, HelpEventArgs e)
		{
			ShowHelp(StringTable.GetString(27436));
		}

		private void NewerColorButton_HelpRequested(object sender, HelpEventArgs e)
		{
			ShowHelp(StringTable.GetString(27472));
		}

		private void OlderColorButton_HelpRequested(object sender, HelpEventArgs e)
		{
			ShowHelp(StringTable.GetString(27486));
		}

		private void NotPresentColorButton_HelpRequested(object sender, HelpEventArgs e)
		{
			ShowHelp(StringTable.GetString(27500));
		}

		private void DifferentColorButton_HelpRequested(object sender, HelpEventArgs e)
		{
			ShowHelp(StringTable.GetString(27524));
		}

		private void EditorTextBox_HelpRequested(object sender, HelpEventArgs e)
		{
			ShowHelp(StringTable.GetString(27546));
		}

		private void CompareTextBox_HelpRequested(object sender, HelpEventArgs e)
		{
			ShowHelp(StringTable.GetString(712));
		}

		private void ArgumentsComboBox_HelpRequested(object sender, HelpEventArgs e)
		{
			ShowHelp(StringTable.GetString(27562));
		}

		/// <summary>
		/// DialogHelper.SelectFolder receives the current text by reference. The possibly updated
		/// path replaces the text only when the call returns true.
		/// </summary>
		private void SharedFolderTextBox_ButtonClicked(object sender, EventArgs e)
		{
			string directoryPath = sharedFolderTextBox.Text;
			if (DialogHelper.SelectFolder("", ref directoryPath))
			{
				sharedFolderTextBox.Text = directoryPath;
			}
		}

		private void DisableCodeSmartCheckBox_HelpRequested(object sender, HelpEventArgs e)
		{
			ShowHelp(StringTable.GetString(27584));
		}

		/// <summary>
		/// Raises OnUpdate with the boxed Checked value as the sender instead of the control, so
		/// subscribers read the new state from the sender. It does not look at isLoadingForm, so a
		/// change made by LoadSettings raises it too.
		/// </summary>
		private void DisableCodeSmartCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			if (OnUpdate != null)
			{
				OnUpdate(disableCodeSmartCheckBox.Checked, e);
			}
		}

		/// <summary>
		/// Applies the change to the registry at once: checking writes the associations and
		/// unchecking clears them. It is skipped during construction, so loading the current state
		/// does not rewrite it.
		/// </summary>
		private void FileAssociationCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			if (isLoadingForm)
			{
				return;
			}
			if (fileAssociationCheckBox.Checked)
			{
				RegistryHelper.WriteFileAssociations();
			}
			else
			{
				RegistryHelper.ClearFileAssociations();
			}
		}

		/// <summary>
		/// Uses the same folder-selection pattern as SharedFolderTextBox_ButtonClicked, for the
		/// client scan folder.
		/// </summary>
		private void ClientScanFolderTextBox_ButtonClicked(object sender, EventArgs e)
		{
			string directoryPath = clientScanFolderTextBox.Text;
			if (DialogHelper.SelectFolder("", ref directoryPath))
			{
				clientScanFolderTextBox.Text = directoryPath;
			}
		}

		/// <summary>
		/// Disposing components also disposes the tool tip that was created with it.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds four group boxes stacked top to bottom in a 520-pixel-wide panel: user, options,
		/// colors and tools. Control names and captions come from StringTable. It wires the event
		/// handlers, fills the join/split box with ten items and the arguments box with two, and
		/// sets the numeric ranges that LoadSettings must respect (1 to 25 recent items, 1 to 10
		/// indent levels). Layout is suspended during setup, so the controls are positioned once at
		/// the end.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			this.optionsGroupBox = new GroupBox();
			this.maxRecentItemsLabel = new Label();
			this.maxRecentItemsNumericUpDown = new NumericUpDown();
			this.scanClientFolderCheckBox = new CheckBox();
			this.clientScanFolderLabel = new Label();
			this.clientScanFolderTextBox = new ButtonTextBox();
			this.useScreenDimensionCheckBox = new CheckBox();
			this.fileAssociationCheckBox = new CheckBox();
			this.disableCodeSmartCheckBox = new CheckBox();
			this.sharedFolderLabel = new Label();
			this.sharedFolderTextBox = new ButtonTextBox();
			this.autoCheckUpdatesCheckBox = new CheckBox();
			this.collapsedConfigCheckBox = new CheckBox();
			this.indentLevelLabel = new Label();
			this.indentLevelNumericUpDown = new NumericUpDown();
			this.leftMouseOpenCheckBox = new CheckBox();
			this.zupFolderTextBox = new ButtonTextBox();
			this.zupFolderLabel = new Label();
			this.runAtStartupCheckBox = new CheckBox();
			this.userGroupBox = new GroupBox();
			this.companyLabel = new Label();
			this.authorLabel = new Label();
			this.authorTextBox = new TextBox();
			this.initialsTextBox = new TextBox();
			this.companyTextBox = new TextBox();
			this.colorsGroupBox = new GroupBox();
			this.differentColorButton = new Button();
			this.olderColorButton = new Button();
			this.notPresentColorButton = new Button();
			this.newerColorButton = new Button();
			this.toolsGroupBox = new GroupBox();
			this.joinSplitLabel = new Label();
			this.joinSplitComboBox = new ComboBox();
			this.argumentsLabel = new Label();
			this.compareLabel = new Label();
			this.editorLabel = new Label();
			this.editorTextBox = new ButtonTextBox();
			this.compareTextBox = new ButtonTextBox();
			this.argumentsComboBox = new ComboBox();
			this.toolTip = new ToolTip(this.components);
			this.autoStartServiceTierCheckBox = new CheckBox();
			this.optionsGroupBox.SuspendLayout();
			((ISupportInitialize)this.maxRecentItemsNumericUpDown).BeginInit();
			((ISupportInitialize)this.indentLevelNumericUpDown).BeginInit();
			this.userGroupBox.SuspendLayout();
			this.colorsGroupBox.SuspendLayout();
			this.toolsGroupBox.SuspendLayout();
			this.SuspendLayout();
			this.optionsGroupBox.Controls.Add(this.autoStartServiceTierCheckBox);
			this.optionsGroupBox.Controls.Add(this.maxRecentItemsLabel);
			this.optionsGroupBox.Controls.Add(this.maxRecentItemsNumericUpDown);
			this.optionsGroupBox.Controls.Add(this.scanClientFolderCheckBox);
			this.optionsGroupBox.Controls.Add(this.clientScanFolderLabel);
			this.optionsGroupBox.Controls.Add(this.clientScanFolderTextBox);
			this.optionsGroupBox.Controls.Add(this.useScreenDimensionCheckBox);
			this.optionsGroupBox.Controls.Add(this.fileAssociationCheckBox);
			this.optionsGroupBox.Controls.Add(this.disableCodeSmartCheckBox);
			this.optionsGroupBox.Controls.Add(this.sharedFolderLabel);
			this.optionsGroupBox.Controls.Add(this.sharedFolderTextBox);
			this.optionsGroupBox.Controls.Add(this.autoCheckUpdatesCheckBox);
			this.optionsGroupBox.Controls.Add(this.collapsedConfigCheckBox);
			this.optionsGroupBox.Controls.Add(this.indentLevelLabel);
			this.optionsGroupBox.Controls.Add(this.indentLevelNumericUpDown);
			this.optionsGroupBox.Controls.Add(this.leftMouseOpenCheckBox);
			this.optionsGroupBox.Controls.Add(this.zupFolderTextBox);
			this.optionsGroupBox.Controls.Add(this.zupFolderLabel);
			this.optionsGroupBox.Controls.Add(this.runAtStartupCheckBox);
			this.optionsGroupBox.Location = new Point(0, 78);
			this.optionsGroupBox.Name = StringTable.GetString(17430);
			this.optionsGroupBox.Size = new Size(520, 219);
			this.optionsGroupBox.TabIndex = 9;
			this.optionsGroupBox.TabStop = false;
			this.optionsGroupBox.Text = StringTable.GetString(8058);
			this.maxRecentItemsLabel.AutoSize = true;
			this.maxRecentItemsLabel.Location = new Point(291, 115);
			this.maxRecentItemsLabel.Name = StringTable.GetString(27620);
			this.maxRecentItemsLabel.Size = new Size(97, 13);
			this.maxRecentItemsLabel.TabIndex = 13;
			this.maxRecentItemsLabel.Text = StringTable.GetString(27646);
			this.maxRecentItemsNumericUpDown.Location = new Point(394, 113);
			this.maxRecentItemsNumericUpDown.Maximum = new decimal(new int[] { 25, 0, 0, 0 });
			this.maxRecentItemsNumericUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.maxRecentItemsNumericUpDown.Name = StringTable.GetString(27684);
			this.maxRecentItemsNumericUpDown.Size = new Size(120, 20);
			this.maxRecentItemsNumericUpDown.TabIndex = 14;
			this.maxRecentItemsNumericUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
			this.scanClientFolderCheckBox.AutoSize = true;
			this.scanClientFolderCheckBox.Location = new Point(139, 39);
			this.scanClientFolderCheckBox.Name = StringTable.GetString(27712);
			this.scanClientFolderCheckBox.Size = new Size(161, 17);
			this.scanClientFolderCheckBox.TabIndex = 3;
			this.scanClientFolderCheckBox.Text = StringTable.GetString(27758);
			this.scanClientFolderCheckBox.UseVisualStyleBackColor = true;
			this.clientScanFolderLabel.AutoSize = true;
			this.clientScanFolderLabel.Location = new Point(6, 19);
			this.clientScanFolderLabel.Name = StringTable.GetString(27820);
			this.clientScanFolderLabel.Size = new Size(93, 13);
			this.clientScanFolderLabel.TabIndex = 1;
			this.clientScanFolderLabel.Text = StringTable.GetString(27852);
			this.clientScanFolderTextBox.Location = new Point(139, 15);
			this.clientScanFolderTextBox.Name = StringTable.GetString(27894);
			this.clientScanFolderTextBox.ReadOnly = false;
			this.clientScanFolderTextBox.Size = new Size(375, 20);
			this.clientScanFolderTextBox.TabIndex = 2;
			this.clientScanFolderTextBox.ButtonClicked += new EventHandler(this.ClientScanFolderTextBox_ButtonClicked);
			this.useScreenDimensionCheckBox.AutoSize = true;
			this.useScreenDimensionCheckBox.Location = new Point(346, 158);
			this.useScreenDimensionCheckBox.Name = StringTable.GetString(27926);
			this.useScreenDimensionCheckBox.Size = new Size(158, 17);
			this.useScreenDimensionCheckBox.TabIndex = 21;
			this.useScreenDimensionCheckBox.Text = StringTable.GetString(27966);
			this.toolTip.SetToolTip(this.useScreenDimensionCheckBox, StringTable.GetString(28028));
			this.useScreenDimensionCheckBox.UseVisualStyleBackColor = true;
			this.fileAssociationCheckBox.AutoSize = true;
			this.fileAssociationCheckBox.Location = new Point(346, 138);
			this.fileAssociationCheckBox.Name = StringTable.GetString(28292);
			this.fileAssociationCheckBox.Size = new Size(123, 17);
			this.fileAssociationCheckBox.TabIndex = 20;
			this.fileAssociationCheckBox.Text = StringTable.GetString(28332);
			this.toolTip.SetToolTip(this.fileAssociationCheckBox, StringTable.GetString(28380));
			this.fileAssociationCheckBox.UseVisualStyleBackColor = true;
			this.fileAssociationCheckBox.CheckedChanged += new EventHandler(this.FileAssociationCheckBox_CheckedChanged);
			this.disableCodeSmartCheckBox.AutoSize = true;
			this.disableCodeSmartCheckBox.Location = new Point(346, 178);
			this.disableCodeSmartCheckBox.Name = StringTable.GetString(28598);
			this.disableCodeSmartCheckBox.Size = new Size(116, 17);
			this.disableCodeSmartCheckBox.TabIndex = 22;
			this.disableCodeSmartCheckBox.Text = StringTable.GetString(28638);
			this.toolTip.SetToolTip(this.disableCodeSmartCheckBox, StringTable.GetString(28678));
			this.disableCodeSmartCheckBox.UseVisualStyleBackColor = true;
			this.disableCodeSmartCheckBox.CheckedChanged += new EventHandler(this.DisableCodeSmartCheckBox_CheckedChanged);
			this.disableCodeSmartCheckBox.HelpRequested += new HelpEventHandler(this.DisableCodeSmartCheckBox_HelpRequested);
			this.sharedFolderLabel.AutoSize = true;
			this.sharedFolderLabel.Location = new Point(6, 64);
			this.sharedFolderLabel.Name = StringTable.GetString(28848);
			this.sharedFolderLabel.Size = new Size(109, 13);
			this.sharedFolderLabel.TabIndex = 7;
			this.sharedFolderLabel.Text = StringTable.GetString(28880);
			this.sharedFolderTextBox.Location = new Point(139, 60);
			this.sharedFolderTextBox.Name = StringTable.GetString(28928);
			this.sharedFolderTextBox.ReadOnly = false;
			this.sharedFolderTextBox.Size = new Size(375, 20);
			this.sharedFolderTextBox.TabIndex = 8;
			this.sharedFolderTextBox.ButtonClicked += new EventHandler(this.SharedFolderTextBox_ButtonClicked);
			this.autoCheckUpdatesCheckBox.AutoSize = true;
			this.autoCheckUpdatesCheckBox.Location = new Point(139, 198);
			this.autoCheckUpdatesCheckBox.Name = StringTable.GetString(28972);
			this.autoCheckUpdatesCheckBox.Size = new Size(180, 17);
			this.autoCheckUpdatesCheckBox.TabIndex = 19;
			this.autoCheckUpdatesCheckBox.Text = StringTable.GetString(29024);
			this.autoCheckUpdatesCheckBox.UseVisualStyleBackColor = true;
			this.autoCheckUpdatesCheckBox.HelpRequested += new HelpEventHandler(this.AutoCheckUpdatesCheckBox_HelpRequested);
			this.collapsedConfigCheckBox.AutoSize = true;
			this.collapsedConfigCheckBox.Location = new Point(139, 178);
			this.collapsedConfigCheckBox.Name = StringTable.GetString(29092);
			this.collapsedConfigCheckBox.Size = new Size(170, 17);
			this.collapsedConfigCheckBox.TabIndex = 17;
			this.collapsedConfigCheckBox.Text = StringTable.GetString(29142);
			this.collapsedConfigCheckBox.UseVisualStyleBackColor = true;
			this.collapsedConfigCheckBox.HelpRequested += new HelpEventHandler(this.CollapsedConfigCheckBox_HelpRequested);
			this.indentLevelLabel.AutoSize = true;
			this.indentLevelLabel.Location = new Point(6, 115);
			this.indentLevelLabel.Name = StringTable.GetString(25558);
			this.indentLevelLabel.Size = new Size(66, 13);
			this.indentLevelLabel.TabIndex = 11;
			this.indentLevelLabel.Text = StringTable.GetString(29206);
			this.indentLevelNumericUpDown.Location = new Point(139, 113);
			this.indentLevelNumericUpDown.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
			this.indentLevelNumericUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.indentLevelNumericUpDown.Name = StringTable.GetString(29236);
			this.indentLevelNumericUpDown.Size = new Size(120, 20);
			this.indentLevelNumericUpDown.TabIndex = 12;
			this.indentLevelNumericUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
			this.indentLevelNumericUpDown.HelpRequested += new HelpEventHandler(this.IndentLevelNumericUpDown_HelpRequested);
			this.leftMouseOpenCheckBox.AutoSize = true;
			this.leftMouseOpenCheckBox.Location = new Point(139, 158);
			this.leftMouseOpenCheckBox.Name = StringTable.GetString(29264);
			this.leftMouseOpenCheckBox.Size = new Size(179, 17);
			this.leftMouseOpenCheckBox.TabIndex = 16;
			this.leftMouseOpenCheckBox.Text = StringTable.GetString(29310);
			this.leftMouseOpenCheckBox.UseVisualStyleBackColor = true;
			this.leftMouseOpenCheckBox.HelpRequested += new HelpEventHandler(this.LeftMouseOpenCheckBox_HelpRequested);
			this.zupFolderTextBox.Location = new Point(139, 86);
			this.zupFolderTextBox.Name = StringTable.GetString(29378);
			this.zupFolderTextBox.ReadOnly = false;
			this.zupFolderTextBox.Size = new Size(375, 20);
			this.zupFolderTextBox.TabIndex = 10;
			this.zupFolderTextBox.ButtonClicked += new EventHandler(this.ZupFolderTextBox_ButtonClicked);
			this.zupFolderTextBox.HelpRequested += new HelpEventHandler(this.ZupFolderTextBox_HelpRequested);
			this.zupFolderLabel.AutoSize = true;
			this.zupFolderLabel.Location = new Point(6, 88);
			this.zupFolderLabel.Name = StringTable.GetString(29402);
			this.zupFolderLabel.Size = new Size(58, 13);
			this.zupFolderLabel.TabIndex = 9;
			this.zupFolderLabel.Text = StringTable.GetString(29422);
			this.runAtStartupCheckBox.AutoSize = true;
			this.runAtStartupCheckBox.Location = new Point(139, 138);
			this.runAtStartupCheckBox.Name = StringTable.GetString(29448);
			this.runAtStartupCheckBox.Size = new Size(98, 17);
			this.runAtStartupCheckBox.TabIndex = 15;
			this.runAtStartupCheckBox.Text = StringTable.GetString(29474);
			this.runAtStartupCheckBox.UseVisualStyleBackColor = true;
			this.runAtStartupCheckBox.CheckedChanged += new EventHandler(this.RunAtStartupCheckBox_CheckedChanged);
			this.runAtStartupCheckBox.HelpRequested += new HelpEventHandler(this.RunAtStartupCheckBox_HelpRequested);
			this.userGroupBox.Controls.Add(this.companyLabel);
			this.userGroupBox.Controls.Add(this.authorLabel);
			this.userGroupBox.Controls.Add(this.authorTextBox);
			this.userGroupBox.Controls.Add(this.initialsTextBox);
			this.userGroupBox.Controls.Add(this.companyTextBox);
			this.userGroupBox.Location = new Point(0, 0);
			this.userGroupBox.Name = StringTable.GetString(17310);
			this.userGroupBox.Size = new Size(520, 72);
			this.userGroupBox.TabIndex = 0;
			this.userGroupBox.TabStop = false;
			this.userGroupBox.Text = StringTable.GetString(29508);
			this.companyLabel.AutoSize = true;
			this.companyLabel.Location = new Point(6, 48);
			this.companyLabel.Name = StringTable.GetString(29536);
			this.companyLabel.Size = new Size(51, 13);
			this.companyLabel.TabIndex = 5;
			this.companyLabel.Text = StringTable.GetString(29564);
			this.authorLabel.AutoSize = true;
			this.authorLabel.Location = new Point(6, 22);
			this.authorLabel.Name = StringTable.GetString(29584);
			this.authorLabel.Size = new Size(78, 13);
			this.authorLabel.TabIndex = 1;
			this.authorLabel.Text = StringTable.GetString(29610);
			this.authorTextBox.Location = new Point(139, 19);
			this.authorTextBox.Name = StringTable.GetString(29650);
			this.authorTextBox.Size = new Size(312, 20);
			this.authorTextBox.TabIndex = 2;
			this.authorTextBox.HelpRequested += new HelpEventHandler(this.AuthorTextBox_HelpRequested);
			this.initialsTextBox.Location = new Point(457, 19);
			this.initialsTextBox.Name = StringTable.GetString(29680);
			this.initialsTextBox.Size = new Size(57, 20);
			this.initialsTextBox.TabIndex = 4;
			this.initialsTextBox.HelpRequested += new HelpEventHandler(this.InitialsTextBox_HelpRequested);
			this.companyTextBox.Location = new Point(139, 45);
			this.companyTextBox.Name = StringTable.GetString(17278);
			this.companyTextBox.Size = new Size(375, 20);
			this.companyTextBox.TabIndex = 6;
			this.companyTextBox.HelpRequested += new HelpEventHandler(this.CompanyTextBox_HelpRequested);
			this.colorsGroupBox.Controls.Add(this.differentColorButton);
			this.colorsGroupBox.Controls.Add(this.olderColorButton);
			this.colorsGroupBox.Controls.Add(this.notPresentColorButton);
			this.colorsGroupBox.Controls.Add(this.newerColorButton);
			this.colorsGroupBox.Location = new Point(0, 303);
			this.colorsGroupBox.Name = StringTable.GetString(17572);
			this.colorsGroupBox.Size = new Size(520, 52);
			this.colorsGroupBox.TabIndex = 10;
			this.colorsGroupBox.TabStop = false;
			this.colorsGroupBox.Text = StringTable.GetString(29714);
			this.differentColorButton.FlatStyle = FlatStyle.Popup;
			this.differentColorButton.Location = new Point(390, 19);
			this.differentColorButton.Name = StringTable.GetString(29760);
			this.differentColorButton.Size = new Size(122, 23);
			this.differentColorButton.TabIndex = 6;
			this.differentColorButton.Text = StringTable.GetString(29786);
			this.differentColorButton.UseVisualStyleBackColor = true;
			this.differentColorButton.Click += new EventHandler(this.DifferentColorButton_Click);
			this.differentColorButton.HelpRequested += new HelpEventHandler(this.DifferentColorButton_HelpRequested);
			this.olderColorButton.FlatStyle = FlatStyle.Popup;
			this.olderColorButton.Location = new Point(134, 19);
			this.olderColorButton.Name = StringTable.GetString(29820);
			this.olderColorButton.Size = new Size(122, 23);
			this.olderColorButton.TabIndex = 4;
			this.olderColorButton.Text = StringTable.GetString(29838);
			this.olderColorButton.UseVisualStyleBackColor = true;
			this.olderColorButton.Click += new EventHandler(this.OlderColorButton_Click);
			this.olderColorButton.HelpRequested += new HelpEventHandler(this.OlderColorButton_HelpRequested);
			this.notPresentColorButton.FlatStyle = FlatStyle.Popup;
			this.notPresentColorButton.Location = new Point(262, 19);
			this.notPresentColorButton.Name = StringTable.GetString(29864);
			this.notPresentColorButton.Size = new Size(122, 23);
			this.notPresentColorButton.TabIndex = 5;
			this.notPresentColorButton.Text = StringTable.GetString(29892);
			this.notPresentColorButton.UseVisualStyleBackColor = true;
			this.notPresentColorButton.Click += new EventHandler(this.NotPresentColorButton_Click);
			this.notPresentColorButton.HelpRequested += new HelpEventHandler(this.NotPresentColorButton_HelpRequested);
			this.newerColorButton.FlatStyle = FlatStyle.Popup;
			this.newerColorButton.Location = new Point(6, 19);
			this.newerColorButton.Name = StringTable.GetString(29930);
			this.newerColorButton.Size = new Size(122, 23);
			this.newerColorButton.TabIndex = 3;
			this.newerColorButton.Text = StringTable.GetString(29948);
			this.newerColorButton.UseVisualStyleBackColor = true;
			this.newerColorButton.Click += new EventHandler(this.NewerColorButton_Click);
			this.newerColorButton.HelpRequested += new HelpEventHandler(this.NewerColorButton_HelpRequested);
			this.toolsGroupBox.Controls.Add(this.joinSplitLabel);
			this.toolsGroupBox.Controls.Add(this.joinSplitComboBox);
			this.toolsGroupBox.Controls.Add(this.argumentsLabel);
			this.toolsGroupBox.Controls.Add(this.compareLabel);
			this.toolsGroupBox.Controls.Add(this.editorLabel);
			this.toolsGroupBox.Controls.Add(this.editorTextBox);
			this.toolsGroupBox.Controls.Add(this.compareTextBox);
			this.toolsGroupBox.Controls.Add(this.argumentsComboBox);
			this.toolsGroupBox.Location = new Point(0, 361);
			this.toolsGroupBox.Name = StringTable.GetString(29974);
			this.toolsGroupBox.Size = new Size(520, 130);
			this.toolsGroupBox.TabIndex = 11;
			this.toolsGroupBox.TabStop = false;
			this.toolsGroupBox.Text = StringTable.GetString(29994);
			this.joinSplitLabel.AutoSize = true;
			this.joinSplitLabel.Location = new Point(6, 101);
			this.joinSplitLabel.Name = StringTable.GetString(17692);
			this.joinSplitLabel.Size = new Size(108, 13);
			this.joinSplitLabel.TabIndex = 13;
			this.joinSplitLabel.Text = StringTable.GetString(30038);
			this.joinSplitComboBox.Items.AddRange(new object[]
			{
				StringTable.GetString(30090),
				StringTable.GetString(30116),
				StringTable.GetString(30142),
				StringTable.GetString(30168),
				StringTable.GetString(30210),
				StringTable.GetString(30234),
				StringTable.GetString(30258),
				StringTable.GetString(30282),
				StringTable.GetString(30308),
				StringTable.GetString(30334)
			});
			this.joinSplitComboBox.Location = new Point(139, 98);
			this.joinSplitComboBox.Name = StringTable.GetString(30360);
			this.joinSplitComboBox.Size = new Size(375, 21);
			this.joinSplitComboBox.TabIndex = 14;
			this.toolTip.SetToolTip(this.joinSplitComboBox, StringTable.GetString(30402));
			this.argumentsLabel.AutoSize = true;
			this.argumentsLabel.Location = new Point(6, 74);
			this.argumentsLabel.Name = StringTable.GetString(13350);
			this.argumentsLabel.Size = new Size(57, 13);
			this.argumentsLabel.TabIndex = 11;
			this.argumentsLabel.Text = StringTable.GetString(30702);
			this.compareLabel.AutoSize = true;
			this.compareLabel.Location = new Point(6, 48);
			this.compareLabel.Name = StringTable.GetString(13484);
			this.compareLabel.Size = new Size(49, 13);
			this.compareLabel.TabIndex = 9;
			this.compareLabel.Text = StringTable.GetString(30726);
			this.editorLabel.AutoSize = true;
			this.editorLabel.Location = new Point(6, 22);
			this.editorLabel.Name = StringTable.GetString(30746);
			this.editorLabel.Size = new Size(34, 13);
			this.editorLabel.TabIndex = 7;
			this.editorLabel.Text = StringTable.GetString(30762);
			this.editorTextBox.Location = new Point(139, 19);
			this.editorTextBox.Name = StringTable.GetString(30780);
			this.editorTextBox.ReadOnly = false;
			this.editorTextBox.Size = new Size(375, 20);
			this.editorTextBox.TabIndex = 8;
			this.editorTextBox.ButtonClicked += new EventHandler(this.EditorTextBox_ButtonClicked);
			this.editorTextBox.HelpRequested += new HelpEventHandler(this.EditorTextBox_HelpRequested);
			this.compareTextBox.Location = new Point(139, 45);
			this.compareTextBox.Name = StringTable.GetString(30800);
			this.compareTextBox.ReadOnly = false;
			this.compareTextBox.Size = new Size(375, 20);
			this.compareTextBox.TabIndex = 10;
			this.compareTextBox.ButtonClicked += new EventHandler(this.CompareTextBox_ButtonClicked);
			this.compareTextBox.HelpRequested += new HelpEventHandler(this.CompareTextBox_HelpRequested);
			this.argumentsComboBox.Items.AddRange(new object[]
			{
				StringTable.GetString(30822),
				StringTable.GetString(31002)
			});
			this.argumentsComboBox.Location = new Point(139, 71);
			this.argumentsComboBox.Name = StringTable.GetString(31134);
			this.argumentsComboBox.Size = new Size(375, 21);
			this.argumentsComboBox.TabIndex = 12;
			this.argumentsComboBox.HelpRequested += new HelpEventHandler(this.ArgumentsComboBox_HelpRequested);
			this.toolTip.ToolTipTitle = StringTable.GetString(31160);
			this.autoStartServiceTierCheckBox.AutoSize = true;
			this.autoStartServiceTierCheckBox.Location = new Point(346, 39);
			this.autoStartServiceTierCheckBox.Name = StringTable.GetString(31186);
			this.autoStartServiceTierCheckBox.Size = new Size(133, 17);
			this.autoStartServiceTierCheckBox.TabIndex = 4;
			this.autoStartServiceTierCheckBox.Text = StringTable.GetString(31234);
			this.autoStartServiceTierCheckBox.UseVisualStyleBackColor = true;
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.toolsGroupBox);
			this.Controls.Add(this.colorsGroupBox);
			this.Controls.Add(this.optionsGroupBox);
			this.Controls.Add(this.userGroupBox);
			this.Name = StringTable.GetString(31284);
			this.Size = new Size(520, 495);
			this.optionsGroupBox.ResumeLayout(false);
			this.optionsGroupBox.PerformLayout();
			((ISupportInitialize)this.maxRecentItemsNumericUpDown).EndInit();
			((ISupportInitialize)this.indentLevelNumericUpDown).EndInit();
			this.userGroupBox.ResumeLayout(false);
			this.userGroupBox.PerformLayout();
			this.colorsGroupBox.ResumeLayout(false);
			this.toolsGroupBox.ResumeLayout(false);
			this.toolsGroupBox.PerformLayout();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// These explicit IDockPanel members forward to the inherited Control Show and Parent, so a
		/// docking host can show and reparent the panel through the interface.
		/// </summary>
		void IDockPanel.Show()
		{
			Show();
		}

		Control IDockPanel.Parent
		{
			get
			{
				return Parent;
			}
			set
			{
				Parent = value;
			}
		}
	}
}

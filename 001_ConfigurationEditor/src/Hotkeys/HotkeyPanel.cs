/*
 * Shows the hotkey settings as twelve rows inside one group box, each row made of a shortcut
 * input, an "Active" checkbox and a label. The panel reads and writes the shared
 * SettingsManager.Instance.HotkeySettings object directly and keeps no copy of its own.
 * Construction builds the controls, copies the stored values into them and then syncs which inputs
 * are enabled. UpdatePanel repeats the load when the stored settings should replace what is on
 * screen. UpdateSettings pushes the on-screen values back. Adding a hotkey means touching
 * LoadValues, UpdateSettings, ReEnableControls, InitializeComponent and the field list together.
 */
using System;
using System.Windows.Forms;
using TALNENIX.Management;

namespace Hotkeys
{
    /// <summary>
    /// Implements IDockPanel so a host can show the panel and place it by setting Parent through
    /// the interface.
    /// </summary>
    internal class HotkeyPanel : UserControl, IDockPanel
    {
        #region Events

        public event EventHandler OnLock;

        public event EventHandler OnUnlock;

        public event EventHandler OnUpdate;

        #endregion

        #region Public Properties

        /// <summary>
        ///     True if the panel has unsaved changes.
        /// </summary>
        public bool IsChanged => true;

        #endregion

        #region Constructor

        /// <summary>
        ///     Build object.
        /// </summary>
        public HotkeyPanel()
        {
            // InitializeComponent must run first because it creates every control field. Without
            // it, LoadValues would hit null fields, and that failure would surface wrapped in an
            // InvalidOperationException.
            InitializeComponent();
            LoadValues();
            // An explicit call is needed because setting Checked raises CheckedChanged only when
            // the value changes. For example, a stored false written to a checkbox that is already
            // unchecked raises nothing, so its input would stay enabled.
            ReEnableControls(this, new EventArgs());
        }

        #endregion

        #region Public Methods

        /// <summary>
        ///     Reload panel settings from SettingsManager.Instance.HotkeySettings.
        /// </summary>
        public void UpdatePanel()
        {
            // Overwrites whatever the user has typed but not yet saved with UpdateSettings.
            LoadValues();
            // Same reason as in the constructor: rows whose checkbox value did not change would
            // otherwise keep a stale Enabled state.
            ReEnableControls(this, new EventArgs());
        }

        #endregion

        #region IDockPanel

        /// <summary>
        /// Forwards the interface call to Control.Show on this panel.
        /// </summary>
        void IDockPanel.Show()
        {
            Show();
        }

        /// <summary>
        /// Forwards to the control's own Parent, so setting it through the interface adds the panel
        /// to the host's control collection as in WinForms.
        /// </summary>
        Control IDockPanel.Parent
        {
            get { return Parent; }
            set { Parent = value; }
        }

        #endregion

        #region Local Methods

        /// <summary>
        ///     Set control values from SettingsManager.Instance.HotkeySettings
        /// </summary>
        private void LoadValues()
        {
            // Any failure while reading the settings, such as a missing settings object, is
            // rethrown as an InvalidOperationException carrying a message key, with the original
            // exception as InnerException.
            try
            {
                // Comment/uncomment
                chkCommentActive.Checked = SettingsManager.Instance.HotkeySettings.CommentActive;
                // The checkbox and the input of a row can be set in either order, because
                // ReEnableControls only reads Checked afterwards and changes nothing but Enabled.
                tsiComment.Keys = SettingsManager.Instance.HotkeySettings.Comment;

                chkUnCommentActive.Checked = SettingsManager.Instance.HotkeySettings.UncommentActive;
                tsiUncomment.Keys = SettingsManager.Instance.HotkeySettings.Uncomment;

                chkIndentActive.Checked = SettingsManager.Instance.HotkeySettings.IndentActive;
                tsiIndent.Keys = SettingsManager.Instance.HotkeySettings.Indent;

                chkUnIndentActive.Checked = SettingsManager.Instance.HotkeySettings.UnindentActive;
                tsiUnindent.Keys = SettingsManager.Instance.HotkeySettings.Unindent;

                tsiInsertColor.Keys = SettingsManager.Instance.HotkeySettings.InsertColor;
                chkInsertColorActive.Checked = SettingsManager.Instance.HotkeySettings.InsertColorActive;

                tsiInsertCredentials.Keys = SettingsManager.Instance.HotkeySettings.InsertCredentials;
                chkInsertCredentialsActive.Checked = SettingsManager.Instance.HotkeySettings.InsertCredentialsActive;

                tsiInsertTemplate.Keys = SettingsManager.Instance.HotkeySettings.InsertTemplate;
                chkInsertTemplateActive.Checked = SettingsManager.Instance.HotkeySettings.InsertTemplateActive;

                tsiRepeatTemplate.Keys = SettingsManager.Instance.HotkeySettings.RepeatTemplate;
                chkRepeatTemplateActive.Checked = SettingsManager.Instance.HotkeySettings.RepeatTemplateActive;

                // TALNENIX Menu
                tsiShowMenu.Keys = SettingsManager.Instance.HotkeySettings.ShowMenu;
                chkShowMenuActive.Checked = SettingsManager.Instance.HotkeySettings.ShowMenuActive;

                // Open TALNENIX, TALNENIX Configuration Launcher
                tsiOpenTALNENIX.Keys = SettingsManager.Instance.HotkeySettings.OpenTALNENIX;
                chkOpenTALNENIXActive.Checked = SettingsManager.Instance.HotkeySettings.OpenTALNENIXActive;

                tsiOpenConfigLauncher.Keys = SettingsManager.Instance.HotkeySettings.OpenConfigLauncher;
                chkOpenConfigLauncherActive.Checked = SettingsManager.Instance.HotkeySettings.OpenConfigLauncherActive;

                // Toggle all hotkeys
                tsiToggleHotkeys.Keys = SettingsManager.Instance.HotkeySettings.ToggleHotkeys;
                chkToggleHotkeysActive.Checked = SettingsManager.Instance.HotkeySettings.ToggleHotkeysActive;
            }
            catch (Exception ex)
            {
                // Wraps the failure so callers can catch one exception type for a failed load.
                throw new InvalidOperationException("Err_String1775", ex);
            }
        }

        /// <summary>
        ///     Set SettingsManager.Instance.HotkeySettings from control values.
        /// </summary>
        public void UpdateSettings()
        {
            // Writes all twelve key and flag pairs unconditionally. A row whose checkbox is
            // cleared still saves the keys shown in its disabled input, so turning a hotkey off
            // does not lose its binding.
            SettingsManager.Instance.HotkeySettings.CommentActive = chkCommentActive.Checked;
            SettingsManager.Instance.HotkeySettings.Comment = tsiComment.Keys;
            SettingsManager.Instance.HotkeySettings.UncommentActive = chkUnCommentActive.Checked;
            SettingsManager.Instance.HotkeySettings.Uncomment = tsiUncomment.Keys;
            SettingsManager.Instance.HotkeySettings.IndentActive = chkIndentActive.Checked;
            SettingsManager.Instance.HotkeySettings.Indent = tsiIndent.Keys;
            SettingsManager.Instance.HotkeySettings.UnindentActive = chkUnIndentActive.Checked;
            SettingsManager.Instance.HotkeySettings.Unindent = tsiUnindent.Keys;

            SettingsManager.Instance.HotkeySettings.InsertColor = tsiInsertColor.Keys;
            SettingsManager.Instance.HotkeySettings.InsertColorActive = chkInsertColorActive.Checked;
            SettingsManager.Instance.HotkeySettings.InsertCredentials = tsiInsertCredentials.Keys;
            SettingsManager.Instance.HotkeySettings.InsertCredentialsActive = chkInsertCredentialsActive.Checked;
            SettingsManager.Instance.HotkeySettings.InsertTemplate = tsiInsertTemplate.Keys;
            SettingsManager.Instance.HotkeySettings.InsertTemplateActive = chkInsertTemplateActive.Checked;
            SettingsManager.Instance.HotkeySettings.RepeatTemplate = tsiRepeatTemplate.Keys;
            SettingsManager.Instance.HotkeySettings.RepeatTemplateActive = chkRepeatTemplateActive.Checked;
            SettingsManager.Instance.HotkeySettings.ShowMenu = tsiShowMenu.Keys;
            SettingsManager.Instance.HotkeySettings.ShowMenuActive = chkShowMenuActive.Checked;
            SettingsManager.Instance.HotkeySettings.OpenTALNENIX = tsiOpenTALNENIX.Keys;
            SettingsManager.Instance.HotkeySettings.OpenTALNENIXActive = chkOpenTALNENIXActive.Checked;
            SettingsManager.Instance.HotkeySettings.OpenConfigLauncher = tsiOpenConfigLauncher.Keys;
            // The value read here is the checkbox on the same row as the "Settings Configurator"
            // label.
            SettingsManager.Instance.HotkeySettings.OpenConfigLauncherActive =
                chkOpenConfigLauncherActive.Checked;
            SettingsManager.Instance.HotkeySettings.ToggleHotkeys = tsiToggleHotkeys.Keys;
            SettingsManager.Instance.HotkeySettings.ToggleHotkeysActive = chkToggleHotkeysActive.Checked;
        }

        /// <summary>
        /// Takes the EventHandler signature so it can serve as the CheckedChanged handler of all
        /// twelve checkboxes and also be called directly with this and empty args. Each input's
        /// Enabled mirrors its own checkbox. For example, unchecking chkIndentActive greys out
        /// tsiIndent, but its Keys value stays as it was.
        /// </summary>
        private void ReEnableControls(object sender, EventArgs e)
        {
            tsiUnindent.Enabled = chkUnIndentActive.Checked;
            tsiIndent.Enabled = chkIndentActive.Checked;
            tsiUncomment.Enabled = chkUnCommentActive.Checked;
            tsiComment.Enabled = chkCommentActive.Checked;

            tsiInsertTemplate.Enabled = chkInsertTemplateActive.Checked;
            tsiRepeatTemplate.Enabled = chkRepeatTemplateActive.Checked;
            tsiOpenTALNENIX.Enabled = chkOpenTALNENIXActive.Checked;
            tsiToggleHotkeys.Enabled = chkToggleHotkeysActive.Checked;

            tsiInsertCredentials.Enabled = chkInsertCredentialsActive.Checked;
            tsiInsertColor.Enabled = chkInsertColorActive.Checked;

            tsiShowMenu.Enabled = chkShowMenuActive.Checked;

            tsiOpenConfigLauncher.Enabled = chkOpenConfigLauncherActive.Checked;
        }
        #endregion

        #region Help Event Handlers

        /// <summary>
        /// Every row opens help under the same first argument and differs only by the topic key
        /// passed in.
        /// </summary>
        private void ShowHotkeyHelp(string topic)
        {
            HelpHandler.ShowHelp("Help_String38", topic);
        }

        /// <summary>
        /// Each of these handlers is attached in InitializeComponent to its row's shortcut input
        /// HelpRequested event. For most rows it is also attached to the checkbox; the Show Menu
        /// checkbox has no help handler attached.
        /// </summary>
        private void Unindent_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ShowHotkeyHelp("Help_String39");
        }

        private void Indent_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ShowHotkeyHelp("Help_String40");
        }

        private void Uncomment_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ShowHotkeyHelp("Help_String41");
        }

        private void Comment_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ShowHotkeyHelp("Help_String42");
        }

        private void InsertTemplate_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ShowHotkeyHelp("Help_String43");
        }

        private void RepeatTemplate_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ShowHotkeyHelp("Help_String44");
        }

        private void OpenTALNENIX_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ShowHotkeyHelp("Help_String45");
        }

        private void ToggleHotkeys_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ShowHotkeyHelp("Help_String46");
        }

        private void InsertCredentials_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ShowHotkeyHelp("Help_String47");
        }

        private void InsertColor_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ShowHotkeyHelp("Help_String48");
        }

        /// <summary>
        /// Reached only from the Show Menu shortcut input, since its checkbox has no HelpRequested
        /// handler.
        /// </summary>
        private void ShowMenu_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ShowHotkeyHelp("Help_String49");
        }

        private void OpenConfigLauncher_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ShowHotkeyHelp("Help_String50");
        }

        #endregion

        #region Windows Developer Generated Code

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose. The child controls added in
            // InitializeComponent are disposed by base.Dispose through the normal control
            // collection.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        ///     Required method for Designer support - do not modify the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Hotkey hotkey1 = new Hotkey();
            Hotkey hotkey2 = new Hotkey();
            Hotkey hotkey3 = new Hotkey();
            Hotkey hotkey4 = new Hotkey();
            Hotkey hotkey5 = new Hotkey();
            Hotkey hotkey6 = new Hotkey();
            Hotkey hotkey7 = new Hotkey();
            Hotkey hotkey8 = new Hotkey();
            Hotkey hotkey9 = new Hotkey();
            Hotkey hotkey10 = new Hotkey();
            Hotkey hotkey11 = new Hotkey();
            Hotkey hotkey12 = new Hotkey();
            tsiUnindent = new ShortcutInput();
            chkUnIndentActive = new CheckBox();
            lblUnindent = new Label();
            tsiIndent = new ShortcutInput();
            chkIndentActive = new CheckBox();
            lblIndent = new Label();
            tsiOpenConfigLauncher = new ShortcutInput();
            chkOpenConfigLauncherActive = new CheckBox();
            lblOpenConfigLauncher = new Label();
            chkRepeatTemplateActive = new CheckBox();
            lblRepeatTemplate = new Label();
            tsiRepeatTemplate = new ShortcutInput();
            chkInsertCredentialsActive = new CheckBox();
            lblInsertCredentials = new Label();
            tsiInsertCredentials = new ShortcutInput();
            chkInsertColorActive = new CheckBox();
            lblInsertColor = new Label();
            tsiInsertColor = new ShortcutInput();
            chkOpenTALNENIXActive = new CheckBox();
            lblOpenTALNENIX = new Label();
            tsiOpenTALNENIX = new ShortcutInput();
            chkShowMenuActive = new CheckBox();
            lblShowMenu = new Label();
            tsiShowMenu = new ShortcutInput();
            chkUnCommentActive = new CheckBox();
            lblUncomment = new Label();
            tsiUncomment = new ShortcutInput();
            chkCommentActive = new CheckBox();
            lblComment = new Label();
            tsiComment = new ShortcutInput();
            chkInsertTemplateActive = new CheckBox();
            tsiInsertTemplate = new ShortcutInput();
            grpHeader = new GroupBox();
            lblInsertTemplate = new Label();
            tsiToggleHotkeys = new ShortcutInput();
            chkToggleHotkeysActive = new CheckBox();
            lblToggleHotkeys = new Label();
            grpHeader.SuspendLayout();
            SuspendLayout();
            // 
            // grpHeader
            // 
            this.grpHeader.Controls.Add(this.chkOpenConfigLauncherActive);
            this.grpHeader.Controls.Add(this.tsiOpenConfigLauncher);
            this.grpHeader.Controls.Add(this.lblOpenConfigLauncher);
            this.grpHeader.Controls.Add(this.chkShowMenuActive);
            this.grpHeader.Controls.Add(this.tsiShowMenu);
            this.grpHeader.Controls.Add(this.lblShowMenu);
            this.grpHeader.Controls.Add(this.chkInsertColorActive);
            this.grpHeader.Controls.Add(this.chkInsertCredentialsActive);
            this.grpHeader.Controls.Add(this.chkToggleHotkeysActive);
            this.grpHeader.Controls.Add(this.chkOpenTALNENIXActive);
            this.grpHeader.Controls.Add(this.chkRepeatTemplateActive);
            this.grpHeader.Controls.Add(this.chkInsertTemplateActive);
            this.grpHeader.Controls.Add(this.chkCommentActive);
            this.grpHeader.Controls.Add(this.chkUnCommentActive);
            this.grpHeader.Controls.Add(this.chkIndentActive);
            this.grpHeader.Controls.Add(this.chkUnIndentActive);
            this.grpHeader.Controls.Add(this.lblComment);
            this.grpHeader.Controls.Add(this.lblIndent);
            this.grpHeader.Controls.Add(this.tsiInsertColor);
            this.grpHeader.Controls.Add(this.tsiInsertCredentials);
            this.grpHeader.Controls.Add(this.tsiToggleHotkeys);
            this.grpHeader.Controls.Add(this.tsiOpenTALNENIX);
            this.grpHeader.Controls.Add(this.tsiRepeatTemplate);
            this.grpHeader.Controls.Add(this.tsiInsertTemplate);
            this.grpHeader.Controls.Add(this.tsiComment);
            this.grpHeader.Controls.Add(this.tsiUncomment);
            this.grpHeader.Controls.Add(this.tsiIndent);
            this.grpHeader.Controls.Add(this.tsiUnindent);
            this.grpHeader.Controls.Add(this.lblInsertColor);
            this.grpHeader.Controls.Add(this.lblInsertCredentials);
            this.grpHeader.Controls.Add(this.lblToggleHotkeys);
            this.grpHeader.Controls.Add(this.lblOpenTALNENIX);
            this.grpHeader.Controls.Add(this.lblRepeatTemplate);
            this.grpHeader.Controls.Add(this.lblInsertTemplate);
            this.grpHeader.Controls.Add(this.lblUncomment);
            this.grpHeader.Controls.Add(this.lblUnindent);
            this.grpHeader.Location = new System.Drawing.Point(0, 0);
            this.grpHeader.Name = "grpHeader";
            this.grpHeader.Size = new System.Drawing.Size(520, 344);
            this.grpHeader.TabIndex = 0;
            this.grpHeader.TabStop = false;
            this.grpHeader.Text = "Header";
            // 
            // chkShowMenuActive
            // 
            this.chkShowMenuActive.AutoSize = true;
            this.chkShowMenuActive.Location = new System.Drawing.Point(458, 211);
            this.chkShowMenuActive.Name = "chkShowMenuActive";
            this.chkShowMenuActive.Size = new System.Drawing.Size(56, 17);
            this.chkShowMenuActive.TabIndex = 23;
            this.chkShowMenuActive.Text = "Active";
            this.chkShowMenuActive.UseVisualStyleBackColor = true;
            this.chkShowMenuActive.CheckedChanged += this.ReEnableControls;
            // 
            // tsiShowMenu
            // 
            hotkey1.Alt = false;
            hotkey1.Ctrl = false;
            hotkey1.Key = System.Windows.Forms.Keys.None;
            hotkey1.Shift = false;
            hotkey1.Win = false;
            this.tsiShowMenu.Keys = hotkey1;
            this.tsiShowMenu.Location = new System.Drawing.Point(144, 208);
            this.tsiShowMenu.Name = "tsiShowMenu";
            this.tsiShowMenu.Size = new System.Drawing.Size(308, 21);
            this.tsiShowMenu.TabIndex = 22;
            this.tsiShowMenu.HelpRequested +=
                this.ShowMenu_HelpRequested;
            // 
            // lblShowMenu
            // 
            this.lblShowMenu.AutoSize = true;
            this.lblShowMenu.Location = new System.Drawing.Point(6, 212);
            this.lblShowMenu.Name = "lblShowMenu";
            this.lblShowMenu.Size = new System.Drawing.Size(63, 13);
            this.lblShowMenu.TabIndex = 21;
            this.lblShowMenu.Text = "Show Menu";
            // 
            // chkInsertColorActive
            // 
            this.chkInsertColorActive.AutoSize = true;
            this.chkInsertColorActive.Location = new System.Drawing.Point(458, 317);
            this.chkInsertColorActive.Name = "chkInsertColorActive";
            this.chkInsertColorActive.Size = new System.Drawing.Size(56, 17);
            this.chkInsertColorActive.TabIndex = 35;
            this.chkInsertColorActive.Text = "Active";
            this.chkInsertColorActive.UseVisualStyleBackColor = true;
            this.chkInsertColorActive.CheckedChanged += this.ReEnableControls;
            this.chkInsertColorActive.HelpRequested +=
                this.InsertColor_HelpRequested;
            // 
            // chkInsertCredentialsActive
            // 
            this.chkInsertCredentialsActive.AutoSize = true;
            this.chkInsertCredentialsActive.Location = new System.Drawing.Point(458, 291);
            this.chkInsertCredentialsActive.Name = "chkInsertCredentialsActive";
            this.chkInsertCredentialsActive.Size = new System.Drawing.Size(56, 17);
            this.chkInsertCredentialsActive.TabIndex = 32;
            this.chkInsertCredentialsActive.Text = "Active";
            this.chkInsertCredentialsActive.UseVisualStyleBackColor = true;
            this.chkInsertCredentialsActive.CheckedChanged += this.ReEnableControls;
            this.chkInsertCredentialsActive.HelpRequested +=
                this.InsertCredentials_HelpRequested;
            // 
            // chkToggleHotkeysActive
            // 
            this.chkToggleHotkeysActive.AutoSize = true;
            this.chkToggleHotkeysActive.Location = new System.Drawing.Point(458, 264);
            this.chkToggleHotkeysActive.Name = "chkToggleHotkeysActive";
            this.chkToggleHotkeysActive.Size = new System.Drawing.Size(56, 17);
            this.chkToggleHotkeysActive.TabIndex = 29;
            this.chkToggleHotkeysActive.Text = "Active";
            this.chkToggleHotkeysActive.UseVisualStyleBackColor = true;
            this.chkToggleHotkeysActive.CheckedChanged += this.ReEnableControls;
            this.chkToggleHotkeysActive.HelpRequested +=
                this.ToggleHotkeys_HelpRequested;
            // 
            // chkOpenTALNENIXActive
            // 
            this.chkOpenTALNENIXActive.AutoSize = true;
            this.chkOpenTALNENIXActive.Location = new System.Drawing.Point(458, 184);
            this.chkOpenTALNENIXActive.Name = "chkOpenTALNENIXActive";
            this.chkOpenTALNENIXActive.Size = new System.Drawing.Size(56, 17);
            this.chkOpenTALNENIXActive.TabIndex = 20;
            this.chkOpenTALNENIXActive.Text = "Active";
            this.chkOpenTALNENIXActive.UseVisualStyleBackColor = true;
            this.chkOpenTALNENIXActive.CheckedChanged += this.ReEnableControls;
            this.chkOpenTALNENIXActive.HelpRequested +=
                this.OpenTALNENIX_HelpRequested;
            // 
            // chkRepeatTemplateActive
            // 
            this.chkRepeatTemplateActive.AutoSize = true;
            this.chkRepeatTemplateActive.Location = new System.Drawing.Point(458, 157);
            this.chkRepeatTemplateActive.Name = "chkRepeatTemplateActive";
            this.chkRepeatTemplateActive.Size = new System.Drawing.Size(56, 17);
            this.chkRepeatTemplateActive.TabIndex = 17;
            this.chkRepeatTemplateActive.Text = "Active";
            this.chkRepeatTemplateActive.UseVisualStyleBackColor = true;
            this.chkRepeatTemplateActive.CheckedChanged += this.ReEnableControls;
            this.chkRepeatTemplateActive.HelpRequested +=
                this.RepeatTemplate_HelpRequested;
            // 
            // chkInsertTemplateActive
            // 
            this.chkInsertTemplateActive.AutoSize = true;
            this.chkInsertTemplateActive.Location = new System.Drawing.Point(458, 129);
            this.chkInsertTemplateActive.Name = "chkInsertTemplateActive";
            this.chkInsertTemplateActive.Size = new System.Drawing.Size(56, 17);
            this.chkInsertTemplateActive.TabIndex = 14;
            this.chkInsertTemplateActive.Text = "Active";
            this.chkInsertTemplateActive.UseVisualStyleBackColor = true;
            this.chkInsertTemplateActive.CheckedChanged += this.ReEnableControls;
            this.chkInsertTemplateActive.HelpRequested +=
                this.InsertTemplate_HelpRequested;
            // 
            // chkCommentActive
            // 
            this.chkCommentActive.AutoSize = true;
            this.chkCommentActive.Location = new System.Drawing.Point(458, 101);
            this.chkCommentActive.Name = "chkCommentActive";
            this.chkCommentActive.Size = new System.Drawing.Size(56, 17);
            this.chkCommentActive.TabIndex = 11;
            this.chkCommentActive.Text = "Active";
            this.chkCommentActive.UseVisualStyleBackColor = true;
            this.chkCommentActive.CheckedChanged += this.ReEnableControls;
            this.chkCommentActive.HelpRequested +=
                this.Comment_HelpRequested;
            // 
            // chkUnCommentActive
            // 
            this.chkUnCommentActive.AutoSize = true;
            this.chkUnCommentActive.Location = new System.Drawing.Point(458, 75);
            this.chkUnCommentActive.Name = "chkUnCommentActive";
            this.chkUnCommentActive.Size = new System.Drawing.Size(56, 17);
            this.chkUnCommentActive.TabIndex = 8;
            this.chkUnCommentActive.Text = "Active";
            this.chkUnCommentActive.UseVisualStyleBackColor = true;
            this.chkUnCommentActive.CheckedChanged += this.ReEnableControls;
            this.chkUnCommentActive.HelpRequested +=
                this.Uncomment_HelpRequested;
            // 
            // chkIndentActive
            // 
            this.chkIndentActive.AutoSize = true;
            this.chkIndentActive.Location = new System.Drawing.Point(458, 48);
            this.chkIndentActive.Name = "chkIndentActive";
            this.chkIndentActive.Size = new System.Drawing.Size(56, 17);
            this.chkIndentActive.TabIndex = 5;
            this.chkIndentActive.Text = "Active";
            this.chkIndentActive.UseVisualStyleBackColor = true;
            this.chkIndentActive.CheckedChanged += this.ReEnableControls;
            this.chkIndentActive.HelpRequested +=
                this.Indent_HelpRequested;
            // 
            // chkUnIndentActive
            // 
            this.chkUnIndentActive.AutoSize = true;
            this.chkUnIndentActive.Location = new System.Drawing.Point(458, 21);
            this.chkUnIndentActive.Name = "chkUnIndentActive";
            this.chkUnIndentActive.Size = new System.Drawing.Size(56, 17);
            this.chkUnIndentActive.TabIndex = 2;
            this.chkUnIndentActive.Text = "Active";
            this.chkUnIndentActive.UseVisualStyleBackColor = true;
            this.chkUnIndentActive.CheckedChanged += this.ReEnableControls;
            this.chkUnIndentActive.HelpRequested +=
                this.Unindent_HelpRequested;
            // 
            // lblComment
            // 
            this.lblComment.AutoSize = true;
            this.lblComment.Location = new System.Drawing.Point(6, 102);
            this.lblComment.Name = "lblComment";
            this.lblComment.Size = new System.Drawing.Size(51, 13);
            this.lblComment.TabIndex = 9;
            this.lblComment.Text = "Comment";
            // 
            // lblIndent
            // 
            this.lblIndent.AutoSize = true;
            this.lblIndent.Location = new System.Drawing.Point(6, 49);
            this.lblIndent.Name = "lblIndent";
            this.lblIndent.Size = new System.Drawing.Size(37, 13);
            this.lblIndent.TabIndex = 3;
            this.lblIndent.Text = "Indent";
            // 
            // tsiInsertColor
            // 
            hotkey2.Alt = false;
            hotkey2.Ctrl = false;
            hotkey2.Key = System.Windows.Forms.Keys.None;
            hotkey2.Shift = false;
            hotkey2.Win = false;
            this.tsiInsertColor.Keys = hotkey2;
            this.tsiInsertColor.Location = new System.Drawing.Point(144, 315);
            this.tsiInsertColor.Name = "tsiInsertColor";
            this.tsiInsertColor.Size = new System.Drawing.Size(308, 21);
            this.tsiInsertColor.TabIndex = 34;
            this.tsiInsertColor.HelpRequested +=
                this.InsertColor_HelpRequested;
            // 
            // tsiInsertCredentials
            // 
            hotkey3.Alt = false;
            hotkey3.Ctrl = false;
            hotkey3.Key = System.Windows.Forms.Keys.None;
            hotkey3.Shift = false;
            hotkey3.Win = false;
            this.tsiInsertCredentials.Keys = hotkey3;
            this.tsiInsertCredentials.Location = new System.Drawing.Point(144, 288);
            this.tsiInsertCredentials.Name = "tsiInsertCredentials";
            this.tsiInsertCredentials.Size = new System.Drawing.Size(308, 21);
            this.tsiInsertCredentials.TabIndex = 31;
            this.tsiInsertCredentials.HelpRequested +=
                this.InsertCredentials_HelpRequested;
            // 
            // tsiToggleHotkeys
            // 
            hotkey4.Alt = false;
            hotkey4.Ctrl = false;
            hotkey4.Key = System.Windows.Forms.Keys.None;
            hotkey4.Shift = false;
            hotkey4.Win = false;
            this.tsiToggleHotkeys.Keys = hotkey4;
            this.tsiToggleHotkeys.Location = new System.Drawing.Point(144, 262);
            this.tsiToggleHotkeys.Name = "tsiToggleHotkeys";
            this.tsiToggleHotkeys.Size = new System.Drawing.Size(308, 21);
            this.tsiToggleHotkeys.TabIndex = 28;
            this.tsiToggleHotkeys.HelpRequested +=
                this.ToggleHotkeys_HelpRequested;
            // 
            // tsiOpenTALNENIX
            // 
            hotkey5.Alt = false;
            hotkey5.Ctrl = false;
            hotkey5.Key = System.Windows.Forms.Keys.None;
            hotkey5.Shift = false;
            hotkey5.Win = false;
            this.tsiOpenTALNENIX.Keys = hotkey5;
            this.tsiOpenTALNENIX.Location = new System.Drawing.Point(144, 181);
            this.tsiOpenTALNENIX.Name = "tsiOpenTALNENIX";
            this.tsiOpenTALNENIX.Size = new System.Drawing.Size(308, 21);
            this.tsiOpenTALNENIX.TabIndex = 19;
            this.tsiOpenTALNENIX.HelpRequested +=
                this.OpenTALNENIX_HelpRequested;
            // 
            // tsiRepeatTemplate
            // 
            hotkey6.Alt = false;
            hotkey6.Ctrl = false;
            hotkey6.Key = System.Windows.Forms.Keys.None;
            hotkey6.Shift = false;
            hotkey6.Win = false;
            this.tsiRepeatTemplate.Keys = hotkey6;
            this.tsiRepeatTemplate.Location = new System.Drawing.Point(144, 154);
            this.tsiRepeatTemplate.Name = "tsiRepeatTemplate";
            this.tsiRepeatTemplate.Size = new System.Drawing.Size(308, 21);
            this.tsiRepeatTemplate.TabIndex = 16;
            this.tsiRepeatTemplate.HelpRequested +=
                this.RepeatTemplate_HelpRequested;
            // 
            // tsiInsertTemplate
            // 
            hotkey7.Alt = false;
            hotkey7.Ctrl = false;
            hotkey7.Key = System.Windows.Forms.Keys.None;
            hotkey7.Shift = false;
            hotkey7.Win = false;
            this.tsiInsertTemplate.Keys = hotkey7;
            this.tsiInsertTemplate.Location = new System.Drawing.Point(144, 127);
            this.tsiInsertTemplate.Name = "tsiInsertTemplate";
            this.tsiInsertTemplate.Size = new System.Drawing.Size(308, 21);
            this.tsiInsertTemplate.TabIndex = 13;
            this.tsiInsertTemplate.HelpRequested +=
                this.InsertTemplate_HelpRequested;
            // 
            // tsiComment
            // 
            hotkey8.Alt = false;
            hotkey8.Ctrl = false;
            hotkey8.Key = System.Windows.Forms.Keys.None;
            hotkey8.Shift = false;
            hotkey8.Win = false;
            this.tsiComment.Keys = hotkey8;
            this.tsiComment.Location = new System.Drawing.Point(144, 100);
            this.tsiComment.Name = "tsiComment";
            this.tsiComment.Size = new System.Drawing.Size(308, 21);
            this.tsiComment.TabIndex = 10;
            this.tsiComment.HelpRequested +=
                this.Comment_HelpRequested;
            // 
            // tsiUncomment
            // 
            hotkey9.Alt = false;
            hotkey9.Ctrl = false;
            hotkey9.Key = System.Windows.Forms.Keys.None;
            hotkey9.Shift = false;
            hotkey9.Win = false;
            this.tsiUncomment.Keys = hotkey9;
            this.tsiUncomment.Location = new System.Drawing.Point(144, 73);
            this.tsiUncomment.Name = "tsiUncomment";
            this.tsiUncomment.Size = new System.Drawing.Size(308, 21);
            this.tsiUncomment.TabIndex = 7;
            this.tsiUncomment.HelpRequested +=
                this.Uncomment_HelpRequested;
            // 
            // tsiIndent
            // 
            hotkey10.Alt = false;
            hotkey10.Ctrl = false;
            hotkey10.Key = System.Windows.Forms.Keys.None;
            hotkey10.Shift = false;
            hotkey10.Win = false;
            this.tsiIndent.Keys = hotkey10;
            this.tsiIndent.Location = new System.Drawing.Point(144, 46);
            this.tsiIndent.Name = "tsiIndent";
            this.tsiIndent.Size = new System.Drawing.Size(308, 21);
            this.tsiIndent.TabIndex = 4;
            this.tsiIndent.HelpRequested +=
                this.Indent_HelpRequested;
            // 
            // tsiUnindent
            // 
            hotkey11.Alt = false;
            hotkey11.Ctrl = false;
            hotkey11.Key = System.Windows.Forms.Keys.None;
            hotkey11.Shift = false;
            hotkey11.Win = false;
            this.tsiUnindent.Keys = hotkey11;
            this.tsiUnindent.Location = new System.Drawing.Point(144, 19);
            this.tsiUnindent.Name = "tsiUnindent";
            this.tsiUnindent.Size = new System.Drawing.Size(308, 21);
            this.tsiUnindent.TabIndex = 1;
            this.tsiUnindent.HelpRequested +=
                this.Unindent_HelpRequested;
            // 
            // lblInsertColor
            // 
            this.lblInsertColor.AutoSize = true;
            this.lblInsertColor.Location = new System.Drawing.Point(6, 318);
            this.lblInsertColor.Name = "lblInsertColor";
            this.lblInsertColor.Size = new System.Drawing.Size(60, 13);
            this.lblInsertColor.TabIndex = 33;
            this.lblInsertColor.Text = "Insert Color";
            // 
            // lblInsertCredentials
            // 
            this.lblInsertCredentials.AutoSize = true;
            this.lblInsertCredentials.Location = new System.Drawing.Point(6, 292);
            this.lblInsertCredentials.Name = "lblInsertCredentials";
            this.lblInsertCredentials.Size = new System.Drawing.Size(88, 13);
            this.lblInsertCredentials.TabIndex = 30;
            this.lblInsertCredentials.Text = "Insert Credentials";
            // 
            // lblToggleHotkeys
            // 
            this.lblToggleHotkeys.AutoSize = true;
            this.lblToggleHotkeys.Location = new System.Drawing.Point(6, 265);
            this.lblToggleHotkeys.Name = "lblToggleHotkeys";
            this.lblToggleHotkeys.Size = new System.Drawing.Size(82, 13);
            this.lblToggleHotkeys.TabIndex = 27;
            this.lblToggleHotkeys.Text = "DeActivate All Hotkeys";
            // 
            // lblOpenTALNENIX
            // 
            this.lblOpenTALNENIX.AutoSize = true;
            this.lblOpenTALNENIX.Location = new System.Drawing.Point(6, 185);
            this.lblOpenTALNENIX.Name = "lblOpenTALNENIX";
            this.lblOpenTALNENIX.Size = new System.Drawing.Size(127, 13);
            this.lblOpenTALNENIX.TabIndex = 18;
            this.lblOpenTALNENIX.Text = "Open TALNENIX";
            // 
            // lblRepeatTemplate
            // 
            this.lblRepeatTemplate.AutoSize = true;
            this.lblRepeatTemplate.Location = new System.Drawing.Point(6, 158);
            this.lblRepeatTemplate.Name = "lblRepeatTemplate";
            this.lblRepeatTemplate.Size = new System.Drawing.Size(112, 13);
            this.lblRepeatTemplate.TabIndex = 15;
            this.lblRepeatTemplate.Text = "Repeat Template";
            // 
            // lblInsertTemplate
            // 
            this.lblInsertTemplate.AutoSize = true;
            this.lblInsertTemplate.Location = new System.Drawing.Point(6, 130);
            this.lblInsertTemplate.Name = "lblInsertTemplate";
            this.lblInsertTemplate.Size = new System.Drawing.Size(80, 13);
            this.lblInsertTemplate.TabIndex = 12;
            this.lblInsertTemplate.Text = "Insert Template";
            // 
            // lblUncomment
            // 
            this.lblUncomment.AutoSize = true;
            this.lblUncomment.Location = new System.Drawing.Point(6, 76);
            this.lblUncomment.Name = "lblUncomment";
            this.lblUncomment.Size = new System.Drawing.Size(64, 13);
            this.lblUncomment.TabIndex = 6;
            this.lblUncomment.Text = "Uncomment";
            // 
            // lblUnindent
            // 
            this.lblUnindent.AutoSize = true;
            this.lblUnindent.Location = new System.Drawing.Point(6, 22);
            this.lblUnindent.Name = "lblUnindent";
            this.lblUnindent.Size = new System.Drawing.Size(50, 13);
            this.lblUnindent.TabIndex = 0;
            this.lblUnindent.Text = "Unindent";
            // 
            // chkOpenConfigLauncherActive
            // 
            this.chkOpenConfigLauncherActive.AutoSize = true;
            this.chkOpenConfigLauncherActive.Location = new System.Drawing.Point(458, 237);
            this.chkOpenConfigLauncherActive.Name = "chkOpenConfigLauncherActive";
            this.chkOpenConfigLauncherActive.Size = new System.Drawing.Size(56, 17);
            this.chkOpenConfigLauncherActive.TabIndex = 26;
            this.chkOpenConfigLauncherActive.Text = "Active";
            this.chkOpenConfigLauncherActive.UseVisualStyleBackColor = true;
            this.chkOpenConfigLauncherActive.CheckedChanged += this.ReEnableControls;
            this.chkOpenConfigLauncherActive.HelpRequested +=
                this.OpenConfigLauncher_HelpRequested;
            // 
            // tsiOpenConfigLauncher
            // 
            hotkey12.Alt = false;
            hotkey12.Ctrl = false;
            hotkey12.Key = System.Windows.Forms.Keys.None;
            hotkey12.Shift = false;
            hotkey12.Win = false;
            this.tsiOpenConfigLauncher.Keys = hotkey12;
            this.tsiOpenConfigLauncher.Location = new System.Drawing.Point(144, 235);
            this.tsiOpenConfigLauncher.Name = "tsiOpenConfigLauncher";
            this.tsiOpenConfigLauncher.Size = new System.Drawing.Size(308, 21);
            this.tsiOpenConfigLauncher.TabIndex = 25;
            this.tsiOpenConfigLauncher.HelpRequested +=
                this.OpenConfigLauncher_HelpRequested;
            // 
            // lblOpenConfigLauncher
            // 
            this.lblOpenConfigLauncher.AutoSize = true;
            this.lblOpenConfigLauncher.Location = new System.Drawing.Point(6, 238);
            this.lblOpenConfigLauncher.Name = "lblOpenConfigLauncher";
            this.lblOpenConfigLauncher.Size = new System.Drawing.Size(117, 13);
            this.lblOpenConfigLauncher.TabIndex = 24;
            this.lblOpenConfigLauncher.Text = "Settings Configurator";
            // 
            // HotkeySettingsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpHeader);
            this.Name = "HotkeySettingsView";
            this.Size = new System.Drawing.Size(520, 405);
            this.grpHeader.ResumeLayout(false);
            this.grpHeader.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        #region Variables
        /// <summary>
        /// Designer container; it is released in Dispose only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Each hotkey row uses three fields: a ShortcutInput holding the key combination, a
        /// CheckBox whose Checked state is the row's active flag, and a Label. All of them are
        /// created and placed in InitializeComponent.
        /// </summary>
        private ShortcutInput tsiUnindent;
        private CheckBox chkUnIndentActive;
        private Label lblUnindent;
        private ShortcutInput tsiIndent;
        private CheckBox chkIndentActive;
        private Label lblIndent;
        private ShortcutInput tsiOpenConfigLauncher;
        private CheckBox chkOpenConfigLauncherActive;
        private Label lblOpenConfigLauncher;
        private CheckBox chkRepeatTemplateActive;
        private Label lblRepeatTemplate;
        private ShortcutInput tsiRepeatTemplate;
        private CheckBox chkInsertCredentialsActive;
        private Label lblInsertCredentials;
        private ShortcutInput tsiInsertCredentials;
        private CheckBox chkInsertColorActive;
        private Label lblInsertColor;
        private ShortcutInput tsiInsertColor;
        private CheckBox chkOpenTALNENIXActive;
        private Label lblOpenTALNENIX;
        private ShortcutInput tsiOpenTALNENIX;
        private CheckBox chkShowMenuActive;
        private Label lblShowMenu;
        private ShortcutInput tsiShowMenu;
        private CheckBox chkUnCommentActive;
        private Label lblUncomment;
        private ShortcutInput tsiUncomment;
        private CheckBox chkCommentActive;
        private Label lblComment;
        private ShortcutInput tsiComment;
        private CheckBox chkInsertTemplateActive;
        private ShortcutInput tsiInsertTemplate;
        /// <summary>
        /// Parent of every row control. Its layout is suspended while the rows are added and
        /// resumed at the end of InitializeComponent.
        /// </summary>
        private GroupBox grpHeader;
        private Label lblInsertTemplate;
        private ShortcutInput tsiToggleHotkeys;
        private CheckBox chkToggleHotkeysActive;
        private Label lblToggleHotkeys;
        #endregion
    }
}

using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using TagSettings;
using ClientScan;
using ClientSettingsUi;
using CodeSmart.Ui;
using ConfigurationEditor;
using Hotkeys;
using TALNENIX.Management;
using TALNENIX.Win32;
using TALNENIX.Properties;

namespace ClientLauncher
{
    internal partial class MainForm : Form
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandleItemSelectionChanged(Object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (SettingsManager.Instance.App.DisableCodeSmart && GetItemIndex(GetSelectedItem(e)) == (IsSharedMode ? 5 : 6))
            {
                SetItemSelected(GetSelectedItem(e), false);
                return;
            }

            WinAPI.LockWindowUpdate(Handle);

            try
            {
                if (GetSelectedItem(e) == null) return;

                if (IsItemSelected(e))
                {
                    switch (GetItemIndex(GetSelectedItem(e)))
                    {
                        case 0:

                            dockPanel = new SettingsPanel();
                            break;

                        case 1:

                            dockPanel = new HotkeyPanel();
                            break;

                        case 2:

                            dockPanel = new ClientListPanel();
                            break;

                        case 3:

                            dockPanel = new ConfigurationTreePanel(false);
                            break;

                        case 4:

                            dockPanel = !IsSharedMode ? new ConfigurationTreePanel(!IsSharedMode) : (IDockPanel)new CodeTemplatePanels.CodeTemplatePanel();
                            break;

                        case 5:

                            dockPanel = !IsSharedMode ? new CodeTemplatePanels.CodeTemplatePanel() : (IDockPanel)new CodeSmartSettingsPanel();
                            break;

                        case 6:

                            dockPanel = !IsSharedMode ? new CodeSmartSettingsPanel() : (IDockPanel)new SettingsGridPanel();
                            break;

                        case 7:

                            dockPanel = new SettingsGridPanel();
                            break;

                        default:
                            break;
                    }

                    if (dockPanel == null) return;

                    HideControl(aboutPanel);

                    dockPanel.Parent = ContentPanel;
                    dockPanel.Dock = DockStyle.Fill;
                    dockPanel.OnLock += OnPanelLocked;
                    dockPanel.OnUnlock += OnPanelUnlocked;
                    dockPanel.OnUpdate += OnCodeSmartToggled;
                    dockPanel.Show();
                    return;
                }

                if (dockPanel != null)
                {
                    dockPanel.UpdateSettings();

                    SettingsManager.Instance.SaveSettings(false);

                    if (dockPanel is ConfigurationTreePanel && dockPanel.IsChanged)
                    {
                        RebuildMenu(true);
                    }
                    else
                    {
                        ReregisterHotkeys();
                    }

                    dockPanel.Dispose();
                    dockPanel = null;
                }

                ShowControl(aboutPanel);
            }
            finally
            {
                WinAPI.LockWindowUpdate(IntPtr.Zero);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnPanelUnlocked(object sender, EventArgs e)
        {
            SetControlEnabled(MainMenuBar, true);
            SetControlEnabled(PageListView, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnPanelLocked(object sender, EventArgs e)
        {
            SetControlEnabled(MainMenuBar, false);
            SetControlEnabled(PageListView, false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnCodeSmartToggled(object sender, EventArgs e)
        {
            if (sender is bool)
            {
                SettingsManager.Instance.App.DisableCodeSmart = (bool)sender;
                UpdateCodeSmartPageColor();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReregisterHotkeys()
        {
            ApplyHotkeySettings(false);
            ApplyHotkeySettings(true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnTrayDoubleClick(object sender, EventArgs e)
        {
            if (IsControlVisible(this))
            {
                SaveAndHide(true);
            }
            else
            {
                ShowMainWindow();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnMainFormShown(object sender, EventArgs e)
        {
            if (!IsSharedMode)
            {
                if (IsServerMode)
                {
                    notifyIcon.BalloonTipTitle = AppHelper.GetConstant(ResourceStrings.StringTable.GetString(92));
                    notifyIcon.BalloonTipText = Resources.TrayBalloonText;
                    notifyIcon.BalloonTipIcon = ToolTipIcon.Info;
                    ShowTrayBalloon(notifyIcon, 10000);
                }
                else
                {
                    Show();
                }
            }

            SetShowInTaskbar(this, true);
            SetFormOpacity(this, 100d);
            SetItemSelected(PageListView.Items[0], true);
            SetItemFocused(PageListView.Items[0], true);
            Visible = !IsServerMode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnExitClick(object sender, EventArgs e)
        {
            if (dockPanel != null)
            {
                dockPanel.UpdateSettings();
            }

            if (IsSharedMode)
            {
                SettingsManager.Instance.SaveSettings(true);
            }

            StopHook();
            SettingsManager.Instance.UnlockSharedConfigMode();
            notifyIcon.Dispose();
            ExitApplication();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnCloseClick(object sender, EventArgs e)
        {
            CloseForm(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnCheckUpdates(object sender, EventArgs e)
        {
            notifyIcon.Visible = true;

            if (SettingsManager.Instance.NextDateTimeCheckUpdates <= DateTime.Now && !IsWorkerBusy(AutoCheckUpdatesWorker))
            {
                StartWorker(AutoCheckUpdatesWorker);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnInsertCodeSmart(object sender, EventArgs e)
        {
            SetTimerEnabled(CodeSmartTimer, false);

            if (!codeSmartHandler.IsClear)
            {
                var name = codeSmartHandler.Name;
                var code = codeSmartHandler.Code;
                var closingChar = codeSmartHandler.ClosingChar;
                var flag = codeSmartHandler.Preselected;
                codeSmartHandler.Clear();
                TALNENIXFunctions.InsertCode(name, code, closingChar, flag, WindowHandle, EditorWindowHandle);
            }
            else
            {
                codeSmartHandler.CreateCodeSmartWindow(Handle);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnAboutClick(object sender, EventArgs e)
        {
            FormFactory.ShowAbout(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnChangeDropboxLocation(Object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = null;
            string filePath;
            try
            {
                SettingsManager.Instance.SaveSettings(false);

                folderBrowserDialog = new FolderBrowserDialog();
                SetDialogDescription(folderBrowserDialog, string.Format(Resources.SaveLocationDescription, AppHelper.GetConstant(ResourceStrings.StringTable.GetString(92))));
                SetShowNewFolderButton(folderBrowserDialog, true);

                if (ShowDialogWithOwner(folderBrowserDialog, this) != DialogResult.OK) return;

                filePath = Path.Combine((string)GetSelectedPath(folderBrowserDialog), Path.GetFileName(SettingsManager.Instance.DbxFileName));

                // The settings file of the folder that holds them already is the one just saved
                if (!IsCurrentDropboxPath((string)GetSelectedPath(folderBrowserDialog)))
                {
                    if (File.Exists(filePath))
                    {
                        if (!Messages.Confirm(Resources.OverwriteConfirmation)) return;
                        DeleteFile(filePath);
                    }

                    File.Copy(SettingsManager.Instance.DbxFileName, filePath);
                }
                Messages.Message(AppHelper.GetConstant(ResourceStrings.StringTable.GetString(7572), GetSelectedPath(folderBrowserDialog)));
            }
            finally
            {
                folderBrowserDialog?.Dispose();
                SettingsManager.Instance.LoadSettings();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnSelectDropboxFolder(Object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = null;

            try
            {
                SettingsManager.Instance.SaveSettings(false);

                folderBrowserDialog = new FolderBrowserDialog();
                SetDialogDescription(folderBrowserDialog, string.Format(Resources.OpenLocationDescription, AppHelper.GetConstant(ResourceStrings.StringTable.GetString(92))));
                SetShowNewFolderButton(folderBrowserDialog, true);

                if (ShowDialogWithOwner(folderBrowserDialog, this) != DialogResult.OK) return;

                if (IsDifferentDropboxPath((string)GetSelectedPath(folderBrowserDialog)))
                {
                    Messages.Error(AppHelper.GetConstant(ResourceStrings.StringTable.GetString(7610)));
                    return;
                }

                SyncDropboxFile((string)GetSelectedPath(folderBrowserDialog));

                Messages.Message(Resources.LocationChangedMessage, GetSelectedPath(folderBrowserDialog), AppHelper.GetConstant(ResourceStrings.StringTable.GetString(92)));

                SaveAndHide(true);
            }
            finally
            {
                folderBrowserDialog?.Dispose();
                SettingsManager.Instance.LoadSettings();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsDifferentDropboxPath(string folder)
        {
            return !File.Exists(Path.Combine(folder, Path.GetFileName(SettingsManager.Instance.DbxFileName)));
        }

        /// <summary>
        /// The folder is the one that holds the settings file
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsCurrentDropboxPath(string folder)
        {
            return string.Equals(Path.GetFullPath(Path.Combine(folder, Path.GetFileName(SettingsManager.Instance.DbxFileName))), Path.GetFullPath(SettingsManager.Instance.DbxFileName), StringComparison.OrdinalIgnoreCase);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SyncDropboxFile(string folder)
        {
            if (!IsCurrentDropboxPath(folder))
            {
                if (File.Exists(string.Concat(SettingsManager.Instance.DbxFileName, AppHelper.GetConstant(ResourceStrings.StringTable.GetString(7648)))))
                {
                    DeleteFile(string.Concat(SettingsManager.Instance.DbxFileName, AppHelper.GetConstant(ResourceStrings.StringTable.GetString(7648))));
                }
                MoveFile(
                    SettingsManager.Instance.DbxFileName,
                    string.Concat(SettingsManager.Instance.DbxFileName, AppHelper.GetConstant(ResourceStrings.StringTable.GetString(7648))));
                File.Copy(Path.Combine(folder, Path.GetFileName(SettingsManager.Instance.DbxFileName)), SettingsManager.Instance.DbxFileName);
            }
            SettingsManager.Instance.LoadSettings();
            RebuildMenu(true);
        }
    }
}

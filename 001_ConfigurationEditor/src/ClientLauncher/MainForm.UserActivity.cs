/*
 * Sends global mouse-wheel and navigation-key events to codeSmartHandler while CodeSmart is
 * active, fills in default settings, and starts or stops the user activity hook. UpdateHookState
 * creates the hook through SubscribeHookEvents only while ActivityHook is null, recolors the
 * CodeSmart page entry, then starts the hook. StopHook recolors the entry and stops the hook but
 * keeps the instance, so a later UpdateHookState restarts it without subscribing the handlers
 * twice. Both handlers first mark the event as not consumed, so input reaches other programs
 * unless CodeSmart acts on it.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using TALNENIX.Management;
using TALNENIX.Win32;

namespace ClientLauncher
{
    internal partial class MainForm : Form
    {
        #region Events
        #region HandleMouseActivity
        /// <summary>
        /// A negative Delta maps to WheelDown and a positive one to WheelUp, so a Delta of -120
        /// gives WheelDown and 120 gives WheelUp. A zero Delta, or CodeSmart being inactive, leaves
        /// Handled false.
        /// </summary>
        void HandleMouseActivity(object sender, AdvancedMouseEventArgs e)
        {
            // Handled is reset before the early return, so an ignored wheel event is passed on
            // rather than swallowed.
            e.Handled = false;
            if (!this.codeSmartHandler.CodeSmartActive || e.Delta == 0)
            {
                return;
            }
            if (e.Delta < 0)
            {
                this.codeSmartHandler.Move(MoveType.WheelDown);
            }
            else
            {
                this.codeSmartHandler.Move(MoveType.WheelUp);
            }
            e.Handled = true;
        }
        #endregion
        
        #region Event: HandleKeyDown
        /// <summary>
        /// Only Up, Down, Home and End pressed with no modifier are consumed. Any other key, or one
        /// of these with a modifier such as Shift+Up, leaves the switch with SuppressKeyPress still
        /// false, so the key reaches the focused window as usual.
        /// </summary>
        void HandleKeyDown(object sender, KeyEventArgs e)
        {
            e.SuppressKeyPress = false;
            if (!this.codeSmartHandler.CodeSmartActive)
            {
                return;
            }
            switch (e.KeyCode)
            {
                case Keys.Up:
                        // With a modifier held, the code breaks instead of moving, which leaves
                        // the key combination to the target application.
                        if (Keyboard.AreModifiersUp)
                        {
                            this.codeSmartHandler.Move(MoveType.Up);
                            e.SuppressKeyPress = true;
                            return;

                        }
                        break;
                case Keys.Down:
                        if (Keyboard.AreModifiersUp)
                        {
                            this.codeSmartHandler.Move(MoveType.Down);
                            e.SuppressKeyPress = true;
                            return;

                        }
                        break;
                case Keys.Home:
                        if (Keyboard.AreModifiersUp)
                        {
                            this.codeSmartHandler.Move(MoveType.Home);
                            e.SuppressKeyPress = true;
                            return;

                        }
                        break;
                case Keys.End:
                        if (Keyboard.AreModifiersUp)
                        {
                            this.codeSmartHandler.Move(MoveType.End);
                            e.SuppressKeyPress = true;
                            return;

                        }
                        break;

            }
        }
        #endregion
        #endregion

        #region Generic Functions
        
        #region ApplyDefaultSettings
        /// <summary>
        /// A blank Author is treated as a first run, and the whole block of defaults is written.
        /// The checks after that block fill only single values that are still unset, so settings
        /// saved earlier without those values also get defaults, while values already present are
        /// kept.
        /// </summary>
        void ApplyDefaultSettings()
        {
            if (string.IsNullOrWhiteSpace(SettingsManager.Instance.App.Author))
            {
                SettingsManager.Instance.App.Author = AppHelper.UserName;
                SettingsManager.Instance.App.Initials = AppHelper.UserName[0].ToString(System.Globalization.CultureInfo.InvariantCulture);
                SettingsManager.Instance.App.ZupFolder = Path.Combine(AppHelper.ApplicationFolder, AppHelper.GetConstant("Folder_Zup"));
                SettingsManager.Instance.App.UseScreenDimensionForZup = true;
                // The Zup folder is created here so later code can write into it without checking
                // first.
                if (!Directory.Exists(SettingsManager.Instance.App.ZupFolder))
                {
                    Directory.CreateDirectory(SettingsManager.Instance.App.ZupFolder);
                }
                SettingsManager.Instance.App.IndentLevel = 2;
                SettingsManager.Instance.RunAtStartup = true;
                SettingsManager.Instance.App.LeftMouseOpen = true;
                SettingsManager.Instance.App.AutoCheckUpdates = true;
                SettingsManager.Instance.App.NewerColor = Color.FromKnownColor(KnownColor.Red);
                SettingsManager.Instance.App.NotPresentColor = Color.FromKnownColor(KnownColor.Gray);
                SettingsManager.Instance.App.OlderColor = Color.FromKnownColor(KnownColor.Green);
                SettingsManager.Instance.App.DifferentColor = Color.FromKnownColor(KnownColor.Blue);
                #region CodeSmart
                SettingsManager.Instance.CodeSmart.ActivateCtrlSpace = true;
                SettingsManager.Instance.CodeSmart.ActivateDot = false;
                #endregion
            }
            #region App
            // Zero counts as unset, so a MaxRecentItems of 0 becomes 10. A stored value of 0 can
            // therefore never survive this method.
            if (SettingsManager.Instance.App.MaxRecentItems == 0)
            {
                SettingsManager.Instance.App.MaxRecentItems = 10;
            }
            #region Advanced
            if (string.IsNullOrWhiteSpace(SettingsManager.Instance.App.JoinSplitFileName))
            {
                SettingsManager.Instance.App.JoinSplitFileName = AppHelper.GetConstant("Constant_JoinSplitFileName");
            }
            #endregion
            #endregion
            #region Hotkeys
            // Each hotkey left null is built from its named constant. A hotkey that is already
            // set, even to a custom binding, is left unchanged.
            if (SettingsManager.Instance.HotkeySettings.Unindent == null)
            {
                SettingsManager.Instance.HotkeySettings.Unindent = new Hotkey(AppHelper.GetConstant("Hotkey_Unindent"));
            }
            if (SettingsManager.Instance.HotkeySettings.Indent == null)
            {
                SettingsManager.Instance.HotkeySettings.Indent = new Hotkey(AppHelper.GetConstant("Hotkey_Indent"));
            }
            if (SettingsManager.Instance.HotkeySettings.Uncomment == null)
            {
                SettingsManager.Instance.HotkeySettings.Uncomment = new Hotkey(AppHelper.GetConstant("Hotkey_Uncomment"));
            }
            if (SettingsManager.Instance.HotkeySettings.Comment == null)
            {
                SettingsManager.Instance.HotkeySettings.Comment = new Hotkey(AppHelper.GetConstant("Hotkey_Comment"));
            }
            if (SettingsManager.Instance.HotkeySettings.InsertTemplate == null)
            {
                SettingsManager.Instance.HotkeySettings.InsertTemplate = new Hotkey(AppHelper.GetConstant("Hotkey_InsertTemplate"));
            }
            if (SettingsManager.Instance.HotkeySettings.RepeatTemplate == null)
            {
                SettingsManager.Instance.HotkeySettings.RepeatTemplate = new Hotkey(AppHelper.GetConstant("Hotkey_RepeatTemplate"));
            }
            if (SettingsManager.Instance.HotkeySettings.OpenTALNENIX == null)
            {
                SettingsManager.Instance.HotkeySettings.OpenTALNENIX = new Hotkey(AppHelper.GetConstant("Hotkey_TALNENIXConfigure"));
            }
            if (SettingsManager.Instance.HotkeySettings.ToggleHotkeys == null)
            {
                SettingsManager.Instance.HotkeySettings.ToggleHotkeys = new Hotkey(AppHelper.GetConstant("Hotkey_ToggleHotkeys"));
            }
            if (SettingsManager.Instance.HotkeySettings.InsertCredentials == null)
            {
                SettingsManager.Instance.HotkeySettings.InsertCredentials = new Hotkey(AppHelper.GetConstant("Hotkey_InsertCredentials"));
            }
            if (SettingsManager.Instance.HotkeySettings.InsertColor == null)
            {
                SettingsManager.Instance.HotkeySettings.InsertColor = new Hotkey(AppHelper.GetConstant("Hotkey_InsertColor"));
            }
            if (SettingsManager.Instance.HotkeySettings.ShowMenu == null)
            {
                SettingsManager.Instance.HotkeySettings.ShowMenu = new Hotkey(AppHelper.GetConstant("Hotkey_ShowMenu"));
            }
            if (SettingsManager.Instance.HotkeySettings.OpenConfigLauncher == null)
            {
                SettingsManager.Instance.HotkeySettings.OpenConfigLauncher = new Hotkey(AppHelper.GetConstant("Hotkey_OpenConfigLauncher"));
            }
            #endregion
            // Null means the user has never answered. The confirmation is asked once and its
            // result is stored, so after that the value is no longer null and the question is not
            // shown again.
            if (SettingsManager.Instance.App.AutoStartServiceTier == null)
            {
                SettingsManager.Instance.App.AutoStartServiceTier =
                    Messages.Confirm(AppHelper.GetConstant("Confirm_AutoStartServiceTier", AppHelper.ApplicationName));
            }
        }
        #endregion

        /// <summary>
        /// The CodeSmart entry is item 5 in shared mode and item 6 otherwise. This index must be
        /// changed if items are added to or removed from PageListView.
        /// </summary>
        void UpdateCodeSmartPageColor()
        {
            // If DisableCodeSmart is enabled, show the status item in a flat gray.
            if (SettingsManager.Instance.App.DisableCodeSmart)
            {
                PageListView.Items[IsSharedMode ? 5 : 6].ForeColor = Color.FromKnownColor(KnownColor.ControlDark);
            }

            // Otherwise, show it in the normal text color.
            else
            {
                PageListView.Items[IsSharedMode ? 5 : 6].ForeColor = Color.FromKnownColor(KnownColor.ControlText);
            }
        }
        #endregion

        #region StartStop
        /// <summary>
        /// In shared mode, or when DisableCodeSmart is set, no hook is created and ActivityHook
        /// stays null. UpdateHookState will try again on its next call.
        /// </summary>
        void SubscribeHookEvents()
        {
            if (IsSharedMode)
            {
                return;
            }
            if (!SettingsManager.Instance.App.DisableCodeSmart)
            {
                // The three handlers are attached only when the hook is created. Because creation
                // happens only while ActivityHook is null, each handler is subscribed once.
                ActivityHook = new UserActivityHook(false, false);
                ActivityHook.OnMouseActivity += HandleMouseActivity;
                ActivityHook.KeyDown += HandleKeyDown;
                ActivityHook.KeyPress += OnCodeSmartKeyPress;
            }
        }

        /// <summary>
        /// Call this after DisableCodeSmart or shared mode changes. It creates the hook if needed,
        /// refreshes the page color, and starts the hook only when CodeSmart is enabled.
        /// </summary>
        void UpdateHookState()
        {
            if (ActivityHook == null)
            {
                SubscribeHookEvents();
            }
            UpdateCodeSmartPageColor();
            // The null check covers the case where SubscribeHookEvents declined to create the
            // hook. The DisableCodeSmart check covers a hook created earlier while CodeSmart was
            // enabled: if it has since been disabled, the hook is not started here.
            if (ActivityHook != null && !SettingsManager.Instance.App.DisableCodeSmart)
            {
                ActivityHook.Start();
            }
        }

        void StopHook()
        {
            // The color is refreshed before the null check, so the list entry matches
            // DisableCodeSmart even when no hook exists.
            UpdateCodeSmartPageColor();
            if (ActivityHook != null)
            {
                ActivityHook.Stop();
            }
        }
        #endregion
    }
}

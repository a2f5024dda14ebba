/*
 * Main launcher window that sets up the tray icon, menus and settings store, then keeps watching
 * the client scan folder and the shared configuration folder. The constructor fixes the mode flags
 * and then calls SetupInterface. SetupInterface restores or backs up the settings database through
 * LoadOrBackupSettings and then starts the folder watchers. Client-folder events are debounced
 * before they trigger a rescan through a throwaway ClientListPanel. Shared-folder events only set
 * a pending-sync flag and may show a tray balloon.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SplashScreen;
using ClientScan;
using ResourceStrings;
using TALNENIX.Management;

namespace ClientLauncher
{
	internal partial class MainForm : Form
	{
		private IDockPanel dockPanel;

		private readonly AboutPanel aboutPanel = new AboutPanel();

		private readonly WindowMessageHandler messageHandler = new WindowMessageHandler();

		private CodeSmartHandler codeSmartHandler;

		private HotkeyHandler hotkeyHandler;

		private UserActivityHook ActivityHook;

		private int ItemCount;

		private bool IsRightClick;

		private readonly bool IsServerMode;

		/// <summary>
		/// Set only in the constructor, and only for the plugin-management execution type. Once
		/// true, it removes a page, swaps icons, disables the folder watchers and skips the startup
		/// scan.
		/// </summary>
		private readonly bool IsSharedMode;

		private readonly IntPtr WindowHandle = IntPtr.Zero;

		private IntPtr EditorWindowHandle = IntPtr.Zero;

		private List<Plugins> LoadedPlugins;

		/// <summary>
		/// Created lazily and reused across calls to WatchConfigurationFolders, so a later call
		/// only repoints the watcher instead of making a new one.
		/// </summary>
		private FileSystemWatcher ClientFolderWatcher;

		private FileSystemWatcher SharedFolderWatcher;

		private object ScanFolderText = "";

		/// <summary>
		/// Set by every shared-folder change event, whether or not a balloon is shown; it is never
		/// cleared in this code.
		/// </summary>
		private bool IsSyncPending;

		/// <summary>
		/// End of the quiet window for client-folder events; DateTime.MinValue means no event has
		/// been seen yet.
		/// </summary>
		private DateTime ChangeDebounceUntil = DateTime.MinValue;

		private bool HasRecentMenu;

		private System.ComponentModel.IContainer components;

		private NotifyIcon notifyIcon;

		private ContextMenuStrip TrayMenu;

		private ToolStripMenuItem TrayExitMenuItem;

		private ListView PageListView;

		private ColumnHeader PageColumnHeader;

		private Panel ContentPanel;

		private ToolStripMenuItem ImportSettingsMenuItem;

		private ToolStripSeparator TraySocialSeparator;

		private ToolStripMenuItem TrayActivateMenuItem;

		private ToolStripSeparator TrayHotkeysSeparator;

		private ToolStripMenuItem HotkeysActiveMenuItem;

		private ToolStripSeparator TrayExitSeparator;

		private MenuStrip MainMenuBar;

		private ToolStripMenuItem FileMenuItem;

		private ToolStripMenuItem CloseMenuItem;

		private ToolStripMenuItem ExitMenuItem;

		private ToolStripMenuItem HelpMenuItem;

		private ToolStripMenuItem CheckUpdatesMenuItem;

		private ToolStripMenuItem DonateMenuItem;

		private ImageList PageImageList;

		private Timer SharedConfigSyncTimer;

		private Timer CodeSmartTimer;

		private ToolStripMenuItem SaveSettingsToMenuItem;

		private ToolStripMenuItem LoadSettingsFromMenuItem;

		private ToolStripSeparator CloseSeparator;

		private System.ComponentModel.BackgroundWorker AutoCheckUpdatesWorker;

		private ToolStripSeparator ImportSettingsSeparator;

		private object MenuEntryEighteen;

		private ToolStripMenuItem AboutMenuItem;

		private ToolStripSeparator HelpLinksSeparator;

		private ToolStripMenuItem TrayAboutMenuItem;

		private Timer TemplateActivatorTimer;

		private ToolStripMenuItem ProFeatureEntryOne;

		private ToolStripMenuItem TraySocialMenuItem;

		private ToolStripMenuItem TrayWebSiteMenuItem;

		private ToolStripMenuItem TrayFacebookMenuItem;

		private ToolStripMenuItem TrayContactMenuItem;

		private ToolStripMenuItem WebSiteMenuItem;

		private ToolStripMenuItem FacebookMenuItem;

		private ToolStripMenuItem ContactMenuItem;

		private ToolStripSeparator HelpLicenseSeparator;

		private ToolStripMenuItem TrayFileToolsMenuItem;

		private ToolStripMenuItem TrayFileViewerMenuItem;

		private ToolStripMenuItem TrayCompareFilesMenuItem;

		private ToolStripMenuItem TrayTouchFilesMenuItem;

		private ToolStripSeparator TraySplitFileSeparator;

		private ToolStripSeparator ProFeatureEntryTwo;

		private ToolStripMenuItem ProFeatureEntryThree;

		private ToolStripMenuItem TraySplitFileMenuItem;

		private ToolStripMenuItem TrayJoinFilesMenuItem;

		private ToolStripSeparator TrayTouchFilesSeparator;

		private ToolStripMenuItem TrayCompareDirectoriesMenuItem;

		private ToolStripMenuItem TrayLinkedInMenuItem;

		private ToolStripMenuItem TrayDonateMenuItem;

		private object MenuEntryFortyFive;

		private ToolStripMenuItem LinkedInMenuItem;

		private ToolStripMenuItem ToolsMenuItem;

		private ToolStripMenuItem FileViewerMenuItem;

		private ToolStripMenuItem CompareFilesMenuItem;

		private ToolStripMenuItem CompareDirectoriesMenuItem;

		private ToolStripSeparator SplitFileSeparator;

		private ToolStripMenuItem SplitFileMenuItem;

		private ToolStripMenuItem JoinFilesMenuItem;

		private ToolStripSeparator TouchFilesSeparator;

		private ToolStripMenuItem TouchFilesMenuItem;

		private ToolStripSeparator ProFeatureEntryFour;

		private ToolStripMenuItem ProFeatureEntryFive;

		private ToolStripMenuItem ProFeatureEntrySix;

		private ToolStripMenuItem LicenseTextLabel;

		private FileSystemWatcher FileWatcher;

		private ToolStripMenuItem ProFeatureEntrySeven;

		private ToolStripMenuItem TrayStartConfigurationMenuItem;

		private int LastHotkeyId;

		/// <summary>
		/// Both readonly mode flags must be set here, before SetupInterface runs, because
		/// SetupInterface reads IsSharedMode. A LockException escapes to the caller. Any other
		/// exception is shown, and the form is still created, possibly only half set up.
		/// </summary>
		public MainForm()
		{
			try
			{
				switch (AppHelper.ExecutionType)
				{
					case ExecutionType.ConfigurationAssistant:
						IsServerMode = true;
						break;
					case ExecutionType.PluginManagement:
						IsSharedMode = AppHelper.IsSharedModeAvailable;
						break;
				}
				SetupInterface();
			}
			catch (LockException)
			{
				throw;
			}
			catch (Exception ex)
			{
				ExceptionHandler.ShowException(ex, false);
			}
		}

		/// <summary>
		/// InitializeComponent must run first, since every later step uses controls it creates.
		/// </summary>
		private void SetupInterface()
		{
			InitializeComponent();
			if (IsSharedMode)
			{
				Icon = TALNENIX.Properties.Resources.ApplicationIcon();
				notifyIcon.Icon = TALNENIX.Properties.Resources.ApplicationIcon();
				// Removes the fifth page entry by index, so this relies on the designer's item
				// order.
				PageListView.Items[4].Remove();
			}
			Text = string.Format(IsSharedMode ? AppHelper.GetConstant(StringTable.GetString(6230)) : AppHelper.GetConstant(StringTable.GetString(6190)), AppHelper.ApplicationName);
			TrayActivateMenuItem.Font = new Font(TrayActivateMenuItem.Font, FontStyle.Bold);
			SetToolStripItemVisible(ProFeatureEntrySix, !AppHelper.IsPro);
			SetToolStripItemVisible(LicenseTextLabel, !AppHelper.IsPro);
			SetToolStripItemVisible(ProFeatureEntrySeven, AppHelper.IsPro);
			SetToolStripItemText(LicenseTextLabel, AppHelper.IsPro ? string.Concat(LicenseManager.Instance.RegistrationText, StringTable.GetString(6336), LicenseManager.Instance.LicenseEndDate) : AppHelper.GetConstant(StringTable.GetString(6288)));
			ItemCount = 0;
			codeSmartHandler = new CodeSmartHandler();
			hotkeyHandler = new HotkeyHandler(messageHandler);
			try
			{
				SettingsManager.Instance.SharedConfigureMode = IsSharedMode;
				// On any failure this restores the newest backup and rethrows; the exception then
				// lands in the catch below, and the rest of startup is skipped.
				LoadOrBackupSettings();
				SettingsManager.Instance.LoadSettings();
				ApplyDefaultSettings();
				// Subscribed before the UpdateRecentlyUsed call at the end, so that call builds
				// the initial recent-files menu.
				SettingsManager.Instance.OnUpdateRecentlyUsed += RebuildRecentMenu;
				SettingsManager.Instance.SaveSettings(false);
				SetTimerEnabled(SharedConfigSyncTimer, true);
				notifyIcon.Visible = true;
				WireHotkeyEvents();
				aboutPanel.Parent = ContentPanel;
				SubscribeHookEvents();
				WatchConfigurationFolders();
				LoadedPlugins = new List<Plugins>();
				SetToolStripItemVisible(ProFeatureEntryOne, true);
				SetToolStripItemVisible(ProFeatureEntryTwo, true);
				SetToolStripItemVisible(ProFeatureEntryThree, true);
				SetToolStripItemVisible(ProFeatureEntryFour, true);
				SetToolStripItemVisible(ProFeatureEntryFive, true);
				LoadedPlugins.Add(Plugins.ConfigurationAssistant);
				// The startup scan passes null, so ScanClientFolder falls back to the configured
				// root folder.
				if (!IsSharedMode && SettingsManager.Instance.App.ScanClientFolderAtStartup)
				{
					ScanClientFolder(null);
				}
				SettingsManager.Instance.UpdateRecentlyUsed();
			}
			catch (LockException)
			{
				throw;
			}
			catch (Exception ex)
			{
				ExceptionHandler.ShowException(ex, false);
			}
		}

		private void WatchConfigurationFolders()
		{
			if (IsSharedMode)
			{
				return;
			}
			if (ClientFolderWatcher == null)
			{
				// SynchronizingObject makes the watcher raise its events on the window's thread,
				// so the handlers can touch the tray icon and settings directly.
				ClientFolderWatcher = new FileSystemWatcher { SynchronizingObject = this };
			}
			if (SharedFolderWatcher == null)
			{
				SharedFolderWatcher = new FileSystemWatcher { SynchronizingObject = this }; // events on the window's thread: Mono opens the balloon on the calling thread
			}
			if (!string.IsNullOrEmpty(SettingsManager.Instance.App.ClientScanFolder) && Directory.Exists(SettingsManager.Instance.App.ClientScanFolder))
			{
				// Raising events is switched off before Path changes and back on afterwards, so a
				// running watcher can be repointed.
				if (ClientFolderWatcher.EnableRaisingEvents)
				{
					ClientFolderWatcher.EnableRaisingEvents = false;
				}
				ClientFolderWatcher.Path = SettingsManager.Instance.App.ClientScanFolder;
				ClientFolderWatcher.NotifyFilter = NotifyFilters.FileName | NotifyFilters.DirectoryName | NotifyFilters.LastWrite;
				ClientFolderWatcher.Filter = StringTable.GetString(6354);
				// Subdirectories are watched here. Each event hands the changed item's parent
				// directory to ScanClientFolder, so only that subtree is rescanned.
				ClientFolderWatcher.IncludeSubdirectories = true;
				ClientFolderWatcher.Changed += new FileSystemEventHandler(OnClientFolderChanged);
				ClientFolderWatcher.Created += new FileSystemEventHandler(OnClientFolderChanged);
				ClientFolderWatcher.Deleted += new FileSystemEventHandler(OnClientFolderChanged);
				ClientFolderWatcher.Renamed += new RenamedEventHandler(OnClientFolderChanged);
				ClientFolderWatcher.EnableRaisingEvents = true;
			}
			// A missing or empty shared folder only skips the shared watcher; the client watcher
			// set up above stays active.
			if (string.IsNullOrEmpty(SettingsManager.Instance.App.SharedConfigurationFolder) || !Directory.Exists(SettingsManager.Instance.App.SharedConfigurationFolder))
			{
				return;
			}
			if (SharedFolderWatcher.EnableRaisingEvents)
			{
				SharedFolderWatcher.EnableRaisingEvents = false;
			}
			SharedFolderWatcher.Path = SettingsManager.Instance.App.SharedConfigurationFolder;
			SharedFolderWatcher.NotifyFilter = NotifyFilters.FileName | NotifyFilters.DirectoryName | NotifyFilters.LastWrite;
			SharedFolderWatcher.IncludeSubdirectories = false;
			SharedFolderWatcher.Filter = StringTable.GetString(6368);
			SharedFolderWatcher.Changed += new FileSystemEventHandler(OnSharedConfigChanged);
			SharedFolderWatcher.Created += new FileSystemEventHandler(OnSharedConfigChanged);
			SharedFolderWatcher.Deleted += new FileSystemEventHandler(OnSharedConfigChanged);
			SharedFolderWatcher.EnableRaisingEvents = true;
		}

		private void OnSharedConfigChanged(object sender, FileSystemEventArgs e)
		{
			// The presence of this file in the shared folder suppresses the balloon; the
			// pending-sync flag is still set.
			string lockFile = Path.Combine(SettingsManager.Instance.App.SharedConfigurationFolder, StringTable.GetString(6414));
			IsSyncPending = true;
			if (!File.Exists(lockFile))
			{
				// The balloon uses a 5000 ms timeout.
				notifyIcon.ShowBalloonTip(5000, AppHelper.GetConstant(StringTable.GetString(6448)), AppHelper.GetConstant(StringTable.GetString(6510)), ToolTipIcon.Info);
			}
		}

		private void OnClientFolderChanged(object sender, FileSystemEventArgs e)
		{
			if (ChangeDebounceUntil == DateTime.MinValue || ChangeDebounceUntil < DateTime.Now)
			{
				ChangeDebounceUntil = DateTime.Now.AddSeconds(10.0);
				ScanClientFolder(Path.GetDirectoryName(e.FullPath));
			}
			ChangeDebounceUntil = DateTime.Now.AddSeconds(10.0);
		}

		/// <summary>
		/// Static, so it works only through the settings singleton; it returns at once when no scan
		/// folder is configured. The ClientListPanel lives only for this call and is disposed by
		/// the using declaration.
		/// </summary>
		private static void ScanClientFolder(string folder = null)
		{
			if (string.IsNullOrEmpty(SettingsManager.Instance.App.ClientScanFolder))
			{
				return;
			}
			using ClientListPanel clientListPanel = new ClientListPanel();
			clientListPanel.UpdatePanel();
			if (string.IsNullOrEmpty(folder))
			{
				folder = SettingsManager.Instance.App.ClientScanFolder;
			}
			// Runs between UpdatePanel and UpdateSettings, so the scan results are written back to
			// the settings.
			clientListPanel.ScanDirectory(folder);
			clientListPanel.UpdateSettings();
		}

		/// <summary>
		/// On first run it creates the application folder and seeds the database file from the
		/// executable's folder. File.Copy without overwrite fails if the target file already
		/// exists.
		/// </summary>
		private void LoadOrBackupSettings()
		{
			try
			{
				if (!Directory.Exists(AppHelper.ApplicationFolder))
				{
					Directory.CreateDirectory(AppHelper.ApplicationFolder);
					File.Copy(Path.Combine(AppHelper.ExecutableDbFolder, Path.GetFileName(SettingsManager.Instance.DbxFileName)), SettingsManager.Instance.DbxFileName);
				}
				// The load, save and backup sequence proves the database is readable and writable
				// before a new auto-backup is taken.
				SettingsManager.Instance.LoadSettings();
				SettingsManager.Instance.SaveSettings(false);
				SettingsManager.Instance.AutoBackup();
			}
			catch (Exception)
			{
				// Backup subfolder names are sorted as strings, and the last one is treated as the
				// newest. It is copied over the current database only if it holds a database file
				// with the same name.
				string[] backups = Directory.GetDirectories(SettingsManager.Instance.AutoBackupPath);
				Array.Sort(backups);
				if (backups.Length > 0 && File.Exists(Path.Combine(backups[backups.Length - 1], Path.GetFileName(SettingsManager.Instance.DbxFileName))))
				{
					File.Copy(Path.Combine(backups[backups.Length - 1], Path.GetFileName(SettingsManager.Instance.DbxFileName)), SettingsManager.Instance.DbxFileName, true);
				}
				// Rethrows after any restore, so the caller still sees the original failure and
				// skips the rest of startup.
				throw;
			}
		}
	}
}

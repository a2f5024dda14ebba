using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SplashScreen;
using ClientScan;
using ResourceStrings;
using TALNENIX.Management;
using TALNENIX.Management;
using TALNENIX.Management;
using TALNENIX.Management;
using TALNENIX.Management;
using TALNENIX.Management;

namespace ClientLauncher
{
	internal partial class MainForm : Form
	{
		private object dockPanel;

		private readonly object panelHost = new AboutPanel();

		private readonly object messageHandler = new WindowMessageHandler();

		private object codeSmartHandler;

		private object hotkeyHandler;

		private object PendingAction;

		private int ItemCount;

		private bool IsInitialized;

		private readonly bool IsServerMode;

		private readonly bool IsSharedMode;

		private readonly IntPtr WindowHandle = IntPtr.Zero;

		private IntPtr ParentHandle = IntPtr.Zero;

		private List<Plugins> LoadedPlugins;

		private object ClientFolderWatcher;

		private object SharedFolderWatcher;

		private object ScanFolderText = "";

		private bool IsSyncPending;

		private DateTime ChangeDebounceUntil = DateTime.MinValue;

		private bool IsLoaded;

		private object SavedLayout;

		private object notifyIcon;

		private object BackupCache;

		private object ThemeState;

		private object StatusLabel;

		private object DefaultLayout;

		private object contentPanel;

		private object TitleLabel;

		private object MenuEntryOne;

		private object MenuEntryTwo;

		private object MenuEntryThree;

		private object MenuEntryFour;

		private object MenuEntryFive;

		private object MenuEntrySix;

		private object MenuEntrySeven;

		private object MenuEntryEight;

		private object MenuEntryNine;

		private object MenuEntryTen;

		private object MenuEntryEleven;

		private object SharedModeToggle;

		private object MenuEntryTwelve;

		private object MenuEntryThirteen;

		private object MenuEntryFourteen;

		private object MenuEntryFifteen;

		private object MenuEntrySixteen;

		private object MenuEntrySeventeen;

		private object MenuEntryEighteen;

		private object MenuEntryNineteen;

		private object MenuEntryTwenty;

		private object MenuEntryTwentyOne;

		private object MenuEntryTwentyTwo;

		private object ProFeatureEntryOne;

		private object MenuEntryTwentyThree;

		private object MenuEntryTwentyFour;

		private object MenuEntryTwentyFive;

		private object MenuEntryTwentySix;

		private object MenuEntryTwentySeven;

		private object MenuEntryTwentyEight;

		private object MenuEntryTwentyNine;

		private object MenuEntryThirty;

		private object MenuEntryThirtyOne;

		private object MenuEntryThirtyTwo;

		private object MenuEntryThirtyThree;

		private object MenuEntryThirtyFour;

		private object MenuEntryThirtyFive;

		private object ProFeatureEntryTwo;

		private object ProFeatureEntryThree;

		private object MenuEntryThirtyNine;

		private object MenuEntryForty;

		private object MenuEntryFortyOne;

		private object MenuEntryFortyTwo;

		private object MenuEntryFortyThree;

		private object MenuEntryFortyFour;

		private object MenuEntryFortyFive;

		private object MenuEntryFortySix;

		private object MenuEntryFortySeven;

		private object MenuEntryFortyEight;

		private object MenuEntryFortyNine;

		private object MenuEntryFifty;

		private object MenuEntryFiftyOne;

		private object MenuEntryFiftyTwo;

		private object MenuEntryFiftyThree;

		private object MenuEntryFiftyFour;

		private object MenuEntryFiftyFive;

		private object ProFeatureEntryFour;

		private object ProFeatureEntryFive;

		private object ProFeatureEntrySix;

		private object LicenseTextLabel;

		private object MenuEntryFiftySix;

		private object ProFeatureEntrySeven;

		private object MenuEntryFiftyEight;

		private int ReservedCounter;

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

		private void SetupInterface()
		{
			InitializeComponent();
			if (IsSharedMode)
			{
				l5uGi7fdAejrY7ReHV(this, TALNENIX.Properties.Resources.IMFbCLrCn());
				OLs4v05pj90N40aX5h(notifyIcon, TALNENIX.Properties.Resources.IMFbCLrCn());
				G5EqJRhrmtl5lvQaq6(aniFxvZP9y83t7VLW8(yHEBw4n2jpfvItwbjp(StatusLabel), 4));
			}
			tv7WuD75ZCxPc0uGss(this, n9qkMhwxWLwCm8A8h0(IsSharedMode ? AppHelper.GetConstant(StringTable.AMpaP70mOl(6230)) : AppHelper.GetConstant(StringTable.AMpaP70mOl(6190)), AppHelper.ApplicationName));
			Vb1jyvPGfyd0YmaZDZ(TitleLabel, new Font((Font)liy4BFsk5PeUR5hlZ5(TitleLabel), FontStyle.Bold));
			RG0ab86ED2Yr0dZ3pR(ProFeatureEntrySix, !AppHelper.IsPro);
			QkOVPrksGjWecxy3Rw(LicenseTextLabel, !AppHelper.IsPro);
			RG0ab86ED2Yr0dZ3pR(ProFeatureEntrySeven, AppHelper.IsPro);
			U3sBIA4a34JdiPUR0i(LicenseTextLabel, AppHelper.IsPro ? i1aGMEHnd87WFJ4hJX(LicenseManager.Instance.RegistrationText, StringTable.AMpaP70mOl(6336), LicenseManager.Instance.LicenseEndDate) : AppHelper.GetConstant(StringTable.AMpaP70mOl(6288)));
			ItemCount = 0;
			codeSmartHandler = new CodeSmartHandler();
			hotkeyHandler = new HotkeyHandler((WindowMessageHandler)messageHandler);
			try
			{
				SettingsManager.Instance.SharedConfigureMode = IsSharedMode;
				LoadOrBackupSettings();
				SettingsManager.Instance.LoadSettings();
				ApplyDefaultSettings();
				SettingsManager.Instance.OnUpdateRecentlyUsed += RebuildRecentMenu;
				SettingsManager.Instance.SaveSettings(false);
				vIS0S0AJ5X1dpTUQ7T(SharedModeToggle, true);
				D4NWkslELA7qbeRoOg(notifyIcon, true);
				WireHotkeyEvents();
				oygaPs9SyHdu32q32m(panelHost, contentPanel);
				SubscribeHookEvents();
				WatchConfigurationFolders();
				LoadedPlugins = new List<Plugins>();
				RG0ab86ED2Yr0dZ3pR(ProFeatureEntryOne, true);
				RG0ab86ED2Yr0dZ3pR(ProFeatureEntryTwo, true);
				RG0ab86ED2Yr0dZ3pR(ProFeatureEntryThree, true);
				RG0ab86ED2Yr0dZ3pR(ProFeatureEntryFour, true);
				RG0ab86ED2Yr0dZ3pR(ProFeatureEntryFive, true);
				LoadedPlugins.Add(Plugins.ConfigurationAssistant);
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
				ClientFolderWatcher = new FileSystemWatcher();
			}
			if (SharedFolderWatcher == null)
			{
				SharedFolderWatcher = new FileSystemWatcher();
			}
			if (!YX2JJAOxZX4X99TPra(SettingsManager.Instance.App.ClientScanFolder) && hpsHUfVmTueWAouG3v(SettingsManager.Instance.App.ClientScanFolder))
			{
				if (McT1AyM1yaVqVPmFoE(ClientFolderWatcher))
				{
					v97fFfTQaRwc5ddrrC(ClientFolderWatcher, false);
				}
				fp4KFq1SxbEe0p0CR8(ClientFolderWatcher, SettingsManager.Instance.App.ClientScanFolder);
				x8S8vZDKOw0nUNaSnb(ClientFolderWatcher, NotifyFilters.FileName | NotifyFilters.DirectoryName | NotifyFilters.LastWrite);
				PtAVJmE5HajBsYTGKn(ClientFolderWatcher, StringTable.AMpaP70mOl(6354));
				jcvlO4zeTsrxYnNwG4(ClientFolderWatcher, true);
				Xd8gfLmocy7Ft4Rb87J(ClientFolderWatcher, new FileSystemEventHandler(OnClientFolderChanged));
				gyxqEQmmeI2L9OaR7D9(ClientFolderWatcher, new FileSystemEventHandler(OnClientFolderChanged));
				TY28cSma5G0PgapF2o2(ClientFolderWatcher, new FileSystemEventHandler(OnClientFolderChanged));
				QAxxjRmF18RPh36vVDe(ClientFolderWatcher, new RenamedEventHandler(OnClientFolderChanged));
				v97fFfTQaRwc5ddrrC(ClientFolderWatcher, true);
			}
			if (YX2JJAOxZX4X99TPra(SettingsManager.Instance.App.SharedConfigurationFolder) || !hpsHUfVmTueWAouG3v(SettingsManager.Instance.App.SharedConfigurationFolder))
			{
				return;
			}
			if (McT1AyM1yaVqVPmFoE(SharedFolderWatcher))
			{
				v97fFfTQaRwc5ddrrC(SharedFolderWatcher, false);
			}
			fp4KFq1SxbEe0p0CR8(SharedFolderWatcher, SettingsManager.Instance.App.SharedConfigurationFolder);
			x8S8vZDKOw0nUNaSnb(SharedFolderWatcher, NotifyFilters.FileName | NotifyFilters.DirectoryName | NotifyFilters.LastWrite);
			jcvlO4zeTsrxYnNwG4(SharedFolderWatcher, false);
			PtAVJmE5HajBsYTGKn(SharedFolderWatcher, StringTable.AMpaP70mOl(6368));
			Xd8gfLmocy7Ft4Rb87J(SharedFolderWatcher, new FileSystemEventHandler(OnSharedConfigChanged));
			gyxqEQmmeI2L9OaR7D9(SharedFolderWatcher, new FileSystemEventHandler(OnSharedConfigChanged));
			TY28cSma5G0PgapF2o2(SharedFolderWatcher, new FileSystemEventHandler(OnSharedConfigChanged));
			v97fFfTQaRwc5ddrrC(SharedFolderWatcher, true);
		}

		private void OnSharedConfigChanged(object sender, FileSystemEventArgs e)
		{
			object lockFile = R7BACCmbMnWrqPSwfVG(SettingsManager.Instance.App.SharedConfigurationFolder, StringTable.AMpaP70mOl(6414));
			IsSyncPending = true;
			if (!GXxkp4m0YEZLuQ1Cwuj(lockFile))
			{
				KGaXk1mL4Cl4cTRYH7C(notifyIcon, 5000, AppHelper.GetConstant(StringTable.AMpaP70mOl(6448)), AppHelper.GetConstant(StringTable.AMpaP70mOl(6510)), ToolTipIcon.Info);
			}
		}

		private void OnClientFolderChanged(object sender, FileSystemEventArgs e)
		{
			if (c9MBeQmqmqj7DWDCDGK(ChangeDebounceUntil, DateTime.MinValue) || muNerkmt1nJTLIeXX6E(ChangeDebounceUntil, nh2XbBmgJ2uFuU8ZwwH()))
			{
				ChangeDebounceUntil = nh2XbBmgJ2uFuU8ZwwH().AddSeconds(10.0);
				ScanClientFolder((string)DmRsLSmJTyoothtBOFJ(qBekwWmNBeauB6V1sX1(e)));
			}
			ChangeDebounceUntil = nh2XbBmgJ2uFuU8ZwwH().AddSeconds(10.0);
		}

		private static void ScanClientFolder(string folder = null)
		{
			if (YX2JJAOxZX4X99TPra(SettingsManager.Instance.App.ClientScanFolder))
			{
				return;
			}
			ClientListPanel clientListPanel = new ClientListPanel();
			yDff2AmY24kHb8I5JKW(clientListPanel);
			if (YX2JJAOxZX4X99TPra(folder))
			{
				folder = SettingsManager.Instance.App.ClientScanFolder;
			}
			RGTVAdmK9K49LYSh0r8(clientListPanel, folder);
			NEk1m5mSNJnMAbg1nQo(clientListPanel);
			U2nWMcmQjQ1qsZBrdRN(clientListPanel);
		}

		private void LoadOrBackupSettings()
		{
			try
			{
				if (!hpsHUfVmTueWAouG3v(AppHelper.ApplicationFolder))
				{
					VZKyskmy4udmxhSpAjq(AppHelper.ApplicationFolder);
					flh2qym8a0b9qxhZT51(R7BACCmbMnWrqPSwfVG(AppHelper.ExecutableDbFolder, GROl1TmCQmycDYTdl5J(SettingsManager.Instance.DbxFileName)), SettingsManager.Instance.DbxFileName);
				}
				SettingsManager.Instance.LoadSettings();
				SettingsManager.Instance.SaveSettings(false);
				SettingsManager.Instance.AutoBackup();
			}
			catch (Exception)
			{
				string[] backups = (string[])fkAbhCmjVBMettHbA4J(SettingsManager.Instance.AutoBackupPath);
				if (backups.Length > 0 && GXxkp4m0YEZLuQ1Cwuj(R7BACCmbMnWrqPSwfVG(backups[backups.Length - 1], GROl1TmCQmycDYTdl5J(SettingsManager.Instance.DbxFileName))))
				{
					Q94Q8smRieVCqFvJoDq(R7BACCmbMnWrqPSwfVG(backups[backups.Length - 1], GROl1TmCQmycDYTdl5J(SettingsManager.Instance.DbxFileName)), SettingsManager.Instance.DbxFileName, true);
				}
				throw;
			}
		}
	}
}

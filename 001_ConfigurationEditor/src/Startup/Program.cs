/*
 * Serves as the program's entry point. It turns the command-line arguments into an execution mode
 * and, for modes ordered before File, allows only one running instance. It then hands each mode to
 * a form, a workbench, a file operation or a client launch. Most modes load settings through the
 * shared SettingsManager before acting on a path or name cut from the arguments. The shared
 * configuration mode is unlocked when the application exits, and also when an unexpected exception
 * ends startup.
 */
using TALNENIX.Management;
using ClientLauncher;
using System;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using System.Runtime.CompilerServices;

namespace Startup
{
    internal static class Launcher
    {
		[STAThread]
		static void Main(string[] args) => StartApplication(args);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void StartApplication(object args)
		{
			try
			{
				ExecutionType executionType = AppHelper.GetExecutionType((string[])args);

				Mutex mutex = new Mutex(true, "C0D5E29B-6112-4A77-8138-448D1A266517");
				// Set process-wide before any form or client starts, so later HTTPS connections
				// from this process use TLS 1.2.
				ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

				// WaitOne(0) returns at once and is true only if this process owns the named
				// mutex. Execution types whose enum value is at or after File skip the check, so
				// they can run beside an open instance.
				if (mutex.WaitOne(0, false) || executionType.CompareTo(ExecutionType.File) >= 0)
				{
					Application.EnableVisualStyles();
					Application.SetCompatibleTextRenderingDefault(false);
					// Runs for every mode that reaches a message loop, releasing the shared
					// configuration lock on normal exit.
					Application.ApplicationExit += delegate (System.Object sender, System.EventArgs eventArgs)
					{
						SettingsManager.Instance.UnlockSharedConfigMode();
					};

					ConfigurationSetting configurationSetting = null;

					switch (executionType)
					{
						case ExecutionType.Editor:
						case ExecutionType.EditorShared:
							// Declining the licence returns before any window opens.
							if (!FormFactory.ShowEula()) return;
							Application.Run(new MainForm());
							break;
						case ExecutionType.File:
							// Drops a fixed six-character prefix, then the surrounding quotes. An
							// argument shorter than the prefix throws and lands in the general
							// catch.
							string fileName = ((string[])args)[0].Substring(6).Trim('"');
							if (Path.GetExtension(fileName).Equals(Constants.BackupFileExtension, StringComparison.CurrentCultureIgnoreCase))
							{
								Application.Run(FormFactory.CreateFileForm(fileName, null));
							}
							else if (Path.GetExtension(fileName).Equals(Constants.ObjectFileExtension, StringComparison.CurrentCultureIgnoreCase))
							{
								Application.Run(FormFactory.CreateObjectFileForm(fileName));
							}
							else if (Path.GetExtension(fileName).Equals(Constants.LicenseFileExtension, StringComparison.CurrentCultureIgnoreCase))
							{
								Application.Run(FormFactory.CreateLicenseFileForm(fileName));
							}
							// A file with any other extension opens no form and startup simply
							// ends.
							break;
						case ExecutionType.FileCompare:
							SettingsManager.Instance.LoadSettings();
							// The second argument carries a seven-character prefix, unlike the
							// first.
							Application.Run(FormFactory.CreateCompare(((string[])args)[0].Substring(6).Trim('"'), ((string[])args)[1].Substring(7).Trim('"')));
							break;
						case ExecutionType.Split:
							SettingsManager.Instance.LoadSettings();
							FileHelper.SplitFile(((string[])args)[0].Substring(7).Trim('"'));
							break;
						case ExecutionType.Join:
							SettingsManager.Instance.LoadSettings();
							FileHelper.JoinFiles(((string[])args)[0].Substring(6).Trim('"'));
							break;
						case ExecutionType.Editing:
							SettingsManager.Instance.LoadSettings();
							configurationSetting = SettingsManager.Instance.FindConfiguration(((string[])args)[0].Substring(4).Trim('"'));
							if (configurationSetting != null)
							{
								Application.Run(WorkbenchFactory.CreateModalWorkbench(configurationSetting));
							}
							break;
						case ExecutionType.Startup:
							SettingsManager.Instance.LoadSettings();
							// Unlike the other modes, the raw first argument is passed whole, with
							// no prefix or quote stripping.
							configurationSetting = SettingsManager.Instance.LoadConfig(((string[])args)[0]);
							if (configurationSetting != null)
							{
								Application.Run(WorkbenchFactory.CreateModalWorkbench(configurationSetting));
							}
							break;
						case ExecutionType.MainClient:
							SettingsManager.Instance.LoadSettings();
							configurationSetting = SettingsManager.Instance.LoadConfig(((string[])args)[0].Substring(4).Trim('"'));
							if (configurationSetting != null)
							{
								// Launches the client directly with no message loop here, and the
								// same holds for the two client modes below.
								ClientManager.Instance.StartClassicClient(configurationSetting);
							}
							break;
						case ExecutionType.MainClientWindows:
							SettingsManager.Instance.LoadSettings();
							configurationSetting = SettingsManager.Instance.LoadConfig(((string[])args)[0].Substring(4).Trim('"'));
							if (configurationSetting != null)
							{
								ClientManager.Instance.StartWindowsClient(configurationSetting);
							}
							break;
						case ExecutionType.MainClientWeb:
							SettingsManager.Instance.LoadSettings();
							configurationSetting = SettingsManager.Instance.LoadConfig(((string[])args)[0].Substring(4).Trim('"'));
							if (configurationSetting != null)
							{
								ClientManager.Instance.StartWebClient(configurationSetting);
							}
							break;
						default:
							Application.Run(new MainForm());
							break;
					}
				}
				else
				{
					// Shown only when another process holds the mutex and the mode is one that
					// needs a single instance.
					Messages.Warning(
						AppHelper.GetConstant(
							TALNENIX.Management.Constants.Strings.Message_Application_Already_Running,
							AppHelper.GetConstant(TALNENIX.Management.Constants.Strings.Application_Caption)));
				}
				// The single-instance mutex is held for as long as the program runs
				GC.KeepAlive(mutex);

			}
			catch (LockException exLock)
			{
				// Lock failures get only their message, and the shared lock is left as it was.
				Messages.Error(exLock.Message);
			}
			catch (Exception ex)
			{
				// Released before the error dialog so that a failed start does not leave the
				// shared configuration locked.
				SettingsManager.Instance.UnlockSharedConfigMode();
				ExceptionHandler.ShowException(ex, false);
			}
		}
    }
}

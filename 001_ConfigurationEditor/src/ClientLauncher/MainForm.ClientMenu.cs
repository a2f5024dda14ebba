/*
 * Builds the dropdown for one configuration: a workbench entry, one entry per listed client, an
 * optional web client entry, a company picker with profiles, then debugger, remote and settings
 * entries depending on client type, the IsPro flag and loaded plugins. Every item stores the
 * ConfigurationSetting in its Tag, and the click handlers recover the configuration by casting the
 * sender's Tag. BuildClientMenu calls BuildCompanyMenu only when both server and database are set.
 * InsertTrayMenuItem puts a built item into the tray menu at position ItemCount.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using TALNENIX.Management;
using TALNENIX.Properties;

namespace ClientLauncher
{
	internal partial class MainForm : Form
	{
		#region Events

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void BuildClientMenu(ConfigurationSetting setting, ToolStripMenuItem menuItem)
		{
			ToolStripMenuItem node;

			menuItem.Image = Resources.Configuration;
			menuItem.ImageTransparentColor = Color.Magenta;
			// Both lists are split on ";" with empty entries removed, and client names are then
			// paired with clients by position.
			var clients = setting.Client.Split(new[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
			var clientNames = setting.ClientId.Split(new[] { ";" }, StringSplitOptions.RemoveEmptyEntries);

			node = new ToolStripMenuItem(AppHelper.GetConstant("$$_NewWorkbench_$$"), Resources.Workbench, OnNewWorkbenchClicked) { Tag = setting, ImageTransparentColor = Color.Magenta };
			menuItem.DropDownItems.Add(node);
			menuItem.DropDownItems.Add(new ToolStripSeparator());

			var isNav70 = false;
			for (var counter = 0; counter < clients.Length; counter++)
			{
				var clientNode = new ToolStripMenuItem { Tag = setting };
				clientNode.MouseDown += OnMenuMouseDown;
				// When ClientId has fewer entries than Client, the extra clients get an empty
				// name; for example Client "a;b;c" with ClientId "x" gives the names "x", "", "".
				var name = counter < clientNames.Length ? clientNames[counter] : "";
				if (SettingsManager.Instance.GetClientType(clients[counter] ?? "", name) == ClientType.Classic)
				{
					clientNode.Click += OnClassicClientClicked;
					clientNode.Text = setting.ClassicClientName;
					clientNode.Image = setting.ClassicClientBitmap;
				}
				else
				{
					clientNode.Click += OnWindowsClientClicked;
					clientNode.Text = setting.WindowsClientName;
					clientNode.Image = setting.WindowsClientBitmap;
					// isNav70 is only set from a non-classic entry, so if every client is classic
					// the debugger and remote block below is skipped.
					isNav70 = setting.IsNav70;
				}
				clientNode.ImageTransparentColor = Color.Magenta;
				menuItem.DropDownItems.Add(clientNode);
			}

			// The web client entry needs both a web server and an instance name; either one being
			// empty or null hides it.
			if (!string.IsNullOrEmpty(setting.WebServer) && !string.IsNullOrEmpty(setting.WebInstanceName))
			{
				node = new ToolStripMenuItem(AppHelper.GetConstant("$$_WebClientName_$$"), Resources.WebClient, OnWebClientClicked) { Tag = setting, ImageTransparentColor = Color.Magenta };
				node.MouseDown += OnMenuMouseDown;
				menuItem.DropDownItems.Add(node);
			}

			if (!string.IsNullOrEmpty(setting.Server) && !string.IsNullOrEmpty(setting.Database))
			{
				// IsWindowsClient is passed as showProfiles, so the profile list and the configure
				// toggle only appear for Windows client settings.
				BuildCompanyMenu(setting, menuItem, setting.IsWindowsClient);
			}

			if (isNav70)
			{
				menuItem.DropDownItems.Add(new ToolStripSeparator());
				node = new ToolStripMenuItem(AppHelper.GetConstant("$$_Debugger_$$"), setting.DebuggerBitmap, OnDebuggerClicked) { Tag = setting, ImageTransparentColor = Color.Magenta };
				menuItem.DropDownItems.Add(node);

				if (AppHelper.IsPro)
				{
					menuItem.DropDownItems.Add(new ToolStripSeparator());
					node = new ToolStripMenuItem(AppHelper.GetConstant("$$_WebDebugText_$$"), Resources.webdebugger, OnWebClientDebugClicked) { Tag = setting, ImageTransparentColor = Color.Magenta };
					menuItem.DropDownItems.Add(node);
					node = new ToolStripMenuItem(AppHelper.GetConstant("$$_CompileHtml_$$"), Resources.Compile, OnCompileHelpClicked) { Tag = setting, ImageTransparentColor = Color.Magenta };
					menuItem.DropDownItems.Add(node);

					// One separator is added when at least one of the service tier or the server
					// is a valid remote machine, and each remote entry is then added only for its
					// own machine.
					if (AppHelper.IsPro && (AppHelper.IsValidRemoteMachine(setting.ServiceTier) || AppHelper.IsValidRemoteMachine(setting.Server)))
					{
						menuItem.DropDownItems.Add(new ToolStripSeparator());
						if (AppHelper.IsValidRemoteMachine(setting.ServiceTier))
						{
							node = new ToolStripMenuItem(AppHelper.GetConstant("$$_ServiceTierRemote_$$"), Resources.RemoteDesktop, OnServiceTierRemoteClicked) { Tag = setting, ImageTransparentColor = Color.Magenta };
							menuItem.DropDownItems.Add(node);
						}
						if (AppHelper.IsValidRemoteMachine(setting.Server))
						{
							node = new ToolStripMenuItem(AppHelper.GetConstant("$$_ServerRemote_$$"), Resources.RemoteDesktop, OnServerRemoteClicked) { Tag = setting, ImageTransparentColor = Color.Magenta };
							menuItem.DropDownItems.Add(node);
						}
					}
				}
			}

			if (LoadedPlugins.Contains(Plugins.Settings))
			{
				// The separator is only needed after the debugger block; otherwise Change Settings
				// follows the client and company entries directly.
				if (isNav70)
				{
					menuItem.DropDownItems.Add(new ToolStripSeparator());
				}
				node = new ToolStripMenuItem(AppHelper.GetConstant("$$_ChangeSettings_$$"), Resources.Settings, OnOpenSettingsClicked) { Tag = setting, ImageTransparentColor = Color.Magenta };
				menuItem.DropDownItems.Add(node);
			}
		}

		/// <summary>
		/// Relies on BuildClientMenu having stored the ConfigurationSetting in the item's Tag.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnServerRemoteClicked(Object sender, EventArgs e)
		{
			((ConfigurationSetting)((ToolStripMenuItem)sender).Tag).StartClient(Target.RemoteServer, null, null, -1);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnServiceTierRemoteClicked(Object sender, EventArgs e)
		{
			((ConfigurationSetting)((ToolStripMenuItem)sender).Tag).StartClient(Target.RemoteServiceTier, null, null, -1);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InsertTrayMenuItem(ToolStripItem node)
		{
			try
			{
				// Inserting at ItemCount places the new item before whatever currently sits at
				// that index.
				TrayMenu.Items.Insert(ItemCount, node);
			}
			catch (Exception)
			{
				// Any exception from the direct insert leads to a retry run on the menu's own
				// thread through Invoke, which waits until the insert completes.
				TrayMenu.Invoke(new Action(() => { TrayMenu.Items.Insert(ItemCount, node); }));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void BuildCompanyMenu(ConfigurationSetting setting, ToolStripMenuItem menuItem, bool showProfiles)
		{
			ToolStripSeparator node;

			ToolStripMenuItem ToolStripMenuItemProfiles;
			ToolStripComboBox ToolStripComboBoxCompanies;

			node = new ToolStripSeparator();
			menuItem.DropDownItems.Add(node);

			// The company list is loaded from the configured database while the menu is built.
			object[] companies = DynamicsNAVHelper.GetCompanies(setting);

			ToolStripComboBoxCompanies = new ToolStripComboBox
			{
				Tag = setting
			};
			ToolStripComboBoxCompanies.DropDownStyle = ComboBoxStyle.DropDownList;
			ToolStripComboBoxCompanies.Items.AddRange(companies);
			// The dropdown and the box itself are both sized to the widest company name so the
			// names are not cut off.
			ToolStripComboBoxCompanies.ComboBox.DropDownWidth = GetWidestItemWidth(ToolStripComboBoxCompanies.ComboBox);
			ToolStripComboBoxCompanies.Width = GetWidestItemWidth(ToolStripComboBoxCompanies.ComboBox);
			ToolStripComboBoxCompanies.SelectedIndexChanged += OnCompanyChanged;
			// On a DropDownList combo, setting Text selects the item with matching text, if there
			// is one; the handler is already attached, so this can raise OnCompanyChanged during
			// construction.
			ToolStripComboBoxCompanies.Text = setting.Company;
			ToolStripComboBoxCompanies.Image = Resources.companies;
			ToolStripComboBoxCompanies.ImageTransparentColor = Color.Magenta;
			menuItem.DropDownItems.Add(ToolStripComboBoxCompanies);

			// Without profiles, the company picker is the last item this method adds.
			if (!showProfiles)
			{
				return;
			}

			ToolStripMenuItemProfiles = new ToolStripMenuItem(AppHelper.GetConstant("$$_Connectinfo_$$"));
			object[] ToolProfiles = DynamicsNAVHelper.GetProfiles(setting);
			foreach (var item in ToolProfiles)
			{
				var profile = new ToolStripMenuItem { Tag = setting };
				profile.Click += OnProfileClicked;
				profile.Text = item.ToString();
				profile.Image = setting.WindowsClientBitmap;
				profile.ImageTransparentColor = Color.Magenta;
				ToolStripMenuItemProfiles.DropDownItems.Add(profile);
			}
			menuItem.DropDownItems.Add(ToolStripMenuItemProfiles);

			// The check mark mirrors the current Configure value at the time the menu is built.
			var configure = new ToolStripMenuItem { Tag = setting, Checked = setting.Configure };
			configure.Click += OnConfigureToggled;
			configure.Text = AppHelper.GetConstant("$$_Configure_$$");
			menuItem.DropDownItems.Add(configure);
		}
		#endregion
	}
}

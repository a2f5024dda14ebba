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
		private void BuildClientMenu(ConfigurationSetting o, ToolStripMenuItem ts)
		{
			ToolStripMenuItem node;

			ts.Image = Resources.Configuration;
			ts.ImageTransparentColor = Color.Magenta;
			var clients = o.Client.Split(new[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
			var clientNames = o.ClientId.Split(new[] { ";" }, StringSplitOptions.RemoveEmptyEntries);

			node = new ToolStripMenuItem(AppHelper.GetConstant("$$_NewWorkbench_$$"), Resources.Workbench, OnNewWorkbenchClicked) { Tag = o, ImageTransparentColor = Color.Magenta };
			ts.DropDownItems.Add(node);
			ts.DropDownItems.Add(new ToolStripSeparator());

			var isNav70 = false;
			for (var counter = 0; counter < clients.Length; counter++)
			{
				var clientNode = new ToolStripMenuItem { Tag = o };
				clientNode.MouseDown += OnMenuMouseDown;
				var name = counter < clientNames.Length ? clientNames[counter] : "";
				if (SettingsManager.Instance.GetClientType(clients[counter] ?? "", name) == ClientType.Classic)
				{
					clientNode.Click += OnClassicClientClicked;
					clientNode.Text = o.ClassicClientName;
					clientNode.Image = o.ClassicClientBitmap;
				}
				else
				{
					clientNode.Click += OnWindowsClientClicked;
					clientNode.Text = o.WindowsClientName;
					clientNode.Image = o.WindowsClientBitmap;
					isNav70 = o.IsNav70;
				}
				clientNode.ImageTransparentColor = Color.Magenta;
				ts.DropDownItems.Add(clientNode);
			}

			if (!string.IsNullOrEmpty(o.WebServer) && !string.IsNullOrEmpty(o.WebInstanceName))
			{
				node = new ToolStripMenuItem(AppHelper.GetConstant("$$_WebClientName_$$"), Resources.WebClient, OnWebClientClicked) { Tag = o, ImageTransparentColor = Color.Magenta };
				node.MouseDown += OnMenuMouseDown;
				ts.DropDownItems.Add(node);
			}

			if (!string.IsNullOrEmpty(o.Server) && !string.IsNullOrEmpty(o.Database))
			{
				BuildCompanyMenu(o, ts, o.IsWindowsClient);
			}

			if (isNav70)
			{
				ts.DropDownItems.Add(new ToolStripSeparator());
				node = new ToolStripMenuItem(AppHelper.GetConstant("$$_Debugger_$$"), o.DebuggerBitmap, OnDebuggerClicked) { Tag = o, ImageTransparentColor = Color.Magenta };
				ts.DropDownItems.Add(node);

				if (AppHelper.IsPro)
				{
					ts.DropDownItems.Add(new ToolStripSeparator());
					node = new ToolStripMenuItem(AppHelper.GetConstant("$$_WebDebugText_$$"), Resources.webdebugger, OnWebClientDebugClicked) { Tag = o, ImageTransparentColor = Color.Magenta };
					ts.DropDownItems.Add(node);
					node = new ToolStripMenuItem(AppHelper.GetConstant("$$_CompileHtml_$$"), Resources.Compile, OnCompileHelpClicked) { Tag = o, ImageTransparentColor = Color.Magenta };
					ts.DropDownItems.Add(node);

					if (AppHelper.IsPro && (AppHelper.IsValidRemoteMachine(o.ServiceTier) || AppHelper.IsValidRemoteMachine(o.Server)))
					{
						ts.DropDownItems.Add(new ToolStripSeparator());
						if (AppHelper.IsValidRemoteMachine(o.ServiceTier))
						{
							node = new ToolStripMenuItem(AppHelper.GetConstant("$$_ServiceTierRemote_$$"), Resources.RemoteDesktop, OnServiceTierRemoteClicked) { Tag = o, ImageTransparentColor = Color.Magenta };
							ts.DropDownItems.Add(node);
						}
						if (AppHelper.IsValidRemoteMachine(o.Server))
						{
							node = new ToolStripMenuItem(AppHelper.GetConstant("$$_ServerRemote_$$"), Resources.RemoteDesktop, OnServerRemoteClicked) { Tag = o, ImageTransparentColor = Color.Magenta };
							ts.DropDownItems.Add(node);
						}
					}
				}
			}

			if (LoadedPlugins.Contains(Plugins.Settings))
			{
				if (isNav70)
				{
					ts.DropDownItems.Add(new ToolStripSeparator());
				}
				node = new ToolStripMenuItem(AppHelper.GetConstant("$$_ChangeSettings_$$"), Resources.Settings, OnOpenSettingsClicked) { Tag = o, ImageTransparentColor = Color.Magenta };
				ts.DropDownItems.Add(node);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnServerRemoteClicked(Object o, EventArgs e)
		{
			((ConfigurationSetting)((ToolStripMenuItem)o).Tag).StartClient(Target.RemoteServer, null, null, -1);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnServiceTierRemoteClicked(Object o, EventArgs e)
		{
			((ConfigurationSetting)((ToolStripMenuItem)o).Tag).StartClient(Target.RemoteServiceTier, null, null, -1);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InsertTrayMenuItem(ToolStripItem node)
		{
			try
			{
				((ToolStrip)TrayMenu).Items.Insert(ItemCount, node);
			}
			catch (Exception)
			{
				var del = new Action(() => { ((ToolStrip)TrayMenu).Items.Insert(ItemCount, node); });
				((Control)TrayMenu).Invoke(del);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void BuildCompanyMenu(ConfigurationSetting o, ToolStripMenuItem ts, bool showProfiles)
		{
			ToolStripSeparator node;

			ToolStripMenuItem ToolStripMenuItemProfiles;
			ToolStripComboBox ToolStripComboBoxCompanies;

			node = new ToolStripSeparator();
			ts.DropDownItems.Add(node);

			object[] companies = DynamicsNAVHelper.GetCompanies(o);

			ToolStripComboBoxCompanies = new ToolStripComboBox
			{
				Tag = o
			};
			ToolStripComboBoxCompanies.DropDownStyle = ComboBoxStyle.DropDownList;
			ToolStripComboBoxCompanies.Items.AddRange(companies);
			ToolStripComboBoxCompanies.ComboBox.DropDownWidth = GetWidestItemWidth(ToolStripComboBoxCompanies.ComboBox);
			ToolStripComboBoxCompanies.Width = GetWidestItemWidth(ToolStripComboBoxCompanies.ComboBox);
			ToolStripComboBoxCompanies.SelectedIndexChanged += OnCompanyChanged;
			ToolStripComboBoxCompanies.Text = o.Company;
			ToolStripComboBoxCompanies.Image = Resources.companies;
			ToolStripComboBoxCompanies.ImageTransparentColor = Color.Magenta;
			ts.DropDownItems.Add(ToolStripComboBoxCompanies);

			if (!showProfiles)
			{
				return;
			}

			ToolStripMenuItemProfiles = new ToolStripMenuItem(AppHelper.GetConstant("$$_Connectinfo_$$"));
			object[] ToolProfiles = DynamicsNAVHelper.GetProfiles(o);
			foreach (var item in ToolProfiles)
			{
				var profile = new ToolStripMenuItem { Tag = o };
				profile.Click += OnProfileClicked;
				profile.Text = item.ToString();
				profile.Image = o.WindowsClientBitmap;
				profile.ImageTransparentColor = Color.Magenta;
				ToolStripMenuItemProfiles.DropDownItems.Add(profile);
			}
			ts.DropDownItems.Add(ToolStripMenuItemProfiles);

			var configure = new ToolStripMenuItem { Tag = o, Checked = o.Configure };
			configure.Click += OnConfigureToggled;
			configure.Text = AppHelper.GetConstant("$$_Configure_$$");
			ts.DropDownItems.Add(configure);
		}
		#endregion
	}
}

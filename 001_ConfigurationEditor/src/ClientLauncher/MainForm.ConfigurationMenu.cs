using System;
using System.Drawing;

namespace ClientLauncher
{
    internal partial class MainForm : System.Windows.Forms.Form
    {
        // Methods
        private int GetWidestItemWidth(System.Windows.Forms.ComboBox comboBox)
        {
            int width = 150;
            foreach (var item in comboBox.Items)
            {
                var size = System.Windows.Forms.TextRenderer.MeasureText(item.ToString(), comboBox.Font);
                if (size.Width > width)
                    width = size.Width;
            }
            return width;
        }

        private void OnConfigureToggled(object sender, EventArgs e)
        {
            var menuItem = (System.Windows.Forms.ToolStripMenuItem)sender;
            if (menuItem == null)
                return;
            menuItem.Checked = !menuItem.Checked;
            ((TALNENIX.Management.ConfigurationSetting)menuItem.Tag).Configure = menuItem.Checked;
        }

        private void OnWindowsClientWithCompanyClicked(object sender, EventArgs e)
        {
            var menuItem = (System.Windows.Forms.ToolStripMenuItem)sender;
            if (menuItem != null)
                ((TALNENIX.Management.ConfigurationSetting)menuItem.Tag).StartClient(TALNENIX.Management.Target.MarketingClient, company: menuItem.ToolTipText);
        }

        private void OnCompanyChanged(object sender, EventArgs e)
        {
            var comboBox = (System.Windows.Forms.ToolStripComboBox)sender;
            if (comboBox != null)
                ((TALNENIX.Management.ConfigurationSetting)comboBox.Tag).Company = comboBox.Text;
        }

        private void InitializeClassicClientMenuItem(TALNENIX.Management.ConfigurationSetting setting, System.Windows.Forms.ToolStripMenuItem menuItem)
        {
            menuItem.Image = setting.ClassicClientBitmap;
            menuItem.ImageTransparentColor = Color.Magenta;
            menuItem.Tag = setting;
            menuItem.MouseDown += OnMenuMouseDown;
            menuItem.Click += OnClassicClientClicked;
        }

        private void OnMenuMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            IsRightClick = e.Button == System.Windows.Forms.MouseButtons.Right;
            if (IsRightClick && Type.GetType("Mono.Runtime") != null) // Mono's menus raise no Click for the right button
                ((System.Windows.Forms.ToolStripItem)sender).PerformClick();
        }

        private void OnClassicClientClicked(object sender, EventArgs e)
        {
            if (IsRightClick)
                EditMenuItemConfiguration(sender);
            else
                ((TALNENIX.Management.ConfigurationSetting)((System.Windows.Forms.ToolStripMenuItem)sender).Tag).StartClient(TALNENIX.Management.Target.ClassicClient);
        }

        private void OnWindowsClientClicked(object sender, EventArgs e)
        {
            if (!IsRightClick)
                ((TALNENIX.Management.ConfigurationSetting)((System.Windows.Forms.ToolStripMenuItem)sender).Tag).StartClient(TALNENIX.Management.Target.MarketingClient);
            else
                EditMenuItemConfiguration(sender);
        }

        private void OnWebClientClicked(object sender, EventArgs e)
        {
            if (IsRightClick)
                EditMenuItemConfiguration(sender);
            else
                ((TALNENIX.Management.ConfigurationSetting)((System.Windows.Forms.ToolStripMenuItem)sender).Tag).StartClient(TALNENIX.Management.Target.DataGateway);
        }

        private void OnOpenSettingsClicked(object sender, EventArgs e)
        {
            var menuItem = (System.Windows.Forms.ToolStripMenuItem)sender;
            OpenDbManagerWithSettings((TALNENIX.Management.ConfigurationSetting)menuItem.Tag);
        }

        private void OnNewWorkbenchClicked(object sender, EventArgs e)
        {
            TALNENIX.Management.WorkbenchFactory.StartNewWorkbench((TALNENIX.Management.ConfigurationSetting)((System.Windows.Forms.ToolStripMenuItem)sender).Tag);
        }

        private void OnDebuggerClicked(object sender, EventArgs e) => ((TALNENIX.Management.ConfigurationSetting)((System.Windows.Forms.ToolStripMenuItem)sender).Tag).StartClient(TALNENIX.Management.Target.ErrorReport);

        private void OnWebClientDebugClicked(object sender, EventArgs e) => ((TALNENIX.Management.ConfigurationSetting)((System.Windows.Forms.ToolStripMenuItem)sender).Tag).StartClient(TALNENIX.Management.Target.Utilities);

        private void OnCompileHelpClicked(object sender, EventArgs e) => ((TALNENIX.Management.ConfigurationSetting)((System.Windows.Forms.ToolStripMenuItem)sender).Tag).StartClient(TALNENIX.Management.Target.DataImport);

        private void EditMenuItemConfiguration(object sender)
        {
            var menuItem = (System.Windows.Forms.ToolStripMenuItem)sender;
            var setting = (TALNENIX.Management.ConfigurationSetting)menuItem.Tag;

            var existing = TALNENIX.Management.SettingsManager.Instance.FindConfiguration(setting.ConfigID, TALNENIX.Management.SettingsManager.Instance.SharedConfig.ConfigurationSettingList);
            if (!(existing is null))
                return;

            setting = EditConfiguration(setting);

            if (setting.ClientType == TALNENIX.Management.ClientType.Live || setting.Type == TALNENIX.Management.ConfigurationType.Type3)
                menuItem.Text = setting.Name;
        }

        public void AddProgramMenuItem(TALNENIX.Management.ConfigurationSetting setting, System.Windows.Forms.ToolStripMenuItem parent)
        {
            var menuItem = new System.Windows.Forms.ToolStripMenuItem(setting.Name);
            menuItem.Image = setting.ThirdPartyBitmap;
            menuItem.ImageTransparentColor = Color.Magenta;
            menuItem.Tag = setting;
            menuItem.Click += OnClassicClientClicked;
            menuItem.MouseDown += OnMenuMouseDown;

            if (parent != null)
                AddItemToParent(parent, menuItem);
            else
            {
                InsertTrayMenuItem(menuItem);
                ItemCount++;
            }
        }

        public void AddSeparatorItem(TALNENIX.Management.ConfigurationSetting setting, System.Windows.Forms.ToolStripMenuItem parent)
        {
            var separator = new System.Windows.Forms.ToolStripSeparator();
            separator.Tag = setting;

            if (parent != null)
                AddItemToParent(parent, separator);
            else
            {
                InsertTrayMenuItem(separator);
                ItemCount++;
            }
        }

        private void AddItemToParent(System.Windows.Forms.ToolStripMenuItem childOf, System.Windows.Forms.ToolStripItem node)
        {
            try
            {
                childOf.DropDownItems.Add(node);
            }
            catch (Exception)
            {
                TrayMenu.Invoke(new Action(() => childOf.DropDownItems.Add(node)));
            }
        }

        // Override
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Mono raises Load again when the window is recreated for ShowInTaskbar (OnMainFormShown)
            if (ShowInTaskbar)
                return;

            // Settings Stuff
            ApplyHotkeySettings(true);

            // Event Handler
            TrayDonateMenuItem.Click += OnDonateClick;

            RebuildMenu(true);
            StartWorker(AutoCheckUpdatesWorker);
            UpdateHookState();
        }

        protected override void OnFormClosing(System.Windows.Forms.FormClosingEventArgs e)
        {
            e.Cancel = SaveAndHide(e.CloseReason == System.Windows.Forms.CloseReason.UserClosing);
            base.OnFormClosing(e);
        }

        // Properties
        public bool HotkeysActive
        {
            get => HotkeysActiveMenuItem.Checked;
            set
            {
                ApplyHotkeySettings(value);
                notifyIcon.ShowBalloonTip(10000);
            }
        }
    }
}

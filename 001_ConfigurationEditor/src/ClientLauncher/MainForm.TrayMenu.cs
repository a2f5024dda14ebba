using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ResourceStrings;
using TALNENIX.Management;

namespace ClientLauncher;

internal partial class MainForm : Form
{
    private void RebuildMenu(bool updateHotkeys = true)
    {
        SetEntryState(SharedConfigSyncTimer, false);
        notifyIcon.Visible = false;
        if (updateHotkeys)
        {
            ApplyHotkeySettings(false);
        }
        for (int i = 0; i < ItemCount; i++)
        {
            try
            {
                TrayMenu.Items.RemoveAt(0);
            }
            catch (Exception)
            {
            }
        }
        ItemCount = 0;
        AddSettingItems(SettingsManager.Instance.Config.ConfigurationSettingList, null);
        ToolStripSeparator toolStripSeparator = new ToolStripSeparator();
        ExecuteItemAction(toolStripSeparator);
        ItemCount++;
        if (AppHelper.IsSharedModeAvailable && SettingsManager.Instance.SharedConfig.ConfigurationSettingList.Count > 0)
        {
            AddSettingItems(SettingsManager.Instance.SharedConfig.ConfigurationSettingList, null);
            toolStripSeparator = new ToolStripSeparator();
            ExecuteItemAction(toolStripSeparator);
            ItemCount++;
        }
        if (updateHotkeys)
        {
            ApplyHotkeySettings(true);
        }
        notifyIcon.Visible = true;
        SetEntryState(SharedConfigSyncTimer, true);
    }

    private void AddSettingItems(List<ConfigurationSetting> settings, ToolStripMenuItem parent)
    {
        if (settings == null)
        {
            return;
        }

        foreach (ConfigurationSetting setting in settings)
        {
            switch (setting.Type)
            {
                case ConfigurationType.Folder:
                    {
                        ToolStripMenuItem toolStripMenuItem = CreateSettingMenuItem(setting, parent);
                        AddSettingItems(setting.SubConfigurationSettingsList, toolStripMenuItem);
                        break;
                    }
                case ConfigurationType.Terminal:
                    AddActionMenuItem(setting, parent);
                    break;
                case ConfigurationType.Url:
                    BuildConfigurationEntry(setting, parent);
                    break;
                case ConfigurationType.Script:
                    AddSeparatorItem(setting, parent);
                    break;
            }
        }
    }

    private ToolStripMenuItem CreateSettingMenuItem(ConfigurationSetting setting, ToolStripMenuItem parent, bool skipCount = false)
    {
        ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem(setting.Name);
        SetToolStripItemImage(toolStripMenuItem, TALNENIX.Properties.Resources.folder);
        SetImageTransparentColor(toolStripMenuItem, GetTransparentColor());
        toolStripMenuItem.Tag = setting;
        if (parent == null)
        {
            ExecuteItemAction(toolStripMenuItem);
            if (!skipCount)
            {
                ItemCount++;
            }
        }
        else
        {
            AddItemToParent(parent, toolStripMenuItem);
        }
        return toolStripMenuItem;
    }

    private void AddActionMenuItem(ConfigurationSetting setting, ToolStripMenuItem parent)
    {
        if (setting.Inactive)
        {
            return;
        }
        ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem(setting.Name);
        if (setting.ClientType == ClientType.Native)
        {
            InitializeMenuItem(setting, toolStripMenuItem);
        }
        else
        {
            AddMenuItemByDefault(setting, toolStripMenuItem);
        }
        if (parent == null)
        {
            ExecuteItemAction(toolStripMenuItem);
            ItemCount++;
        }
        else
        {
            AddItemToParent(parent, toolStripMenuItem);
        }
    }

    private void AddMenuItemByDefault(ConfigurationSetting setting, ToolStripMenuItem item)
    {
        MenuDefault menuDefault = setting.MenuDefault;
        switch (menuDefault)
        {
            case MenuDefault.Embedded:
                BuildClientMenu(setting, item);
                break;
            case MenuDefault.Console:
                ApplyDefaultMenuItem(setting, item);
                break;
            case MenuDefault.VmConnect:
                ApplyWindowsClientMenuItem(setting, item);
                break;
            case MenuDefault.MstscAdmin:
                ApplyClassicMenuItem(setting, item);
                break;
        }
    }

    private void ApplyDefaultMenuItem(ConfigurationSetting setting, ToolStripMenuItem item)
    {
        item.Tag = setting;
        AddClickHandler(item, OnNewWorkbenchClicked);
        SetToolStripItemToolTip(item, string.Concat(setting.Name, StringTable.GetString(7264), AppHelper.GetConstant(StringTable.GetString(7274))));
        SetToolStripItemImage(item, TALNENIX.Properties.Resources.DefaultClientImage);
        SetImageTransparentColor(item, GetTransparentColor());
    }

    private void ApplyWindowsClientMenuItem(ConfigurationSetting setting, ToolStripMenuItem item)
    {
        item.Tag = setting;
        item.MouseDown += OnMenuMouseDown;
        AddClickHandler(item, OnTarget2Clicked);
        SetToolStripItemToolTip(item, string.Concat(setting.Name, StringTable.GetString(7264), setting.WindowsClientName));
        SetToolStripItemImage(item, setting.WindowsClientBitmap);
        SetImageTransparentColor(item, GetTransparentColor());
    }

    private void ApplyClassicMenuItem(ConfigurationSetting setting, ToolStripMenuItem item)
    {
        item.Tag = setting;
        item.MouseDown += OnMenuMouseDown;
        AddClickHandler(item, OnTarget1Clicked);
        SetToolStripItemToolTip(item, string.Concat(setting.Name, StringTable.GetString(7264), setting.ClassicClientName));
        SetToolStripItemImage(item, setting.ClassicClientBitmap);
        SetImageTransparentColor(item, GetTransparentColor());
    }
}

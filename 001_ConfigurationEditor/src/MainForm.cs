using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ResourceStrings;
using TALNENIX.Management;
using TALNENIX.Management;
using TALNENIX.Management;
using TALNENIX.Management;

namespace ClientLauncher;

internal partial class MainForm : Form
{
    private void RebuildMenu(bool updateHotkeys = true)
    {
        SuspendLayoutOf(SharedModeToggle);
        SetEnabledState(notifyIcon, false);
        if (updateHotkeys)
        {
            ApplyHotkeySettings(false);
        }
        for (int i = 0; i < ItemCount; i++)
        {
            try
            {
                RemoveItemAt(GetItems(BackupCache), 0);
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
        SetEnabledState(notifyIcon, true);
        ResumeLayoutOf(SharedModeToggle);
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
        SetItemImage(toolStripMenuItem, TALNENIX.Properties.Resources.folder);
        SetItemStyle(toolStripMenuItem, GetFolderItemStyle());
        SetItemTag(toolStripMenuItem, setting);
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
        SetItemTag(item, setting);
        AddClickHandler(item, OnNewWorkbenchClicked);
        SetToolTipText(item, FormatMenuText(setting.Name, StringTable.GetString(7264), AppHelper.GetConstant(StringTable.GetString(7274))));
        SetItemImage(item, TALNENIX.Properties.Resources.DefaultClientImage);
        SetItemStyle(item, GetDefaultItemStyle());
    }

    private void ApplyWindowsClientMenuItem(ConfigurationSetting setting, ToolStripMenuItem item)
    {
        SetItemTag(item, setting);
        AddMouseDownHandler(item, OnMenuMouseDown);
        AddClickHandler(item, OnTarget2Clicked);
        SetToolTipText(item, FormatMenuText(setting.Name, StringTable.GetString(7264), setting.WindowsClientName));
        SetItemImage(item, setting.WindowsClientBitmap);
        SetItemStyle(item, GetDefaultItemStyle());
    }

    private void ApplyClassicMenuItem(ConfigurationSetting setting, ToolStripMenuItem item)
    {
        SetItemTag(item, setting);
        AddMouseDownHandler(item, OnMenuMouseDown);
        AddClickHandler(item, OnTarget1Clicked);
        SetToolTipText(item, FormatMenuText(setting.Name, StringTable.GetString(7264), setting.ClassicClientName));
        SetItemImage(item, setting.ClassicClientBitmap);
        SetItemStyle(item, GetDefaultItemStyle());
    }
}

/*
 * Builds the tray icon's context menu from the local and shared configuration lists. RebuildMenu
 * turns off the shared-config sync timer and hides the icon, removes the top-level items it added
 * last time, then adds the local list and, if shared mode is available and that list is not empty,
 * the shared list, each followed by a separator. AddConfigurationMenuItems walks the tree
 * recursively and hands each setting to a builder for its type. Top-level items go through
 * InsertTrayMenuItem and are counted in ItemCount, which tells the next rebuild how many items to
 * remove; nested items are attached to their parent instead.
 */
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
        // The timer stays off while the menu is torn down and rebuilt, and is turned back on only
        // as the last step.
        SetTimerEnabled(SharedConfigSyncTimer, false);
        notifyIcon.Visible = false;
        if (updateHotkeys)
        {
            // When updateHotkeys is set, hotkey settings are applied with false before the rebuild
            // and with true after it.
            ApplyHotkeySettings(false);
        }
        // This always removes index 0, so it drops the first ItemCount items; for example, with
        // ItemCount 5 it calls RemoveAt(0) five times. A removal that throws is ignored, and
        // ItemCount is reset afterwards either way.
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
        AddConfigurationMenuItems(SettingsManager.Instance.Config.ConfigurationSettingList, null);
        InsertTrayMenuItem(new ToolStripSeparator());
        // Separators are counted so that the next rebuild removes them as well.
        ItemCount++;
        // Skipping an empty shared list avoids adding a second separator with nothing above it.
        if (AppHelper.IsSharedModeAvailable && SettingsManager.Instance.SharedConfig.ConfigurationSettingList.Count > 0)
        {
            AddConfigurationMenuItems(SettingsManager.Instance.SharedConfig.ConfigurationSettingList, null);
            InsertTrayMenuItem(new ToolStripSeparator());
            ItemCount++;
        }
        if (updateHotkeys)
        {
            ApplyHotkeySettings(true);
        }
        notifyIcon.Visible = true;
        SetTimerEnabled(SharedConfigSyncTimer, true);
    }

    /// <summary>
    /// A null list adds nothing. Folders recurse with their own item as the parent, so children
    /// nest under it. Types not matched by any case add no item.
    /// </summary>
    private void AddConfigurationMenuItems(List<ConfigurationSetting> settings, ToolStripMenuItem parent)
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
                        ToolStripMenuItem toolStripMenuItem = AddFolderMenuItem(setting, parent);
                        AddConfigurationMenuItems(setting.SubConfigurationSettingsList, toolStripMenuItem);
                        break;
                    }
                case ConfigurationType.Terminal:
                    AddClientMenuItem(setting, parent);
                    break;
                case ConfigurationType.Url:
                    AddProgramMenuItem(setting, parent);
                    break;
                case ConfigurationType.Script:
                    AddSeparatorItem(setting, parent);
                    break;
            }
        }
    }

    /// <summary>
    /// With skipCount set, a top-level folder is inserted but not counted in ItemCount; calls in
    /// this file leave it false.
    /// </summary>
    private ToolStripMenuItem AddFolderMenuItem(ConfigurationSetting setting, ToolStripMenuItem parent, bool skipCount = false)
    {
        ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem(setting.Name);
        SetToolStripItemImage(toolStripMenuItem, TALNENIX.Properties.Resources.folder);
        SetImageTransparentColor(toolStripMenuItem, GetTransparentColor());
        toolStripMenuItem.Tag = setting;
        if (parent == null)
        {
            InsertTrayMenuItem(toolStripMenuItem);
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

    private void AddClientMenuItem(ConfigurationSetting setting, ToolStripMenuItem parent)
    {
        // Inactive terminals produce no item and so leave ItemCount unchanged.
        if (setting.Inactive)
        {
            return;
        }
        ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem(setting.Name);
        // A non-native client is styled from its MenuDefault. If that value matches no case, the
        // item keeps only its name but is still inserted.
        if (setting.ClientType == ClientType.Native)
        {
            InitializeClassicClientMenuItem(setting, toolStripMenuItem);
        }
        else
        {
            AddMenuItemByDefault(setting, toolStripMenuItem);
        }
        if (parent == null)
        {
            InsertTrayMenuItem(toolStripMenuItem);
            ItemCount++;
        }
        else
        {
            AddItemToParent(parent, toolStripMenuItem);
        }
    }

    private void AddMenuItemByDefault(ConfigurationSetting setting, ToolStripMenuItem item)
    {
        switch (setting.MenuDefault)
        {
            case MenuDefault.Embedded:
                BuildClientMenu(setting, item);
                break;
            case MenuDefault.Console:
                ApplyWorkbenchMenuItem(setting, item);
                break;
            case MenuDefault.VmConnect:
                ApplyWindowsClientMenuItem(setting, item);
                break;
            case MenuDefault.MstscAdmin:
                ApplyClassicMenuItem(setting, item);
                break;
        }
    }

    private void ApplyWorkbenchMenuItem(ConfigurationSetting setting, ToolStripMenuItem item)
    {
        item.Tag = setting;
        AddClickHandler(item, OnNewWorkbenchClicked);
        // The tooltip joins the setting name with two looked-up strings.
        SetToolStripItemToolTip(item, string.Concat(setting.Name, StringTable.GetString(7264), AppHelper.GetConstant(StringTable.GetString(7274))));
        SetToolStripItemImage(item, TALNENIX.Properties.Resources.DefaultClientImage);
        SetImageTransparentColor(item, GetTransparentColor());
    }

    private void ApplyWindowsClientMenuItem(ConfigurationSetting setting, ToolStripMenuItem item)
    {
        item.Tag = setting;
        // Unlike the workbench item, this item and the classic item also handle MouseDown. Their
        // tooltip and image come from fields on the setting.
        item.MouseDown += OnMenuMouseDown;
        AddClickHandler(item, OnWindowsClientClicked);
        SetToolStripItemToolTip(item, string.Concat(setting.Name, StringTable.GetString(7264), setting.WindowsClientName));
        SetToolStripItemImage(item, setting.WindowsClientBitmap);
        SetImageTransparentColor(item, GetTransparentColor());
    }

    private void ApplyClassicMenuItem(ConfigurationSetting setting, ToolStripMenuItem item)
    {
        item.Tag = setting;
        item.MouseDown += OnMenuMouseDown;
        AddClickHandler(item, OnClassicClientClicked);
        SetToolStripItemToolTip(item, string.Concat(setting.Name, StringTable.GetString(7264), setting.ClassicClientName));
        SetToolStripItemImage(item, setting.ClassicClientBitmap);
        SetImageTransparentColor(item, GetTransparentColor());
    }
}

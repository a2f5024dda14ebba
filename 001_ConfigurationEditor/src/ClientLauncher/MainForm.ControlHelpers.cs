using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Diagnostics;
using System.Collections.Generic;
using System.IO;
using System.Xml;
namespace ClientLauncher {
  internal partial class MainForm : Form {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void InvokeOnLoad(object o, object aq) {
    ((MainForm)o).OnLoad(((System.EventArgs)aq));
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void StartWorker(object o) {
    ((System.ComponentModel.BackgroundWorker)o).RunWorkerAsync();
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static System.Windows.Forms.CloseReason GetCloseReason(object o) {
    return (((System.Windows.Forms.FormClosingEventArgs)o).CloseReason);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetCancel(object o, bool aq) {
    ((System.ComponentModel.CancelEventArgs)o).Cancel = aq;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void InvokeOnFormClosing(object o, object aq) {
    ((MainForm)o).OnFormClosing(((System.Windows.Forms.FormClosingEventArgs)aq));
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void ShowTrayBalloon(object o, int aq) {
    ((System.Windows.Forms.NotifyIcon)o).ShowBalloonTip(aq);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetSelectedItem(object o) {
    return (((System.Windows.Forms.ListViewItemSelectionChangedEventArgs)o).Item);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static int GetItemIndex(object o) {
    return (((System.Windows.Forms.ListViewItem)o).Index);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetItemSelected(object o, bool aq) {
    ((System.Windows.Forms.ListViewItem)o).Selected = aq;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool IsItemSelected(object o) {
    return (((System.Windows.Forms.ListViewItemSelectionChangedEventArgs)o).IsSelected);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void ShowControl(object o) {
    ((System.Windows.Forms.Control)o).Show();
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void HideControl(object o) {
    ((System.Windows.Forms.Control)o).Hide();
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetControlEnabled(object o, bool aq) {
    ((System.Windows.Forms.Control)o).Enabled = aq;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool IsControlVisible(object o) {
    return (((System.Windows.Forms.Control)o).Visible);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetShowInTaskbar(object o, bool aq) {
    ((System.Windows.Forms.Form)o).ShowInTaskbar = aq;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetFormOpacity(object o, double aq) {
    ((System.Windows.Forms.Form)o).Opacity = aq;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetItemFocused(object o, bool aq) {
    ((System.Windows.Forms.ListViewItem)o).Focused = aq;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void ExitApplication() {
    Application.Exit();
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void CloseForm(object o) {
    ((System.Windows.Forms.Form)o).Close();
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool IsWorkerBusy(object o) {
    return (((System.ComponentModel.BackgroundWorker)o).IsBusy);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetDialogDescription(object o, object aq) {
    ((System.Windows.Forms.FolderBrowserDialog)o).Description = (string)aq;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetShowNewFolderButton(object o, bool aq) {
    ((System.Windows.Forms.FolderBrowserDialog)o).ShowNewFolderButton = aq;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static System.Windows.Forms.DialogResult ShowDialogWithOwner(object o, object aq) {
    return (((System.Windows.Forms.CommonDialog)o).ShowDialog(((System.Windows.Forms.IWin32Window)aq)));
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetSelectedPath(object o) {
    return (((System.Windows.Forms.FolderBrowserDialog)o).SelectedPath);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void DeleteFile(object o) {
    System.IO.File.Delete((string)o);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void MoveFile(object o, object aq) {
    System.IO.File.Move((string)o, (string)aq);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static System.Type ToSystemType(System.RuntimeTypeHandle o) {
    return (System.Type.GetTypeFromHandle(o));
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object InvokeMethod(object o, object aq, object ar) {
    return (((System.Reflection.MethodBase)o).Invoke(aq, (object[])ar));
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetProductVersion() {
    return (Application.ProductVersion);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetPreferences(object o, bool aq) {
    ((OptionsForms.OptionsDialog)o).Preferences = aq;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetCodeTemplates(object o, bool aq) {
    ((OptionsForms.OptionsDialog)o).SetCodeTemplates(aq);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetConfigurations(object o, bool aq) {
    ((OptionsForms.OptionsDialog)o).Configurations = aq;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetPrograms(object o, bool aq) {
    ((OptionsForms.OptionsDialog)o).SetPrograms(aq);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static System.Windows.Forms.DialogResult ShowFormDialog(object o) {
    return (((System.Windows.Forms.Form)o).ShowDialog());
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetExecutablePath() {
    return (Application.ExecutablePath);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetDefaultExtension(object o, object aq) {
    ((System.Windows.Forms.FileDialog)o).DefaultExt = (string)aq;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetFileFilter(object o, object aq) {
    ((System.Windows.Forms.FileDialog)o).Filter = (string)aq;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetDialogTitle(object o, object aq) {
    ((System.Windows.Forms.FileDialog)o).Title = (string)aq;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetSpecialFolderPath(System.Environment.SpecialFolder o) {
    return (System.Environment.GetFolderPath(o));
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetInitialDirectory(object o, object aq) {
    ((System.Windows.Forms.FileDialog)o).InitialDirectory = (string)aq;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object CreateTempFileName() {
    return (System.IO.Path.GetTempFileName());
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetFileName(object o) {
    return (((System.Windows.Forms.FileDialog)o).FileName);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object StartProcess(object o, object aq) {
    return (System.Diagnostics.Process.Start((string)o, (string)aq));
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void WaitForProcessExit(object o) {
    ((System.Diagnostics.Process)o).WaitForExit();
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void LoadXmlDocument(object o, object aq) {
    ((System.Xml.XmlDocument)o).Load((string)aq);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetNodeEnumerator(object o) {
    return (((System.Xml.XmlNode)o).GetEnumerator());
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool GetPreferences(object o) {
    return (((OptionsForms.OptionsDialog)o).Preferences);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool GetCodeTemplates(object o) {
    return (((OptionsForms.OptionsDialog)o).GetCodeTemplates());
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool GetConfigurations(object o) {
    return (((OptionsForms.OptionsDialog)o).Configurations);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool GetPrograms(object o) {
    return (((OptionsForms.OptionsDialog)o).GetPrograms());
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetChildNodes(object o) {
    return (((System.Xml.XmlNode)o).ChildNodes);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetNodeListEnumerator(object o) {
    return (((System.Xml.XmlNodeList)o).GetEnumerator());
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetNodeName(object o) {
    return (((System.Xml.XmlNode)o).Name);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool AreStringsEqual(object o, object aq) {
    return (((string)o == (string)aq));
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetImportedSettingsFolder() {
    return (GetOrCreateImportedSettingsFolder());
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetInnerText(object o) {
    return (((System.Xml.XmlNode)o).InnerText);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static int ParseIntValue(object o) {
    return (System.Convert.ToInt32((string)o));
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetExceptionMessage(object o) {
    return (((System.Exception)o).Message);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static int GetRecentItemCount(object o) {
    return (((System.Collections.Generic.List<TALNENIX.Management.RecentlyUsedConfiguration>)o).Count);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void DisposeForm(object o, bool aq) {
    ((MainForm)o).Dispose(aq);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SuspendControlLayout(object o) {
    ((System.Windows.Forms.Control)o).SuspendLayout();
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void BeginComponentInit(object o) {
    ((System.ComponentModel.ISupportInitialize)o).BeginInit();
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetTrayContextMenu(object o, object aq) {
    ((System.Windows.Forms.NotifyIcon)o).ContextMenuStrip = (System.Windows.Forms.ContextMenuStrip)aq;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetResourceObject(object o, object aq) {
    return (((System.Resources.ResourceManager)o).GetObject((string)aq));
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void AddTrayDoubleClickHandler(object o, object aq) {
    ((System.Windows.Forms.NotifyIcon)o).DoubleClick += (System.EventHandler)aq;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void AddTrayMouseClickHandler(object o, object aq) {
    ((System.Windows.Forms.NotifyIcon)o).MouseClick += (System.Windows.Forms.MouseEventHandler)aq;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void AddToolStripItems(object o, object aq) {
    ((System.Windows.Forms.ToolStripItemCollection)o).AddRange((System.Windows.Forms.ToolStripItem[])aq);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetControlName(object o, object aq) {
    ((System.Windows.Forms.Control)o).Name = (string)aq;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetControlSize(object o, System.Drawing.Size aq) {
    ((System.Windows.Forms.Control)o).Size = (System.Drawing.Size)aq;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void AddControlDoubleClickHandler(object o, object aq) {
    ((System.Windows.Forms.Control)o).DoubleClick += (System.EventHandler)aq;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetToolStripItemName(object o, object aq) {
    ((System.Windows.Forms.ToolStripItem)o).Name = (string)aq;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetToolStripItemSize(object o, System.Drawing.Size aq) {
    ((System.Windows.Forms.ToolStripItem)o).Size = (System.Drawing.Size)aq;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetControlAnchor(object o, System.Windows.Forms.AnchorStyles aq) {
    ((System.Windows.Forms.Control)o).Anchor = (System.Windows.Forms.AnchorStyles)aq;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetListViewColumns(object o) {
    return (((System.Windows.Forms.ListView)o).Columns);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void AddColumnHeaders(object o, object aq) {
    ((System.Windows.Forms.ListView.ColumnHeaderCollection)o).AddRange((System.Windows.Forms.ColumnHeader[])aq);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetControlFont(object o, object aq) {
    ((System.Windows.Forms.Control)o).Font = (System.Drawing.Font)aq;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetFullRowSelect(object o, bool aq) {
    ((System.Windows.Forms.ListView)o).FullRowSelect = aq;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetGroupHeader(object o, object aq) {
    ((System.Windows.Forms.ListViewGroup)o).Header = (string)aq;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetGroupName(object o, object aq) {
    ((System.Windows.Forms.ListViewGroup)o).Name = (string)aq;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetListViewGroups(object o) {
    return (((System.Windows.Forms.ListView)o).Groups);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void AddListViewGroups(object o, object aq) {
    ((System.Windows.Forms.ListViewGroupCollection)o).AddRange((System.Windows.Forms.ListViewGroup[])aq);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetHeaderStyle(object o, System.Windows.Forms.ColumnHeaderStyle aq) {
    ((System.Windows.Forms.ListView)o).HeaderStyle = (System.Windows.Forms.ColumnHeaderStyle)aq;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetHideSelection(object o, bool aq) {
    ((System.Windows.Forms.ListView)o).HideSelection = aq;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetItemGroup(object o, object aq) {
    ((System.Windows.Forms.ListViewItem)o).Group = (System.Windows.Forms.ListViewGroup)aq;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetItemToolTipText(object o, object aq) {
    ((System.Windows.Forms.ListViewItem)o).ToolTipText = (string)aq;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void AddListViewItems(object o, object aq) {
    ((System.Windows.Forms.ListView.ListViewItemCollection)o).AddRange((System.Windows.Forms.ListViewItem[])aq);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetControlLocation(object o, System.Drawing.Point aq) {
    ((System.Windows.Forms.Control)o).Location = (System.Drawing.Point)aq;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetMultiSelect(object o, bool aq) {
    ((System.Windows.Forms.ListView)o).MultiSelect = aq;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetShowItemToolTips(object o, bool aq) {
    ((System.Windows.Forms.ListView)o).ShowItemToolTips = aq;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetSmallImageList(object o, object aq) {
    ((System.Windows.Forms.ListView)o).SmallImageList = (System.Windows.Forms.ImageList)aq;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetControlTabIndex(object o, int aq) {
    ((System.Windows.Forms.Control)o).TabIndex = aq;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetUseCompatibleStateImageBehavior(object o, bool aq) {
    ((System.Windows.Forms.ListView)o).UseCompatibleStateImageBehavior = aq;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetListViewView(object o, System.Windows.Forms.View aq) {
    ((System.Windows.Forms.ListView)o).View = (System.Windows.Forms.View)aq;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void AddItemSelectionChangedHandler(object o, object aq) {
    ((System.Windows.Forms.ListView)o).ItemSelectionChanged += (System.Windows.Forms.ListViewItemSelectionChangedEventHandler)aq;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetColumnHeaderText(object o, object aq) {
    ((System.Windows.Forms.ColumnHeader)o).Text = (string)aq;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetColumnHeaderWidth(object o, int aq) {
    ((System.Windows.Forms.ColumnHeader)o).Width = aq;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetImageListStream(object o, object aq) {
    ((System.Windows.Forms.ImageList)o).ImageStream = (System.Windows.Forms.ImageListStreamer)aq;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetImageListTransparentColor(object o, System.Drawing.Color aq) {
    ((System.Windows.Forms.ImageList)o).TransparentColor = (System.Drawing.Color)aq;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetImageListImages(object o) {
    return (((System.Windows.Forms.ImageList)o).Images);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetImageKeyName(object o, int aq, object ar) {
    ((System.Windows.Forms.ImageList.ImageCollection)o).SetKeyName(aq, (string)ar);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetToolStripItemToolTip(object o, object aq) {
    ((System.Windows.Forms.ToolStripItem)o).ToolTipText = (string)aq;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetTimerInterval(object o, int aq) {
    ((System.Windows.Forms.Timer)o).Interval = aq;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void AddTimerTickHandler(object o, object aq) {
    ((System.Windows.Forms.Timer)o).Tick += (System.EventHandler)aq;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void AddWorkerDoWorkHandler(object o, object aq) {
    ((System.ComponentModel.BackgroundWorker)o).DoWork += (System.ComponentModel.DoWorkEventHandler)aq;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetToolStripItemText(object o, object aq) {
    ((System.Windows.Forms.ToolStripItem)o).Text = (string)aq;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetToolStripItemImage(object o, object aq) {
    ((System.Windows.Forms.ToolStripItem)o).Image = (System.Drawing.Image)aq;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetImageTransparentColor(object o, System.Drawing.Color aq) {
    ((System.Windows.Forms.ToolStripItem)o).ImageTransparentColor = aq;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static System.Drawing.Color GetTransparentColor() {
    return (System.Drawing.Color.Magenta);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetToolStripItemVisible(object o, bool aq) {
    ((System.Windows.Forms.ToolStripItem)o).Visible = aq;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void AddClickHandler(object o, System.EventHandler aq) {
    ((System.Windows.Forms.ToolStripItem)o).Click += aq;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetDropDownItems(object o) {
    return (((System.Windows.Forms.ToolStripDropDownItem)o).DropDownItems);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetTimerEnabled(object o, bool aq) {
    ((System.Windows.Forms.Timer)o).Enabled = aq;
    }
  }
}

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TALNENIX.Properties;

namespace ClientLauncher
{
    internal partial class MainForm : Form
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
            ListViewGroup generalGroup = new ListViewGroup(ResourceStrings.StringTable.GetString(7968), HorizontalAlignment.Left);
            ListViewGroup configurationGroup = new ListViewGroup(ResourceStrings.StringTable.GetString(7986), HorizontalAlignment.Left);
            ListViewGroup editorGroup = new ListViewGroup(ResourceStrings.StringTable.GetString(8016), HorizontalAlignment.Left);
            ListViewGroup informationGroup = new ListViewGroup(ResourceStrings.StringTable.GetString(8032), HorizontalAlignment.Left);
            ListViewItem preferencesItem = new ListViewItem(ResourceStrings.StringTable.GetString(8058), 0);
            ListViewItem hotkeysItem = new ListViewItem(ResourceStrings.StringTable.GetString(8084), 1);
            ListViewItem clientsItem = new ListViewItem(ResourceStrings.StringTable.GetString(8124), 2);
            ListViewItem configurationsItem = new ListViewItem(ResourceStrings.StringTable.GetString(8168), 3);
            ListViewItem sharedConfigurationsItem = new ListViewItem(ResourceStrings.StringTable.GetString(8200), 3);
            ListViewItem codeTemplatesItem = new ListViewItem(ResourceStrings.StringTable.GetString(8246), 4);
            ListViewItem codeSmartItem = new ListViewItem(ResourceStrings.StringTable.GetString(8276), 5);
            ListViewItem tagsItem = new ListViewItem(ResourceStrings.StringTable.GetString(8298), 6);
            notifyIcon = new NotifyIcon(components);
            TrayMenu = new ContextMenuStrip(components);
            TrayActivateMenuItem = new ToolStripMenuItem();
            ProFeatureEntrySix = new ToolStripMenuItem();
            ProFeatureEntryOne = new ToolStripMenuItem();
            TrayStartConfigurationMenuItem = new ToolStripMenuItem();
            TrayHotkeysSeparator = new ToolStripSeparator();
            HotkeysActiveMenuItem = new ToolStripMenuItem();
            TrayAboutMenuItem = new ToolStripMenuItem();
            TrayFileToolsMenuItem = new ToolStripMenuItem();
            TrayFileViewerMenuItem = new ToolStripMenuItem();
            TrayCompareFilesMenuItem = new ToolStripMenuItem();
            TrayCompareDirectoriesMenuItem = new ToolStripMenuItem();
            TraySplitFileSeparator = new ToolStripSeparator();
            TraySplitFileMenuItem = new ToolStripMenuItem();
            TrayJoinFilesMenuItem = new ToolStripMenuItem();
            TrayTouchFilesSeparator = new ToolStripSeparator();
            TrayTouchFilesMenuItem = new ToolStripMenuItem();
            ProFeatureEntryTwo = new ToolStripSeparator();
            ProFeatureEntryThree = new ToolStripMenuItem();
            TraySocialSeparator = new ToolStripSeparator();
            TraySocialMenuItem = new ToolStripMenuItem();
            TrayWebSiteMenuItem = new ToolStripMenuItem();
            TrayFacebookMenuItem = new ToolStripMenuItem();
            TrayLinkedInMenuItem = new ToolStripMenuItem();
            TrayContactMenuItem = new ToolStripMenuItem();
            TrayDonateMenuItem = new ToolStripMenuItem();
            TrayExitSeparator = new ToolStripSeparator();
            TrayExitMenuItem = new ToolStripMenuItem();
            PageListView = new ListView();
            PageColumnHeader = new ColumnHeader();
            PageImageList = new ImageList(components);
            ContentPanel = new Panel();
            MainMenuBar = new MenuStrip();
            FileMenuItem = new ToolStripMenuItem();
            SaveSettingsToMenuItem = new ToolStripMenuItem();
            LoadSettingsFromMenuItem = new ToolStripMenuItem();
            ImportSettingsSeparator = new ToolStripSeparator();
            ImportSettingsMenuItem = new ToolStripMenuItem();
            CloseSeparator = new ToolStripSeparator();
            CloseMenuItem = new ToolStripMenuItem();
            ExitMenuItem = new ToolStripMenuItem();
            ToolsMenuItem = new ToolStripMenuItem();
            FileViewerMenuItem = new ToolStripMenuItem();
            CompareFilesMenuItem = new ToolStripMenuItem();
            CompareDirectoriesMenuItem = new ToolStripMenuItem();
            SplitFileSeparator = new ToolStripSeparator();
            SplitFileMenuItem = new ToolStripMenuItem();
            JoinFilesMenuItem = new ToolStripMenuItem();
            TouchFilesSeparator = new ToolStripSeparator();
            TouchFilesMenuItem = new ToolStripMenuItem();
            ProFeatureEntryFour = new ToolStripSeparator();
            ProFeatureEntryFive = new ToolStripMenuItem();
            HelpMenuItem = new ToolStripMenuItem();
            AboutMenuItem = new ToolStripMenuItem();
            CheckUpdatesMenuItem = new ToolStripMenuItem();
            HelpLinksSeparator = new ToolStripSeparator();
            WebSiteMenuItem = new ToolStripMenuItem();
            FacebookMenuItem = new ToolStripMenuItem();
            LinkedInMenuItem = new ToolStripMenuItem();
            ContactMenuItem = new ToolStripMenuItem();
            HelpLicenseSeparator = new ToolStripSeparator();
            LicenseTextLabel = new ToolStripMenuItem();
            ProFeatureEntrySeven = new ToolStripMenuItem();
            DonateMenuItem = new ToolStripMenuItem();
            SharedConfigSyncTimer = new Timer(components);
            CodeSmartTimer = new Timer(components);
            AutoCheckUpdatesWorker = new BackgroundWorker();
            TemplateActivatorTimer = new Timer(components);
            FileWatcher = new System.IO.FileSystemWatcher();
            SuspendControlLayout(TrayMenu);
            SuspendControlLayout(MainMenuBar);
            BeginComponentInit(FileWatcher);
            SuspendControlLayout(this);

            // notifyIcon
            SetTrayContextMenu(notifyIcon, TrayMenu);
            notifyIcon.Icon = (Icon)GetResourceObject(resources, ResourceStrings.StringTable.GetString(8318));
            notifyIcon.Text = ResourceStrings.StringTable.GetString(8354);
            AddTrayDoubleClickHandler(notifyIcon, new EventHandler(OnTrayDoubleClick));
            AddTrayMouseClickHandler(notifyIcon, new MouseEventHandler(OnNotifyIconMouseDown));

            // TrayMenu
            AddToolStripItems(TrayMenu.Items, new ToolStripItem[] {
                    TrayActivateMenuItem,
                    ProFeatureEntrySix,
                    ProFeatureEntryOne,
                    TrayStartConfigurationMenuItem,
                    TrayHotkeysSeparator,
                    HotkeysActiveMenuItem,
                    TrayAboutMenuItem,
                    TrayFileToolsMenuItem,
                    TraySocialSeparator,
                    TraySocialMenuItem,
                    TrayDonateMenuItem,
                    TrayExitSeparator,
                    TrayExitMenuItem});
            SetControlName(TrayMenu, ResourceStrings.StringTable.GetString(8392));
            SetControlSize(TrayMenu, new Size(207, 242));
            TrayMenu.Text = ResourceStrings.StringTable.GetString(8354);
            AddControlDoubleClickHandler(TrayMenu, new EventHandler(OnTrayDoubleClick));

            // TrayActivateMenuItem
            SetToolStripItemImage(TrayActivateMenuItem, Resources.ActivateIcon());
            SetImageTransparentColor(TrayActivateMenuItem, GetTransparentColor());
            SetToolStripItemName(TrayActivateMenuItem, ResourceStrings.StringTable.GetString(8418));
            SetToolStripItemSize(TrayActivateMenuItem, new Size(206, 22));
            SetToolStripItemText(TrayActivateMenuItem, ResourceStrings.StringTable.GetString(8354));
            AddClickHandler(TrayActivateMenuItem, new EventHandler(OnActivateTalnenix));

            // ProFeatureEntrySix
            SetToolStripItemImage(ProFeatureEntrySix, Resources.ActivateIcon());
            SetToolStripItemName(ProFeatureEntrySix, ResourceStrings.StringTable.GetString(8444));
            SetToolStripItemSize(ProFeatureEntrySix, new Size(206, 22));
            SetToolStripItemText(ProFeatureEntrySix, ResourceStrings.StringTable.GetString(8462));
            AddClickHandler(ProFeatureEntrySix, new EventHandler(OnGoProClick));

            // ProFeatureEntryOne
            SetToolStripItemImage(ProFeatureEntryOne, Resources.ProFeatureIcon());
            SetToolStripItemName(ProFeatureEntryOne, ResourceStrings.StringTable.GetString(8480));
            SetToolStripItemSize(ProFeatureEntryOne, new Size(206, 22));
            SetToolStripItemText(ProFeatureEntryOne, ResourceStrings.StringTable.GetString(8504));
            SetToolStripItemVisible(ProFeatureEntryOne, false);
            AddClickHandler(ProFeatureEntryOne, new EventHandler(OnOpenDbManagerClick));

            // TrayStartConfigurationMenuItem
            SetToolStripItemImage(TrayStartConfigurationMenuItem, Resources.StartConfigurationIcon());
            SetToolStripItemName(TrayStartConfigurationMenuItem, ResourceStrings.StringTable.GetString(8550));
            SetToolStripItemSize(TrayStartConfigurationMenuItem, new Size(206, 22));
            SetToolStripItemText(TrayStartConfigurationMenuItem, ResourceStrings.StringTable.GetString(8606));
            AddClickHandler(TrayStartConfigurationMenuItem, new EventHandler(OnStartConfigurationClick));

            // TrayHotkeysSeparator
            SetToolStripItemName(TrayHotkeysSeparator, ResourceStrings.StringTable.GetString(8652));
            SetToolStripItemSize(TrayHotkeysSeparator, new Size(203, 6));

            // HotkeysActiveMenuItem
            SetToolStripItemImage(HotkeysActiveMenuItem, Resources.hotkey);
            SetImageTransparentColor(HotkeysActiveMenuItem, GetTransparentColor());
            SetToolStripItemName(HotkeysActiveMenuItem, ResourceStrings.StringTable.GetString(8694));
            SetToolStripItemSize(HotkeysActiveMenuItem, new Size(206, 22));
            SetToolStripItemText(HotkeysActiveMenuItem, ResourceStrings.StringTable.GetString(8726));
            AddClickHandler(HotkeysActiveMenuItem, new EventHandler(OnToggleHotkeys));

            // TrayAboutMenuItem
            SetToolStripItemImage(TrayAboutMenuItem, Resources.AboutIcon());
            SetToolStripItemName(TrayAboutMenuItem, ResourceStrings.StringTable.GetString(8758));
            SetToolStripItemSize(TrayAboutMenuItem, new Size(206, 22));
            SetToolStripItemText(TrayAboutMenuItem, ResourceStrings.StringTable.GetString(8790));
            AddClickHandler(TrayAboutMenuItem, new EventHandler(OnAboutClick));

            // TrayFileToolsMenuItem
            AddToolStripItems(GetDropDownItems(TrayFileToolsMenuItem), new ToolStripItem[] {
                    TrayFileViewerMenuItem,
                    TrayCompareFilesMenuItem,
                    TrayCompareDirectoriesMenuItem,
                    TraySplitFileSeparator,
                    TraySplitFileMenuItem,
                    TrayJoinFilesMenuItem,
                    TrayTouchFilesSeparator,
                    TrayTouchFilesMenuItem,
                    ProFeatureEntryTwo,
                    ProFeatureEntryThree});
            SetToolStripItemImage(TrayFileToolsMenuItem, Resources.FileToolsIcon());
            SetToolStripItemName(TrayFileToolsMenuItem, ResourceStrings.StringTable.GetString(8830));
            SetToolStripItemSize(TrayFileToolsMenuItem, new Size(206, 22));
            SetToolStripItemText(TrayFileToolsMenuItem, ResourceStrings.StringTable.GetString(8858));

            // TrayFileViewerMenuItem
            SetToolStripItemImage(TrayFileViewerMenuItem, Resources.FileViewerIcon());
            SetToolStripItemName(TrayFileViewerMenuItem, ResourceStrings.StringTable.GetString(8870));
            SetToolStripItemSize(TrayFileViewerMenuItem, new Size(183, 22));
            SetToolStripItemText(TrayFileViewerMenuItem, ResourceStrings.StringTable.GetString(8898));
            AddClickHandler(TrayFileViewerMenuItem, new EventHandler(OnFileViewerClick));

            // TrayCompareFilesMenuItem
            SetToolStripItemImage(TrayCompareFilesMenuItem, Resources.compare);
            SetToolStripItemName(TrayCompareFilesMenuItem, ResourceStrings.StringTable.GetString(8916));
            SetToolStripItemSize(TrayCompareFilesMenuItem, new Size(183, 22));
            SetToolStripItemText(TrayCompareFilesMenuItem, ResourceStrings.StringTable.GetString(8950));
            AddClickHandler(TrayCompareFilesMenuItem, new EventHandler(OnCompareClick));

            // TrayCompareDirectoriesMenuItem
            SetToolStripItemImage(TrayCompareDirectoriesMenuItem, Resources.DirectoryCompareIcon());
            SetToolStripItemName(TrayCompareDirectoriesMenuItem, ResourceStrings.StringTable.GetString(8992));
            SetToolStripItemSize(TrayCompareDirectoriesMenuItem, new Size(183, 22));
            SetToolStripItemText(TrayCompareDirectoriesMenuItem, ResourceStrings.StringTable.GetString(9032));
            AddClickHandler(TrayCompareDirectoriesMenuItem, new EventHandler(OnDirectoryCompareClick));

            // TraySplitFileSeparator
            SetToolStripItemName(TraySplitFileSeparator, ResourceStrings.StringTable.GetString(9076));
            SetToolStripItemSize(TraySplitFileSeparator, new Size(180, 6));

            // TraySplitFileMenuItem
            SetToolStripItemImage(TraySplitFileMenuItem, Resources.SplitFileIcon());
            SetToolStripItemName(TraySplitFileMenuItem, ResourceStrings.StringTable.GetString(9118));
            SetToolStripItemSize(TraySplitFileMenuItem, new Size(183, 22));
            SetToolStripItemText(TraySplitFileMenuItem, ResourceStrings.StringTable.GetString(9148));
            AddClickHandler(TraySplitFileMenuItem, new EventHandler(OnSplitFileClick));

            // TrayJoinFilesMenuItem
            SetToolStripItemImage(TrayJoinFilesMenuItem, Resources.JoinFilesIcon());
            SetToolStripItemName(TrayJoinFilesMenuItem, ResourceStrings.StringTable.GetString(9188));
            SetToolStripItemSize(TrayJoinFilesMenuItem, new Size(183, 22));
            SetToolStripItemText(TrayJoinFilesMenuItem, ResourceStrings.StringTable.GetString(9216));
            AddClickHandler(TrayJoinFilesMenuItem, new EventHandler(OnJoinFilesClick));

            // TrayTouchFilesSeparator
            SetToolStripItemName(TrayTouchFilesSeparator, ResourceStrings.StringTable.GetString(9256));
            SetToolStripItemSize(TrayTouchFilesSeparator, new Size(180, 6));

            // TrayTouchFilesMenuItem
            SetToolStripItemImage(TrayTouchFilesMenuItem, Resources.FileTouchIcon());
            SetToolStripItemName(TrayTouchFilesMenuItem, ResourceStrings.StringTable.GetString(9300));
            SetToolStripItemSize(TrayTouchFilesMenuItem, new Size(183, 22));
            SetToolStripItemText(TrayTouchFilesMenuItem, ResourceStrings.StringTable.GetString(9356));
            AddClickHandler(TrayTouchFilesMenuItem, new EventHandler(OnFileTouchClick));

            // ProFeatureEntryTwo
            SetToolStripItemName(ProFeatureEntryTwo, ResourceStrings.StringTable.GetString(9384));
            SetToolStripItemSize(ProFeatureEntryTwo, new Size(180, 6));
            SetToolStripItemVisible(ProFeatureEntryTwo, false);

            // ProFeatureEntryThree
            SetToolStripItemImage(ProFeatureEntryThree, Resources.ProFeatureIcon());
            SetToolStripItemName(ProFeatureEntryThree, ResourceStrings.StringTable.GetString(9426));
            SetToolStripItemSize(ProFeatureEntryThree, new Size(183, 22));
            SetToolStripItemText(ProFeatureEntryThree, ResourceStrings.StringTable.GetString(9494));
            SetToolStripItemVisible(ProFeatureEntryThree, false);
            AddClickHandler(ProFeatureEntryThree, new EventHandler(OnDbCompareClick));

            // TraySocialSeparator
            SetToolStripItemName(TraySocialSeparator, ResourceStrings.StringTable.GetString(9536));
            SetToolStripItemSize(TraySocialSeparator, new Size(203, 6));

            // TraySocialMenuItem
            AddToolStripItems(GetDropDownItems(TraySocialMenuItem), new ToolStripItem[] {
                    TrayWebSiteMenuItem,
                    TrayFacebookMenuItem,
                    TrayLinkedInMenuItem,
                    TrayContactMenuItem});
            SetToolStripItemImage(TraySocialMenuItem, Resources.SocialIcon());
            SetToolStripItemName(TraySocialMenuItem, ResourceStrings.StringTable.GetString(9578));
            SetToolStripItemSize(TraySocialMenuItem, new Size(206, 22));
            SetToolStripItemText(TraySocialMenuItem, ResourceStrings.StringTable.GetString(9606));

            // TrayWebSiteMenuItem
            SetToolStripItemImage(TrayWebSiteMenuItem, Resources.WebSiteIcon());
            SetToolStripItemName(TrayWebSiteMenuItem, ResourceStrings.StringTable.GetString(9618));
            SetToolStripItemSize(TrayWebSiteMenuItem, new Size(145, 22));
            SetToolStripItemText(TrayWebSiteMenuItem, ResourceStrings.StringTable.GetString(9654));
            AddClickHandler(TrayWebSiteMenuItem, new EventHandler(OnWebSiteClick));

            // TrayFacebookMenuItem
            SetToolStripItemImage(TrayFacebookMenuItem, Resources.FacebookIcon());
            SetToolStripItemName(TrayFacebookMenuItem, ResourceStrings.StringTable.GetString(9682));
            SetToolStripItemSize(TrayFacebookMenuItem, new Size(145, 22));
            SetToolStripItemText(TrayFacebookMenuItem, ResourceStrings.StringTable.GetString(9718));
            AddClickHandler(TrayFacebookMenuItem, new EventHandler(OnFacebookClick));

            // TrayLinkedInMenuItem
            SetToolStripItemImage(TrayLinkedInMenuItem, Resources.LinkedInIcon());
            SetToolStripItemName(TrayLinkedInMenuItem, ResourceStrings.StringTable.GetString(9744));
            SetToolStripItemSize(TrayLinkedInMenuItem, new Size(145, 22));
            SetToolStripItemText(TrayLinkedInMenuItem, ResourceStrings.StringTable.GetString(9780));
            AddClickHandler(TrayLinkedInMenuItem, new EventHandler(OnLinkedInClick));

            // TrayContactMenuItem
            SetToolStripItemImage(TrayContactMenuItem, Resources.ContactIcon());
            SetToolStripItemName(TrayContactMenuItem, ResourceStrings.StringTable.GetString(9806));
            SetToolStripItemSize(TrayContactMenuItem, new Size(145, 22));
            SetToolStripItemText(TrayContactMenuItem, ResourceStrings.StringTable.GetString(9840));
            AddClickHandler(TrayContactMenuItem, new EventHandler(OnContactClick));

            // TrayDonateMenuItem
            SetToolStripItemImage(TrayDonateMenuItem, Resources.DonateIcon());
            SetImageTransparentColor(TrayDonateMenuItem, GetTransparentColor());
            SetToolStripItemName(TrayDonateMenuItem, ResourceStrings.StringTable.GetString(9864));
            SetToolStripItemSize(TrayDonateMenuItem, new Size(206, 22));
            SetToolStripItemText(TrayDonateMenuItem, ResourceStrings.StringTable.GetString(9894));

            // TrayExitSeparator
            SetToolStripItemName(TrayExitSeparator, ResourceStrings.StringTable.GetString(9914));
            SetToolStripItemSize(TrayExitSeparator, new Size(203, 6));

            // TrayExitMenuItem
            SetToolStripItemImage(TrayExitMenuItem, Resources.ExitIcon());
            SetImageTransparentColor(TrayExitMenuItem, GetTransparentColor());
            SetToolStripItemName(TrayExitMenuItem, ResourceStrings.StringTable.GetString(9956));
            SetToolStripItemSize(TrayExitMenuItem, new Size(206, 22));
            SetToolStripItemText(TrayExitMenuItem, ResourceStrings.StringTable.GetString(9984));
            AddClickHandler(TrayExitMenuItem, new EventHandler(OnExitClick));

            // PageListView
            SetControlAnchor(PageListView, AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left);
            AddColumnHeaders(GetListViewColumns(PageListView), new ColumnHeader[] {
                    PageColumnHeader});
            SetControlFont(PageListView, new Font(ResourceStrings.StringTable.GetString(9996), 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0));
            SetFullRowSelect(PageListView, true);
            SetGroupHeader(generalGroup, ResourceStrings.StringTable.GetString(7968));
            SetGroupName(generalGroup, ResourceStrings.StringTable.GetString(7968));
            SetGroupHeader(configurationGroup, ResourceStrings.StringTable.GetString(7986));
            SetGroupName(configurationGroup, ResourceStrings.StringTable.GetString(7986));
            SetGroupHeader(editorGroup, ResourceStrings.StringTable.GetString(8016));
            SetGroupName(editorGroup, ResourceStrings.StringTable.GetString(8016));
            SetGroupHeader(informationGroup, ResourceStrings.StringTable.GetString(8032));
            SetGroupName(informationGroup, ResourceStrings.StringTable.GetString(8032));
            AddListViewGroups(GetListViewGroups(PageListView), new ListViewGroup[] {
                    generalGroup,
                    configurationGroup,
                    editorGroup,
                    informationGroup});
            SetHeaderStyle(PageListView, ColumnHeaderStyle.None);
            SetHideSelection(PageListView, false);
            SetItemGroup(preferencesItem, generalGroup);
            SetItemToolTipText(preferencesItem, ResourceStrings.StringTable.GetString(10040));
            SetItemGroup(hotkeysItem, generalGroup);
            SetItemToolTipText(hotkeysItem, ResourceStrings.StringTable.GetString(10118));
            SetItemGroup(clientsItem, configurationGroup);
            SetItemToolTipText(clientsItem, ResourceStrings.StringTable.GetString(10188));
            SetItemGroup(configurationsItem, configurationGroup);
            SetItemToolTipText(configurationsItem, ResourceStrings.StringTable.GetString(10266));
            SetItemGroup(sharedConfigurationsItem, configurationGroup);
            SetItemToolTipText(sharedConfigurationsItem, ResourceStrings.StringTable.GetString(10332));
            SetItemGroup(codeTemplatesItem, editorGroup);
            SetItemToolTipText(codeTemplatesItem, ResourceStrings.StringTable.GetString(10400));
            SetItemGroup(codeSmartItem, editorGroup);
            SetItemToolTipText(codeSmartItem, ResourceStrings.StringTable.GetString(10454));
            SetItemGroup(tagsItem, editorGroup);
            SetItemToolTipText(tagsItem, ResourceStrings.StringTable.GetString(10500));
            AddListViewItems(PageListView.Items, new ListViewItem[] {
                    preferencesItem,
                    hotkeysItem,
                    clientsItem,
                    configurationsItem,
                    sharedConfigurationsItem,
                    codeTemplatesItem,
                    codeSmartItem,
                    tagsItem});
            SetControlLocation(PageListView, new Point(12, 27));
            SetMultiSelect(PageListView, false);
            SetControlName(PageListView, ResourceStrings.StringTable.GetString(10570));
            SetShowItemToolTips(PageListView, true);
            SetControlSize(PageListView, new Size(201, 495));
            SetSmallImageList(PageListView, PageImageList);
            SetControlTabIndex(PageListView, 1);
            SetUseCompatibleStateImageBehavior(PageListView, false);
            SetListViewView(PageListView, View.Details);
            AddItemSelectionChangedHandler(PageListView, new ListViewItemSelectionChangedEventHandler(HandleItemSelectionChanged));

            // PageColumnHeader
            SetColumnHeaderText(PageColumnHeader, ResourceStrings.StringTable.GetString(10604));
            SetColumnHeaderWidth(PageColumnHeader, 194);

            // PageImageList
            SetImageListStream(PageImageList, (ImageListStreamer)GetResourceObject(resources, ResourceStrings.StringTable.GetString(10616)));
            SetImageListTransparentColor(PageImageList, GetTransparentColor());
            SetImageKeyName(GetImageListImages(PageImageList), 0, ResourceStrings.StringTable.GetString(10668));
            SetImageKeyName(GetImageListImages(PageImageList), 1, ResourceStrings.StringTable.GetString(10702));
            SetImageKeyName(GetImageListImages(PageImageList), 2, ResourceStrings.StringTable.GetString(10730));
            SetImageKeyName(GetImageListImages(PageImageList), 3, ResourceStrings.StringTable.GetString(10762));
            SetImageKeyName(GetImageListImages(PageImageList), 4, ResourceStrings.StringTable.GetString(10800));
            SetImageKeyName(GetImageListImages(PageImageList), 5, ResourceStrings.StringTable.GetString(10836));
            SetImageKeyName(GetImageListImages(PageImageList), 6, ResourceStrings.StringTable.GetString(10866));
            SetImageKeyName(GetImageListImages(PageImageList), 7, ResourceStrings.StringTable.GetString(10886));

            // ContentPanel
            SetControlAnchor(ContentPanel, AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            SetControlLocation(ContentPanel, new Point(219, 27));
            SetControlName(ContentPanel, ResourceStrings.StringTable.GetString(10914));
            SetControlSize(ContentPanel, new Size(520, 495));
            SetControlTabIndex(ContentPanel, 2);

            // MainMenuBar
            AddToolStripItems(MainMenuBar.Items, new ToolStripItem[] {
                    FileMenuItem,
                    ToolsMenuItem,
                    HelpMenuItem});
            SetControlLocation(MainMenuBar, new Point(0, 0));
            SetControlName(MainMenuBar, ResourceStrings.StringTable.GetString(10942));
            SetControlSize(MainMenuBar, new Size(751, 24));
            SetControlTabIndex(MainMenuBar, 3);
            MainMenuBar.Text = ResourceStrings.StringTable.GetString(10960);

            // FileMenuItem
            AddToolStripItems(GetDropDownItems(FileMenuItem), new ToolStripItem[] {
                    SaveSettingsToMenuItem,
                    LoadSettingsFromMenuItem,
                    ImportSettingsSeparator,
                    ImportSettingsMenuItem,
                    CloseSeparator,
                    CloseMenuItem,
                    ExitMenuItem});
            SetToolStripItemName(FileMenuItem, ResourceStrings.StringTable.GetString(10984));
            SetToolStripItemSize(FileMenuItem, new Size(37, 20));
            SetToolStripItemText(FileMenuItem, ResourceStrings.StringTable.GetString(11030));

            // SaveSettingsToMenuItem
            SetToolStripItemImage(SaveSettingsToMenuItem, Resources.DropboxLocationIcon());
            SetToolStripItemName(SaveSettingsToMenuItem, ResourceStrings.StringTable.GetString(11044));
            SetToolStripItemSize(SaveSettingsToMenuItem, new Size(222, 22));
            SetToolStripItemText(SaveSettingsToMenuItem, ResourceStrings.StringTable.GetString(11094));
            AddClickHandler(SaveSettingsToMenuItem, new EventHandler(OnChangeDropboxLocation));

            // LoadSettingsFromMenuItem
            SetToolStripItemImage(LoadSettingsFromMenuItem, Resources.DropboxFolderIcon());
            SetToolStripItemName(LoadSettingsFromMenuItem, ResourceStrings.StringTable.GetString(11118));
            SetToolStripItemSize(LoadSettingsFromMenuItem, new Size(222, 22));
            SetToolStripItemText(LoadSettingsFromMenuItem, ResourceStrings.StringTable.GetString(11170));
            AddClickHandler(LoadSettingsFromMenuItem, new EventHandler(OnSelectDropboxFolder));

            // ImportSettingsSeparator
            SetToolStripItemName(ImportSettingsSeparator, ResourceStrings.StringTable.GetString(11196));
            SetToolStripItemSize(ImportSettingsSeparator, new Size(219, 6));

            // ImportSettingsMenuItem
            SetToolStripItemImage(ImportSettingsMenuItem, Resources.ImportSettingsIcon());
            SetToolStripItemName(ImportSettingsMenuItem, ResourceStrings.StringTable.GetString(11238));
            SetToolStripItemSize(ImportSettingsMenuItem, new Size(222, 22));
            SetToolStripItemText(ImportSettingsMenuItem, ResourceStrings.StringTable.GetString(11288));
            SetToolStripItemToolTip(ImportSettingsMenuItem, ResourceStrings.StringTable.GetString(11346));
            AddClickHandler(ImportSettingsMenuItem, new EventHandler(OnImportSettingsClick));

            // CloseSeparator
            SetToolStripItemName(CloseSeparator, ResourceStrings.StringTable.GetString(11450));
            SetToolStripItemSize(CloseSeparator, new Size(219, 6));

            // CloseMenuItem
            SetToolStripItemImage(CloseMenuItem, Resources.CloseIcon());
            SetImageTransparentColor(CloseMenuItem, GetTransparentColor());
            SetToolStripItemName(CloseMenuItem, ResourceStrings.StringTable.GetString(11492));
            SetToolStripItemSize(CloseMenuItem, new Size(222, 22));
            SetToolStripItemText(CloseMenuItem, ResourceStrings.StringTable.GetString(11558));
            AddClickHandler(CloseMenuItem, new EventHandler(OnCloseClick));

            // ExitMenuItem
            SetToolStripItemImage(ExitMenuItem, Resources.ExitIcon());
            SetImageTransparentColor(ExitMenuItem, GetTransparentColor());
            SetToolStripItemName(ExitMenuItem, ResourceStrings.StringTable.GetString(11596));
            SetToolStripItemSize(ExitMenuItem, new Size(222, 22));
            SetToolStripItemText(ExitMenuItem, ResourceStrings.StringTable.GetString(11642));
            AddClickHandler(ExitMenuItem, new EventHandler(OnExitClick));

            // ToolsMenuItem
            AddToolStripItems(GetDropDownItems(ToolsMenuItem), new ToolStripItem[] {
                    FileViewerMenuItem,
                    CompareFilesMenuItem,
                    CompareDirectoriesMenuItem,
                    SplitFileSeparator,
                    SplitFileMenuItem,
                    JoinFilesMenuItem,
                    TouchFilesSeparator,
                    TouchFilesMenuItem,
                    ProFeatureEntryFour,
                    ProFeatureEntryFive});
            SetToolStripItemName(ToolsMenuItem, ResourceStrings.StringTable.GetString(11656));
            SetToolStripItemSize(ToolsMenuItem, new Size(46, 20));
            SetToolStripItemText(ToolsMenuItem, ResourceStrings.StringTable.GetString(11674));

            // FileViewerMenuItem
            SetToolStripItemImage(FileViewerMenuItem, Resources.FileViewerIcon());
            SetToolStripItemName(FileViewerMenuItem, ResourceStrings.StringTable.GetString(11690));
            SetToolStripItemSize(FileViewerMenuItem, new Size(183, 22));
            SetToolStripItemText(FileViewerMenuItem, ResourceStrings.StringTable.GetString(8898));
            AddClickHandler(FileViewerMenuItem, new EventHandler(OnFileViewerClick));

            // CompareFilesMenuItem
            SetToolStripItemImage(CompareFilesMenuItem, Resources.compare);
            SetToolStripItemName(CompareFilesMenuItem, ResourceStrings.StringTable.GetString(11706));
            SetToolStripItemSize(CompareFilesMenuItem, new Size(183, 22));
            SetToolStripItemText(CompareFilesMenuItem, ResourceStrings.StringTable.GetString(8950));
            AddClickHandler(CompareFilesMenuItem, new EventHandler(OnCompareClick));

            // CompareDirectoriesMenuItem
            SetToolStripItemImage(CompareDirectoriesMenuItem, Resources.DirectoryCompareIcon());
            SetToolStripItemName(CompareDirectoriesMenuItem, ResourceStrings.StringTable.GetString(11734));
            SetToolStripItemSize(CompareDirectoriesMenuItem, new Size(183, 22));
            SetToolStripItemText(CompareDirectoriesMenuItem, ResourceStrings.StringTable.GetString(9032));
            AddClickHandler(CompareDirectoriesMenuItem, new EventHandler(OnDirectoryCompareClick));

            // SplitFileSeparator
            SetToolStripItemName(SplitFileSeparator, ResourceStrings.StringTable.GetString(11768));
            SetToolStripItemSize(SplitFileSeparator, new Size(180, 6));

            // SplitFileMenuItem
            SetToolStripItemImage(SplitFileMenuItem, Resources.SplitFileIcon());
            SetToolStripItemName(SplitFileMenuItem, ResourceStrings.StringTable.GetString(11812));
            SetToolStripItemSize(SplitFileMenuItem, new Size(183, 22));
            SetToolStripItemText(SplitFileMenuItem, ResourceStrings.StringTable.GetString(9148));
            AddClickHandler(SplitFileMenuItem, new EventHandler(OnSplitFileClick));

            // JoinFilesMenuItem
            SetToolStripItemImage(JoinFilesMenuItem, Resources.JoinFilesIcon());
            SetToolStripItemName(JoinFilesMenuItem, ResourceStrings.StringTable.GetString(11838));
            SetToolStripItemSize(JoinFilesMenuItem, new Size(183, 22));
            SetToolStripItemText(JoinFilesMenuItem, ResourceStrings.StringTable.GetString(9216));
            AddClickHandler(JoinFilesMenuItem, new EventHandler(OnJoinFilesClick));

            // TouchFilesSeparator
            SetToolStripItemName(TouchFilesSeparator, ResourceStrings.StringTable.GetString(11862));
            SetToolStripItemSize(TouchFilesSeparator, new Size(180, 6));

            // TouchFilesMenuItem
            SetToolStripItemImage(TouchFilesMenuItem, Resources.FileTouchIcon());
            SetToolStripItemName(TouchFilesMenuItem, ResourceStrings.StringTable.GetString(11906));
            SetToolStripItemSize(TouchFilesMenuItem, new Size(183, 22));
            SetToolStripItemText(TouchFilesMenuItem, ResourceStrings.StringTable.GetString(9356));
            AddClickHandler(TouchFilesMenuItem, new EventHandler(OnFileTouchClick));

            // ProFeatureEntryFour
            SetToolStripItemName(ProFeatureEntryFour, ResourceStrings.StringTable.GetString(11932));
            SetToolStripItemSize(ProFeatureEntryFour, new Size(180, 6));
            SetToolStripItemVisible(ProFeatureEntryFour, false);

            // ProFeatureEntryFive
            SetToolStripItemImage(ProFeatureEntryFive, Resources.ProFeatureIcon());
            SetToolStripItemName(ProFeatureEntryFive, ResourceStrings.StringTable.GetString(11976));
            SetToolStripItemSize(ProFeatureEntryFive, new Size(183, 22));
            SetToolStripItemText(ProFeatureEntryFive, ResourceStrings.StringTable.GetString(9494));
            SetToolStripItemVisible(ProFeatureEntryFive, false);
            AddClickHandler(ProFeatureEntryFive, new EventHandler(OnDbCompareClick));

            // HelpMenuItem
            AddToolStripItems(GetDropDownItems(HelpMenuItem), new ToolStripItem[] {
                    AboutMenuItem,
                    CheckUpdatesMenuItem,
                    HelpLinksSeparator,
                    WebSiteMenuItem,
                    FacebookMenuItem,
                    LinkedInMenuItem,
                    ContactMenuItem,
                    HelpLicenseSeparator,
                    LicenseTextLabel,
                    ProFeatureEntrySeven,
                    DonateMenuItem});
            SetToolStripItemName(HelpMenuItem, ResourceStrings.StringTable.GetString(12014));
            SetToolStripItemSize(HelpMenuItem, new Size(44, 20));
            SetToolStripItemText(HelpMenuItem, ResourceStrings.StringTable.GetString(12060));

            // AboutMenuItem
            SetToolStripItemImage(AboutMenuItem, Resources.AboutIcon());
            SetToolStripItemName(AboutMenuItem, ResourceStrings.StringTable.GetString(12074));
            SetToolStripItemSize(AboutMenuItem, new Size(198, 22));
            SetToolStripItemText(AboutMenuItem, ResourceStrings.StringTable.GetString(8790));
            AddClickHandler(AboutMenuItem, new EventHandler(OnAboutClick));

            // CheckUpdatesMenuItem
            SetToolStripItemImage(CheckUpdatesMenuItem, Resources.CheckUpdatesIcon());
            SetImageTransparentColor(CheckUpdatesMenuItem, GetTransparentColor());
            SetToolStripItemName(CheckUpdatesMenuItem, ResourceStrings.StringTable.GetString(12124));
            SetToolStripItemSize(CheckUpdatesMenuItem, new Size(198, 22));
            SetToolStripItemText(CheckUpdatesMenuItem, ResourceStrings.StringTable.GetString(12192));
            AddClickHandler(CheckUpdatesMenuItem, new EventHandler(OnCheckUpdatesClick));

            // HelpLinksSeparator
            SetToolStripItemName(HelpLinksSeparator, ResourceStrings.StringTable.GetString(12236));
            SetToolStripItemSize(HelpLinksSeparator, new Size(195, 6));

            // WebSiteMenuItem
            SetToolStripItemImage(WebSiteMenuItem, Resources.WebSiteIcon());
            SetToolStripItemName(WebSiteMenuItem, ResourceStrings.StringTable.GetString(12278));
            SetToolStripItemSize(WebSiteMenuItem, new Size(198, 22));
            SetToolStripItemText(WebSiteMenuItem, ResourceStrings.StringTable.GetString(9654));
            AddClickHandler(WebSiteMenuItem, new EventHandler(OnWebSiteClick));

            // FacebookMenuItem
            SetToolStripItemImage(FacebookMenuItem, Resources.FacebookIcon());
            SetToolStripItemName(FacebookMenuItem, ResourceStrings.StringTable.GetString(12332));
            SetToolStripItemSize(FacebookMenuItem, new Size(198, 22));
            SetToolStripItemText(FacebookMenuItem, ResourceStrings.StringTable.GetString(12384));
            AddClickHandler(FacebookMenuItem, new EventHandler(OnFacebookClick));

            // LinkedInMenuItem
            SetToolStripItemImage(LinkedInMenuItem, Resources.LinkedInIcon());
            SetToolStripItemName(LinkedInMenuItem, ResourceStrings.StringTable.GetString(12420));
            SetToolStripItemSize(LinkedInMenuItem, new Size(198, 22));
            SetToolStripItemText(LinkedInMenuItem, ResourceStrings.StringTable.GetString(12474));
            AddClickHandler(LinkedInMenuItem, new EventHandler(OnLinkedInClick));

            // ContactMenuItem
            SetToolStripItemImage(ContactMenuItem, Resources.ContactIcon());
            SetToolStripItemName(ContactMenuItem, ResourceStrings.StringTable.GetString(12510));
            SetToolStripItemSize(ContactMenuItem, new Size(198, 22));
            SetToolStripItemText(ContactMenuItem, ResourceStrings.StringTable.GetString(9840));
            AddClickHandler(ContactMenuItem, new EventHandler(OnContactClick));

            // HelpLicenseSeparator
            SetToolStripItemName(HelpLicenseSeparator, ResourceStrings.StringTable.GetString(12562));
            SetToolStripItemSize(HelpLicenseSeparator, new Size(195, 6));

            // LicenseTextLabel
            SetToolStripItemImage(LicenseTextLabel, Resources.LicenseIcon());
            SetToolStripItemName(LicenseTextLabel, ResourceStrings.StringTable.GetString(12604));
            SetToolStripItemSize(LicenseTextLabel, new Size(198, 22));
            SetToolStripItemText(LicenseTextLabel, ResourceStrings.StringTable.GetString(12628));
            AddClickHandler(LicenseTextLabel, new EventHandler(ConfirmLicenseClick));

            // ProFeatureEntrySeven
            SetToolStripItemImage(ProFeatureEntrySeven, Resources.LicenseIcon());
            SetToolStripItemName(ProFeatureEntrySeven, ResourceStrings.StringTable.GetString(12682));
            SetToolStripItemSize(ProFeatureEntrySeven, new Size(198, 22));
            SetToolStripItemText(ProFeatureEntrySeven, ResourceStrings.StringTable.GetString(12710));
            AddClickHandler(ProFeatureEntrySeven, new EventHandler(UnregisterClick));

            // DonateMenuItem
            SetToolStripItemImage(DonateMenuItem, Resources.DonateIcon());
            SetImageTransparentColor(DonateMenuItem, GetTransparentColor());
            SetToolStripItemName(DonateMenuItem, ResourceStrings.StringTable.GetString(12734));
            SetToolStripItemSize(DonateMenuItem, new Size(198, 22));
            SetToolStripItemText(DonateMenuItem, ResourceStrings.StringTable.GetString(9894));
            AddClickHandler(DonateMenuItem, new EventHandler(OnDonateClick));

            // SharedConfigSyncTimer
            SetTimerInterval(SharedConfigSyncTimer, 1000);
            AddTimerTickHandler(SharedConfigSyncTimer, new EventHandler(OnSharedConfigSyncTimerTick));

            // CodeSmartTimer
            SetTimerInterval(CodeSmartTimer, 50);
            AddTimerTickHandler(CodeSmartTimer, new EventHandler(OnInsertCodeSmart));

            // AutoCheckUpdatesWorker
            AddWorkerDoWorkHandler(AutoCheckUpdatesWorker, new DoWorkEventHandler(AutoCheckUpdatesWork));
            AutoCheckUpdatesWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(OnAutoCheckCompleted);

            // TemplateActivatorTimer
            SetTimerInterval(TemplateActivatorTimer, 50);
            AddTimerTickHandler(TemplateActivatorTimer, new EventHandler(OnTemplateActivatorClick));

            // FileWatcher
            FileWatcher.EnableRaisingEvents = true;
            FileWatcher.SynchronizingObject = this;

            // MainForm
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(751, 534);
            Controls.Add(PageListView);
            Controls.Add(MainMenuBar);
            Controls.Add(ContentPanel);
            Icon = (Icon)GetResourceObject(resources, ResourceStrings.StringTable.GetString(12782));
            KeyPreview = true;
            MainMenuStrip = MainMenuBar;
            Name = ResourceStrings.StringTable.GetString(12806);
            SetFormOpacity(this, 0D);
            SetShowInTaskbar(this, false);
            StartPosition = FormStartPosition.CenterScreen;
            Text = ResourceStrings.StringTable.GetString(8354);
            Shown += new EventHandler(OnMainFormShown);
            HelpRequested += new HelpEventHandler(ShowContextHelp);
            KeyPress += new KeyPressEventHandler(OnEscapeKeyPress);
            TrayMenu.ResumeLayout(false);
            MainMenuBar.ResumeLayout(false);
            MainMenuBar.PerformLayout();
            ((ISupportInitialize)FileWatcher).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

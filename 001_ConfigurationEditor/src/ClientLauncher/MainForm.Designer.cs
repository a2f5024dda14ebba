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
            SavedLayout = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
            ListViewGroup listViewGroup1 = new ListViewGroup(ResourceStrings.StringTable.GetString(7968), HorizontalAlignment.Left);
            ListViewGroup listViewGroup2 = new ListViewGroup(ResourceStrings.StringTable.GetString(7986), HorizontalAlignment.Left);
            ListViewGroup listViewGroup3 = new ListViewGroup(ResourceStrings.StringTable.GetString(8016), HorizontalAlignment.Left);
            ListViewGroup listViewGroup4 = new ListViewGroup(ResourceStrings.StringTable.GetString(8032), HorizontalAlignment.Left);
            ListViewItem listViewItem1 = new ListViewItem(ResourceStrings.StringTable.GetString(8058), 0);
            ListViewItem listViewItem2 = new ListViewItem(ResourceStrings.StringTable.GetString(8084), 1);
            ListViewItem listViewItem3 = new ListViewItem(ResourceStrings.StringTable.GetString(8124), 2);
            ListViewItem listViewItem4 = new ListViewItem(ResourceStrings.StringTable.GetString(8168), 3);
            ListViewItem listViewItem5 = new ListViewItem(ResourceStrings.StringTable.GetString(8200), 3);
            ListViewItem listViewItem6 = new ListViewItem(ResourceStrings.StringTable.GetString(8246), 4);
            ListViewItem listViewItem7 = new ListViewItem(ResourceStrings.StringTable.GetString(8276), 5);
            ListViewItem listViewItem8 = new ListViewItem(ResourceStrings.StringTable.GetString(8298), 6);
            notifyIcon = new NotifyIcon(SavedLayout);
            BackupCache = new ContextMenuStrip(SavedLayout);
            TitleLabel = new ToolStripMenuItem();
            ProFeatureEntrySix = new ToolStripMenuItem();
            ProFeatureEntryOne = new ToolStripMenuItem();
            MenuEntryFiftyEight = new ToolStripMenuItem();
            MenuEntryOne = new ToolStripSeparator();
            MenuEntryTwo = new ToolStripMenuItem();
            MenuEntryTwentyOne = new ToolStripMenuItem();
            MenuEntryThirtyOne = new ToolStripMenuItem();
            MenuEntryThirtyTwo = new ToolStripMenuItem();
            MenuEntryThirtyThree = new ToolStripMenuItem();
            MenuEntryFortyTwo = new ToolStripMenuItem();
            MenuEntryThirtyFive = new ToolStripSeparator();
            MenuEntryThirtyNine = new ToolStripMenuItem();
            MenuEntryForty = new ToolStripMenuItem();
            MenuEntryFortyOne = new ToolStripSeparator();
            MenuEntryThirtyFour = new ToolStripMenuItem();
            ProFeatureEntryTwo = new ToolStripSeparator();
            ProFeatureEntryThree = new ToolStripMenuItem();
            ContextMenuSeparator = new ToolStripSeparator();
            MenuEntryTwentyThree = new ToolStripMenuItem();
            MenuEntryTwentyFour = new ToolStripMenuItem();
            MenuEntryTwentyFive = new ToolStripMenuItem();
            MenuEntryFortyThree = new ToolStripMenuItem();
            MenuEntryTwentySix = new ToolStripMenuItem();
            MenuEntryFortyFour = new ToolStripMenuItem();
            MenuEntryThree = new ToolStripSeparator();
            ThemeState = new ToolStripMenuItem();
            StatusLabel = new ListView();
            DefaultLayout = new ColumnHeader();
            MenuEntryEleven = new ImageList(SavedLayout);
            ContentPanel = new Panel();
            MenuEntryFour = new MenuStrip();
            MenuEntryFive = new ToolStripMenuItem();
            MenuEntryThirteen = new ToolStripMenuItem();
            MenuEntryFourteen = new ToolStripMenuItem();
            MenuEntrySeventeen = new ToolStripSeparator();
            ImportSettingsMenuItem = new ToolStripMenuItem();
            MenuEntryFifteen = new ToolStripSeparator();
            MenuEntrySix = new ToolStripMenuItem();
            MenuEntrySeven = new ToolStripMenuItem();
            MenuEntryFortySeven = new ToolStripMenuItem();
            MenuEntryFortyEight = new ToolStripMenuItem();
            MenuEntryFortyNine = new ToolStripMenuItem();
            MenuEntryFifty = new ToolStripMenuItem();
            MenuEntryFiftyOne = new ToolStripSeparator();
            MenuEntryFiftyTwo = new ToolStripMenuItem();
            MenuEntryFiftyThree = new ToolStripMenuItem();
            MenuEntryFiftyFour = new ToolStripSeparator();
            MenuEntryFiftyFive = new ToolStripMenuItem();
            ProFeatureEntryFour = new ToolStripSeparator();
            ProFeatureEntryFive = new ToolStripMenuItem();
            MenuEntryEight = new ToolStripMenuItem();
            MenuEntryNineteen = new ToolStripMenuItem();
            MenuEntryNine = new ToolStripMenuItem();
            MenuEntryTwenty = new ToolStripSeparator();
            MenuEntryTwentySeven = new ToolStripMenuItem();
            MenuEntryTwentyEight = new ToolStripMenuItem();
            MenuEntryFortySix = new ToolStripMenuItem();
            MenuEntryTwentyNine = new ToolStripMenuItem();
            MenuEntryThirty = new ToolStripSeparator();
            LicenseTextLabel = new ToolStripMenuItem();
            ProFeatureEntrySeven = new ToolStripMenuItem();
            MenuEntryTen = new ToolStripMenuItem();
            SharedModeToggle = new Timer(SavedLayout);
            MenuEntryTwelve = new Timer(SavedLayout);
            MenuEntrySixteen = new BackgroundWorker();
            MenuEntryTwentyTwo = new Timer(SavedLayout);
            MenuEntryFiftySix = new System.IO.FileSystemWatcher();
            SuspendControlLayout(BackupCache);
            SuspendControlLayout(MenuEntryFour);
            BeginComponentInit(MenuEntryFiftySix);
            SuspendControlLayoutScope(this);

            // notifyIcon
            SetTrayContextMenu(notifyIcon, BackupCache);
            notifyIcon.Icon = (Icon)GetResourceObject(resources, ResourceStrings.StringTable.GetString(8318));
            notifyIcon.Text = ResourceStrings.StringTable.GetString(8354);
            AddTrayDoubleClickHandler(notifyIcon, new EventHandler(OnApplyClicked));
            AddTrayMouseClickHandler(notifyIcon, new MouseEventHandler(OnNotifyIconMouseDown));

            // BackupCache
            AddToolStripItems(BackupCache.Items, new ToolStripItem[] {
                    TitleLabel,
                    ProFeatureEntrySix,
                    ProFeatureEntryOne,
                    MenuEntryFiftyEight,
                    MenuEntryOne,
                    MenuEntryTwo,
                    MenuEntryTwentyOne,
                    MenuEntryThirtyOne,
                    ContextMenuSeparator,
                    MenuEntryTwentyThree,
                    MenuEntryFortyFour,
                    MenuEntryThree,
                    ThemeState});
            SetControlName2(BackupCache, ResourceStrings.StringTable.GetString(8392));
            SetControlSize(BackupCache, new Size(207, 242));
            BackupCache.Text = ResourceStrings.StringTable.GetString(8354);
            AddControlDoubleClickHandler(BackupCache, new EventHandler(OnApplyClicked));

            // TitleLabel
            SetToolStripItemImage(TitleLabel, Resources.ActivateIcon());
            SetImageTransparentColor(TitleLabel, GetTransparentColor());
            SetToolStripItemName(TitleLabel, ResourceStrings.StringTable.GetString(8418));
            SetToolStripItemSize(TitleLabel, new Size(206, 22));
            SetToolStripItemText(TitleLabel, ResourceStrings.StringTable.GetString(8354));
            AddClickHandler(TitleLabel, new EventHandler(OnActivateTalnenix));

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

            // MenuEntryFiftyEight
            SetToolStripItemImage(MenuEntryFiftyEight, Resources.MenuEntryFiftyEightIcon());
            SetToolStripItemName(MenuEntryFiftyEight, ResourceStrings.StringTable.GetString(8550));
            SetToolStripItemSize(MenuEntryFiftyEight, new Size(206, 22));
            SetToolStripItemText(MenuEntryFiftyEight, ResourceStrings.StringTable.GetString(8606));
            AddClickHandler(MenuEntryFiftyEight, new EventHandler(ForwardClick));

            // MenuEntryOne
            SetToolStripItemName(MenuEntryOne, ResourceStrings.StringTable.GetString(8652));
            SetToolStripItemSize(MenuEntryOne, new Size(203, 6));

            // MenuEntryTwo
            SetToolStripItemImage(MenuEntryTwo, Resources.hotkey);
            SetImageTransparentColor(MenuEntryTwo, GetTransparentColor());
            SetToolStripItemName(MenuEntryTwo, ResourceStrings.StringTable.GetString(8694));
            SetToolStripItemSize(MenuEntryTwo, new Size(206, 22));
            SetToolStripItemText(MenuEntryTwo, ResourceStrings.StringTable.GetString(8726));
            AddClickHandler(MenuEntryTwo, new EventHandler(OnToggleHotkeys));

            // MenuEntryTwentyOne
            SetToolStripItemImage(MenuEntryTwentyOne, Resources.MenuEntryNineteenIcon());
            SetToolStripItemName(MenuEntryTwentyOne, ResourceStrings.StringTable.GetString(8758));
            SetToolStripItemSize(MenuEntryTwentyOne, new Size(206, 22));
            SetToolStripItemText(MenuEntryTwentyOne, ResourceStrings.StringTable.GetString(8790));
            AddClickHandler(MenuEntryTwentyOne, new EventHandler(OnMenuEntryNineteenClick));

            // MenuEntryThirtyOne
            AddToolStripItems(GetDropDownItems(MenuEntryThirtyOne), new ToolStripItem[] {
                    MenuEntryThirtyTwo,
                    MenuEntryThirtyThree,
                    MenuEntryFortyTwo,
                    MenuEntryThirtyFive,
                    MenuEntryThirtyNine,
                    MenuEntryForty,
                    MenuEntryFortyOne,
                    MenuEntryThirtyFour,
                    ProFeatureEntryTwo,
                    ProFeatureEntryThree});
            SetToolStripItemImage(MenuEntryThirtyOne, Resources.MenuEntryThirtyOneIcon());
            SetToolStripItemName(MenuEntryThirtyOne, ResourceStrings.StringTable.GetString(8830));
            SetToolStripItemSize(MenuEntryThirtyOne, new Size(206, 22));
            SetToolStripItemText(MenuEntryThirtyOne, ResourceStrings.StringTable.GetString(8858));

            // MenuEntryThirtyTwo
            SetToolStripItemImage(MenuEntryThirtyTwo, Resources.FileViewerIcon());
            SetToolStripItemName(MenuEntryThirtyTwo, ResourceStrings.StringTable.GetString(8870));
            SetToolStripItemSize(MenuEntryThirtyTwo, new Size(183, 22));
            SetToolStripItemText(MenuEntryThirtyTwo, ResourceStrings.StringTable.GetString(8898));
            AddClickHandler(MenuEntryThirtyTwo, new EventHandler(OnFileViewerClick));

            // MenuEntryThirtyThree
            SetToolStripItemImage(MenuEntryThirtyThree, Resources.compare);
            SetToolStripItemName(MenuEntryThirtyThree, ResourceStrings.StringTable.GetString(8916));
            SetToolStripItemSize(MenuEntryThirtyThree, new Size(183, 22));
            SetToolStripItemText(MenuEntryThirtyThree, ResourceStrings.StringTable.GetString(8950));
            AddClickHandler(MenuEntryThirtyThree, new EventHandler(OnCompareClick));

            // MenuEntryFortyTwo
            SetToolStripItemImage(MenuEntryFortyTwo, Resources.DirectoryCompareIcon());
            SetToolStripItemName(MenuEntryFortyTwo, ResourceStrings.StringTable.GetString(8992));
            SetToolStripItemSize(MenuEntryFortyTwo, new Size(183, 22));
            SetToolStripItemText(MenuEntryFortyTwo, ResourceStrings.StringTable.GetString(9032));
            AddClickHandler(MenuEntryFortyTwo, new EventHandler(OnDirectoryCompareClick));

            // MenuEntryThirtyFive
            SetToolStripItemName(MenuEntryThirtyFive, ResourceStrings.StringTable.GetString(9076));
            SetToolStripItemSize(MenuEntryThirtyFive, new Size(180, 6));

            // MenuEntryThirtyNine
            SetToolStripItemImage(MenuEntryThirtyNine, Resources.SplitFileIcon());
            SetToolStripItemName(MenuEntryThirtyNine, ResourceStrings.StringTable.GetString(9118));
            SetToolStripItemSize(MenuEntryThirtyNine, new Size(183, 22));
            SetToolStripItemText(MenuEntryThirtyNine, ResourceStrings.StringTable.GetString(9148));
            AddClickHandler(MenuEntryThirtyNine, new EventHandler(OnSplitFileClick));

            // MenuEntryForty
            SetToolStripItemImage(MenuEntryForty, Resources.JoinFilesIcon());
            SetToolStripItemName(MenuEntryForty, ResourceStrings.StringTable.GetString(9188));
            SetToolStripItemSize(MenuEntryForty, new Size(183, 22));
            SetToolStripItemText(MenuEntryForty, ResourceStrings.StringTable.GetString(9216));
            AddClickHandler(MenuEntryForty, new EventHandler(OnJoinFilesClick));

            // MenuEntryFortyOne
            SetToolStripItemName(MenuEntryFortyOne, ResourceStrings.StringTable.GetString(9256));
            SetToolStripItemSize(MenuEntryFortyOne, new Size(180, 6));

            // MenuEntryThirtyFour
            SetToolStripItemImage(MenuEntryThirtyFour, Resources.FileTouchIcon());
            SetToolStripItemName(MenuEntryThirtyFour, ResourceStrings.StringTable.GetString(9300));
            SetToolStripItemSize(MenuEntryThirtyFour, new Size(183, 22));
            SetToolStripItemText(MenuEntryThirtyFour, ResourceStrings.StringTable.GetString(9356));
            AddClickHandler(MenuEntryThirtyFour, new EventHandler(OnFileTouchClick));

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

            // ContextMenuSeparator
            SetToolStripItemName(ContextMenuSeparator, ResourceStrings.StringTable.GetString(9536));
            SetToolStripItemSize(ContextMenuSeparator, new Size(203, 6));

            // MenuEntryTwentyThree
            AddToolStripItems(GetDropDownItems(MenuEntryTwentyThree), new ToolStripItem[] {
                    MenuEntryTwentyFour,
                    MenuEntryTwentyFive,
                    MenuEntryFortyThree,
                    MenuEntryTwentySix});
            SetToolStripItemImage(MenuEntryTwentyThree, Resources.SocialIcon());
            SetToolStripItemName(MenuEntryTwentyThree, ResourceStrings.StringTable.GetString(9578));
            SetToolStripItemSize(MenuEntryTwentyThree, new Size(206, 22));
            SetToolStripItemText(MenuEntryTwentyThree, ResourceStrings.StringTable.GetString(9606));

            // MenuEntryTwentyFour
            SetToolStripItemImage(MenuEntryTwentyFour, Resources.WebSiteIcon());
            SetToolStripItemName(MenuEntryTwentyFour, ResourceStrings.StringTable.GetString(9618));
            SetToolStripItemSize(MenuEntryTwentyFour, new Size(145, 22));
            SetToolStripItemText(MenuEntryTwentyFour, ResourceStrings.StringTable.GetString(9654));
            AddClickHandler(MenuEntryTwentyFour, new EventHandler(OnWebSiteClick));

            // MenuEntryTwentyFive
            SetToolStripItemImage(MenuEntryTwentyFive, Resources.FacebookIcon());
            SetToolStripItemName(MenuEntryTwentyFive, ResourceStrings.StringTable.GetString(9682));
            SetToolStripItemSize(MenuEntryTwentyFive, new Size(145, 22));
            SetToolStripItemText(MenuEntryTwentyFive, ResourceStrings.StringTable.GetString(9718));
            AddClickHandler(MenuEntryTwentyFive, new EventHandler(OnFacebookClick));

            // MenuEntryFortyThree
            SetToolStripItemImage(MenuEntryFortyThree, Resources.LinkedInIcon());
            SetToolStripItemName(MenuEntryFortyThree, ResourceStrings.StringTable.GetString(9744));
            SetToolStripItemSize(MenuEntryFortyThree, new Size(145, 22));
            SetToolStripItemText(MenuEntryFortyThree, ResourceStrings.StringTable.GetString(9780));
            AddClickHandler(MenuEntryFortyThree, new EventHandler(OnLinkedInClick));

            // MenuEntryTwentySix
            SetToolStripItemImage(MenuEntryTwentySix, Resources.ContactIcon());
            SetToolStripItemName(MenuEntryTwentySix, ResourceStrings.StringTable.GetString(9806));
            SetToolStripItemSize(MenuEntryTwentySix, new Size(145, 22));
            SetToolStripItemText(MenuEntryTwentySix, ResourceStrings.StringTable.GetString(9840));
            AddClickHandler(MenuEntryTwentySix, new EventHandler(OnContactClick));

            // MenuEntryFortyFour
            SetToolStripItemImage(MenuEntryFortyFour, Resources.MenuEntryTenIcon());
            SetImageTransparentColor(MenuEntryFortyFour, GetTransparentColor());
            SetToolStripItemName(MenuEntryFortyFour, ResourceStrings.StringTable.GetString(9864));
            SetToolStripItemSize(MenuEntryFortyFour, new Size(206, 22));
            SetToolStripItemText(MenuEntryFortyFour, ResourceStrings.StringTable.GetString(9894));

            // MenuEntryThree
            SetToolStripItemName(MenuEntryThree, ResourceStrings.StringTable.GetString(9914));
            SetToolStripItemSize(MenuEntryThree, new Size(203, 6));

            // ThemeState
            SetToolStripItemImage(ThemeState, Resources.ThemeStateIcon());
            SetImageTransparentColor(ThemeState, GetTransparentColor());
            SetToolStripItemName(ThemeState, ResourceStrings.StringTable.GetString(9956));
            SetToolStripItemSize(ThemeState, new Size(206, 22));
            SetToolStripItemText(ThemeState, ResourceStrings.StringTable.GetString(9984));
            AddClickHandler(ThemeState, new EventHandler(OnThemeStateClick));

            // StatusLabel
            SetControlAnchor(StatusLabel, AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left);
            AddColumnHeaders(GetListViewColumns(StatusLabel), new ColumnHeader[] {
                    DefaultLayout});
            SetControlFont(StatusLabel, new Font(ResourceStrings.StringTable.GetString(9996), 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0));
            SetFullRowSelect(StatusLabel, true);
            SetGroupHeader(listViewGroup1, ResourceStrings.StringTable.GetString(7968));
            SetGroupName(listViewGroup1, ResourceStrings.StringTable.GetString(7968));
            SetGroupHeader(listViewGroup2, ResourceStrings.StringTable.GetString(7986));
            SetGroupName(listViewGroup2, ResourceStrings.StringTable.GetString(7986));
            SetGroupHeader(listViewGroup3, ResourceStrings.StringTable.GetString(8016));
            SetGroupName(listViewGroup3, ResourceStrings.StringTable.GetString(8016));
            SetGroupHeader(listViewGroup4, ResourceStrings.StringTable.GetString(8032));
            SetGroupName(listViewGroup4, ResourceStrings.StringTable.GetString(8032));
            AddListViewGroups(GetListViewGroups(StatusLabel), new ListViewGroup[] {
                    listViewGroup1,
                    listViewGroup2,
                    listViewGroup3,
                    listViewGroup4});
            SetHeaderStyle(StatusLabel, ColumnHeaderStyle.None);
            SetHideSelection(StatusLabel, false);
            SetItemGroup(listViewItem1, listViewGroup1);
            SetItemToolTipText(listViewItem1, ResourceStrings.StringTable.GetString(10040));
            SetItemGroup(listViewItem2, listViewGroup1);
            SetItemToolTipText(listViewItem2, ResourceStrings.StringTable.GetString(10118));
            SetItemGroup(listViewItem3, listViewGroup2);
            SetItemToolTipText(listViewItem3, ResourceStrings.StringTable.GetString(10188));
            SetItemGroup(listViewItem4, listViewGroup2);
            SetItemToolTipText(listViewItem4, ResourceStrings.StringTable.GetString(10266));
            SetItemGroup(listViewItem5, listViewGroup2);
            SetItemToolTipText(listViewItem5, ResourceStrings.StringTable.GetString(10332));
            SetItemGroup(listViewItem6, listViewGroup3);
            SetItemToolTipText(listViewItem6, ResourceStrings.StringTable.GetString(10400));
            SetItemGroup(listViewItem7, listViewGroup3);
            SetItemToolTipText(listViewItem7, ResourceStrings.StringTable.GetString(10454));
            SetItemGroup(listViewItem8, listViewGroup3);
            SetItemToolTipText(listViewItem8, ResourceStrings.StringTable.GetString(10500));
            AddListViewItems(StatusLabel.Items, new ListViewItem[] {
                    listViewItem1,
                    listViewItem2,
                    listViewItem3,
                    listViewItem4,
                    listViewItem5,
                    listViewItem6,
                    listViewItem7,
                    listViewItem8});
            SetControlLocation(StatusLabel, new Point(12, 27));
            SetMultiSelect(StatusLabel, false);
            SetControlName2(StatusLabel, ResourceStrings.StringTable.GetString(10570));
            SetShowItemToolTips(StatusLabel, true);
            SetControlSize(StatusLabel, new Size(201, 495));
            SetSmallImageList(StatusLabel, MenuEntryEleven);
            SetControlTabIndex(StatusLabel, 1);
            SetUseCompatibleStateImageBehavior(StatusLabel, false);
            SetListViewView(StatusLabel, View.Details);
            AddItemSelectionChangedHandler(StatusLabel, new ListViewItemSelectionChangedEventHandler(HandleItemSelectionChanged));

            // DefaultLayout
            SetColumnHeaderText(DefaultLayout, ResourceStrings.StringTable.GetString(10604));
            SetColumnHeaderWidth(DefaultLayout, 194);

            // MenuEntryEleven
            SetImageListStream(MenuEntryEleven, (ImageListStreamer)GetResourceObject(resources, ResourceStrings.StringTable.GetString(10616)));
            SetImageListTransparentColor(MenuEntryEleven, GetTransparentColor());
            SetImageKeyName(GetImageListImages(MenuEntryEleven), 0, ResourceStrings.StringTable.GetString(10668));
            SetImageKeyName(GetImageListImages(MenuEntryEleven), 1, ResourceStrings.StringTable.GetString(10702));
            SetImageKeyName(GetImageListImages(MenuEntryEleven), 2, ResourceStrings.StringTable.GetString(10730));
            SetImageKeyName(GetImageListImages(MenuEntryEleven), 3, ResourceStrings.StringTable.GetString(10762));
            SetImageKeyName(GetImageListImages(MenuEntryEleven), 4, ResourceStrings.StringTable.GetString(10800));
            SetImageKeyName(GetImageListImages(MenuEntryEleven), 5, ResourceStrings.StringTable.GetString(10836));
            SetImageKeyName(GetImageListImages(MenuEntryEleven), 6, ResourceStrings.StringTable.GetString(10866));
            SetImageKeyName(GetImageListImages(MenuEntryEleven), 7, ResourceStrings.StringTable.GetString(10886));

            // ContentPanel
            SetControlAnchor(ContentPanel, AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            SetControlLocation(ContentPanel, new Point(219, 27));
            SetControlName2(ContentPanel, ResourceStrings.StringTable.GetString(10914));
            SetControlSize(ContentPanel, new Size(520, 495));
            SetControlTabIndex(ContentPanel, 2);

            // MenuEntryFour
            AddToolStripItems(MenuEntryFour.Items, new ToolStripItem[] {
                    MenuEntryFive,
                    MenuEntryFortySeven,
                    MenuEntryEight});
            SetControlLocation(MenuEntryFour, new Point(0, 0));
            SetControlName2(MenuEntryFour, ResourceStrings.StringTable.GetString(10942));
            SetControlSize(MenuEntryFour, new Size(751, 24));
            SetControlTabIndex(MenuEntryFour, 3);
            MenuEntryFour.Text = ResourceStrings.StringTable.GetString(10960);

            // MenuEntryFive
            AddToolStripItems(GetDropDownItems(MenuEntryFive), new ToolStripItem[] {
                    MenuEntryThirteen,
                    MenuEntryFourteen,
                    MenuEntrySeventeen,
                    ImportSettingsMenuItem,
                    MenuEntryFifteen,
                    MenuEntrySix,
                    MenuEntrySeven});
            SetToolStripItemName(MenuEntryFive, ResourceStrings.StringTable.GetString(10984));
            SetToolStripItemSize(MenuEntryFive, new Size(37, 20));
            SetToolStripItemText(MenuEntryFive, ResourceStrings.StringTable.GetString(11030));

            // MenuEntryThirteen
            SetToolStripItemImage(MenuEntryThirteen, Resources.DropboxLocationIcon());
            SetToolStripItemName(MenuEntryThirteen, ResourceStrings.StringTable.GetString(11044));
            SetToolStripItemSize(MenuEntryThirteen, new Size(222, 22));
            SetToolStripItemText(MenuEntryThirteen, ResourceStrings.StringTable.GetString(11094));
            AddClickHandler(MenuEntryThirteen, new EventHandler(OnChangeDropboxLocation));

            // MenuEntryFourteen
            SetToolStripItemImage(MenuEntryFourteen, Resources.DropboxFolderIcon());
            SetToolStripItemName(MenuEntryFourteen, ResourceStrings.StringTable.GetString(11118));
            SetToolStripItemSize(MenuEntryFourteen, new Size(222, 22));
            SetToolStripItemText(MenuEntryFourteen, ResourceStrings.StringTable.GetString(11170));
            AddClickHandler(MenuEntryFourteen, new EventHandler(OnSelectDropboxFolder));

            // MenuEntrySeventeen
            SetToolStripItemName(MenuEntrySeventeen, ResourceStrings.StringTable.GetString(11196));
            SetToolStripItemSize(MenuEntrySeventeen, new Size(219, 6));

            // ImportSettingsMenuItem
            SetToolStripItemImage(ImportSettingsMenuItem, Resources.ImportSettingsIcon());
            SetToolStripItemName(ImportSettingsMenuItem, ResourceStrings.StringTable.GetString(11238));
            SetToolStripItemSize(ImportSettingsMenuItem, new Size(222, 22));
            SetToolStripItemText(ImportSettingsMenuItem, ResourceStrings.StringTable.GetString(11288));
            SetToolStripItemToolTip(ImportSettingsMenuItem, ResourceStrings.StringTable.GetString(11346));
            AddClickHandler(ImportSettingsMenuItem, new EventHandler(OnImportSettingsClick));

            // MenuEntryFifteen
            SetToolStripItemName(MenuEntryFifteen, ResourceStrings.StringTable.GetString(11450));
            SetToolStripItemSize(MenuEntryFifteen, new Size(219, 6));

            // MenuEntrySix
            SetToolStripItemImage(MenuEntrySix, Resources.MenuEntrySixIcon());
            SetImageTransparentColor(MenuEntrySix, GetTransparentColor());
            SetToolStripItemName(MenuEntrySix, ResourceStrings.StringTable.GetString(11492));
            SetToolStripItemSize(MenuEntrySix, new Size(222, 22));
            SetToolStripItemText(MenuEntrySix, ResourceStrings.StringTable.GetString(11558));
            AddClickHandler(MenuEntrySix, new EventHandler(OnFormLoaded));

            // MenuEntrySeven
            SetToolStripItemImage(MenuEntrySeven, Resources.ThemeStateIcon());
            SetImageTransparentColor(MenuEntrySeven, GetTransparentColor());
            SetToolStripItemName(MenuEntrySeven, ResourceStrings.StringTable.GetString(11596));
            SetToolStripItemSize(MenuEntrySeven, new Size(222, 22));
            SetToolStripItemText(MenuEntrySeven, ResourceStrings.StringTable.GetString(11642));
            AddClickHandler(MenuEntrySeven, new EventHandler(OnThemeStateClick));

            // MenuEntryFortySeven
            AddToolStripItems(GetDropDownItems(MenuEntryFortySeven), new ToolStripItem[] {
                    MenuEntryFortyEight,
                    MenuEntryFortyNine,
                    MenuEntryFifty,
                    MenuEntryFiftyOne,
                    MenuEntryFiftyTwo,
                    MenuEntryFiftyThree,
                    MenuEntryFiftyFour,
                    MenuEntryFiftyFive,
                    ProFeatureEntryFour,
                    ProFeatureEntryFive});
            SetToolStripItemName(MenuEntryFortySeven, ResourceStrings.StringTable.GetString(11656));
            SetToolStripItemSize(MenuEntryFortySeven, new Size(46, 20));
            SetToolStripItemText(MenuEntryFortySeven, ResourceStrings.StringTable.GetString(11674));

            // MenuEntryFortyEight
            SetToolStripItemImage(MenuEntryFortyEight, Resources.FileViewerIcon());
            SetToolStripItemName(MenuEntryFortyEight, ResourceStrings.StringTable.GetString(11690));
            SetToolStripItemSize(MenuEntryFortyEight, new Size(183, 22));
            SetToolStripItemText(MenuEntryFortyEight, ResourceStrings.StringTable.GetString(8898));
            AddClickHandler(MenuEntryFortyEight, new EventHandler(OnFileViewerClick));

            // MenuEntryFortyNine
            SetToolStripItemImage(MenuEntryFortyNine, Resources.compare);
            SetToolStripItemName(MenuEntryFortyNine, ResourceStrings.StringTable.GetString(11706));
            SetToolStripItemSize(MenuEntryFortyNine, new Size(183, 22));
            SetToolStripItemText(MenuEntryFortyNine, ResourceStrings.StringTable.GetString(8950));
            AddClickHandler(MenuEntryFortyNine, new EventHandler(OnCompareClick));

            // MenuEntryFifty
            SetToolStripItemImage(MenuEntryFifty, Resources.DirectoryCompareIcon());
            SetToolStripItemName(MenuEntryFifty, ResourceStrings.StringTable.GetString(11734));
            SetToolStripItemSize(MenuEntryFifty, new Size(183, 22));
            SetToolStripItemText(MenuEntryFifty, ResourceStrings.StringTable.GetString(9032));
            AddClickHandler(MenuEntryFifty, new EventHandler(OnDirectoryCompareClick));

            // MenuEntryFiftyOne
            SetToolStripItemName(MenuEntryFiftyOne, ResourceStrings.StringTable.GetString(11768));
            SetToolStripItemSize(MenuEntryFiftyOne, new Size(180, 6));

            // MenuEntryFiftyTwo
            SetToolStripItemImage(MenuEntryFiftyTwo, Resources.SplitFileIcon());
            SetToolStripItemName(MenuEntryFiftyTwo, ResourceStrings.StringTable.GetString(11812));
            SetToolStripItemSize(MenuEntryFiftyTwo, new Size(183, 22));
            SetToolStripItemText(MenuEntryFiftyTwo, ResourceStrings.StringTable.GetString(9148));
            AddClickHandler(MenuEntryFiftyTwo, new EventHandler(OnSplitFileClick));

            // MenuEntryFiftyThree
            SetToolStripItemImage(MenuEntryFiftyThree, Resources.JoinFilesIcon());
            SetToolStripItemName(MenuEntryFiftyThree, ResourceStrings.StringTable.GetString(11838));
            SetToolStripItemSize(MenuEntryFiftyThree, new Size(183, 22));
            SetToolStripItemText(MenuEntryFiftyThree, ResourceStrings.StringTable.GetString(9216));
            AddClickHandler(MenuEntryFiftyThree, new EventHandler(OnJoinFilesClick));

            // MenuEntryFiftyFour
            SetToolStripItemName(MenuEntryFiftyFour, ResourceStrings.StringTable.GetString(11862));
            SetToolStripItemSize(MenuEntryFiftyFour, new Size(180, 6));

            // MenuEntryFiftyFive
            SetToolStripItemImage(MenuEntryFiftyFive, Resources.FileTouchIcon());
            SetToolStripItemName(MenuEntryFiftyFive, ResourceStrings.StringTable.GetString(11906));
            SetToolStripItemSize(MenuEntryFiftyFive, new Size(183, 22));
            SetToolStripItemText(MenuEntryFiftyFive, ResourceStrings.StringTable.GetString(9356));
            AddClickHandler(MenuEntryFiftyFive, new EventHandler(OnFileTouchClick));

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

            // MenuEntryEight
            AddToolStripItems(GetDropDownItems(MenuEntryEight), new ToolStripItem[] {
                    MenuEntryNineteen,
                    MenuEntryNine,
                    MenuEntryTwenty,
                    MenuEntryTwentySeven,
                    MenuEntryTwentyEight,
                    MenuEntryFortySix,
                    MenuEntryTwentyNine,
                    MenuEntryThirty,
                    LicenseTextLabel,
                    ProFeatureEntrySeven,
                    MenuEntryTen});
            SetToolStripItemName(MenuEntryEight, ResourceStrings.StringTable.GetString(12014));
            SetToolStripItemSize(MenuEntryEight, new Size(44, 20));
            SetToolStripItemText(MenuEntryEight, ResourceStrings.StringTable.GetString(12060));

            // MenuEntryNineteen
            SetToolStripItemImage(MenuEntryNineteen, Resources.MenuEntryNineteenIcon());
            SetToolStripItemName(MenuEntryNineteen, ResourceStrings.StringTable.GetString(12074));
            SetToolStripItemSize(MenuEntryNineteen, new Size(198, 22));
            SetToolStripItemText(MenuEntryNineteen, ResourceStrings.StringTable.GetString(8790));
            AddClickHandler(MenuEntryNineteen, new EventHandler(OnMenuEntryNineteenClick));

            // MenuEntryNine
            SetToolStripItemImage(MenuEntryNine, Resources.CheckUpdatesIcon());
            SetImageTransparentColor(MenuEntryNine, GetTransparentColor());
            SetToolStripItemName(MenuEntryNine, ResourceStrings.StringTable.GetString(12124));
            SetToolStripItemSize(MenuEntryNine, new Size(198, 22));
            SetToolStripItemText(MenuEntryNine, ResourceStrings.StringTable.GetString(12192));
            AddClickHandler(MenuEntryNine, new EventHandler(OnCheckUpdatesClick));

            // MenuEntryTwenty
            SetToolStripItemName(MenuEntryTwenty, ResourceStrings.StringTable.GetString(12236));
            SetToolStripItemSize(MenuEntryTwenty, new Size(195, 6));

            // MenuEntryTwentySeven
            SetToolStripItemImage(MenuEntryTwentySeven, Resources.WebSiteIcon());
            SetToolStripItemName(MenuEntryTwentySeven, ResourceStrings.StringTable.GetString(12278));
            SetToolStripItemSize(MenuEntryTwentySeven, new Size(198, 22));
            SetToolStripItemText(MenuEntryTwentySeven, ResourceStrings.StringTable.GetString(9654));
            AddClickHandler(MenuEntryTwentySeven, new EventHandler(OnWebSiteClick));

            // MenuEntryTwentyEight
            SetToolStripItemImage(MenuEntryTwentyEight, Resources.FacebookIcon());
            SetToolStripItemName(MenuEntryTwentyEight, ResourceStrings.StringTable.GetString(12332));
            SetToolStripItemSize(MenuEntryTwentyEight, new Size(198, 22));
            SetToolStripItemText(MenuEntryTwentyEight, ResourceStrings.StringTable.GetString(12384));
            AddClickHandler(MenuEntryTwentyEight, new EventHandler(OnFacebookClick));

            // MenuEntryFortySix
            SetToolStripItemImage(MenuEntryFortySix, Resources.LinkedInIcon());
            SetToolStripItemName(MenuEntryFortySix, ResourceStrings.StringTable.GetString(12420));
            SetToolStripItemSize(MenuEntryFortySix, new Size(198, 22));
            SetToolStripItemText(MenuEntryFortySix, ResourceStrings.StringTable.GetString(12474));
            AddClickHandler(MenuEntryFortySix, new EventHandler(OnLinkedInClick));

            // MenuEntryTwentyNine
            SetToolStripItemImage(MenuEntryTwentyNine, Resources.ContactIcon());
            SetToolStripItemName(MenuEntryTwentyNine, ResourceStrings.StringTable.GetString(12510));
            SetToolStripItemSize(MenuEntryTwentyNine, new Size(198, 22));
            SetToolStripItemText(MenuEntryTwentyNine, ResourceStrings.StringTable.GetString(9840));
            AddClickHandler(MenuEntryTwentyNine, new EventHandler(OnContactClick));

            // MenuEntryThirty
            SetToolStripItemName(MenuEntryThirty, ResourceStrings.StringTable.GetString(12562));
            SetToolStripItemSize(MenuEntryThirty, new Size(195, 6));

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

            // MenuEntryTen
            SetToolStripItemImage(MenuEntryTen, Resources.MenuEntryTenIcon());
            SetImageTransparentColor(MenuEntryTen, GetTransparentColor());
            SetToolStripItemName(MenuEntryTen, ResourceStrings.StringTable.GetString(12734));
            SetToolStripItemSize(MenuEntryTen, new Size(198, 22));
            SetToolStripItemText(MenuEntryTen, ResourceStrings.StringTable.GetString(9894));
            AddClickHandler(MenuEntryTen, new EventHandler(OnDonateClick));

            // SharedModeToggle
            SetTimerInterval(SharedModeToggle, 1000);
            AddTimerTickHandler(SharedModeToggle, new EventHandler(OnSharedModeTimerTick));

            // MenuEntryTwelve
            SetTimerInterval(MenuEntryTwelve, 50);
            AddTimerTickHandler(MenuEntryTwelve, new EventHandler(OnInsertCodeSmart));

            // MenuEntrySixteen
            AddWorkerDoWorkHandler(MenuEntrySixteen, new DoWorkEventHandler(AutoCheckUpdatesWork));
            MenuEntrySixteen.RunWorkerCompleted += new RunWorkerCompletedEventHandler(OnAutoCheckCompleted);

            // MenuEntryTwentyTwo
            SetTimerInterval(MenuEntryTwentyTwo, 50);
            AddTimerTickHandler(MenuEntryTwentyTwo, new EventHandler(OnTemplateActivatorClick));

            // MenuEntryFiftySix
            MenuEntryFiftySix.EnableRaisingEvents = true;
            MenuEntryFiftySix.SynchronizingObject = this;

            // MainForm
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(751, 534);
            Controls.Add(StatusLabel);
            Controls.Add(MenuEntryFour);
            Controls.Add(ContentPanel);
            Icon = (Icon)GetResourceObject(resources, ResourceStrings.StringTable.GetString(12782));
            KeyPreview = true;
            MainMenuStrip = MenuEntryFour;
            Name = ResourceStrings.StringTable.GetString(12806);
            SetFormOpacity(this, 0D);
            SetShowInTaskbar(this, false);
            StartPosition = FormStartPosition.CenterScreen;
            Text = ResourceStrings.StringTable.GetString(8354);
            Shown += new EventHandler(OnShowCodeSmartTip);
            HelpRequested += new HelpEventHandler(ShowContextHelp);
            KeyPress += new KeyPressEventHandler(OnEscapeKeyPress);
            BackupCache.ResumeLayout(false);
            MenuEntryFour.ResumeLayout(false);
            MenuEntryFour.PerformLayout();
            ((ISupportInitialize)MenuEntryFiftySix).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

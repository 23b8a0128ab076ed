using ValdaLor.Forms;

namespace EasyAsset
{
    public partial class MainForm : LocalForm
    {
        /// <summary>
        /// Designer layout; nested menus, handlers and child order set the on-screen arrangement.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(global::EasyAsset.MainForm));
            this.trayIcon = new global::System.Windows.Forms.NotifyIcon(this.components);
            this.mdiTabs = new global::ValdaLor.MdiTabStrip.MdiTabStrip();
            this.tabContextMenu = new global::System.Windows.Forms.ContextMenuStrip(this.components);
            this.closeAllTabsMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip = new global::System.Windows.Forms.StatusStrip();
            this.dateStatusLabel = new global::System.Windows.Forms.ToolStripStatusLabel();
            this.separatorStatusLabel = new global::System.Windows.Forms.ToolStripStatusLabel();
            this.userStatusLabel = new global::System.Windows.Forms.ToolStripStatusLabel();
            this.trialDaysLabel = new global::System.Windows.Forms.ToolStripStatusLabel();
            this.dueNoteLabel = new global::System.Windows.Forms.ToolStripStatusLabel();
            this.clockStatusLabel = new global::System.Windows.Forms.ToolStripStatusLabel();
            this.mainToolBar = new global::System.Windows.Forms.ToolStrip();
            this.personListButton = new global::System.Windows.Forms.ToolStripButton();
            this.productListButton = new global::System.Windows.Forms.ToolStripButton();
            this.buyFactorListButton = new global::System.Windows.Forms.ToolStripButton();
            this.assetEntryListButton = new global::System.Windows.Forms.ToolStripButton();
            this.assetAllocListButton = new global::System.Windows.Forms.ToolStripButton();
            this.buyFactorReportButton = new global::System.Windows.Forms.ToolStripButton();
            this.assetEntryReportButton = new global::System.Windows.Forms.ToolStripButton();
            this.assetAllocReportButton = new global::System.Windows.Forms.ToolStripButton();
            this.backupButton = new global::System.Windows.Forms.ToolStripButton();
            this.licenseButton = new global::System.Windows.Forms.ToolStripButton();
            this.mainMenuBar = new global::System.Windows.Forms.MenuStrip();
            this.manageTopMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.personsMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.personGroupsMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.unitsMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.posListMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.logOffMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.changePasswordMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.restartMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.quitMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.baseDataTopMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.productGroupsMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.subListMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.productsMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.servicesMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.invoicesTopMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.buyFactorsMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.preSellFactorsMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.sellFactorsMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.returnFactorsMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.backFactorsMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.fastSellMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.quickSellMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.assetsTopMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.assetEntryListMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.assetExitListMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.assetAllocListMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.assetUnallocListMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.settingsTopMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.generalSettingsMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.printSettingsMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.smsSettingsMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.patternSettingsMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.reportsTopMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.personReportMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.productReportMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.kardeksReportMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.serviceReportMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.profitFactorReportMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.productPriceReportMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.gardeshReportMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.fullReportMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.documentReportsTopMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.buyFactorReportMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.sellFactorReportMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.returnFactorReportMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.backFactorReportMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.preSellFactorReportMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.factorReportMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.assetEntryReportMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.assetExitReportMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.assetAllocReportMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.assetUnallocReportMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.toolsTopMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.phoneBookMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.remindersMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.smsGroupSendMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.websiteMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.posPriceMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mainToolsMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.forumMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.gameToolsMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.databaseTopMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.databaseBackupMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.restoreMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.autoBackupMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.optimiseDatabaseMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.newYearMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.resetDatabaseMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.webBackupMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.backupReportMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.userLogReportMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.helpTopMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.changeLogPdfMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.helpPdfMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.trialMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.updateCheckMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.aboutTopMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.aboutMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.profileMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.contactMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.commentsMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.valdaLorMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.toggleToolBarMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.supportSiteMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.profileShortcutMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mainSettingsMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.emptyAreaMenu = new global::System.Windows.Forms.ContextMenuStrip(this.components);
            this.emptyAreaPersonsMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.emptyAreaProductsMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.emptyAreaBuyFactorsMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.emptyAreaAssetEntryListMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.emptyAreaAssetAllocListMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.emptyAreaBuyFactorReportMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.emptyAreaAssetEntryReportMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.emptyAreaAssetAllocReportMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.emptyAreaBackupMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.analogClock = new global::ValdaLor.AnalogClock.Clock();
            this.nameStatusLabel = new global::System.Windows.Forms.ToolStripStatusLabel();
            this.nameValueLabel = new global::System.Windows.Forms.ToolStripStatusLabel();
            ((global::System.ComponentModel.ISupportInitialize)(this.mdiTabs)).BeginInit();
            this.tabContextMenu.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.mainToolBar.SuspendLayout();
            this.mainMenuBar.SuspendLayout();
            this.emptyAreaMenu.SuspendLayout();
            base.SuspendLayout();
            // 
            // trayIcon
            // 
            this.trayIcon.Icon = ((global::System.Drawing.Icon)(resources.GetObject("notifyIconHide.Icon")));
            this.trayIcon.Text = "ایزی اسست";
            this.trayIcon.Visible = true;
            // 
            // mdiTabs
            // 
            this.mdiTabs.ActiveTabFont = new global::System.Drawing.Font("Microsoft Sans Serif", 8f);
            this.mdiTabs.AllowDrop = true;
            this.mdiTabs.ContextMenuStrip = this.tabContextMenu;
            this.mdiTabs.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.mdiTabs.InactiveTabFont = new global::System.Drawing.Font("Microsoft Sans Serif", 8f);
            this.mdiTabs.Location = new global::System.Drawing.Point(0, 93);
            this.mdiTabs.MdiNewTabImage = null;
            this.mdiTabs.MdiWindowState = global::ValdaLor.MdiTabStrip.MdiChildWindowState.Maximized;
            this.mdiTabs.MinimumSize = new global::System.Drawing.Size(50, 33);
            this.mdiTabs.MouseOverTabFont = new global::System.Drawing.Font("Microsoft Sans Serif", 8f);
            this.mdiTabs.Name = "MdiTab";
            this.mdiTabs.NewTabToolTipText = "بازکردن برگه جدید";
            this.mdiTabs.Padding = new global::System.Windows.Forms.Padding(5, 3, 20, 5);
            this.mdiTabs.Size = new global::System.Drawing.Size(934, 35);
            this.mdiTabs.TabIndex = 9;
            this.mdiTabs.Text = "MdiTabStrip1";
            this.mdiTabs.Visible = false;
            this.mdiTabs.MdiTabAdded += new global::ValdaLor.MdiTabStrip.MdiTabStrip.MdiTabAddedEventHandler(this.OnMdiTabOpened);
            this.mdiTabs.MdiTabRemoved += new global::ValdaLor.MdiTabStrip.MdiTabStrip.MdiTabRemovedEventHandler(this.OnMdiTabRemoved);
            // 
            // tabContextMenu
            // 
            this.tabContextMenu.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
            this.tabContextMenu.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[]
            {
                this.closeAllTabsMenu
            });
            this.tabContextMenu.Name = "mnuCloseTab";
            this.tabContextMenu.RightToLeft = global::System.Windows.Forms.RightToLeft.Yes;
            this.tabContextMenu.Size = new global::System.Drawing.Size(175, 26);
            // 
            // closeAllTabsMenu
            // 
            this.closeAllTabsMenu.Image = global::EasyAsset.Properties.Resources.Cancel_16;
            this.closeAllTabsMenu.Name = "tsiCloseCurrentTab";
            this.closeAllTabsMenu.Size = new global::System.Drawing.Size(174, 22);
            this.closeAllTabsMenu.Tag = " ";
            this.closeAllTabsMenu.Text = "بستن برگه جاری";
            this.closeAllTabsMenu.Click += new global::System.EventHandler(this.CloseAllChildren);
            // 
            // statusStrip
            // 
            this.statusStrip.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
            this.statusStrip.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[]
            {
                this.dateStatusLabel,
                this.separatorStatusLabel,
                this.userStatusLabel,
                this.nameStatusLabel,
                this.nameValueLabel,
                this.trialDaysLabel,
                this.dueNoteLabel,
                this.clockStatusLabel
            });
            this.statusStrip.Location = new global::System.Drawing.Point(0, 390);
            this.statusStrip.Name = "statusStrip1";
            this.statusStrip.Size = new global::System.Drawing.Size(934, 22);
            this.statusStrip.TabIndex = 5;
            this.statusStrip.Text = "statusStrip1";
            // 
            // dateStatusLabel
            // 
            this.dateStatusLabel.Name = "tssUserIdentity";
            this.dateStatusLabel.Size = new global::System.Drawing.Size(38, 17);
            this.dateStatusLabel.Text = "[کاربر]";
            // 
            // separatorStatusLabel
            // 
            this.separatorStatusLabel.Name = "tssLastLogin";
            this.separatorStatusLabel.Size = new global::System.Drawing.Size(12, 17);
            this.separatorStatusLabel.Text = "-";
            // 
            // userStatusLabel
            // 
            this.userStatusLabel.Name = "tssSoftwareDate";
            this.userStatusLabel.Size = new global::System.Drawing.Size(37, 17);
            this.userStatusLabel.Text = "94/06/01";
            // 
            // trialDaysLabel
            // 
            this.trialDaysLabel.ForeColor = global::System.Drawing.Color.Red;
            this.trialDaysLabel.Name = "tssProfile";
            this.trialDaysLabel.Size = new global::System.Drawing.Size(0, 17);
            // 
            // dueNoteLabel
            // 
            this.dueNoteLabel.Name = "tssEmpty";
            this.dueNoteLabel.Size = new global::System.Drawing.Size(773, 17);
            this.dueNoteLabel.Spring = true;
            this.dueNoteLabel.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // clockStatusLabel
            // 
            this.clockStatusLabel.Image = global::EasyAsset.Properties.Resources.up_1_16;
            this.clockStatusLabel.Name = "tssNewClientId";
            this.clockStatusLabel.Size = new global::System.Drawing.Size(16, 17);
            this.clockStatusLabel.ToolTipText = "بروزرسانی شناسه کاربری";
            this.clockStatusLabel.Click += new global::System.EventHandler(this.ToggleClockPanel);
            // 
            // mainToolBar
            // 
            this.mainToolBar.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
            this.mainToolBar.ImageScalingSize = new global::System.Drawing.Size(96, 48);
            this.mainToolBar.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[]
            {
                this.personListButton,
                this.productListButton,
                this.buyFactorListButton,
                this.assetEntryListButton,
                this.assetAllocListButton,
                this.buyFactorReportButton,
                this.assetEntryReportButton,
                this.assetAllocReportButton,
                this.backupButton,
                this.licenseButton
            });
            this.mainToolBar.Location = new global::System.Drawing.Point(0, 24);
            this.mainToolBar.Name = "tsMenu";
            this.mainToolBar.Size = new global::System.Drawing.Size(934, 69);
            this.mainToolBar.TabIndex = 3;
            this.mainToolBar.Text = "toolStrip1";
            // 
            // personListButton
            // 
            this.personListButton.Image = global::EasyAsset.Properties.Resources.Person_48;
            this.personListButton.ImageScaling = global::System.Windows.Forms.ToolStripItemImageScaling.None;
            this.personListButton.ImageTransparentColor = global::System.Drawing.Color.Magenta;
            this.personListButton.Name = "tsbUserManagement";
            this.personListButton.Size = new global::System.Drawing.Size(60, 66);
            this.personListButton.Tag = " ";
            this.personListButton.Text = "کاربران";
            this.personListButton.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.personListButton.Click += new global::System.EventHandler(this.OnPersonsItemClick);
            // 
            // productListButton
            // 
            this.productListButton.Image = global::EasyAsset.Properties.Resources.Product_48;
            this.productListButton.ImageScaling = global::System.Windows.Forms.ToolStripItemImageScaling.None;
            this.productListButton.ImageTransparentColor = global::System.Drawing.Color.Magenta;
            this.productListButton.Name = "tsbProductManagement";
            this.productListButton.Size = new global::System.Drawing.Size(64, 66);
            this.productListButton.Tag = "i";
            this.productListButton.Text = "محصولات";
            this.productListButton.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.productListButton.Click += new global::System.EventHandler(this.OnProductsItemClick);
            // 
            // buyFactorListButton
            // 
            this.buyFactorListButton.Image = global::EasyAsset.Properties.Resources.Factor_Down_48;
            this.buyFactorListButton.ImageScaling = global::System.Windows.Forms.ToolStripItemImageScaling.None;
            this.buyFactorListButton.ImageTransparentColor = global::System.Drawing.Color.Magenta;
            this.buyFactorListButton.Name = "tsbAssetMovement";
            this.buyFactorListButton.Size = new global::System.Drawing.Size(74, 66);
            this.buyFactorListButton.Tag = "0";
            this.buyFactorListButton.Text = "تراکنش ها";
            this.buyFactorListButton.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buyFactorListButton.ToolTipText = "انتقال دارایی";
            this.buyFactorListButton.Click += new global::System.EventHandler(this.OpenBuyFactorList);
            // 
            // assetEntryListButton
            // 
            this.assetEntryListButton.Image = global::EasyAsset.Properties.Resources.Asset_48;
            this.assetEntryListButton.ImageScaling = global::System.Windows.Forms.ToolStripItemImageScaling.None;
            this.assetEntryListButton.ImageTransparentColor = global::System.Drawing.Color.Magenta;
            this.assetEntryListButton.Name = "tsbAsset";
            this.assetEntryListButton.Size = new global::System.Drawing.Size(52, 66);
            this.assetEntryListButton.Tag = "3";
            this.assetEntryListButton.Text = "دارایی";
            this.assetEntryListButton.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.assetEntryListButton.ToolTipText = "لیست دارایی";
            this.assetEntryListButton.Click += new global::System.EventHandler(this.OpenAssetEntryList);
            // 
            // assetAllocListButton
            // 
            this.assetAllocListButton.Image = global::EasyAsset.Properties.Resources.AssetGreen_48;
            this.assetAllocListButton.ImageScaling = global::System.Windows.Forms.ToolStripItemImageScaling.None;
            this.assetAllocListButton.ImageTransparentColor = global::System.Drawing.Color.Magenta;
            this.assetAllocListButton.Name = "tsbAssetGreen";
            this.assetAllocListButton.Size = new global::System.Drawing.Size(78, 66);
            this.assetAllocListButton.Tag = "12";
            this.assetAllocListButton.Text = "دارایی تایید";
            this.assetAllocListButton.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.assetAllocListButton.ToolTipText = "لیست دارایی تایید";
            this.assetAllocListButton.Click += new global::System.EventHandler(this.OpenAssetAllocList);
            // 
            // buyFactorReportButton
            // 
            this.buyFactorReportButton.Image = global::EasyAsset.Properties.Resources.ReportFactorDown_48;
            this.buyFactorReportButton.ImageScaling = global::System.Windows.Forms.ToolStripItemImageScaling.None;
            this.buyFactorReportButton.ImageTransparentColor = global::System.Drawing.Color.Magenta;
            this.buyFactorReportButton.Name = "tsbReportFactorDown";
            this.buyFactorReportButton.Size = new global::System.Drawing.Size(79, 66);
            this.buyFactorReportButton.Tag = "7";
            this.buyFactorReportButton.Text = "گزارش بایگانی";
            this.buyFactorReportButton.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buyFactorReportButton.ToolTipText = "گزارش موجودی بایگانی";
            this.buyFactorReportButton.Click += new global::System.EventHandler(this.ShowBuyFactorReport);
            // 
            // assetEntryReportButton
            // 
            this.assetEntryReportButton.Image = global::EasyAsset.Properties.Resources.Report_48;
            this.assetEntryReportButton.ImageScaling = global::System.Windows.Forms.ToolStripItemImageScaling.None;
            this.assetEntryReportButton.ImageTransparentColor = global::System.Drawing.Color.Magenta;
            this.assetEntryReportButton.Name = "tsbReport";
            this.assetEntryReportButton.Size = new global::System.Drawing.Size(73, 66);
            this.assetEntryReportButton.Tag = "2";
            this.assetEntryReportButton.Text = "گزارش فروش";
            this.assetEntryReportButton.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.assetEntryReportButton.Click += new global::System.EventHandler(this.ShowAssetEntryReport);
            // 
            // assetAllocReportButton
            // 
            this.assetAllocReportButton.Image = global::EasyAsset.Properties.Resources.Report_48;
            this.assetAllocReportButton.ImageScaling = global::System.Windows.Forms.ToolStripItemImageScaling.None;
            this.assetAllocReportButton.ImageTransparentColor = global::System.Drawing.Color.Magenta;
            this.assetAllocReportButton.Name = "tsbReportAssetByLastAuditDate";
            this.assetAllocReportButton.Size = new global::System.Drawing.Size(86, 66);
            this.assetAllocReportButton.Tag = "29";
            this.assetAllocReportButton.Text = "گزارش انبار گردان";
            this.assetAllocReportButton.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.assetAllocReportButton.ToolTipText = "گزارش انبار گردان";
            this.assetAllocReportButton.Click += new global::System.EventHandler(this.ShowAssetAllocReport);
            // 
            // backupButton
            // 
            this.backupButton.Image = global::EasyAsset.Properties.Resources.Database_48;
            this.backupButton.ImageScaling = global::System.Windows.Forms.ToolStripItemImageScaling.None;
            this.backupButton.ImageTransparentColor = global::System.Drawing.Color.Magenta;
            this.backupButton.Name = "tsbReportLog";
            this.backupButton.Size = new global::System.Drawing.Size(76, 66);
            this.backupButton.Tag = "15";
            this.backupButton.Text = "لاگ سیستم";
            this.backupButton.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.backupButton.Click += new global::System.EventHandler(this.OnBackupItemClick);
            // 
            // licenseButton
            // 
            this.licenseButton.Image = global::EasyAsset.Properties.Resources.Pay_48;
            this.licenseButton.ImageScaling = global::System.Windows.Forms.ToolStripItemImageScaling.None;
            this.licenseButton.ImageTransparentColor = global::System.Drawing.Color.Magenta;
            this.licenseButton.Name = "tsbPayment";
            this.licenseButton.Size = new global::System.Drawing.Size(86, 66);
            this.licenseButton.Tag = "";
            this.licenseButton.Text = "تسویه پایانه";
            this.licenseButton.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.licenseButton.Click += new global::System.EventHandler(this.ShowExtensionLicenseDialog);
            // 
            // mainMenuBar
            // 
            this.mainMenuBar.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
            this.mainMenuBar.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[]
            {
                this.manageTopMenu,
                this.baseDataTopMenu,
                this.invoicesTopMenu,
                this.assetsTopMenu,
                this.settingsTopMenu,
                this.reportsTopMenu,
                this.documentReportsTopMenu,
                this.toolsTopMenu,
                this.databaseTopMenu,
                this.helpTopMenu,
                this.aboutTopMenu,
                this.toggleToolBarMenu,
                this.supportSiteMenu,
                this.profileShortcutMenu,
                this.mainSettingsMenu
            });
            this.mainMenuBar.Location = new global::System.Drawing.Point(0, 0);
            this.mainMenuBar.Name = "mnuMain";
            this.mainMenuBar.Size = new global::System.Drawing.Size(934, 24);
            this.mainMenuBar.TabIndex = 1;
            this.mainMenuBar.Text = "menuStrip1";
            // 
            // manageTopMenu
            // 
            this.manageTopMenu.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[]
            {
                this.personsMenu,
                this.personGroupsMenu,
                this.unitsMenu,
                this.posListMenu,
                this.logOffMenu,
                this.changePasswordMenu,
                this.restartMenu,
                this.quitMenu
            });
            this.manageTopMenu.Name = "tsMnuManage";
            this.manageTopMenu.Size = new global::System.Drawing.Size(50, 20);
            this.manageTopMenu.Text = "مدیریت";
            // 
            // personsMenu
            // 
            this.personsMenu.Image = global::EasyAsset.Properties.Resources.Person_16;
            this.personsMenu.Name = "tsMnuUserManagement";
            this.personsMenu.Size = new global::System.Drawing.Size(177, 22);
            this.personsMenu.Tag = " ";
            this.personsMenu.Text = "مدیریت کاربران";
            this.personsMenu.Click += new global::System.EventHandler(this.OnPersonsItemClick);
            // 
            // personGroupsMenu
            // 
            this.personGroupsMenu.Name = "historyMenu";
            this.personGroupsMenu.Size = new global::System.Drawing.Size(177, 22);
            this.personGroupsMenu.Tag = "";
            this.personGroupsMenu.Text = "";
            this.personGroupsMenu.Click += new global::System.EventHandler(this.OpenPersonGroupList);
            // 
            // unitsMenu
            // 
            this.unitsMenu.Image = global::EasyAsset.Properties.Resources.Product_16;
            this.unitsMenu.Name = "tsMnuProductManagement";
            this.unitsMenu.Size = new global::System.Drawing.Size(177, 22);
            this.unitsMenu.Tag = "i";
            this.unitsMenu.Text = "مدیریت محصولات";
            this.unitsMenu.Click += new global::System.EventHandler(this.OpenUnitList);
            // 
            // posListMenu
            // 
            this.posListMenu.Image = global::EasyAsset.Properties.Resources.Pos_16;
            this.posListMenu.Name = "tsMnuPosManagement";
            this.posListMenu.Size = new global::System.Drawing.Size(177, 22);
            this.posListMenu.Tag = "d";
            this.posListMenu.Text = "مدیریت پوز ها";
            this.posListMenu.Click += new global::System.EventHandler(this.OpenPosList);
            // 
            // logOffMenu
            // 
            this.logOffMenu.Image = global::EasyAsset.Properties.Resources.user16;
            this.logOffMenu.Name = "tsMnuUserLogout";
            this.logOffMenu.Size = new global::System.Drawing.Size(177, 22);
            this.logOffMenu.Text = "خروج از حساب کاربری";
            this.logOffMenu.Click += new global::System.EventHandler(this.RestartApplication);
            // 
            // changePasswordMenu
            // 
            this.changePasswordMenu.Name = "tsMnuUserChangePassword";
            this.changePasswordMenu.Size = new global::System.Drawing.Size(177, 22);
            this.changePasswordMenu.Text = "تغییر رمز کاربری";
            this.changePasswordMenu.Click += new global::System.EventHandler(this.ShowUserPasswordDialog);
            // 
            // restartMenu
            // 
            this.restartMenu.Name = "tsMnuUserLogin";
            this.restartMenu.ShortcutKeys = global::System.Windows.Forms.Keys.Alt | global::System.Windows.Forms.Keys.F3;
            this.restartMenu.Size = new global::System.Drawing.Size(177, 22);
            this.restartMenu.Text = "خروج از برنامه";
            this.restartMenu.Click += new global::System.EventHandler(this.RestartApplication);
            // 
            // quitMenu
            // 
            this.quitMenu.Image = global::EasyAsset.Properties.Resources.logout16;
            this.quitMenu.Name = "toolStripMenuItem1";
            this.quitMenu.ShortcutKeys = global::System.Windows.Forms.Keys.Alt | global::System.Windows.Forms.Keys.F4;
            this.quitMenu.Size = new global::System.Drawing.Size(177, 22);
            this.quitMenu.Text = "بستن برنامه";
            this.quitMenu.Click += new global::System.EventHandler(this.OnExitClick);
            // 
            // baseDataTopMenu
            // 
            this.baseDataTopMenu.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[]
            {
                this.productGroupsMenu,
                this.subListMenu,
                this.productsMenu,
                this.servicesMenu
            });
            this.baseDataTopMenu.Name = "tsMnuServerSetting";
            this.baseDataTopMenu.Size = new global::System.Drawing.Size(96, 20);
            this.baseDataTopMenu.Text = "تجهیزات";
            // 
            // productGroupsMenu
            // 
            this.productGroupsMenu.Image = global::EasyAsset.Properties.Resources.Product_16;
            this.productGroupsMenu.Name = "importMenu";
            this.productGroupsMenu.Size = new global::System.Drawing.Size(136, 22);
            this.productGroupsMenu.Tag = "";
            this.productGroupsMenu.Text = "";
            this.productGroupsMenu.Click += new global::System.EventHandler(this.OnGroupsItemClick);
            // 
            // subListMenu
            // 
            this.subListMenu.Name = "printMenu";
            this.subListMenu.Size = new global::System.Drawing.Size(136, 22);
            this.subListMenu.Tag = "";
            this.subListMenu.Text = "";
            this.subListMenu.Click += new global::System.EventHandler(this.OpenSubList);
            // 
            // productsMenu
            // 
            this.productsMenu.Name = "exportMenu";
            this.productsMenu.Size = new global::System.Drawing.Size(136, 22);
            this.productsMenu.Tag = "i";
            this.productsMenu.Text = "مدیریت محصولات";
            this.productsMenu.Click += new global::System.EventHandler(this.OnProductsItemClick);
            // 
            // servicesMenu
            // 
            this.servicesMenu.Name = "ledgerMenu";
            this.servicesMenu.Size = new global::System.Drawing.Size(136, 22);
            this.servicesMenu.Tag = "";
            this.servicesMenu.Text = "";
            this.servicesMenu.Click += new global::System.EventHandler(this.OpenServiceList);
            // 
            // invoicesTopMenu
            // 
            this.invoicesTopMenu.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[]
            {
                this.buyFactorsMenu,
                this.preSellFactorsMenu,
                this.sellFactorsMenu,
                this.returnFactorsMenu,
                this.backFactorsMenu,
                this.fastSellMenu,
                this.quickSellMenu
            });
            this.invoicesTopMenu.Name = "tsmiAssetMovement";
            this.invoicesTopMenu.Size = new global::System.Drawing.Size(85, 20);
            this.invoicesTopMenu.Text = "تراکنش ها";
            // 
            // buyFactorsMenu
            // 
            this.buyFactorsMenu.Image = global::EasyAsset.Properties.Resources.Down_16;
            this.buyFactorsMenu.Name = "tsMnuReceiptPrint";
            this.buyFactorsMenu.ShortcutKeys = global::System.Windows.Forms.Keys.F2;
            this.buyFactorsMenu.Size = new global::System.Drawing.Size(211, 22);
            this.buyFactorsMenu.Tag = " ";
            this.buyFactorsMenu.Text = "دریافت فایل خروجی پوز";
            this.buyFactorsMenu.Click += new global::System.EventHandler(this.OpenBuyFactorList);
            // 
            // preSellFactorsMenu
            // 
            this.preSellFactorsMenu.Image = global::EasyAsset.Properties.Resources.UpOrange_16;
            this.preSellFactorsMenu.Name = "tsMnuExportSale";
            this.preSellFactorsMenu.ShortcutKeys = global::System.Windows.Forms.Keys.F3;
            this.preSellFactorsMenu.Size = new global::System.Drawing.Size(211, 22);
            this.preSellFactorsMenu.Tag = "q";
            this.preSellFactorsMenu.Text = "خروجی فایل فروش";
            this.preSellFactorsMenu.Click += new global::System.EventHandler(this.OpenPreSellFactorList);
            // 
            // sellFactorsMenu
            // 
            this.sellFactorsMenu.Image = global::EasyAsset.Properties.Resources.Up_16;
            this.sellFactorsMenu.Name = "tsMnuLogout";
            this.sellFactorsMenu.ShortcutKeys = global::System.Windows.Forms.Keys.F4;
            this.sellFactorsMenu.Size = new global::System.Drawing.Size(211, 22);
            this.sellFactorsMenu.Tag = "p";
            this.sellFactorsMenu.Text = "خروجی فایل تسویه";
            this.sellFactorsMenu.Click += new global::System.EventHandler(this.OpenSellFactorList);
            // 
            // returnFactorsMenu
            // 
            this.returnFactorsMenu.Name = "tsMnuExportYearlyAssets";
            this.returnFactorsMenu.Size = new global::System.Drawing.Size(211, 22);
            this.returnFactorsMenu.Tag = " ";
            this.returnFactorsMenu.Text = "خروجی گزارش سالانه کالاها";
            this.returnFactorsMenu.Click += new global::System.EventHandler(this.OpenReturnFactorList);
            // 
            // backFactorsMenu
            // 
            this.backFactorsMenu.Name = "sendReportMenu";
            this.backFactorsMenu.Size = new global::System.Drawing.Size(211, 22);
            this.backFactorsMenu.Tag = "";
            this.backFactorsMenu.Text = "";
            this.backFactorsMenu.Click += new global::System.EventHandler(this.OpenBackFactorList);
            // 
            // fastSellMenu
            // 
            this.fastSellMenu.Image = global::EasyAsset.Properties.Resources.BarcodeCircle_16;
            this.fastSellMenu.Name = "tsmiReportUsageProductDaily";
            this.fastSellMenu.ShortcutKeys = global::System.Windows.Forms.Keys.F6;
            this.fastSellMenu.Size = new global::System.Drawing.Size(211, 22);
            this.fastSellMenu.Tag = "k";
            this.fastSellMenu.Text = "گزارش روزانه فروش خلاصه";
            this.fastSellMenu.Click += new global::System.EventHandler(this.OpenFastSellAdd);
            // 
            // quickSellMenu
            // 
            this.quickSellMenu.Name = "tsmiReportUsageMonthly";
            this.quickSellMenu.ShortcutKeys = global::System.Windows.Forms.Keys.Control | global::System.Windows.Forms.Keys.F6;
            this.quickSellMenu.Size = new global::System.Drawing.Size(211, 22);
            this.quickSellMenu.Tag = "6";
            this.quickSellMenu.Text = "گزارش تجمیعی فروش";
            this.quickSellMenu.Click += new global::System.EventHandler(this.OpenQuickSellAdd);
            // 
            // assetsTopMenu
            // 
            this.assetsTopMenu.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[]
            {
                this.assetEntryListMenu,
                this.assetExitListMenu,
                this.assetAllocListMenu,
                this.assetUnallocListMenu
            });
            this.assetsTopMenu.Name = "tsmiStockFactorMovementDown";
            this.assetsTopMenu.Size = new global::System.Drawing.Size(44, 20);
            this.assetsTopMenu.Text = "بایگانی";
            // 
            // assetEntryListMenu
            // 
            this.assetEntryListMenu.Image = global::EasyAsset.Properties.Resources.Asset_16;
            this.assetEntryListMenu.Name = "tsmiAssetList";
            this.assetEntryListMenu.Size = new global::System.Drawing.Size(194, 22);
            this.assetEntryListMenu.Tag = "3";
            this.assetEntryListMenu.Text = "لیست دارایی";
            this.assetEntryListMenu.Click += new global::System.EventHandler(this.OpenAssetEntryList);
            // 
            // assetExitListMenu
            // 
            this.assetExitListMenu.Name = "tsmiStockFactorMovementDownList";
            this.assetExitListMenu.Size = new global::System.Drawing.Size(194, 22);
            this.assetExitListMenu.Tag = "11";
            this.assetExitListMenu.Text = "لیست تراکنش بایگانی";
            this.assetExitListMenu.Click += new global::System.EventHandler(this.OpenAssetExitList);
            // 
            // assetAllocListMenu
            // 
            this.assetAllocListMenu.Name = "tsmiAssetAssetGreenList";
            this.assetAllocListMenu.Size = new global::System.Drawing.Size(194, 22);
            this.assetAllocListMenu.Tag = "12";
            this.assetAllocListMenu.Text = "لیست تایید دارایی";
            this.assetAllocListMenu.Click += new global::System.EventHandler(this.OpenAssetAllocList);
            // 
            // assetUnallocListMenu
            // 
            this.assetUnallocListMenu.Name = "scheduleMenu";
            this.assetUnallocListMenu.Size = new global::System.Drawing.Size(194, 22);
            this.assetUnallocListMenu.Tag = "";
            this.assetUnallocListMenu.Text = "";
            this.assetUnallocListMenu.Click += new global::System.EventHandler(this.OpenAssetUnallocList);
            // 
            // settingsTopMenu
            // 
            this.settingsTopMenu.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[]
            {
                this.generalSettingsMenu,
                this.printSettingsMenu,
                this.smsSettingsMenu,
                this.patternSettingsMenu
            });
            this.settingsTopMenu.Name = "tsmiSetting";
            this.settingsTopMenu.Size = new global::System.Drawing.Size(59, 20);
            this.settingsTopMenu.Text = "تنظیمات";
            // 
            // generalSettingsMenu
            // 
            this.generalSettingsMenu.Image = global::EasyAsset.Properties.Resources.Settings_16;
            this.generalSettingsMenu.Name = "tsmiSettingVault";
            this.generalSettingsMenu.Size = new global::System.Drawing.Size(201, 22);
            this.generalSettingsMenu.Tag = "v";
            this.generalSettingsMenu.Text = "تنظیمات واسط پرداخت پاسارگاد";
            this.generalSettingsMenu.Click += new global::System.EventHandler(this.OpenMainSettings);
            // 
            // printSettingsMenu
            // 
            this.printSettingsMenu.Name = "tsmiSettingMelli";
            this.printSettingsMenu.Size = new global::System.Drawing.Size(201, 22);
            this.printSettingsMenu.Tag = "m";
            this.printSettingsMenu.Text = "تنظیمات واسط پرداخت ملی";
            this.printSettingsMenu.Click += new global::System.EventHandler(this.ShowPrintSettingsDialog);
            // 
            // smsSettingsMenu
            // 
            this.smsSettingsMenu.Name = "tsmiSettingPos";
            this.smsSettingsMenu.Size = new global::System.Drawing.Size(201, 22);
            this.smsSettingsMenu.Tag = "p";
            this.smsSettingsMenu.Text = "تنظیمات حسابداری";
            this.smsSettingsMenu.Click += new global::System.EventHandler(this.OpenSmsSettings);
            // 
            // patternSettingsMenu
            // 
            this.patternSettingsMenu.Name = "contextCloseMenu";
            this.patternSettingsMenu.Size = new global::System.Drawing.Size(201, 22);
            this.patternSettingsMenu.Tag = "";
            this.patternSettingsMenu.Text = "";
            this.patternSettingsMenu.Click += new global::System.EventHandler(this.OpenPatternSettings);
            // 
            // reportsTopMenu
            // 
            this.reportsTopMenu.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[]
            {
                this.personReportMenu,
                this.productReportMenu,
                this.kardeksReportMenu,
                this.serviceReportMenu,
                this.profitFactorReportMenu,
                this.productPriceReportMenu,
                this.gardeshReportMenu,
                this.fullReportMenu
            });
            this.reportsTopMenu.Name = "tsmiReport";
            this.reportsTopMenu.Size = new global::System.Drawing.Size(84, 20);
            this.reportsTopMenu.Text = "آمار";
            // 
            // personReportMenu
            // 
            this.personReportMenu.Image = global::EasyAsset.Properties.Resources.Report_16;
            this.personReportMenu.Name = "tsmiReportUsage";
            this.personReportMenu.Size = new global::System.Drawing.Size(187, 22);
            this.personReportMenu.Tag = "2";
            this.personReportMenu.Text = "گزارش فروش";
            this.personReportMenu.Click += new global::System.EventHandler(this.ShowPersonReport);
            // 
            // productReportMenu
            // 
            this.productReportMenu.Name = "tsmiReportUsageProductCount";
            this.productReportMenu.Size = new global::System.Drawing.Size(187, 22);
            this.productReportMenu.Tag = "c";
            this.productReportMenu.Text = "گزارش خلاصه تتر";
            this.productReportMenu.Click += new global::System.EventHandler(this.ShowProductReport);
            // 
            // kardeksReportMenu
            // 
            this.kardeksReportMenu.Name = "tsmiReportUsageMonthlyCount";
            this.kardeksReportMenu.Size = new global::System.Drawing.Size(187, 22);
            this.kardeksReportMenu.Tag = "6";
            this.kardeksReportMenu.Text = "گزارش تجمیعی تتر";
            this.kardeksReportMenu.Click += new global::System.EventHandler(this.ShowKardeksReport);
            // 
            // serviceReportMenu
            // 
            this.serviceReportMenu.Name = "tsmiReportUsageProductMonthlyCount";
            this.serviceReportMenu.Size = new global::System.Drawing.Size(187, 22);
            this.serviceReportMenu.Tag = "c";
            this.serviceReportMenu.Text = "گزارش تجمیعی خلاصه تتر";
            this.serviceReportMenu.Click += new global::System.EventHandler(this.ShowServiceReport);
            // 
            // profitFactorReportMenu
            // 
            this.profitFactorReportMenu.Name = "tsmiReportUsageProductMonthly";
            this.profitFactorReportMenu.Size = new global::System.Drawing.Size(187, 22);
            this.profitFactorReportMenu.Tag = "c";
            this.profitFactorReportMenu.Text = "گزارش تجمیعی فروش خلاصه";
            this.profitFactorReportMenu.Click += new global::System.EventHandler(this.ShowProfitFactorReport);
            // 
            // productPriceReportMenu
            // 
            this.productPriceReportMenu.Name = "tsmiReportProductCountScenery";
            this.productPriceReportMenu.Size = new global::System.Drawing.Size(187, 22);
            this.productPriceReportMenu.Tag = "g";
            this.productPriceReportMenu.Text = "گزارش سناریو نمونه";
            this.productPriceReportMenu.Click += new global::System.EventHandler(this.ShowProductPriceReport);
            // 
            // gardeshReportMenu
            // 
            this.gardeshReportMenu.Name = "tsmiReportProductMonthlyCountScenery";
            this.gardeshReportMenu.Size = new global::System.Drawing.Size(187, 22);
            this.gardeshReportMenu.Tag = "g";
            this.gardeshReportMenu.Text = "گزارش تجمیعی سناریو نمونه";
            this.gardeshReportMenu.Click += new global::System.EventHandler(this.ShowGardeshReport);
            // 
            // fullReportMenu
            // 
            this.fullReportMenu.Name = "tsmiReportUsageCount";
            this.fullReportMenu.Size = new global::System.Drawing.Size(187, 22);
            this.fullReportMenu.Tag = "6";
            this.fullReportMenu.Text = "گزارش تتر";
            this.fullReportMenu.Click += new global::System.EventHandler(this.ShowFullReport);
            // 
            // documentReportsTopMenu
            // 
            this.documentReportsTopMenu.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[]
            {
                this.buyFactorReportMenu,
                this.sellFactorReportMenu,
                this.returnFactorReportMenu,
                this.backFactorReportMenu,
                this.preSellFactorReportMenu,
                this.factorReportMenu,
                this.assetEntryReportMenu,
                this.assetExitReportMenu,
                this.assetAllocReportMenu,
                this.assetUnallocReportMenu
            });
            this.documentReportsTopMenu.Name = "tsmiReportFactorDown";
            this.documentReportsTopMenu.Size = new global::System.Drawing.Size(95, 20);
            this.documentReportsTopMenu.Text = "گزارش اضافی";
            // 
            // buyFactorReportMenu
            // 
            this.buyFactorReportMenu.Image = global::EasyAsset.Properties.Resources.Report_16;
            this.buyFactorReportMenu.Name = "tsmiReportOrderList";
            this.buyFactorReportMenu.ShortcutKeys = global::System.Windows.Forms.Keys.F7;
            this.buyFactorReportMenu.Size = new global::System.Drawing.Size(248, 22);
            this.buyFactorReportMenu.Tag = "7";
            this.buyFactorReportMenu.Text = "گزارش موجودی بایگانی";
            this.buyFactorReportMenu.Click += new global::System.EventHandler(this.ShowBuyFactorReport);
            // 
            // sellFactorReportMenu
            // 
            this.sellFactorReportMenu.Name = "tsmiReportInvoiceList";
            this.sellFactorReportMenu.ShortcutKeys = global::System.Windows.Forms.Keys.F8;
            this.sellFactorReportMenu.Size = new global::System.Drawing.Size(248, 22);
            this.sellFactorReportMenu.Tag = "13";
            this.sellFactorReportMenu.Text = "گزارش موجودی پوز";
            this.sellFactorReportMenu.Click += new global::System.EventHandler(this.ShowSellFactorReport);
            // 
            // returnFactorReportMenu
            // 
            this.returnFactorReportMenu.Name = "tsmiDailySale";
            this.returnFactorReportMenu.Size = new global::System.Drawing.Size(248, 22);
            this.returnFactorReportMenu.Tag = "2";
            this.returnFactorReportMenu.Text = "گزارش فروش تجمعی";
            this.returnFactorReportMenu.Click += new global::System.EventHandler(this.ShowReturnFactorReport);
            // 
            // backFactorReportMenu
            // 
            this.backFactorReportMenu.Name = "tsmiPaymentByAssetCode";
            this.backFactorReportMenu.Size = new global::System.Drawing.Size(248, 22);
            this.backFactorReportMenu.Tag = "p";
            this.backFactorReportMenu.Text = "گزارش تسویه";
            this.backFactorReportMenu.Click += new global::System.EventHandler(this.ShowBackFactorReport);
            // 
            // preSellFactorReportMenu
            // 
            this.preSellFactorReportMenu.Name = "tsmiReadTimeClock";
            this.preSellFactorReportMenu.Size = new global::System.Drawing.Size(248, 22);
            this.preSellFactorReportMenu.Tag = "s";
            this.preSellFactorReportMenu.Text = "خروجی گزارش ساعتی فروش";
            this.preSellFactorReportMenu.Click += new global::System.EventHandler(this.ShowPreSellFactorReport);
            // 
            // factorReportMenu
            // 
            this.factorReportMenu.Name = "tsmiAssetsByProductManagement";
            this.factorReportMenu.Size = new global::System.Drawing.Size(248, 22);
            this.factorReportMenu.Tag = "";
            this.factorReportMenu.Text = "لیست موجودی دارایی";
            this.factorReportMenu.Click += new global::System.EventHandler(this.ShowFactorReport);
            // 
            // assetEntryReportMenu
            // 
            this.assetEntryReportMenu.Name = "tsmiAssetsLastAuditUserManagement";
            this.assetEntryReportMenu.Size = new global::System.Drawing.Size(248, 22);
            this.assetEntryReportMenu.Tag = "ll";
            this.assetEntryReportMenu.Text = "گزارش انبارگردان";
            this.assetEntryReportMenu.Click += new global::System.EventHandler(this.ShowAssetEntryReport);
            // 
            // assetExitReportMenu
            // 
            this.assetExitReportMenu.Name = "tsmiAssetsAuditByPerson";
            this.assetExitReportMenu.Size = new global::System.Drawing.Size(248, 22);
            this.assetExitReportMenu.Tag = "bb";
            this.assetExitReportMenu.Text = "گزارش فروش انلاین";
            this.assetExitReportMenu.Click += new global::System.EventHandler(this.ShowAssetExitReport);
            // 
            // assetAllocReportMenu
            // 
            this.assetAllocReportMenu.Name = "tsmiAssetsAuditByPosUser";
            this.assetAllocReportMenu.Size = new global::System.Drawing.Size(248, 22);
            this.assetAllocReportMenu.Tag = "ee";
            this.assetAllocReportMenu.Text = "گزارش انلاین";
            this.assetAllocReportMenu.Click += new global::System.EventHandler(this.ShowAssetAllocReport);
            // 
            // assetUnallocReportMenu
            // 
            this.assetUnallocReportMenu.Name = "mailSentMenu";
            this.assetUnallocReportMenu.Size = new global::System.Drawing.Size(248, 22);
            this.assetUnallocReportMenu.Tag = "";
            this.assetUnallocReportMenu.Text = "";
            this.assetUnallocReportMenu.Click += new global::System.EventHandler(this.ShowAssetUnallocReport);
            // 
            // toolsTopMenu
            // 
            this.toolsTopMenu.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[]
            {
                this.phoneBookMenu,
                this.remindersMenu,
                this.smsGroupSendMenu,
                this.websiteMenu,
                this.posPriceMenu,
                this.mainToolsMenu,
                this.forumMenu,
                this.gameToolsMenu
            });
            this.toolsTopMenu.Name = "tsmiAsset";
            this.toolsTopMenu.Size = new global::System.Drawing.Size(55, 20);
            this.toolsTopMenu.Text = "دارایی";
            // 
            // phoneBookMenu
            // 
            this.phoneBookMenu.Image = global::EasyAsset.Properties.Resources.Phone_16;
            this.phoneBookMenu.Name = "tsmiSaleReport";
            this.phoneBookMenu.Size = new global::System.Drawing.Size(201, 22);
            this.phoneBookMenu.Tag = "2";
            this.phoneBookMenu.Text = "گزارش فروش";
            this.phoneBookMenu.Click += new global::System.EventHandler(this.OpenTellList);
            // 
            // remindersMenu
            // 
            this.remindersMenu.Image = global::EasyAsset.Properties.Resources.time_16;
            this.remindersMenu.Name = "tsmiDailySale1";
            this.remindersMenu.Size = new global::System.Drawing.Size(201, 22);
            this.remindersMenu.Tag = "3";
            this.remindersMenu.Text = "گزارش روزانه فروش";
            this.remindersMenu.Click += new global::System.EventHandler(this.OpenReminderList);
            // 
            // smsGroupSendMenu
            // 
            this.smsGroupSendMenu.Image = global::EasyAsset.Properties.Resources.SMS_16;
            this.smsGroupSendMenu.Name = "tsmiReadTimeClock1";
            this.smsGroupSendMenu.Size = new global::System.Drawing.Size(201, 22);
            this.smsGroupSendMenu.Tag = "s";
            this.smsGroupSendMenu.Text = "خروجی گزارش ساعتی فروش";
            this.smsGroupSendMenu.Click += new global::System.EventHandler(this.ShowSmsGroupSendDialog);
            // 
            // websiteMenu
            // 
            this.websiteMenu.Image = global::EasyAsset.Properties.Resources.calc_16;
            this.websiteMenu.Name = "tsmiCatalog";
            this.websiteMenu.Size = new global::System.Drawing.Size(201, 22);
            this.websiteMenu.Tag = "f";
            this.websiteMenu.Text = "حساب و کتاب ( پشتیبانی فنی  )";
            this.websiteMenu.Click += new global::System.EventHandler(this.OpenWebsite);
            // 
            // posPriceMenu
            // 
            this.posPriceMenu.Image = global::EasyAsset.Properties.Resources.Pos_16;
            this.posPriceMenu.Name = "tsmiCatalogAssets";
            this.posPriceMenu.Size = new global::System.Drawing.Size(201, 22);
            this.posPriceMenu.Tag = "b";
            this.posPriceMenu.Text = "حساب و کتاب دارایی";
            this.posPriceMenu.Click += new global::System.EventHandler(this.ShowPosPriceDialog);
            // 
            // mainToolsMenu
            // 
            this.mainToolsMenu.Image = global::EasyAsset.Properties.Resources.tools_16;
            this.mainToolsMenu.Name = "tsmiCatalogReport";
            this.mainToolsMenu.Size = new global::System.Drawing.Size(201, 22);
            this.mainToolsMenu.Tag = "d";
            this.mainToolsMenu.Text = "خروجی گزارش حساب و کتاب دارایی ";
            this.mainToolsMenu.Click += new global::System.EventHandler(this.OpenMainTools);
            // 
            // forumMenu
            // 
            this.forumMenu.Image = global::EasyAsset.Properties.Resources.Down_16;
            this.forumMenu.Name = "tsmiCatalogReportDailySum";
            this.forumMenu.Size = new global::System.Drawing.Size(201, 22);
            this.forumMenu.Tag = "d";
            this.forumMenu.Text = "حساب و کتاب تجمعی ";
            this.forumMenu.Click += new global::System.EventHandler(this.OpenForumSite);
            // 
            // gameToolsMenu
            // 
            this.gameToolsMenu.Image = global::EasyAsset.Properties.Resources.GameClub_16;
            this.gameToolsMenu.Name = "tabCopyPathMenu";
            this.gameToolsMenu.Size = new global::System.Drawing.Size(201, 22);
            this.gameToolsMenu.Tag = "";
            this.gameToolsMenu.Text = "";
            this.gameToolsMenu.Click += new global::System.EventHandler(this.OpenGameTools);
            // 
            // databaseTopMenu
            // 
            this.databaseTopMenu.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[]
            {
                this.databaseBackupMenu,
                this.restoreMenu,
                this.autoBackupMenu,
                this.optimiseDatabaseMenu,
                this.newYearMenu,
                this.resetDatabaseMenu,
                this.webBackupMenu,
                this.backupReportMenu,
                this.userLogReportMenu
            });
            this.databaseTopMenu.Name = "windowMenu";
            this.databaseTopMenu.Size = new global::System.Drawing.Size(66, 20);
            this.databaseTopMenu.Text = "";
            // 
            // databaseBackupMenu
            // 
            this.databaseBackupMenu.Image = global::EasyAsset.Properties.Resources.Database_16;
            this.databaseBackupMenu.Name = "settingsMenu";
            this.databaseBackupMenu.Size = new global::System.Drawing.Size(195, 22);
            this.databaseBackupMenu.Tag = "15";
            this.databaseBackupMenu.Text = "لاگ سیستم";
            this.databaseBackupMenu.Click += new global::System.EventHandler(this.OnBackupItemClick);
            // 
            // restoreMenu
            // 
            this.restoreMenu.Name = "languageMenu";
            this.restoreMenu.Size = new global::System.Drawing.Size(195, 22);
            this.restoreMenu.Tag = "";
            this.restoreMenu.Text = "";
            this.restoreMenu.Click += new global::System.EventHandler(this.OnRestoreItemClick);
            // 
            // autoBackupMenu
            // 
            this.autoBackupMenu.Name = "stockMenu";
            this.autoBackupMenu.Size = new global::System.Drawing.Size(195, 22);
            this.autoBackupMenu.Tag = "";
            this.autoBackupMenu.Text = "";
            this.autoBackupMenu.Click += new global::System.EventHandler(this.ShowAutoBackupDialog);
            // 
            // optimiseDatabaseMenu
            // 
            this.optimiseDatabaseMenu.Name = "adminSettingsMenu";
            this.optimiseDatabaseMenu.Size = new global::System.Drawing.Size(195, 22);
            this.optimiseDatabaseMenu.Text = "";
            this.optimiseDatabaseMenu.Click += new global::System.EventHandler(this.OptimiseDatabase);
            // 
            // newYearMenu
            // 
            this.newYearMenu.Name = "adminBackupMenu";
            this.newYearMenu.Size = new global::System.Drawing.Size(195, 22);
            this.newYearMenu.Text = "";
            this.newYearMenu.Click += new global::System.EventHandler(this.ShowNewYearDialog);
            // 
            // resetDatabaseMenu
            // 
            this.resetDatabaseMenu.Name = "adminAuditMenu";
            this.resetDatabaseMenu.Size = new global::System.Drawing.Size(195, 22);
            this.resetDatabaseMenu.Text = "";
            this.resetDatabaseMenu.Click += new global::System.EventHandler(this.ResetDatabase);
            // 
            // webBackupMenu
            // 
            this.webBackupMenu.Name = "treeSortMenu";
            this.webBackupMenu.Size = new global::System.Drawing.Size(195, 22);
            this.webBackupMenu.Tag = "";
            this.webBackupMenu.Text = "";
            this.webBackupMenu.Click += new global::System.EventHandler(this.ShowWebBackupDialog);
            // 
            // backupReportMenu
            // 
            this.backupReportMenu.Image = global::EasyAsset.Properties.Resources.Report_16;
            this.backupReportMenu.Name = "adminDeviceMenu";
            this.backupReportMenu.Size = new global::System.Drawing.Size(195, 22);
            this.backupReportMenu.Text = "";
            this.backupReportMenu.Click += new global::System.EventHandler(this.ShowBackupReport);
            // 
            // userLogReportMenu
            // 
            this.userLogReportMenu.Name = "adminUsersMenu";
            this.userLogReportMenu.Size = new global::System.Drawing.Size(195, 22);
            this.userLogReportMenu.Text = "";
            this.userLogReportMenu.Click += new global::System.EventHandler(this.ShowUserLogReport);
            // 
            // helpTopMenu
            // 
            this.helpTopMenu.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[]
            {
                this.changeLogPdfMenu,
                this.helpPdfMenu,
                this.trialMenuItem,
                this.updateCheckMenu
            });
            this.helpTopMenu.Name = "tsmiHelp";
            this.helpTopMenu.Size = new global::System.Drawing.Size(49, 20);
            this.helpTopMenu.Text = "راهنما";
            // 
            // changeLogPdfMenu
            // 
            this.changeLogPdfMenu.Image = global::EasyAsset.Properties.Resources.Pdf_16;
            this.changeLogPdfMenu.Name = "tsmiPosMessage";
            this.changeLogPdfMenu.ShortcutKeys = global::System.Windows.Forms.Keys.F1;
            this.changeLogPdfMenu.Size = new global::System.Drawing.Size(192, 22);
            this.changeLogPdfMenu.Text = "پیام های پوز";
            this.changeLogPdfMenu.Click += new global::System.EventHandler(this.OpenChangeLogPdf);
            // 
            // helpPdfMenu
            // 
            this.helpPdfMenu.Name = "helpToolStripMenuItem1";
            this.helpPdfMenu.Size = new global::System.Drawing.Size(192, 22);
            this.helpPdfMenu.Text = "پشتیبانی";
            this.helpPdfMenu.Click += new global::System.EventHandler(this.OpenHelpPdf);
            // 
            // trialMenuItem
            // 
            this.trialMenuItem.Name = "trialMenuItem";
            this.trialMenuItem.Size = new global::System.Drawing.Size(192, 22);
            this.trialMenuItem.Text = "تسویه پایانه";
            this.trialMenuItem.Click += new global::System.EventHandler(this.ShowExtensionLicenseDialog);
            // 
            // updateCheckMenu
            // 
            this.updateCheckMenu.Image = global::EasyAsset.Properties.Resources.Refresh_16;
            this.updateCheckMenu.Name = "tsiMaintenance";
            this.updateCheckMenu.Size = new global::System.Drawing.Size(192, 22);
            this.updateCheckMenu.Text = "فعالسازی حالت نگهداری";
            this.updateCheckMenu.Click += new global::System.EventHandler(this.ShowUpdateDialog);
            // 
            // aboutTopMenu
            // 
            this.aboutTopMenu.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[]
            {
                this.aboutMenu,
                this.profileMenu,
                this.contactMenu,
                this.commentsMenu,
                this.valdaLorMenu
            });
            this.aboutTopMenu.Name = "tsmiAbout";
            this.aboutTopMenu.Size = new global::System.Drawing.Size(60, 20);
            this.aboutTopMenu.Text = "در باره";
            // 
            // aboutMenu
            // 
            this.aboutMenu.Image = global::EasyAsset.Properties.Resources.Asset_16;
            this.aboutMenu.Name = "backupMenu";
            this.aboutMenu.Size = new global::System.Drawing.Size(183, 22);
            this.aboutMenu.Text = "";
            this.aboutMenu.Click += new global::System.EventHandler(this.OnAboutItemClick);
            // 
            // profileMenu
            // 
            this.profileMenu.Name = "profileMenu";
            this.profileMenu.Size = new global::System.Drawing.Size(183, 22);
            this.profileMenu.Text = "مشاهده حساب کاربری";
            this.profileMenu.Click += new global::System.EventHandler(this.ShowProfileDialog);
            // 
            // contactMenu
            // 
            this.contactMenu.Name = "taskMenu";
            this.contactMenu.Size = new global::System.Drawing.Size(183, 22);
            this.contactMenu.Text = "";
            this.contactMenu.Click += new global::System.EventHandler(this.OnValdaLorItemClick);
            // 
            // commentsMenu
            // 
            this.commentsMenu.Name = "commentsMenu";
            this.commentsMenu.Size = new global::System.Drawing.Size(183, 22);
            this.commentsMenu.Text = "";
            this.commentsMenu.Click += new global::System.EventHandler(this.OpenCommentList);
            // 
            // valdaLorMenu
            // 
            this.valdaLorMenu.Image = global::EasyAsset.Properties.Resources.Logo_16;
            this.valdaLorMenu.Name = "dataMenu";
            this.valdaLorMenu.Size = new global::System.Drawing.Size(183, 22);
            this.valdaLorMenu.Text = "";
            this.valdaLorMenu.Click += new global::System.EventHandler(this.OnValdaLorItemClick);
            // 
            // toggleToolBarMenu
            // 
            this.toggleToolBarMenu.Alignment = global::System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toggleToolBarMenu.Image = global::EasyAsset.Properties.Resources.up_1_16;
            this.toggleToolBarMenu.Name = "adminImportMenu";
            this.toggleToolBarMenu.Size = new global::System.Drawing.Size(28, 20);
            this.toggleToolBarMenu.Click += new global::System.EventHandler(this.ToggleToolBar);
            // 
            // supportSiteMenu
            // 
            this.supportSiteMenu.Alignment = global::System.Windows.Forms.ToolStripItemAlignment.Right;
            this.supportSiteMenu.Image = global::EasyAsset.Properties.Resources.SiteBlue_16;
            this.supportSiteMenu.Name = "tsmiOrderShow";
            this.supportSiteMenu.Size = new global::System.Drawing.Size(28, 20);
            this.supportSiteMenu.ToolTipText = "مشاهده وب سایت";
            this.supportSiteMenu.Click += new global::System.EventHandler(this.OpenSupportSite);
            // 
            // profileShortcutMenu
            // 
            this.profileShortcutMenu.Alignment = global::System.Windows.Forms.ToolStripItemAlignment.Right;
            this.profileShortcutMenu.Image = global::EasyAsset.Properties.Resources.ProfileBlue_16;
            this.profileShortcutMenu.Name = "tsmiInvoiceShow";
            this.profileShortcutMenu.Size = new global::System.Drawing.Size(28, 20);
            this.profileShortcutMenu.ToolTipText = "مشاهده حساب کاربری";
            this.profileShortcutMenu.Click += new global::System.EventHandler(this.ShowProfileDialog);
            // 
            // mainSettingsMenu
            // 
            this.mainSettingsMenu.Alignment = global::System.Windows.Forms.ToolStripItemAlignment.Right;
            this.mainSettingsMenu.Image = ((global::System.Drawing.Image)(resources.GetObject("tsmiTestSMS.Image")));
            this.mainSettingsMenu.Name = "tsmiTestSMS";
            this.mainSettingsMenu.Size = new global::System.Drawing.Size(28, 20);
            this.mainSettingsMenu.ToolTipText = "ارسال پیام کوتاه تست";
            this.mainSettingsMenu.Click += new global::System.EventHandler(this.OpenMainSettings);
            // 
            // emptyAreaMenu
            // 
            this.emptyAreaMenu.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
            this.emptyAreaMenu.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[]
            {
                this.emptyAreaPersonsMenu,
                this.emptyAreaProductsMenu,
                this.emptyAreaBuyFactorsMenu,
                this.emptyAreaAssetEntryListMenu,
                this.emptyAreaAssetAllocListMenu,
                this.emptyAreaBuyFactorReportMenu,
                this.emptyAreaAssetEntryReportMenu,
                this.emptyAreaAssetAllocReportMenu,
                this.emptyAreaBackupMenu
            });
            this.emptyAreaMenu.Name = "mnuNotifyIcon";
            this.emptyAreaMenu.RightToLeft = global::System.Windows.Forms.RightToLeft.Yes;
            this.emptyAreaMenu.Size = new global::System.Drawing.Size(209, 202);
            // 
            // emptyAreaPersonsMenu
            // 
            this.emptyAreaPersonsMenu.Image = global::EasyAsset.Properties.Resources.Person_16;
            this.emptyAreaPersonsMenu.Name = "tsmiOpenWindow";
            this.emptyAreaPersonsMenu.Size = new global::System.Drawing.Size(208, 22);
            this.emptyAreaPersonsMenu.Tag = " ";
            this.emptyAreaPersonsMenu.Text = "نمایش برنامه";
            this.emptyAreaPersonsMenu.Click += new global::System.EventHandler(this.OnPersonsItemClick);
            // 
            // emptyAreaProductsMenu
            // 
            this.emptyAreaProductsMenu.Image = global::EasyAsset.Properties.Resources.Product_16;
            this.emptyAreaProductsMenu.Name = "tsmiUserManagement";
            this.emptyAreaProductsMenu.Size = new global::System.Drawing.Size(208, 22);
            this.emptyAreaProductsMenu.Tag = "i";
            this.emptyAreaProductsMenu.Text = "مدیریت محصولات";
            this.emptyAreaProductsMenu.Click += new global::System.EventHandler(this.OnProductsItemClick);
            // 
            // emptyAreaBuyFactorsMenu
            // 
            this.emptyAreaBuyFactorsMenu.Image = global::EasyAsset.Properties.Resources.Down_16;
            this.emptyAreaBuyFactorsMenu.Name = "tsmiProductManagement";
            this.emptyAreaBuyFactorsMenu.ShortcutKeys = global::System.Windows.Forms.Keys.F2;
            this.emptyAreaBuyFactorsMenu.Size = new global::System.Drawing.Size(208, 22);
            this.emptyAreaBuyFactorsMenu.Tag = "q";
            this.emptyAreaBuyFactorsMenu.Text = "دریافت فایل خروجی پوز";
            this.emptyAreaBuyFactorsMenu.Click += new global::System.EventHandler(this.OpenBuyFactorList);
            // 
            // emptyAreaAssetEntryListMenu
            // 
            this.emptyAreaAssetEntryListMenu.Image = global::EasyAsset.Properties.Resources.Asset_16;
            this.emptyAreaAssetEntryListMenu.Name = "tsmiPosManagement";
            this.emptyAreaAssetEntryListMenu.Size = new global::System.Drawing.Size(208, 22);
            this.emptyAreaAssetEntryListMenu.Tag = "a";
            this.emptyAreaAssetEntryListMenu.Text = "لیست دارایی";
            this.emptyAreaAssetEntryListMenu.Click += new global::System.EventHandler(this.OpenAssetEntryList);
            // 
            // emptyAreaAssetAllocListMenu
            // 
            this.emptyAreaAssetAllocListMenu.Image = global::EasyAsset.Properties.Resources.AssetGreen_16;
            this.emptyAreaAssetAllocListMenu.Name = "assetAllocMenu";
            this.emptyAreaAssetAllocListMenu.Size = new global::System.Drawing.Size(208, 22);
            this.emptyAreaAssetAllocListMenu.Tag = "12";
            this.emptyAreaAssetAllocListMenu.Text = "دارایی تایید";
            this.emptyAreaAssetAllocListMenu.Click += new global::System.EventHandler(this.OpenAssetAllocList);
            // 
            // emptyAreaBuyFactorReportMenu
            // 
            this.emptyAreaBuyFactorReportMenu.Image = global::EasyAsset.Properties.Resources.Report_16;
            this.emptyAreaBuyFactorReportMenu.Name = "tabPinMenu";
            this.emptyAreaBuyFactorReportMenu.ShortcutKeys = global::System.Windows.Forms.Keys.F7;
            this.emptyAreaBuyFactorReportMenu.Size = new global::System.Drawing.Size(208, 22);
            this.emptyAreaBuyFactorReportMenu.Tag = "7";
            this.emptyAreaBuyFactorReportMenu.Text = "گزارش موجودی بایگانی";
            this.emptyAreaBuyFactorReportMenu.Click += new global::System.EventHandler(this.ShowBuyFactorReport);
            // 
            // emptyAreaAssetEntryReportMenu
            // 
            this.emptyAreaAssetEntryReportMenu.Name = "mailDraftMenu";
            this.emptyAreaAssetEntryReportMenu.Size = new global::System.Drawing.Size(208, 22);
            this.emptyAreaAssetEntryReportMenu.Tag = "2";
            this.emptyAreaAssetEntryReportMenu.Text = "گزارش فروش";
            this.emptyAreaAssetEntryReportMenu.Click += new global::System.EventHandler(this.ShowAssetEntryReport);
            // 
            // emptyAreaAssetAllocReportMenu
            // 
            this.emptyAreaAssetAllocReportMenu.Name = "languageArabicMenu";
            this.emptyAreaAssetAllocReportMenu.Size = new global::System.Drawing.Size(208, 22);
            this.emptyAreaAssetAllocReportMenu.Tag = "29";
            this.emptyAreaAssetAllocReportMenu.Text = "گزارش انبار گردان";
            this.emptyAreaAssetAllocReportMenu.Click += new global::System.EventHandler(this.ShowAssetAllocReport);
            // 
            // emptyAreaBackupMenu
            // 
            this.emptyAreaBackupMenu.Image = global::EasyAsset.Properties.Resources.Database_16;
            this.emptyAreaBackupMenu.Name = "tabMoveLeftMenu";
            this.emptyAreaBackupMenu.Size = new global::System.Drawing.Size(208, 22);
            this.emptyAreaBackupMenu.Tag = "15";
            this.emptyAreaBackupMenu.Text = "لاگ سیستم";
            this.emptyAreaBackupMenu.Click += new global::System.EventHandler(this.OnBackupItemClick);
            // 
            // analogClock
            // 
            this.analogClock.AccessibleDescription = "";
            this.analogClock.AccessibleName = "";
            this.analogClock.Anchor = ((global::System.Windows.Forms.AnchorStyles)(global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right));
            this.analogClock.BackColor = global::System.Drawing.Color.White;
            this.analogClock.BigMarkers = new global::ValdaLor.AnalogClock.Marker[]
            {
                new global::ValdaLor.AnalogClock.Marker("12", 90f, global::System.Drawing.Color.Black, global::ValdaLor.AnalogClock.MarkerStyle.Wedge, true, 62.5f, 1f, 0.06f, 1f, new global::ValdaLor.AnalogClock.PaintAttributes(global::ValdaLor.AnalogClock.PaintObject.Fill, 1f), global::ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
                new global::ValdaLor.AnalogClock.Marker("2", 60f, global::System.Drawing.Color.Black, global::ValdaLor.AnalogClock.MarkerStyle.Wedge, true, 62.5f, 1f, 0.06f, 1f, new global::ValdaLor.AnalogClock.PaintAttributes(global::ValdaLor.AnalogClock.PaintObject.Fill, 1f), global::ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
                new global::ValdaLor.AnalogClock.Marker("4", 30f, global::System.Drawing.Color.Black, global::ValdaLor.AnalogClock.MarkerStyle.Wedge, true, 62.5f, 1f, 0.06f, 1f, new global::ValdaLor.AnalogClock.PaintAttributes(global::ValdaLor.AnalogClock.PaintObject.Fill, 1f), global::ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
                new global::ValdaLor.AnalogClock.Marker("6", 0f, global::System.Drawing.Color.Black, global::ValdaLor.AnalogClock.MarkerStyle.Wedge, true, 62.5f, 1f, 0.06f, 1f, new global::ValdaLor.AnalogClock.PaintAttributes(global::ValdaLor.AnalogClock.PaintObject.Fill, 1f), global::ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
                new global::ValdaLor.AnalogClock.Marker("8", 330f, global::System.Drawing.Color.Black, global::ValdaLor.AnalogClock.MarkerStyle.Wedge, true, 62.5f, 1f, 0.06f, 1f, new global::ValdaLor.AnalogClock.PaintAttributes(global::ValdaLor.AnalogClock.PaintObject.Fill, 1f), global::ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
                new global::ValdaLor.AnalogClock.Marker("10", 300f, global::System.Drawing.Color.Black, global::ValdaLor.AnalogClock.MarkerStyle.Wedge, true, 62.5f, 1f, 0.06f, 1f, new global::ValdaLor.AnalogClock.PaintAttributes(global::ValdaLor.AnalogClock.PaintObject.Fill, 1f), global::ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
                new global::ValdaLor.AnalogClock.Marker("12", 270f, global::System.Drawing.Color.Black, global::ValdaLor.AnalogClock.MarkerStyle.Wedge, true, 62.5f, 1f, 0.06f, 1f, new global::ValdaLor.AnalogClock.PaintAttributes(global::ValdaLor.AnalogClock.PaintObject.Fill, 1f), global::ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
                new global::ValdaLor.AnalogClock.Marker("2", 240f, global::System.Drawing.Color.Black, global::ValdaLor.AnalogClock.MarkerStyle.Wedge, true, 62.5f, 1f, 0.06f, 1f, new global::ValdaLor.AnalogClock.PaintAttributes(global::ValdaLor.AnalogClock.PaintObject.Fill, 1f), global::ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
                new global::ValdaLor.AnalogClock.Marker("4", 210f, global::System.Drawing.Color.Black, global::ValdaLor.AnalogClock.MarkerStyle.Wedge, true, 62.5f, 1f, 0.06f, 1f, new global::ValdaLor.AnalogClock.PaintAttributes(global::ValdaLor.AnalogClock.PaintObject.Fill, 1f), global::ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
                new global::ValdaLor.AnalogClock.Marker("6", 180f, global::System.Drawing.Color.Black, global::ValdaLor.AnalogClock.MarkerStyle.Wedge, true, 62.5f, 1f, 0.06f, 1f, new global::ValdaLor.AnalogClock.PaintAttributes(global::ValdaLor.AnalogClock.PaintObject.Fill, 1f), global::ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
                new global::ValdaLor.AnalogClock.Marker("8", 150f, global::System.Drawing.Color.Black, global::ValdaLor.AnalogClock.MarkerStyle.Wedge, true, 62.5f, 1f, 0.06f, 1f, new global::ValdaLor.AnalogClock.PaintAttributes(global::ValdaLor.AnalogClock.PaintObject.Fill, 1f), global::ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
                new global::ValdaLor.AnalogClock.Marker("10", 120f, global::System.Drawing.Color.Black, global::ValdaLor.AnalogClock.MarkerStyle.Wedge, true, 62.5f, 1f, 0.06f, 1f, new global::ValdaLor.AnalogClock.PaintAttributes(global::ValdaLor.AnalogClock.PaintObject.Fill, 1f), global::ValdaLor.AnalogClock.SmoothMode.AntiAlias, null)
            };
            this.analogClock.BorderStyle = global::ValdaLor.AnalogClock.BorderStyles.Ellipse;
            this.analogClock.CenterPoint.Color = global::System.Drawing.Color.White;
            this.analogClock.CenterPoint.PaintAttributes = new global::ValdaLor.AnalogClock.PaintAttributes(global::ValdaLor.AnalogClock.PaintObject.Fill, 1f);
            this.analogClock.CenterPoint.RelativeRadius = 0.03f;
            this.analogClock.CenterPoint.Tag = null;
            this.analogClock.HourHand.PaintAttributes = new global::ValdaLor.AnalogClock.PaintAttributes(global::ValdaLor.AnalogClock.PaintObject.Fill, 1f);
            this.analogClock.HourHand.RelativeRadius = 0.6f;
            this.analogClock.HourHand.Tag = null;
            this.analogClock.HourHand.Width = 4f;
            this.analogClock.Location = new global::System.Drawing.Point(805, 258);
            this.analogClock.MinuteHand.PaintAttributes = new global::ValdaLor.AnalogClock.PaintAttributes(global::ValdaLor.AnalogClock.PaintObject.Fill, 1f);
            this.analogClock.MinuteHand.RelativeRadius = 0.8f;
            this.analogClock.MinuteHand.Tag = null;
            this.analogClock.MinuteHand.Width = 3f;
            this.analogClock.Name = "clock1";
            this.analogClock.SecondHand.Color = global::System.Drawing.Color.Red;
            this.analogClock.SecondHand.PaintAttributes = new global::ValdaLor.AnalogClock.PaintAttributes(global::ValdaLor.AnalogClock.PaintObject.Fill, 1f);
            this.analogClock.SecondHand.RelativeRadius = 0.9f;
            this.analogClock.SecondHand.Tag = null;
            this.analogClock.SecondHand.Width = 2f;
            this.analogClock.Size = new global::System.Drawing.Size(125, 125);
            this.analogClock.SmallMarkers = new global::ValdaLor.AnalogClock.Marker[]
            {
                new global::ValdaLor.AnalogClock.Marker("12", 90f, global::System.Drawing.Color.Black, global::ValdaLor.AnalogClock.MarkerStyle.Wedge, true, 62.5f, 1f, 0.03f, 1f, new global::ValdaLor.AnalogClock.PaintAttributes(global::ValdaLor.AnalogClock.PaintObject.Fill, 1f), global::ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
                new global::ValdaLor.AnalogClock.Marker("12.5", 84f, global::System.Drawing.Color.Black, global::ValdaLor.AnalogClock.MarkerStyle.Wedge, true, 62.5f, 1f, 0.03f, 1f, new global::ValdaLor.AnalogClock.PaintAttributes(global::ValdaLor.AnalogClock.PaintObject.Fill, 1f), global::ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
                new global::ValdaLor.AnalogClock.Marker("1", 78f, global::System.Drawing.Color.Black, global::ValdaLor.AnalogClock.MarkerStyle.Wedge, true, 62.5f, 1f, 0.03f, 1f, new global::ValdaLor.AnalogClock.PaintAttributes(global::ValdaLor.AnalogClock.PaintObject.Fill, 1f), global::ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
                new global::ValdaLor.AnalogClock.Marker("1.5", 72f, global::System.Drawing.Color.Black, global::ValdaLor.AnalogClock.MarkerStyle.Wedge, true, 62.5f, 1f, 0.03f, 1f, new global::ValdaLor.AnalogClock.PaintAttributes(global::ValdaLor.AnalogClock.PaintObject.Fill, 1f), global::ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
                new global::ValdaLor.AnalogClock.Marker("2", 66f, global::System.Drawing.Color.Black, global::ValdaLor.AnalogClock.MarkerStyle.Wedge, true, 62.5f, 1f, 0.03f, 1f, new global::ValdaLor.AnalogClock.PaintAttributes(global::ValdaLor.AnalogClock.PaintObject.Fill, 1f), global::ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
                new global::ValdaLor.AnalogClock.Marker("2.5", 60f, global::System.Drawing.Color.Black, global::ValdaLor.AnalogClock.MarkerStyle.Wedge, true, 62.5f, 1f, 0.03f, 1f, new global::ValdaLor.AnalogClock.PaintAttributes(global::ValdaLor.AnalogClock.PaintObject.Fill, 1f), global::ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
                new global::ValdaLor.AnalogClock.Marker("3", 54f, global::System.Drawing.Color.Black, global::ValdaLor.AnalogClock.MarkerStyle.Wedge, true, 62.5f, 1f, 0.03f, 1f, new global::ValdaLor.AnalogClock.PaintAttributes(global::ValdaLor.AnalogClock.PaintObject.Fill, 1f), global::ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
                new global::ValdaLor.AnalogClock.Marker("3.5", 48f, global::System.Drawing.Color.Black, global::ValdaLor.AnalogClock.MarkerStyle.Wedge, true, 62.5f, 1f, 0.03f, 1f, new global::ValdaLor.AnalogClock.PaintAttributes(global::ValdaLor.AnalogClock.PaintObject.Fill, 1f), global::ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
                new global::ValdaLor.AnalogClock.Marker("4", 42f, global::System.Drawing.Color.Black, global::ValdaLor.AnalogClock.MarkerStyle.Wedge, true, 62.5f, 1f, 0.03f, 1f, new global::ValdaLor.AnalogClock.PaintAttributes(global::ValdaLor.AnalogClock.PaintObject.Fill, 1f), global::ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
                new global::ValdaLor.AnalogClock.Marker("4.5", 36f, global::System.Drawing.Color.Black, global::ValdaLor.AnalogClock.MarkerStyle.Wedge, true, 62.5f, 1f, 0.03f, 1f, new global::ValdaLor.AnalogClock.PaintAttributes(global::ValdaLor.AnalogClock.PaintObject.Fill, 1f), global::ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
                new global::ValdaLor.AnalogClock.Marker("5", 30f, global::System.Drawing.Color.Black, global::ValdaLor.AnalogClock.MarkerStyle.Wedge, true, 62.5f, 1f, 0.03f, 1f, new global::ValdaLor.AnalogClock.PaintAttributes(global::ValdaLor.AnalogClock.PaintObject.Fill, 1f), global::ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
                new global::ValdaLor.AnalogClock.Marker("5.5", 24f, global::System.Drawing.Color.Black, global::ValdaLor.AnalogClock.MarkerStyle.Wedge, true, 62.5f, 1f, 0.03f, 1f, new global::ValdaLor.AnalogClock.PaintAttributes(global::ValdaLor.AnalogClock.PaintObject.Fill, 1f), global::ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
                new global::ValdaLor.AnalogClock.Marker("6", 18f, global::System.Drawing.Color.Black, global::ValdaLor.AnalogClock.MarkerStyle.Wedge, true, 62.5f, 1f, 0.03f, 1f, new global::ValdaLor.AnalogClock.PaintAttributes(global::ValdaLor.AnalogClock.PaintObject.Fill, 1f), global::ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
                new global::ValdaLor.AnalogClock.Marker("6.5", 12f, global::System.Drawing.Color.Black, global::ValdaLor.AnalogClock.MarkerStyle.Wedge, true, 62.5f, 1f, 0.03f, 1f, new global::ValdaLor.AnalogClock.PaintAttributes(global::ValdaLor.AnalogClock.PaintObject.Fill, 1f), global::ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
                new global::ValdaLor.AnalogClock.Marker("7", 6f, global::System.Drawing.Color.Black, global::ValdaLor.AnalogClock.MarkerStyle.Wedge, true, 62.5f, 1f, 0.03f, 1f, new global::ValdaLor.AnalogClock.PaintAttributes(global::ValdaLor.AnalogClock.PaintObject.Fill, 1f), global::ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
                new global::ValdaLor.AnalogClock.Marker("7.5", 0f, global::System.Drawing.Color.Black, global::ValdaLor.AnalogClock.MarkerStyle.Wedge, true, 62.5f, 1f, 0.03f, 1f, new global::ValdaLor.AnalogClock.PaintAttributes(global::ValdaLor.AnalogClock.PaintObject.Fill, 1f), global::ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
                new global::ValdaLor.AnalogClock.Marker("8", 354f, global::System.Drawing.Color.Black, global::ValdaLor.AnalogClock.MarkerStyle.Wedge, true, 62.5f, 1f, 0.03f, 1f, new global::ValdaLor.AnalogClock.PaintAttributes(global::ValdaLor.AnalogClock.PaintObject.Fill, 1f), global::ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
                new global::ValdaLor.AnalogClock.Marker("8.5", 348f, global::System.Drawing.Color.Black, global::ValdaLor.AnalogClock.MarkerStyle.Wedge, true, 62.5f, 1f, 0.03f, 1f, new global::ValdaLor.AnalogClock.PaintAttributes(global::ValdaLor.AnalogClock.PaintObject.Fill, 1f), global::ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
                new global::ValdaLor.AnalogClock.Marker("9", 342f, global::System.Drawing.Color.Black, global::ValdaLor.AnalogClock.MarkerStyle.Wedge, true, 62.5f, 1f, 0.03f, 1f, new global::ValdaLor.AnalogClock.PaintAttributes(global::ValdaLor.AnalogClock.PaintObject.Fill, 1f), global::ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
                new global::ValdaLor.AnalogClock.Marker("9.5", 336f, global::System.Drawing.Color.Black, global::ValdaLor.AnalogClock.MarkerStyle.Wedge, true, 62.5f, 1f, 0.03f, 1f, new global::ValdaLor.AnalogClock.PaintAttributes(global::ValdaLor.AnalogClock.PaintObject.Fill, 1f), global::ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
                new global::ValdaLor.AnalogClock.Marker("10", 330f, global::System.Drawing.Color.Black, global::ValdaLor.AnalogClock.MarkerStyle.Wedge, true, 62.5f, 1f, 0.03f, 1f, new global::ValdaLor.AnalogClock.PaintAttributes(global::ValdaLor.AnalogClock.PaintObject.Fill, 1f), global::ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
                new global::ValdaLor.AnalogClock.Marker("10.5", 324f, global::System.Drawing.Color.Black, global::ValdaLor.AnalogClock.MarkerStyle.Wedge, true, 62.5f, 1f, 0.03f, 1f, new global::ValdaLor.AnalogClock.PaintAttributes(global::ValdaLor.AnalogClock.PaintObject.Fill, 1f), global::ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
                new global::ValdaLor.AnalogClock.Marker("11", 318f, global::System.Drawing.Color.Black, global::ValdaLor.AnalogClock.MarkerStyle.Wedge, true, 62.5f, 1f, 0.03f, 1f, new global::ValdaLor.AnalogClock.PaintAttributes(global::ValdaLor.AnalogClock.PaintObject.Fill, 1f), global::ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
                new global::ValdaLor.AnalogClock.Marker("11.5", 312f, global::System.Drawing.Color.Black, global::ValdaLor.AnalogClock.MarkerStyle.Wedge, true, 62.5f, 1f, 0.03f, 1f, new global::ValdaLor.AnalogClock.PaintAttributes(global::ValdaLor.AnalogClock.PaintObject.Fill, 1f), global::ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
                new global::ValdaLor.AnalogClock.Marker("12", 306f, global::System.Drawing.Color.Black, global::ValdaLor.AnalogClock.MarkerStyle.Wedge, true, 62.5f, 1f, 0.03f, 1f, new global::ValdaLor.AnalogClock.PaintAttributes(global::ValdaLor.AnalogClock.PaintObject.Fill, 1f), global::ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
                new global::ValdaLor.AnalogClock.Marker("12.5", 300f, global::System.Drawing.Color.Black, global::ValdaLor.AnalogClock.MarkerStyle.Wedge, true, 62.5f, 1f, 0.03f, 1f, new global::ValdaLor.AnalogClock.PaintAttributes(global::ValdaLor.AnalogClock.PaintObject.Fill, 1f), global::ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
                new global::ValdaLor.AnalogClock.Marker("1", 294f, global::System.Drawing.Color.Black, global::ValdaLor.AnalogClock.MarkerStyle.Wedge, true, 62.5f, 1f, 0.03f, 1f, new global::ValdaLor.AnalogClock.PaintAttributes(global::ValdaLor.AnalogClock.PaintObject.Fill, 1f), global::ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
                new global::ValdaLor.AnalogClock.Marker("1.5", 288f, global::System.Drawing.Color.Black, global::ValdaLor.AnalogClock.MarkerStyle.Wedge, true, 62.5f, 1f, 0.03f, 1f, new global::ValdaLor.AnalogClock.PaintAttributes(global::ValdaLor.AnalogClock.PaintObject.Fill, 1f), global::ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
                new global::ValdaLor.AnalogClock.Marker("2", 282f, global::System.Drawing.Color.Black, global::ValdaLor.AnalogClock.MarkerStyle.Wedge, true, 62.5f, 1f, 0.03f, 1f, new global::ValdaLor.AnalogClock.PaintAttributes(global::ValdaLor.AnalogClock.PaintObject.Fill, 1f), global::ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
                new global::ValdaLor.AnalogClock.Marker("2.5", 276f, global::System.Drawing.Color.Black, global::ValdaLor.AnalogClock.MarkerStyle.Wedge, true, 62.5f, 1f, 0.03f, 1f, new global::ValdaLor.AnalogClock.PaintAttributes(global::ValdaLor.AnalogClock.PaintObject.Fill, 1f), global::ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
                new global::ValdaLor.AnalogClock.Marker("3", 270f, global::System.Drawing.Color.Black, global::ValdaLor.AnalogClock.MarkerStyle.Wedge, true, 62.5f, 1f, 0.03f, 1f, new global::ValdaLor.AnalogClock.PaintAttributes(global::ValdaLor.AnalogClock.PaintObject.Fill, 1f), global::ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
                new global::ValdaLor.AnalogClock.Marker("3.5", 264f, global::System.Drawing.Color.Black, global::ValdaLor.AnalogClock.MarkerStyle.Wedge, true, 62.5f, 1f, 0.03f, 1f, new global::ValdaLor.AnalogClock.PaintAttributes(global::ValdaLor.AnalogClock.PaintObject.Fill, 1f), global::ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
                new global::ValdaLor.AnalogClock.Marker("4", 258f, global::System.Drawing.Color.Black, global::ValdaLor.AnalogClock.MarkerStyle.Wedge, true, 62.5f, 1f, 0.03f, 1f, new global::ValdaLor.AnalogClock.PaintAttributes(global::ValdaLor.AnalogClock.PaintObject.Fill, 1f), global::ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
                new global::ValdaLor.AnalogClock.Marker("4.5", 252f, global::System.Drawing.Color.Black, global::ValdaLor.AnalogClock.MarkerStyle.Wedge, true, 62.5f, 1f, 0.03f, 1f, new global::ValdaLor.AnalogClock.PaintAttributes(global::ValdaLor.AnalogClock.PaintObject.Fill, 1f), global::ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
                new global::ValdaLor.AnalogClock.Marker("5", 246f, global::System.Drawing.Color.Black, global::ValdaLor.AnalogClock.MarkerStyle.Wedge, true, 62.5f, 1f, 0.03f, 1f, new global::ValdaLor.AnalogClock.PaintAttributes(global::ValdaLor.AnalogClock.PaintObject.Fill, 1f), global::ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
                new global::ValdaLor.AnalogClock.Marker("5.5", 240f, global::System.Drawing.Color.Black, global::ValdaLor.AnalogClock.MarkerStyle.Wedge, true, 62.5f, 1f, 0.03f, 1f, new global::ValdaLor.AnalogClock.PaintAttributes(global::ValdaLor.AnalogClock.PaintObject.Fill, 1f), global::ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
                new global::ValdaLor.AnalogClock.Marker("6", 234f, global::System.Drawing.Color.Black, global::ValdaLor.AnalogClock.MarkerStyle.Wedge, true, 62.5f, 1f, 0.03f, 1f, new global::ValdaLor.AnalogClock.PaintAttributes(global::ValdaLor.AnalogClock.PaintObject.Fill, 1f), global::ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
                new global::ValdaLor.AnalogClock.Marker("6.5", 228f, global::System.Drawing.Color.Black, global::ValdaLor.AnalogClock.MarkerStyle.Wedge, true, 62.5f, 1f, 0.03f, 1f, new global::ValdaLor.AnalogClock.PaintAttributes(global::ValdaLor.AnalogClock.PaintObject.Fill, 1f), global::ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
                new global::ValdaLor.AnalogClock.Marker("7", 222f, global::System.Drawing.Color.Black, global::ValdaLor.AnalogClock.MarkerStyle.Wedge, true, 62.5f, 1f, 0.03f, 1f, new global::ValdaLor.AnalogClock.PaintAttributes(global::ValdaLor.AnalogClock.PaintObject.Fill, 1f), global::ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
                new global::ValdaLor.AnalogClock.Marker("7.5", 216f, global::System.Drawing.Color.Black, global::ValdaLor.AnalogClock.MarkerStyle.Wedge, true, 62.5f, 1f, 0.03f, 1f, new global::ValdaLor.AnalogClock.PaintAttributes(global::ValdaLor.AnalogClock.PaintObject.Fill, 1f), global::ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
                new global::ValdaLor.AnalogClock.Marker("8", 210f, global::System.Drawing.Color.Black, global::ValdaLor.AnalogClock.MarkerStyle.Wedge, true, 62.5f, 1f, 0.03f, 1f, new global::ValdaLor.AnalogClock.PaintAttributes(global::ValdaLor.AnalogClock.PaintObject.Fill, 1f), global::ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
                new global::ValdaLor.AnalogClock.Marker("8.5", 204f, global::System.Drawing.Color.Black, global::ValdaLor.AnalogClock.MarkerStyle.Wedge, true, 62.5f, 1f, 0.03f, 1f, new global::ValdaLor.AnalogClock.PaintAttributes(global::ValdaLor.AnalogClock.PaintObject.Fill, 1f), global::ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
                new global::ValdaLor.AnalogClock.Marker("9", 198f, global::System.Drawing.Color.Black, global::ValdaLor.AnalogClock.MarkerStyle.Wedge, true, 62.5f, 1f, 0.03f, 1f, new global::ValdaLor.AnalogClock.PaintAttributes(global::ValdaLor.AnalogClock.PaintObject.Fill, 1f), global::ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
                new global::ValdaLor.AnalogClock.Marker("9.5", 192f, global::System.Drawing.Color.Black, global::ValdaLor.AnalogClock.MarkerStyle.Wedge, true, 62.5f, 1f, 0.03f, 1f, new global::ValdaLor.AnalogClock.PaintAttributes(global::ValdaLor.AnalogClock.PaintObject.Fill, 1f), global::ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
                new global::ValdaLor.AnalogClock.Marker("10", 186f, global::System.Drawing.Color.Black, global::ValdaLor.AnalogClock.MarkerStyle.Wedge, true, 62.5f, 1f, 0.03f, 1f, new global::ValdaLor.AnalogClock.PaintAttributes(global::ValdaLor.AnalogClock.PaintObject.Fill, 1f), global::ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
                new global::ValdaLor.AnalogClock.Marker("10.5", 180f, global::System.Drawing.Color.Black, global::ValdaLor.AnalogClock.MarkerStyle.Wedge, true, 62.5f, 1f, 0.03f, 1f, new global::ValdaLor.AnalogClock.PaintAttributes(global::ValdaLor.AnalogClock.PaintObject.Fill, 1f), global::ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
                new global::ValdaLor.AnalogClock.Marker("11", 174f, global::System.Drawing.Color.Black, global::ValdaLor.AnalogClock.MarkerStyle.Wedge, true, 62.5f, 1f, 0.03f, 1f, new global::ValdaLor.AnalogClock.PaintAttributes(global::ValdaLor.AnalogClock.PaintObject.Fill, 1f), global::ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
                new global::ValdaLor.AnalogClock.Marker("11.5", 168f, global::System.Drawing.Color.Black, global::ValdaLor.AnalogClock.MarkerStyle.Wedge, true, 62.5f, 1f, 0.03f, 1f, new global::ValdaLor.AnalogClock.PaintAttributes(global::ValdaLor.AnalogClock.PaintObject.Fill, 1f), global::ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
                new global::ValdaLor.AnalogClock.Marker("12", 162f, global::System.Drawing.Color.Black, global::ValdaLor.AnalogClock.MarkerStyle.Wedge, true, 62.5f, 1f, 0.03f, 1f, new global::ValdaLor.AnalogClock.PaintAttributes(global::ValdaLor.AnalogClock.PaintObject.Fill, 1f), global::ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
                new global::ValdaLor.AnalogClock.Marker("12.5", 156f, global::System.Drawing.Color.Black, global::ValdaLor.AnalogClock.MarkerStyle.Wedge, true, 62.5f, 1f, 0.03f, 1f, new global::ValdaLor.AnalogClock.PaintAttributes(global::ValdaLor.AnalogClock.PaintObject.Fill, 1f), global::ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
                new global::ValdaLor.AnalogClock.Marker("1", 150f, global::System.Drawing.Color.Black, global::ValdaLor.AnalogClock.MarkerStyle.Wedge, true, 62.5f, 1f, 0.03f, 1f, new global::ValdaLor.AnalogClock.PaintAttributes(global::ValdaLor.AnalogClock.PaintObject.Fill, 1f), global::ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
                new global::ValdaLor.AnalogClock.Marker("1.5", 144f, global::System.Drawing.Color.Black, global::ValdaLor.AnalogClock.MarkerStyle.Wedge, true, 62.5f, 1f, 0.03f, 1f, new global::ValdaLor.AnalogClock.PaintAttributes(global::ValdaLor.AnalogClock.PaintObject.Fill, 1f), global::ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
                new global::ValdaLor.AnalogClock.Marker("2", 138f, global::System.Drawing.Color.Black, global::ValdaLor.AnalogClock.MarkerStyle.Wedge, true, 62.5f, 1f, 0.03f, 1f, new global::ValdaLor.AnalogClock.PaintAttributes(global::ValdaLor.AnalogClock.PaintObject.Fill, 1f), global::ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
                new global::ValdaLor.AnalogClock.Marker("2.5", 132f, global::System.Drawing.Color.Black, global::ValdaLor.AnalogClock.MarkerStyle.Wedge, true, 62.5f, 1f, 0.03f, 1f, new global::ValdaLor.AnalogClock.PaintAttributes(global::ValdaLor.AnalogClock.PaintObject.Fill, 1f), global::ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
                new global::ValdaLor.AnalogClock.Marker("3", 126f, global::System.Drawing.Color.Black, global::ValdaLor.AnalogClock.MarkerStyle.Wedge, true, 62.5f, 1f, 0.03f, 1f, new global::ValdaLor.AnalogClock.PaintAttributes(global::ValdaLor.AnalogClock.PaintObject.Fill, 1f), global::ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
                new global::ValdaLor.AnalogClock.Marker("3.5", 120f, global::System.Drawing.Color.Black, global::ValdaLor.AnalogClock.MarkerStyle.Wedge, true, 62.5f, 1f, 0.03f, 1f, new global::ValdaLor.AnalogClock.PaintAttributes(global::ValdaLor.AnalogClock.PaintObject.Fill, 1f), global::ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
                new global::ValdaLor.AnalogClock.Marker("4", 114f, global::System.Drawing.Color.Black, global::ValdaLor.AnalogClock.MarkerStyle.Wedge, true, 62.5f, 1f, 0.03f, 1f, new global::ValdaLor.AnalogClock.PaintAttributes(global::ValdaLor.AnalogClock.PaintObject.Fill, 1f), global::ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
                new global::ValdaLor.AnalogClock.Marker("4.5", 108f, global::System.Drawing.Color.Black, global::ValdaLor.AnalogClock.MarkerStyle.Wedge, true, 62.5f, 1f, 0.03f, 1f, new global::ValdaLor.AnalogClock.PaintAttributes(global::ValdaLor.AnalogClock.PaintObject.Fill, 1f), global::ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
                new global::ValdaLor.AnalogClock.Marker("5", 102f, global::System.Drawing.Color.Black, global::ValdaLor.AnalogClock.MarkerStyle.Wedge, true, 62.5f, 1f, 0.03f, 1f, new global::ValdaLor.AnalogClock.PaintAttributes(global::ValdaLor.AnalogClock.PaintObject.Fill, 1f), global::ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
                new global::ValdaLor.AnalogClock.Marker("5.5", 96f, global::System.Drawing.Color.Black, global::ValdaLor.AnalogClock.MarkerStyle.Wedge, true, 62.5f, 1f, 0.03f, 1f, new global::ValdaLor.AnalogClock.PaintAttributes(global::ValdaLor.AnalogClock.PaintObject.Fill, 1f), global::ValdaLor.AnalogClock.SmoothMode.AntiAlias, null)
            };
            this.analogClock.Symbols = new global::ValdaLor.AnalogClock.Symbol[]
            {
                new global::ValdaLor.AnalogClock.Symbol("12", 90f, "12", new global::System.Drawing.Font("Microsoft Sans Serif", 9.75f, global::System.Drawing.FontStyle.Bold), global::System.Drawing.Color.Black, new global::System.Drawing.Point(1, 1), 0, true, true, global::ValdaLor.AnalogClock.SymbolStyle.ScreenAligned, 62.5f, 0.82f, global::System.Drawing.Text.TextRenderingHint.SystemDefault, null),
                new global::ValdaLor.AnalogClock.Symbol("2", 60f, "2", new global::System.Drawing.Font("Microsoft Sans Serif", 9.75f, global::System.Drawing.FontStyle.Bold), global::System.Drawing.Color.Black, new global::System.Drawing.Point(1, 1), 1, true, true, global::ValdaLor.AnalogClock.SymbolStyle.ScreenAligned, 62.5f, 0.82f, global::System.Drawing.Text.TextRenderingHint.SystemDefault, null),
                new global::ValdaLor.AnalogClock.Symbol("4", 30f, "4", new global::System.Drawing.Font("Microsoft Sans Serif", 9.75f, global::System.Drawing.FontStyle.Bold), global::System.Drawing.Color.Black, new global::System.Drawing.Point(1, 1), 2, true, true, global::ValdaLor.AnalogClock.SymbolStyle.ScreenAligned, 62.5f, 0.82f, global::System.Drawing.Text.TextRenderingHint.SystemDefault, null),
                new global::ValdaLor.AnalogClock.Symbol("6", 0f, "6", new global::System.Drawing.Font("Microsoft Sans Serif", 9.75f, global::System.Drawing.FontStyle.Bold), global::System.Drawing.Color.Black, new global::System.Drawing.Point(1, 1), 3, true, true, global::ValdaLor.AnalogClock.SymbolStyle.ScreenAligned, 62.5f, 0.82f, global::System.Drawing.Text.TextRenderingHint.SystemDefault, null),
                new global::ValdaLor.AnalogClock.Symbol("8", 330f, "8", new global::System.Drawing.Font("Microsoft Sans Serif", 9.75f, global::System.Drawing.FontStyle.Bold), global::System.Drawing.Color.Black, new global::System.Drawing.Point(1, 1), 4, true, true, global::ValdaLor.AnalogClock.SymbolStyle.ScreenAligned, 62.5f, 0.82f, global::System.Drawing.Text.TextRenderingHint.SystemDefault, null),
                new global::ValdaLor.AnalogClock.Symbol("10", 300f, "10", new global::System.Drawing.Font("Microsoft Sans Serif", 9.75f, global::System.Drawing.FontStyle.Bold), global::System.Drawing.Color.Black, new global::System.Drawing.Point(1, 1), 5, true, true, global::ValdaLor.AnalogClock.SymbolStyle.ScreenAligned, 62.5f, 0.82f, global::System.Drawing.Text.TextRenderingHint.SystemDefault, null),
                new global::ValdaLor.AnalogClock.Symbol("12", 270f, "12", new global::System.Drawing.Font("Microsoft Sans Serif", 9.75f, global::System.Drawing.FontStyle.Bold), global::System.Drawing.Color.Black, new global::System.Drawing.Point(1, 1), 6, true, true, global::ValdaLor.AnalogClock.SymbolStyle.ScreenAligned, 62.5f, 0.82f, global::System.Drawing.Text.TextRenderingHint.SystemDefault, null),
                new global::ValdaLor.AnalogClock.Symbol("2", 240f, "", new global::System.Drawing.Font("Microsoft Sans Serif", 9.75f, global::System.Drawing.FontStyle.Bold), global::System.Drawing.Color.Black, new global::System.Drawing.Point(1, 1), 7, true, true, global::ValdaLor.AnalogClock.SymbolStyle.ScreenAligned, 62.5f, 0.82f, global::System.Drawing.Text.TextRenderingHint.SystemDefault, null),
                new global::ValdaLor.AnalogClock.Symbol("4", 210f, "4", new global::System.Drawing.Font("Microsoft Sans Serif", 9.75f, global::System.Drawing.FontStyle.Bold), global::System.Drawing.Color.Black, new global::System.Drawing.Point(1, 1), 8, true, true, global::ValdaLor.AnalogClock.SymbolStyle.ScreenAligned, 62.5f, 0.82f, global::System.Drawing.Text.TextRenderingHint.SystemDefault, null),
                new global::ValdaLor.AnalogClock.Symbol("6", 180f, "6", new global::System.Drawing.Font("Microsoft Sans Serif", 9.75f, global::System.Drawing.FontStyle.Bold), global::System.Drawing.Color.Black, new global::System.Drawing.Point(1, 1), 9, true, true, global::ValdaLor.AnalogClock.SymbolStyle.ScreenAligned, 62.5f, 0.82f, global::System.Drawing.Text.TextRenderingHint.SystemDefault, null),
                new global::ValdaLor.AnalogClock.Symbol("8", 150f, "8", new global::System.Drawing.Font("Microsoft Sans Serif", 9.75f, global::System.Drawing.FontStyle.Bold), global::System.Drawing.Color.Black, new global::System.Drawing.Point(1, 1), 10, true, true, global::ValdaLor.AnalogClock.SymbolStyle.ScreenAligned, 62.5f, 0.82f, global::System.Drawing.Text.TextRenderingHint.SystemDefault, null),
                new global::ValdaLor.AnalogClock.Symbol("10", 120f, "10", new global::System.Drawing.Font("Microsoft Sans Serif", 9.75f, global::System.Drawing.FontStyle.Bold), global::System.Drawing.Color.Black, new global::System.Drawing.Point(1, 1), 11, true, true, global::ValdaLor.AnalogClock.SymbolStyle.ScreenAligned, 62.5f, 0.82f, global::System.Drawing.Text.TextRenderingHint.SystemDefault, null)
            };
            this.analogClock.TabIndex = 16;
            this.analogClock.TabStop = false;
            this.analogClock.Tag = "";
            this.analogClock.Visible = false;
            // 
            // nameStatusLabel
            // 
            this.nameStatusLabel.Name = "stsCounter";
            this.nameStatusLabel.Size = new global::System.Drawing.Size(12, 17);
            this.nameStatusLabel.Text = "-";
            this.nameStatusLabel.Visible = false;
            // 
            // nameValueLabel
            // 
            this.nameValueLabel.Name = "stsVersion";
            this.nameValueLabel.Size = new global::System.Drawing.Size(0, 17);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new global::System.Drawing.Size(934, 412);
            this.Controls.Add(this.analogClock);
            this.Controls.Add(this.mdiTabs);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.mainToolBar);
            this.Controls.Add(this.mainMenuBar);
            this.IsMdiContainer = true;
            this.KeyPreview = true;
            this.MainMenuStrip = this.mainMenuBar;
            this.Name = "MainForm";
            this.ShowInTaskbar = true;
            this.Text = "ایزی اسست";
            this.WindowState = global::System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new global::System.Windows.Forms.FormClosingEventHandler(this.ConfirmExitOnClose);
            this.Load += new global::System.EventHandler(this.MainForm_Load);
            this.SizeChanged += new global::System.EventHandler(this.ReflowMenuLayout);
            this.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.HandleCloseChildShortcut);
            ((global::System.ComponentModel.ISupportInitialize)(this.mdiTabs)).EndInit();
            this.tabContextMenu.ResumeLayout(false);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.mainToolBar.ResumeLayout(false);
            this.mainToolBar.PerformLayout();
            this.mainMenuBar.ResumeLayout(false);
            this.mainMenuBar.PerformLayout();
            this.emptyAreaMenu.ResumeLayout(false);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}

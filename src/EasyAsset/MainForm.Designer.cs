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
            this.treeContextMenu = new global::System.Windows.Forms.ContextMenuStrip(this.components);
            this.treeExpandMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip = new global::System.Windows.Forms.StatusStrip();
            this.dateStatusLabel = new global::System.Windows.Forms.ToolStripStatusLabel();
            this.timeStatusLabel = new global::System.Windows.Forms.ToolStripStatusLabel();
            this.userStatusLabel = new global::System.Windows.Forms.ToolStripStatusLabel();
            this.trialDaysLabel = new global::System.Windows.Forms.ToolStripStatusLabel();
            this.lastBackupLabel = new global::System.Windows.Forms.ToolStripStatusLabel();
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
            this.editMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.historyMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mailMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.treeRenameMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.userAdminMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.adminSyncMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.treeDeleteMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.viewMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.baseDataTopMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.importMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.printMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.exportMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.ledgerMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.invoicesTopMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.accountsMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.searchMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.docsMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.contextRefreshMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.sendReportMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.rolesMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.treeCollapseMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.assetsTopMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.noteMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.reminderEditMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.calendarEditMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.scheduleMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.settingsTopMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.adminToolsMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.reminderMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.notesMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.contextCloseMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.reportsTopMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.helpMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.logMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.networkMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.invoiceMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.contextPrintMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.contextPasteMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mailSignMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.contextCopyMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.documentReportsTopMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.updateMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.licenseMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.contextSaveMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.backFactorReportMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.adminExportMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.factorReportMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mailButton = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mailComposeMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mailInboxMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mailSentMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.toolsTopMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.exitMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.pageSetupMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.databaseMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.contextOpenMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.treeNewMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.treeOpenMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mailTrashMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.tabCopyPathMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.databaseTopMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.settingsMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.languageMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.stockMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.adminSettingsMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.adminBackupMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.adminAuditMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.treeSortMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.adminDeviceMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.adminUsersMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.helpTopMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.statisticsMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.secondPdfMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.trialMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.updateCheckMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.aboutTopMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.backupMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.profileMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.taskMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.commentsMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.dataMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.adminImportMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.adminMaintenanceMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.adminLogsMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mainSettingsMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.emptyAreaMenu = new global::System.Windows.Forms.ContextMenuStrip(this.components);
            this.tabCloseMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.tabCloseAllMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.tabCloseOthersMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.tabMoveRightMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.assetAllocMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.tabPinMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mailDraftMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.languageArabicMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.tabMoveLeftMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            this.analogClock = new global::ValdaLor.AnalogClock.Clock();
            this.nameStatusLabel = new global::System.Windows.Forms.ToolStripStatusLabel();
            this.nameValueLabel = new global::System.Windows.Forms.ToolStripStatusLabel();
            ((global::System.ComponentModel.ISupportInitialize)(this.mdiTabs)).BeginInit();
            this.treeContextMenu.SuspendLayout();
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
            this.mdiTabs.ContextMenuStrip = this.treeContextMenu;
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
            // treeContextMenu
            // 
            this.treeContextMenu.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
            this.treeContextMenu.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[]
            {
                this.treeExpandMenu
            });
            this.treeContextMenu.Name = "mnuCloseTab";
            this.treeContextMenu.RightToLeft = global::System.Windows.Forms.RightToLeft.Yes;
            this.treeContextMenu.Size = new global::System.Drawing.Size(175, 26);
            // 
            // treeExpandMenu
            // 
            this.treeExpandMenu.Image = global::EasyAsset.Properties.Resources.Cancel_16;
            this.treeExpandMenu.Name = "tsiCloseCurrentTab";
            this.treeExpandMenu.Size = new global::System.Drawing.Size(174, 22);
            this.treeExpandMenu.Tag = " ";
            this.treeExpandMenu.Text = "بستن برگه جاری";
            this.treeExpandMenu.Click += new global::System.EventHandler(this.CloseAllChildren);
            // 
            // statusStrip
            // 
            this.statusStrip.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
            this.statusStrip.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[]
            {
                this.dateStatusLabel,
                this.timeStatusLabel,
                this.userStatusLabel,
                this.nameStatusLabel,
                this.nameValueLabel,
                this.trialDaysLabel,
                this.lastBackupLabel,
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
            // timeStatusLabel
            // 
            this.timeStatusLabel.Name = "tssLastLogin";
            this.timeStatusLabel.Size = new global::System.Drawing.Size(12, 17);
            this.timeStatusLabel.Text = "-";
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
            // lastBackupLabel
            // 
            this.lastBackupLabel.Name = "tssEmpty";
            this.lastBackupLabel.Size = new global::System.Drawing.Size(773, 17);
            this.lastBackupLabel.Spring = true;
            this.lastBackupLabel.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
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
                this.adminImportMenu,
                this.adminMaintenanceMenu,
                this.adminLogsMenu,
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
                this.editMenu,
                this.historyMenu,
                this.mailMenu,
                this.treeRenameMenu,
                this.userAdminMenu,
                this.adminSyncMenu,
                this.treeDeleteMenu,
                this.viewMenu
            });
            this.manageTopMenu.Name = "tsMnuManage";
            this.manageTopMenu.Size = new global::System.Drawing.Size(50, 20);
            this.manageTopMenu.Text = "مدیریت";
            // 
            // editMenu
            // 
            this.editMenu.Image = global::EasyAsset.Properties.Resources.Person_16;
            this.editMenu.Name = "tsMnuUserManagement";
            this.editMenu.Size = new global::System.Drawing.Size(177, 22);
            this.editMenu.Tag = " ";
            this.editMenu.Text = "مدیریت کاربران";
            this.editMenu.Click += new global::System.EventHandler(this.OnPersonsItemClick);
            // 
            // historyMenu
            // 
            this.historyMenu.Name = "historyMenu";
            this.historyMenu.Size = new global::System.Drawing.Size(177, 22);
            this.historyMenu.Tag = "";
            this.historyMenu.Text = "";
            this.historyMenu.Click += new global::System.EventHandler(this.OpenPersonGroupList);
            // 
            // mailMenu
            // 
            this.mailMenu.Image = global::EasyAsset.Properties.Resources.Product_16;
            this.mailMenu.Name = "tsMnuProductManagement";
            this.mailMenu.Size = new global::System.Drawing.Size(177, 22);
            this.mailMenu.Tag = "i";
            this.mailMenu.Text = "مدیریت محصولات";
            this.mailMenu.Click += new global::System.EventHandler(this.OpenUnitList);
            // 
            // treeRenameMenu
            // 
            this.treeRenameMenu.Image = global::EasyAsset.Properties.Resources.Pos_16;
            this.treeRenameMenu.Name = "tsMnuPosManagement";
            this.treeRenameMenu.Size = new global::System.Drawing.Size(177, 22);
            this.treeRenameMenu.Tag = "d";
            this.treeRenameMenu.Text = "مدیریت پوز ها";
            this.treeRenameMenu.Click += new global::System.EventHandler(this.OpenPosList);
            // 
            // userAdminMenu
            // 
            this.userAdminMenu.Image = global::EasyAsset.Properties.Resources.user16;
            this.userAdminMenu.Name = "tsMnuUserLogout";
            this.userAdminMenu.Size = new global::System.Drawing.Size(177, 22);
            this.userAdminMenu.Text = "خروج از حساب کاربری";
            this.userAdminMenu.Click += new global::System.EventHandler(this.RestartApplication);
            // 
            // adminSyncMenu
            // 
            this.adminSyncMenu.Name = "tsMnuUserChangePassword";
            this.adminSyncMenu.Size = new global::System.Drawing.Size(177, 22);
            this.adminSyncMenu.Text = "تغییر رمز کاربری";
            this.adminSyncMenu.Click += new global::System.EventHandler(this.ShowUserPasswordDialog);
            // 
            // treeDeleteMenu
            // 
            this.treeDeleteMenu.Name = "tsMnuUserLogin";
            this.treeDeleteMenu.ShortcutKeys = global::System.Windows.Forms.Keys.Alt | global::System.Windows.Forms.Keys.F3;
            this.treeDeleteMenu.Size = new global::System.Drawing.Size(177, 22);
            this.treeDeleteMenu.Text = "خروج از برنامه";
            this.treeDeleteMenu.Click += new global::System.EventHandler(this.RestartApplication);
            // 
            // viewMenu
            // 
            this.viewMenu.Image = global::EasyAsset.Properties.Resources.logout16;
            this.viewMenu.Name = "toolStripMenuItem1";
            this.viewMenu.ShortcutKeys = global::System.Windows.Forms.Keys.Alt | global::System.Windows.Forms.Keys.F4;
            this.viewMenu.Size = new global::System.Drawing.Size(177, 22);
            this.viewMenu.Text = "بستن برنامه";
            this.viewMenu.Click += new global::System.EventHandler(this.OnExitClick);
            // 
            // baseDataTopMenu
            // 
            this.baseDataTopMenu.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[]
            {
                this.importMenu,
                this.printMenu,
                this.exportMenu,
                this.ledgerMenu
            });
            this.baseDataTopMenu.Name = "tsMnuServerSetting";
            this.baseDataTopMenu.Size = new global::System.Drawing.Size(96, 20);
            this.baseDataTopMenu.Text = "تجهیزات";
            // 
            // importMenu
            // 
            this.importMenu.Image = global::EasyAsset.Properties.Resources.Product_16;
            this.importMenu.Name = "importMenu";
            this.importMenu.Size = new global::System.Drawing.Size(136, 22);
            this.importMenu.Tag = "";
            this.importMenu.Text = "";
            this.importMenu.Click += new global::System.EventHandler(this.OnGroupsItemClick);
            // 
            // printMenu
            // 
            this.printMenu.Name = "printMenu";
            this.printMenu.Size = new global::System.Drawing.Size(136, 22);
            this.printMenu.Tag = "";
            this.printMenu.Text = "";
            this.printMenu.Click += new global::System.EventHandler(this.OpenSubList);
            // 
            // exportMenu
            // 
            this.exportMenu.Name = "exportMenu";
            this.exportMenu.Size = new global::System.Drawing.Size(136, 22);
            this.exportMenu.Tag = "i";
            this.exportMenu.Text = "مدیریت محصولات";
            this.exportMenu.Click += new global::System.EventHandler(this.OnProductsItemClick);
            // 
            // ledgerMenu
            // 
            this.ledgerMenu.Name = "ledgerMenu";
            this.ledgerMenu.Size = new global::System.Drawing.Size(136, 22);
            this.ledgerMenu.Tag = "";
            this.ledgerMenu.Text = "";
            this.ledgerMenu.Click += new global::System.EventHandler(this.OpenServiceList);
            // 
            // invoicesTopMenu
            // 
            this.invoicesTopMenu.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[]
            {
                this.accountsMenu,
                this.searchMenu,
                this.docsMenu,
                this.contextRefreshMenu,
                this.sendReportMenu,
                this.rolesMenu,
                this.treeCollapseMenu
            });
            this.invoicesTopMenu.Name = "tsmiAssetMovement";
            this.invoicesTopMenu.Size = new global::System.Drawing.Size(85, 20);
            this.invoicesTopMenu.Text = "تراکنش ها";
            // 
            // accountsMenu
            // 
            this.accountsMenu.Image = global::EasyAsset.Properties.Resources.Down_16;
            this.accountsMenu.Name = "tsMnuReceiptPrint";
            this.accountsMenu.ShortcutKeys = global::System.Windows.Forms.Keys.F2;
            this.accountsMenu.Size = new global::System.Drawing.Size(211, 22);
            this.accountsMenu.Tag = " ";
            this.accountsMenu.Text = "دریافت فایل خروجی پوز";
            this.accountsMenu.Click += new global::System.EventHandler(this.OpenBuyFactorList);
            // 
            // searchMenu
            // 
            this.searchMenu.Image = global::EasyAsset.Properties.Resources.UpOrange_16;
            this.searchMenu.Name = "tsMnuExportSale";
            this.searchMenu.ShortcutKeys = global::System.Windows.Forms.Keys.F3;
            this.searchMenu.Size = new global::System.Drawing.Size(211, 22);
            this.searchMenu.Tag = "q";
            this.searchMenu.Text = "خروجی فایل فروش";
            this.searchMenu.Click += new global::System.EventHandler(this.OpenPreSellFactorList);
            // 
            // docsMenu
            // 
            this.docsMenu.Image = global::EasyAsset.Properties.Resources.Up_16;
            this.docsMenu.Name = "tsMnuLogout";
            this.docsMenu.ShortcutKeys = global::System.Windows.Forms.Keys.F4;
            this.docsMenu.Size = new global::System.Drawing.Size(211, 22);
            this.docsMenu.Tag = "p";
            this.docsMenu.Text = "خروجی فایل تسویه";
            this.docsMenu.Click += new global::System.EventHandler(this.OpenSellFactorList);
            // 
            // contextRefreshMenu
            // 
            this.contextRefreshMenu.Name = "tsMnuExportYearlyAssets";
            this.contextRefreshMenu.Size = new global::System.Drawing.Size(211, 22);
            this.contextRefreshMenu.Tag = " ";
            this.contextRefreshMenu.Text = "خروجی گزارش سالانه کالاها";
            this.contextRefreshMenu.Click += new global::System.EventHandler(this.OpenReturnFactorList);
            // 
            // sendReportMenu
            // 
            this.sendReportMenu.Name = "sendReportMenu";
            this.sendReportMenu.Size = new global::System.Drawing.Size(211, 22);
            this.sendReportMenu.Tag = "";
            this.sendReportMenu.Text = "";
            this.sendReportMenu.Click += new global::System.EventHandler(this.OpenBackFactorList);
            // 
            // rolesMenu
            // 
            this.rolesMenu.Image = global::EasyAsset.Properties.Resources.BarcodeCircle_16;
            this.rolesMenu.Name = "tsmiReportUsageProductDaily";
            this.rolesMenu.ShortcutKeys = global::System.Windows.Forms.Keys.F6;
            this.rolesMenu.Size = new global::System.Drawing.Size(211, 22);
            this.rolesMenu.Tag = "k";
            this.rolesMenu.Text = "گزارش روزانه فروش خلاصه";
            this.rolesMenu.Click += new global::System.EventHandler(this.OpenFastSellAdd);
            // 
            // treeCollapseMenu
            // 
            this.treeCollapseMenu.Name = "tsmiReportUsageMonthly";
            this.treeCollapseMenu.ShortcutKeys = global::System.Windows.Forms.Keys.Control | global::System.Windows.Forms.Keys.F6;
            this.treeCollapseMenu.Size = new global::System.Drawing.Size(211, 22);
            this.treeCollapseMenu.Tag = "6";
            this.treeCollapseMenu.Text = "گزارش تجمیعی فروش";
            this.treeCollapseMenu.Click += new global::System.EventHandler(this.OpenQuickSellAdd);
            // 
            // assetsTopMenu
            // 
            this.assetsTopMenu.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[]
            {
                this.noteMenu,
                this.reminderEditMenu,
                this.calendarEditMenu,
                this.scheduleMenu
            });
            this.assetsTopMenu.Name = "tsmiStockFactorMovementDown";
            this.assetsTopMenu.Size = new global::System.Drawing.Size(44, 20);
            this.assetsTopMenu.Text = "بایگانی";
            // 
            // noteMenu
            // 
            this.noteMenu.Image = global::EasyAsset.Properties.Resources.Asset_16;
            this.noteMenu.Name = "tsmiAssetList";
            this.noteMenu.Size = new global::System.Drawing.Size(194, 22);
            this.noteMenu.Tag = "3";
            this.noteMenu.Text = "لیست دارایی";
            this.noteMenu.Click += new global::System.EventHandler(this.OpenAssetEntryList);
            // 
            // reminderEditMenu
            // 
            this.reminderEditMenu.Name = "tsmiStockFactorMovementDownList";
            this.reminderEditMenu.Size = new global::System.Drawing.Size(194, 22);
            this.reminderEditMenu.Tag = "11";
            this.reminderEditMenu.Text = "لیست تراکنش بایگانی";
            this.reminderEditMenu.Click += new global::System.EventHandler(this.OpenAssetExitList);
            // 
            // calendarEditMenu
            // 
            this.calendarEditMenu.Name = "tsmiAssetAssetGreenList";
            this.calendarEditMenu.Size = new global::System.Drawing.Size(194, 22);
            this.calendarEditMenu.Tag = "12";
            this.calendarEditMenu.Text = "لیست تایید دارایی";
            this.calendarEditMenu.Click += new global::System.EventHandler(this.OpenAssetAllocList);
            // 
            // scheduleMenu
            // 
            this.scheduleMenu.Name = "scheduleMenu";
            this.scheduleMenu.Size = new global::System.Drawing.Size(194, 22);
            this.scheduleMenu.Tag = "";
            this.scheduleMenu.Text = "";
            this.scheduleMenu.Click += new global::System.EventHandler(this.OpenAssetUnallocList);
            // 
            // settingsTopMenu
            // 
            this.settingsTopMenu.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[]
            {
                this.adminToolsMenu,
                this.reminderMenu,
                this.notesMenu,
                this.contextCloseMenu
            });
            this.settingsTopMenu.Name = "tsmiSetting";
            this.settingsTopMenu.Size = new global::System.Drawing.Size(59, 20);
            this.settingsTopMenu.Text = "تنظیمات";
            // 
            // adminToolsMenu
            // 
            this.adminToolsMenu.Image = global::EasyAsset.Properties.Resources.Settings_16;
            this.adminToolsMenu.Name = "tsmiSettingVault";
            this.adminToolsMenu.Size = new global::System.Drawing.Size(201, 22);
            this.adminToolsMenu.Tag = "v";
            this.adminToolsMenu.Text = "تنظیمات واسط پرداخت پاسارگاد";
            this.adminToolsMenu.Click += new global::System.EventHandler(this.OpenMainSettings);
            // 
            // reminderMenu
            // 
            this.reminderMenu.Name = "tsmiSettingMelli";
            this.reminderMenu.Size = new global::System.Drawing.Size(201, 22);
            this.reminderMenu.Tag = "m";
            this.reminderMenu.Text = "تنظیمات واسط پرداخت ملی";
            this.reminderMenu.Click += new global::System.EventHandler(this.ShowPrintSettingsDialog);
            // 
            // notesMenu
            // 
            this.notesMenu.Name = "tsmiSettingPos";
            this.notesMenu.Size = new global::System.Drawing.Size(201, 22);
            this.notesMenu.Tag = "p";
            this.notesMenu.Text = "تنظیمات حسابداری";
            this.notesMenu.Click += new global::System.EventHandler(this.OpenSmsSettings);
            // 
            // contextCloseMenu
            // 
            this.contextCloseMenu.Name = "contextCloseMenu";
            this.contextCloseMenu.Size = new global::System.Drawing.Size(201, 22);
            this.contextCloseMenu.Tag = "";
            this.contextCloseMenu.Text = "";
            this.contextCloseMenu.Click += new global::System.EventHandler(this.OpenPatternSettings);
            // 
            // reportsTopMenu
            // 
            this.reportsTopMenu.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[]
            {
                this.helpMenu,
                this.logMenu,
                this.networkMenu,
                this.invoiceMenu,
                this.contextPrintMenu,
                this.contextPasteMenu,
                this.mailSignMenu,
                this.contextCopyMenu
            });
            this.reportsTopMenu.Name = "tsmiReport";
            this.reportsTopMenu.Size = new global::System.Drawing.Size(84, 20);
            this.reportsTopMenu.Text = "آمار";
            // 
            // helpMenu
            // 
            this.helpMenu.Image = global::EasyAsset.Properties.Resources.Report_16;
            this.helpMenu.Name = "tsmiReportUsage";
            this.helpMenu.Size = new global::System.Drawing.Size(187, 22);
            this.helpMenu.Tag = "2";
            this.helpMenu.Text = "گزارش فروش";
            this.helpMenu.Click += new global::System.EventHandler(this.ShowPersonReport);
            // 
            // logMenu
            // 
            this.logMenu.Name = "tsmiReportUsageProductCount";
            this.logMenu.Size = new global::System.Drawing.Size(187, 22);
            this.logMenu.Tag = "c";
            this.logMenu.Text = "گزارش خلاصه تتر";
            this.logMenu.Click += new global::System.EventHandler(this.ShowProductReport);
            // 
            // networkMenu
            // 
            this.networkMenu.Name = "tsmiReportUsageMonthlyCount";
            this.networkMenu.Size = new global::System.Drawing.Size(187, 22);
            this.networkMenu.Tag = "6";
            this.networkMenu.Text = "گزارش تجمیعی تتر";
            this.networkMenu.Click += new global::System.EventHandler(this.ShowKardeksReport);
            // 
            // invoiceMenu
            // 
            this.invoiceMenu.Name = "tsmiReportUsageProductMonthlyCount";
            this.invoiceMenu.Size = new global::System.Drawing.Size(187, 22);
            this.invoiceMenu.Tag = "c";
            this.invoiceMenu.Text = "گزارش تجمیعی خلاصه تتر";
            this.invoiceMenu.Click += new global::System.EventHandler(this.ShowServiceReport);
            // 
            // contextPrintMenu
            // 
            this.contextPrintMenu.Name = "tsmiReportUsageProductMonthly";
            this.contextPrintMenu.Size = new global::System.Drawing.Size(187, 22);
            this.contextPrintMenu.Tag = "c";
            this.contextPrintMenu.Text = "گزارش تجمیعی فروش خلاصه";
            this.contextPrintMenu.Click += new global::System.EventHandler(this.ShowProfitFactorReport);
            // 
            // contextPasteMenu
            // 
            this.contextPasteMenu.Name = "tsmiReportProductCountScenery";
            this.contextPasteMenu.Size = new global::System.Drawing.Size(187, 22);
            this.contextPasteMenu.Tag = "g";
            this.contextPasteMenu.Text = "گزارش سناریو نمونه";
            this.contextPasteMenu.Click += new global::System.EventHandler(this.ShowProductPriceReport);
            // 
            // mailSignMenu
            // 
            this.mailSignMenu.Name = "tsmiReportProductMonthlyCountScenery";
            this.mailSignMenu.Size = new global::System.Drawing.Size(187, 22);
            this.mailSignMenu.Tag = "g";
            this.mailSignMenu.Text = "گزارش تجمیعی سناریو نمونه";
            this.mailSignMenu.Click += new global::System.EventHandler(this.ShowGardeshReport);
            // 
            // contextCopyMenu
            // 
            this.contextCopyMenu.Name = "tsmiReportUsageCount";
            this.contextCopyMenu.Size = new global::System.Drawing.Size(187, 22);
            this.contextCopyMenu.Tag = "6";
            this.contextCopyMenu.Text = "گزارش تتر";
            this.contextCopyMenu.Click += new global::System.EventHandler(this.ShowFullReport);
            // 
            // documentReportsTopMenu
            // 
            this.documentReportsTopMenu.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[]
            {
                this.updateMenu,
                this.licenseMenu,
                this.contextSaveMenu,
                this.backFactorReportMenu,
                this.adminExportMenu,
                this.factorReportMenu,
                this.mailButton,
                this.mailComposeMenu,
                this.mailInboxMenu,
                this.mailSentMenu
            });
            this.documentReportsTopMenu.Name = "tsmiReportFactorDown";
            this.documentReportsTopMenu.Size = new global::System.Drawing.Size(95, 20);
            this.documentReportsTopMenu.Text = "گزارش اضافی";
            // 
            // updateMenu
            // 
            this.updateMenu.Image = global::EasyAsset.Properties.Resources.Report_16;
            this.updateMenu.Name = "tsmiReportOrderList";
            this.updateMenu.ShortcutKeys = global::System.Windows.Forms.Keys.F7;
            this.updateMenu.Size = new global::System.Drawing.Size(248, 22);
            this.updateMenu.Tag = "7";
            this.updateMenu.Text = "گزارش موجودی بایگانی";
            this.updateMenu.Click += new global::System.EventHandler(this.ShowBuyFactorReport);
            // 
            // licenseMenu
            // 
            this.licenseMenu.Name = "tsmiReportInvoiceList";
            this.licenseMenu.ShortcutKeys = global::System.Windows.Forms.Keys.F8;
            this.licenseMenu.Size = new global::System.Drawing.Size(248, 22);
            this.licenseMenu.Tag = "13";
            this.licenseMenu.Text = "گزارش موجودی پوز";
            this.licenseMenu.Click += new global::System.EventHandler(this.ShowSellFactorReport);
            // 
            // contextSaveMenu
            // 
            this.contextSaveMenu.Name = "tsmiDailySale";
            this.contextSaveMenu.Size = new global::System.Drawing.Size(248, 22);
            this.contextSaveMenu.Tag = "2";
            this.contextSaveMenu.Text = "گزارش فروش تجمعی";
            this.contextSaveMenu.Click += new global::System.EventHandler(this.ShowReturnFactorReport);
            // 
            // backFactorReportMenu
            // 
            this.backFactorReportMenu.Name = "tsmiPaymentByAssetCode";
            this.backFactorReportMenu.Size = new global::System.Drawing.Size(248, 22);
            this.backFactorReportMenu.Tag = "p";
            this.backFactorReportMenu.Text = "گزارش تسویه";
            this.backFactorReportMenu.Click += new global::System.EventHandler(this.ShowBackFactorReport);
            // 
            // adminExportMenu
            // 
            this.adminExportMenu.Name = "tsmiReadTimeClock";
            this.adminExportMenu.Size = new global::System.Drawing.Size(248, 22);
            this.adminExportMenu.Tag = "s";
            this.adminExportMenu.Text = "خروجی گزارش ساعتی فروش";
            this.adminExportMenu.Click += new global::System.EventHandler(this.ShowPreSellFactorReport);
            // 
            // factorReportMenu
            // 
            this.factorReportMenu.Name = "tsmiAssetsByProductManagement";
            this.factorReportMenu.Size = new global::System.Drawing.Size(248, 22);
            this.factorReportMenu.Tag = "";
            this.factorReportMenu.Text = "لیست موجودی دارایی";
            this.factorReportMenu.Click += new global::System.EventHandler(this.ShowFactorReport);
            // 
            // mailButton
            // 
            this.mailButton.Name = "tsmiAssetsLastAuditUserManagement";
            this.mailButton.Size = new global::System.Drawing.Size(248, 22);
            this.mailButton.Tag = "ll";
            this.mailButton.Text = "گزارش انبارگردان";
            this.mailButton.Click += new global::System.EventHandler(this.ShowAssetEntryReport);
            // 
            // mailComposeMenu
            // 
            this.mailComposeMenu.Name = "tsmiAssetsAuditByPerson";
            this.mailComposeMenu.Size = new global::System.Drawing.Size(248, 22);
            this.mailComposeMenu.Tag = "bb";
            this.mailComposeMenu.Text = "گزارش فروش انلاین";
            this.mailComposeMenu.Click += new global::System.EventHandler(this.ShowAssetExitReport);
            // 
            // mailInboxMenu
            // 
            this.mailInboxMenu.Name = "tsmiAssetsAuditByPosUser";
            this.mailInboxMenu.Size = new global::System.Drawing.Size(248, 22);
            this.mailInboxMenu.Tag = "ee";
            this.mailInboxMenu.Text = "گزارش انلاین";
            this.mailInboxMenu.Click += new global::System.EventHandler(this.ShowAssetAllocReport);
            // 
            // mailSentMenu
            // 
            this.mailSentMenu.Name = "mailSentMenu";
            this.mailSentMenu.Size = new global::System.Drawing.Size(248, 22);
            this.mailSentMenu.Tag = "";
            this.mailSentMenu.Text = "";
            this.mailSentMenu.Click += new global::System.EventHandler(this.ShowAssetUnallocReport);
            // 
            // toolsTopMenu
            // 
            this.toolsTopMenu.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[]
            {
                this.exitMenu,
                this.pageSetupMenu,
                this.databaseMenu,
                this.contextOpenMenu,
                this.treeNewMenu,
                this.treeOpenMenu,
                this.mailTrashMenu,
                this.tabCopyPathMenu
            });
            this.toolsTopMenu.Name = "tsmiAsset";
            this.toolsTopMenu.Size = new global::System.Drawing.Size(55, 20);
            this.toolsTopMenu.Text = "دارایی";
            // 
            // exitMenu
            // 
            this.exitMenu.Image = global::EasyAsset.Properties.Resources.Phone_16;
            this.exitMenu.Name = "tsmiSaleReport";
            this.exitMenu.Size = new global::System.Drawing.Size(201, 22);
            this.exitMenu.Tag = "2";
            this.exitMenu.Text = "گزارش فروش";
            this.exitMenu.Click += new global::System.EventHandler(this.OpenTellList);
            // 
            // pageSetupMenu
            // 
            this.pageSetupMenu.Image = global::EasyAsset.Properties.Resources.time_16;
            this.pageSetupMenu.Name = "tsmiDailySale1";
            this.pageSetupMenu.Size = new global::System.Drawing.Size(201, 22);
            this.pageSetupMenu.Tag = "3";
            this.pageSetupMenu.Text = "گزارش روزانه فروش";
            this.pageSetupMenu.Click += new global::System.EventHandler(this.OpenReminderList);
            // 
            // databaseMenu
            // 
            this.databaseMenu.Image = global::EasyAsset.Properties.Resources.SMS_16;
            this.databaseMenu.Name = "tsmiReadTimeClock1";
            this.databaseMenu.Size = new global::System.Drawing.Size(201, 22);
            this.databaseMenu.Tag = "s";
            this.databaseMenu.Text = "خروجی گزارش ساعتی فروش";
            this.databaseMenu.Click += new global::System.EventHandler(this.ShowSmsGroupSendDialog);
            // 
            // contextOpenMenu
            // 
            this.contextOpenMenu.Image = global::EasyAsset.Properties.Resources.calc_16;
            this.contextOpenMenu.Name = "tsmiCatalog";
            this.contextOpenMenu.Size = new global::System.Drawing.Size(201, 22);
            this.contextOpenMenu.Tag = "f";
            this.contextOpenMenu.Text = "حساب و کتاب ( پشتیبانی فنی  )";
            this.contextOpenMenu.Click += new global::System.EventHandler(this.OpenWebsite);
            // 
            // treeNewMenu
            // 
            this.treeNewMenu.Image = global::EasyAsset.Properties.Resources.Pos_16;
            this.treeNewMenu.Name = "tsmiCatalogAssets";
            this.treeNewMenu.Size = new global::System.Drawing.Size(201, 22);
            this.treeNewMenu.Tag = "b";
            this.treeNewMenu.Text = "حساب و کتاب دارایی";
            this.treeNewMenu.Click += new global::System.EventHandler(this.ShowPosPriceDialog);
            // 
            // treeOpenMenu
            // 
            this.treeOpenMenu.Image = global::EasyAsset.Properties.Resources.tools_16;
            this.treeOpenMenu.Name = "tsmiCatalogReport";
            this.treeOpenMenu.Size = new global::System.Drawing.Size(201, 22);
            this.treeOpenMenu.Tag = "d";
            this.treeOpenMenu.Text = "خروجی گزارش حساب و کتاب دارایی ";
            this.treeOpenMenu.Click += new global::System.EventHandler(this.OpenMainTools);
            // 
            // mailTrashMenu
            // 
            this.mailTrashMenu.Image = global::EasyAsset.Properties.Resources.Down_16;
            this.mailTrashMenu.Name = "tsmiCatalogReportDailySum";
            this.mailTrashMenu.Size = new global::System.Drawing.Size(201, 22);
            this.mailTrashMenu.Tag = "d";
            this.mailTrashMenu.Text = "حساب و کتاب تجمعی ";
            this.mailTrashMenu.Click += new global::System.EventHandler(this.OpenForumSite);
            // 
            // tabCopyPathMenu
            // 
            this.tabCopyPathMenu.Image = global::EasyAsset.Properties.Resources.GameClub_16;
            this.tabCopyPathMenu.Name = "tabCopyPathMenu";
            this.tabCopyPathMenu.Size = new global::System.Drawing.Size(201, 22);
            this.tabCopyPathMenu.Tag = "";
            this.tabCopyPathMenu.Text = "";
            this.tabCopyPathMenu.Click += new global::System.EventHandler(this.OpenGameTools);
            // 
            // databaseTopMenu
            // 
            this.databaseTopMenu.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[]
            {
                this.settingsMenu,
                this.languageMenu,
                this.stockMenu,
                this.adminSettingsMenu,
                this.adminBackupMenu,
                this.adminAuditMenu,
                this.treeSortMenu,
                this.adminDeviceMenu,
                this.adminUsersMenu
            });
            this.databaseTopMenu.Name = "windowMenu";
            this.databaseTopMenu.Size = new global::System.Drawing.Size(66, 20);
            this.databaseTopMenu.Text = "";
            // 
            // settingsMenu
            // 
            this.settingsMenu.Image = global::EasyAsset.Properties.Resources.Database_16;
            this.settingsMenu.Name = "settingsMenu";
            this.settingsMenu.Size = new global::System.Drawing.Size(195, 22);
            this.settingsMenu.Tag = "15";
            this.settingsMenu.Text = "لاگ سیستم";
            this.settingsMenu.Click += new global::System.EventHandler(this.OnBackupItemClick);
            // 
            // languageMenu
            // 
            this.languageMenu.Name = "languageMenu";
            this.languageMenu.Size = new global::System.Drawing.Size(195, 22);
            this.languageMenu.Tag = "";
            this.languageMenu.Text = "";
            this.languageMenu.Click += new global::System.EventHandler(this.OnRestoreItemClick);
            // 
            // stockMenu
            // 
            this.stockMenu.Name = "stockMenu";
            this.stockMenu.Size = new global::System.Drawing.Size(195, 22);
            this.stockMenu.Tag = "";
            this.stockMenu.Text = "";
            this.stockMenu.Click += new global::System.EventHandler(this.ShowAutoBackupDialog);
            // 
            // adminSettingsMenu
            // 
            this.adminSettingsMenu.Name = "adminSettingsMenu";
            this.adminSettingsMenu.Size = new global::System.Drawing.Size(195, 22);
            this.adminSettingsMenu.Text = "";
            this.adminSettingsMenu.Click += new global::System.EventHandler(this.OptimiseDatabase);
            // 
            // adminBackupMenu
            // 
            this.adminBackupMenu.Name = "adminBackupMenu";
            this.adminBackupMenu.Size = new global::System.Drawing.Size(195, 22);
            this.adminBackupMenu.Text = "";
            this.adminBackupMenu.Click += new global::System.EventHandler(this.ShowNewYearDialog);
            // 
            // adminAuditMenu
            // 
            this.adminAuditMenu.Name = "adminAuditMenu";
            this.adminAuditMenu.Size = new global::System.Drawing.Size(195, 22);
            this.adminAuditMenu.Text = "";
            this.adminAuditMenu.Click += new global::System.EventHandler(this.ResetDatabase);
            // 
            // treeSortMenu
            // 
            this.treeSortMenu.Name = "treeSortMenu";
            this.treeSortMenu.Size = new global::System.Drawing.Size(195, 22);
            this.treeSortMenu.Tag = "";
            this.treeSortMenu.Text = "";
            this.treeSortMenu.Click += new global::System.EventHandler(this.ShowWebBackupDialog);
            // 
            // adminDeviceMenu
            // 
            this.adminDeviceMenu.Image = global::EasyAsset.Properties.Resources.Report_16;
            this.adminDeviceMenu.Name = "adminDeviceMenu";
            this.adminDeviceMenu.Size = new global::System.Drawing.Size(195, 22);
            this.adminDeviceMenu.Text = "";
            this.adminDeviceMenu.Click += new global::System.EventHandler(this.ShowBackupReport);
            // 
            // adminUsersMenu
            // 
            this.adminUsersMenu.Name = "adminUsersMenu";
            this.adminUsersMenu.Size = new global::System.Drawing.Size(195, 22);
            this.adminUsersMenu.Text = "";
            this.adminUsersMenu.Click += new global::System.EventHandler(this.ShowUserLogReport);
            // 
            // helpTopMenu
            // 
            this.helpTopMenu.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[]
            {
                this.statisticsMenu,
                this.secondPdfMenu,
                this.trialMenuItem,
                this.updateCheckMenu
            });
            this.helpTopMenu.Name = "tsmiHelp";
            this.helpTopMenu.Size = new global::System.Drawing.Size(49, 20);
            this.helpTopMenu.Text = "راهنما";
            // 
            // statisticsMenu
            // 
            this.statisticsMenu.Image = global::EasyAsset.Properties.Resources.Pdf_16;
            this.statisticsMenu.Name = "tsmiPosMessage";
            this.statisticsMenu.ShortcutKeys = global::System.Windows.Forms.Keys.F1;
            this.statisticsMenu.Size = new global::System.Drawing.Size(192, 22);
            this.statisticsMenu.Text = "پیام های پوز";
            this.statisticsMenu.Click += new global::System.EventHandler(this.OpenChangeLogPdf);
            // 
            // secondPdfMenu
            // 
            this.secondPdfMenu.Name = "helpToolStripMenuItem1";
            this.secondPdfMenu.Size = new global::System.Drawing.Size(192, 22);
            this.secondPdfMenu.Text = "پشتیبانی";
            this.secondPdfMenu.Click += new global::System.EventHandler(this.OpenHelpPdf);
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
                this.backupMenu,
                this.profileMenu,
                this.taskMenu,
                this.commentsMenu,
                this.dataMenu
            });
            this.aboutTopMenu.Name = "tsmiAbout";
            this.aboutTopMenu.Size = new global::System.Drawing.Size(60, 20);
            this.aboutTopMenu.Text = "در باره";
            // 
            // backupMenu
            // 
            this.backupMenu.Image = global::EasyAsset.Properties.Resources.Asset_16;
            this.backupMenu.Name = "backupMenu";
            this.backupMenu.Size = new global::System.Drawing.Size(183, 22);
            this.backupMenu.Text = "";
            this.backupMenu.Click += new global::System.EventHandler(this.OnAboutItemClick);
            // 
            // profileMenu
            // 
            this.profileMenu.Name = "profileMenu";
            this.profileMenu.Size = new global::System.Drawing.Size(183, 22);
            this.profileMenu.Text = "مشاهده حساب کاربری";
            this.profileMenu.Click += new global::System.EventHandler(this.ShowProfileDialog);
            // 
            // taskMenu
            // 
            this.taskMenu.Name = "taskMenu";
            this.taskMenu.Size = new global::System.Drawing.Size(183, 22);
            this.taskMenu.Text = "";
            this.taskMenu.Click += new global::System.EventHandler(this.OnValdaLorItemClick);
            // 
            // commentsMenu
            // 
            this.commentsMenu.Name = "commentsMenu";
            this.commentsMenu.Size = new global::System.Drawing.Size(183, 22);
            this.commentsMenu.Text = "";
            this.commentsMenu.Click += new global::System.EventHandler(this.OpenCommentList);
            // 
            // dataMenu
            // 
            this.dataMenu.Image = global::EasyAsset.Properties.Resources.Logo_16;
            this.dataMenu.Name = "dataMenu";
            this.dataMenu.Size = new global::System.Drawing.Size(183, 22);
            this.dataMenu.Text = "";
            this.dataMenu.Click += new global::System.EventHandler(this.OnValdaLorItemClick);
            // 
            // adminImportMenu
            // 
            this.adminImportMenu.Alignment = global::System.Windows.Forms.ToolStripItemAlignment.Right;
            this.adminImportMenu.Image = global::EasyAsset.Properties.Resources.up_1_16;
            this.adminImportMenu.Name = "adminImportMenu";
            this.adminImportMenu.Size = new global::System.Drawing.Size(28, 20);
            this.adminImportMenu.Click += new global::System.EventHandler(this.ToggleToolBar);
            // 
            // adminMaintenanceMenu
            // 
            this.adminMaintenanceMenu.Alignment = global::System.Windows.Forms.ToolStripItemAlignment.Right;
            this.adminMaintenanceMenu.Image = global::EasyAsset.Properties.Resources.SiteBlue_16;
            this.adminMaintenanceMenu.Name = "tsmiOrderShow";
            this.adminMaintenanceMenu.Size = new global::System.Drawing.Size(28, 20);
            this.adminMaintenanceMenu.ToolTipText = "مشاهده وب سایت";
            this.adminMaintenanceMenu.Click += new global::System.EventHandler(this.OpenSupportSite);
            // 
            // adminLogsMenu
            // 
            this.adminLogsMenu.Alignment = global::System.Windows.Forms.ToolStripItemAlignment.Right;
            this.adminLogsMenu.Image = global::EasyAsset.Properties.Resources.ProfileBlue_16;
            this.adminLogsMenu.Name = "tsmiInvoiceShow";
            this.adminLogsMenu.Size = new global::System.Drawing.Size(28, 20);
            this.adminLogsMenu.ToolTipText = "مشاهده حساب کاربری";
            this.adminLogsMenu.Click += new global::System.EventHandler(this.ShowProfileDialog);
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
                this.tabCloseMenu,
                this.tabCloseAllMenu,
                this.tabCloseOthersMenu,
                this.tabMoveRightMenu,
                this.assetAllocMenu,
                this.tabPinMenu,
                this.mailDraftMenu,
                this.languageArabicMenu,
                this.tabMoveLeftMenu
            });
            this.emptyAreaMenu.Name = "mnuNotifyIcon";
            this.emptyAreaMenu.RightToLeft = global::System.Windows.Forms.RightToLeft.Yes;
            this.emptyAreaMenu.Size = new global::System.Drawing.Size(209, 202);
            // 
            // tabCloseMenu
            // 
            this.tabCloseMenu.Image = global::EasyAsset.Properties.Resources.Person_16;
            this.tabCloseMenu.Name = "tsmiOpenWindow";
            this.tabCloseMenu.Size = new global::System.Drawing.Size(208, 22);
            this.tabCloseMenu.Tag = " ";
            this.tabCloseMenu.Text = "نمایش برنامه";
            this.tabCloseMenu.Click += new global::System.EventHandler(this.OnPersonsItemClick);
            // 
            // tabCloseAllMenu
            // 
            this.tabCloseAllMenu.Image = global::EasyAsset.Properties.Resources.Product_16;
            this.tabCloseAllMenu.Name = "tsmiUserManagement";
            this.tabCloseAllMenu.Size = new global::System.Drawing.Size(208, 22);
            this.tabCloseAllMenu.Tag = "i";
            this.tabCloseAllMenu.Text = "مدیریت محصولات";
            this.tabCloseAllMenu.Click += new global::System.EventHandler(this.OnProductsItemClick);
            // 
            // tabCloseOthersMenu
            // 
            this.tabCloseOthersMenu.Image = global::EasyAsset.Properties.Resources.Down_16;
            this.tabCloseOthersMenu.Name = "tsmiProductManagement";
            this.tabCloseOthersMenu.ShortcutKeys = global::System.Windows.Forms.Keys.F2;
            this.tabCloseOthersMenu.Size = new global::System.Drawing.Size(208, 22);
            this.tabCloseOthersMenu.Tag = "q";
            this.tabCloseOthersMenu.Text = "دریافت فایل خروجی پوز";
            this.tabCloseOthersMenu.Click += new global::System.EventHandler(this.OpenBuyFactorList);
            // 
            // tabMoveRightMenu
            // 
            this.tabMoveRightMenu.Image = global::EasyAsset.Properties.Resources.Asset_16;
            this.tabMoveRightMenu.Name = "tsmiPosManagement";
            this.tabMoveRightMenu.Size = new global::System.Drawing.Size(208, 22);
            this.tabMoveRightMenu.Tag = "a";
            this.tabMoveRightMenu.Text = "لیست دارایی";
            this.tabMoveRightMenu.Click += new global::System.EventHandler(this.OpenAssetEntryList);
            // 
            // assetAllocMenu
            // 
            this.assetAllocMenu.Image = global::EasyAsset.Properties.Resources.AssetGreen_16;
            this.assetAllocMenu.Name = "assetAllocMenu";
            this.assetAllocMenu.Size = new global::System.Drawing.Size(208, 22);
            this.assetAllocMenu.Tag = "12";
            this.assetAllocMenu.Text = "دارایی تایید";
            this.assetAllocMenu.Click += new global::System.EventHandler(this.OpenAssetAllocList);
            // 
            // tabPinMenu
            // 
            this.tabPinMenu.Image = global::EasyAsset.Properties.Resources.Report_16;
            this.tabPinMenu.Name = "tabPinMenu";
            this.tabPinMenu.ShortcutKeys = global::System.Windows.Forms.Keys.F7;
            this.tabPinMenu.Size = new global::System.Drawing.Size(208, 22);
            this.tabPinMenu.Tag = "7";
            this.tabPinMenu.Text = "گزارش موجودی بایگانی";
            this.tabPinMenu.Click += new global::System.EventHandler(this.ShowBuyFactorReport);
            // 
            // mailDraftMenu
            // 
            this.mailDraftMenu.Name = "mailDraftMenu";
            this.mailDraftMenu.Size = new global::System.Drawing.Size(208, 22);
            this.mailDraftMenu.Tag = "2";
            this.mailDraftMenu.Text = "گزارش فروش";
            this.mailDraftMenu.Click += new global::System.EventHandler(this.ShowAssetEntryReport);
            // 
            // languageArabicMenu
            // 
            this.languageArabicMenu.Name = "languageArabicMenu";
            this.languageArabicMenu.Size = new global::System.Drawing.Size(208, 22);
            this.languageArabicMenu.Tag = "29";
            this.languageArabicMenu.Text = "گزارش انبار گردان";
            this.languageArabicMenu.Click += new global::System.EventHandler(this.ShowAssetAllocReport);
            // 
            // tabMoveLeftMenu
            // 
            this.tabMoveLeftMenu.Image = global::EasyAsset.Properties.Resources.Database_16;
            this.tabMoveLeftMenu.Name = "tabMoveLeftMenu";
            this.tabMoveLeftMenu.Size = new global::System.Drawing.Size(208, 22);
            this.tabMoveLeftMenu.Tag = "15";
            this.tabMoveLeftMenu.Text = "لاگ سیستم";
            this.tabMoveLeftMenu.Click += new global::System.EventHandler(this.OnBackupItemClick);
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
            this.treeContextMenu.ResumeLayout(false);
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

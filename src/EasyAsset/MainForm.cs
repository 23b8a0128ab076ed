/*
 * Runs the application's main MDI window. On load it sets up the clock, the global exception
 * handlers, the fonts, the toolbar icons and the background, and shows the Persian date, the user
 * and the license status. It then uses the shared database connection to find due reminders and
 * notes and to check the version and backup status, and closes that connection before opening any
 * reminder or backup form. Menu items, toolbar buttons and empty-area menu items are hidden
 * according to the current user's access list, and any top menu left with no enabled entry is
 * hidden as well. The click handlers open list, about, backup and restore forms, and call
 * ActivateChildIfOpen first so that an already open MDI child is brought forward instead of being
 * opened twice.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Threading;
using System.Management;
using ValdaLor;
using ValdaLor.Classes;
using ValdaLor.Code;

namespace EasyAsset
{
    public partial class MainForm : ValdaLor.Forms.LocalForm
    {
        /// <summary>
        /// Starts null. SetBackground fills it with the form's MdiClient control, and MainForm_Load
        /// needs that value when it attaches the empty-area context menu.
        /// </summary>
        System.Windows.Forms.MdiClient mdiClientArea;
        System.ComponentModel.IContainer components;
        System.Windows.Forms.ToolStripMenuItem manageTopMenu;
        System.Windows.Forms.ToolStripMenuItem personsMenu;
        System.Windows.Forms.ToolStripMenuItem logOffMenu;
        System.Windows.Forms.ToolStripMenuItem quitMenu;
        System.Windows.Forms.ToolStripMenuItem reportsTopMenu;
        System.Windows.Forms.ToolStripMenuItem personReportMenu;
        System.Windows.Forms.ToolStripMenuItem aboutTopMenu;
        System.Windows.Forms.ToolStripMenuItem aboutMenu;
        System.Windows.Forms.ToolStripMenuItem valdaLorMenu;
        System.Windows.Forms.ToolStripMenuItem databaseTopMenu;
        System.Windows.Forms.ToolStripMenuItem databaseBackupMenu;
        System.Windows.Forms.ToolStripMenuItem restoreMenu;
        System.Windows.Forms.ToolStrip mainToolBar;
        System.Windows.Forms.ToolStripButton productListButton;
        System.Windows.Forms.ToolStripButton personListButton;
        System.Windows.Forms.ToolStripButton buyFactorListButton;
        System.Windows.Forms.StatusStrip statusStrip;
        System.Windows.Forms.ToolStripStatusLabel dateStatusLabel;
        System.Windows.Forms.ToolStripStatusLabel separatorStatusLabel;
        System.Windows.Forms.ToolStripStatusLabel userStatusLabel;
        System.Windows.Forms.ToolStripMenuItem invoicesTopMenu;
        System.Windows.Forms.ToolStripMenuItem buyFactorsMenu;
        System.Windows.Forms.ToolStripMenuItem baseDataTopMenu;
        System.Windows.Forms.ToolStripMenuItem subListMenu;
        System.Windows.Forms.ToolStripMenuItem productsMenu;
        System.Windows.Forms.ToolStripMenuItem productGroupsMenu;
        System.Windows.Forms.ToolStripMenuItem productReportMenu;
        System.Windows.Forms.ToolStripButton buyFactorReportButton;
        System.Windows.Forms.ToolStripMenuItem preSellFactorsMenu;
        System.Windows.Forms.ToolStripButton backupButton;
        ValdaLor.MdiTabStrip.MdiTabStrip mdiTabs;
        System.Windows.Forms.ToolStripMenuItem sellFactorsMenu;
        System.Windows.Forms.ToolStripMenuItem documentReportsTopMenu;
        System.Windows.Forms.ToolStripMenuItem buyFactorReportMenu;
        System.Windows.Forms.ToolStripMenuItem sellFactorReportMenu;
        System.Windows.Forms.ToolStripMenuItem helpTopMenu;
        System.Windows.Forms.ToolStripMenuItem changeLogPdfMenu;
        System.Windows.Forms.ToolStripMenuItem extrasMenu;
        System.Windows.Forms.ToolStripMenuItem toolsTopMenu;
        System.Windows.Forms.ToolStripMenuItem phoneBookMenu;
        System.Windows.Forms.ToolStripMenuItem remindersMenu;
        System.Windows.Forms.ToolStripMenuItem trialMenuItem;
        System.Windows.Forms.ToolStripStatusLabel trialDaysLabel;
        System.Windows.Forms.NotifyIcon trayIcon;
        System.Windows.Forms.ToolStripMenuItem updateCheckMenu;
        System.Windows.Forms.ToolStripMenuItem backFactorsMenu;
        System.Windows.Forms.ToolStripMenuItem kardeksReportMenu;
        System.Windows.Forms.ToolStripMenuItem onlineMenu;
        System.Windows.Forms.ToolStripMenuItem unitsMenu;
        System.Windows.Forms.ToolStripMenuItem contactMenu;
        public System.Windows.Forms.MenuStrip mainMenuBar;
        System.Windows.Forms.ToolStripMenuItem financeMenu;
        System.Windows.Forms.ToolStripMenuItem autoBackupMenu;
        System.Windows.Forms.ToolStripMenuItem servicesMenu;
        System.Windows.Forms.ToolStripMenuItem serviceReportMenu;
        /// <summary>
        /// Created when the field is initialized, so it is non-null before InitializeComponent
        /// runs. ApplyUserAccessRights hides it for every user whose ID is not 1.
        /// </summary>
        System.Windows.Forms.ToolStripMenuItem securityMenu = new System.Windows.Forms.ToolStripMenuItem();
        System.Windows.Forms.ToolStripMenuItem fastSellMenu;
        System.Windows.Forms.ToolStripMenuItem settingsTopMenu;
        System.Windows.Forms.ToolStripMenuItem generalSettingsMenu;
        System.Windows.Forms.ToolStripMenuItem printSettingsMenu;
        System.Windows.Forms.ToolStripMenuItem smsSettingsMenu;
        System.Windows.Forms.ToolStripMenuItem smsGroupSendMenu;
        System.Windows.Forms.ToolStripButton licenseButton;
        System.Windows.Forms.ToolStripMenuItem personGroupsMenu;
        System.Windows.Forms.ToolStripStatusLabel dueNoteLabel;
        System.Windows.Forms.ToolStripMenuItem websiteMenu;
        System.Windows.Forms.ToolStripMenuItem patternSettingsMenu;
        System.Windows.Forms.ToolStripMenuItem returnFactorsMenu;
        System.Windows.Forms.ToolStripMenuItem returnFactorReportMenu;
        System.Windows.Forms.ToolStripMenuItem contextDeleteMenu;
        System.Windows.Forms.ToolStripMenuItem profitFactorReportMenu;
        System.Windows.Forms.ToolStripMenuItem fullReportMenu;
        System.Windows.Forms.ToolStripMenuItem productPriceReportMenu;
        System.Windows.Forms.ContextMenuStrip emptyAreaMenu;
        System.Windows.Forms.ToolStripMenuItem emptyAreaPersonsMenu;
        System.Windows.Forms.ToolStripMenuItem emptyAreaProductsMenu;
        System.Windows.Forms.ToolStripMenuItem emptyAreaBuyFactorsMenu;
        System.Windows.Forms.ToolStripMenuItem emptyAreaBuyFactorReportMenu;
        System.Windows.Forms.ToolStripMenuItem emptyAreaBackupMenu;
        System.Windows.Forms.ToolStripMenuItem emptyAreaAssetEntryListMenu;
        System.Windows.Forms.ToolStripMenuItem gameToolsMenu;
        System.Windows.Forms.ToolStripMenuItem optimiseDatabaseMenu;
        System.Windows.Forms.ToolStripMenuItem newYearMenu;
        System.Windows.Forms.ToolStripMenuItem resetDatabaseMenu;
        System.Windows.Forms.ToolStripMenuItem backupReportMenu;
        System.Windows.Forms.ToolStripMenuItem changePasswordMenu;
        System.Windows.Forms.ToolStripMenuItem preSellFactorReportMenu;
        System.Windows.Forms.ToolStripMenuItem toggleToolBarMenu;
        System.Windows.Forms.ToolStripMenuItem supportSiteMenu;
        System.Windows.Forms.ToolStripMenuItem profileShortcutMenu;
        /// <summary>
        /// Created when the field is initialized. Its visible and enabled state is copied from
        /// generalSettingsMenu at the end of ApplyUserAccessRights.
        /// </summary>
        System.Windows.Forms.ToolStripMenuItem generalSettingsShortcutMenu = new System.Windows.Forms.ToolStripMenuItem();
        System.Windows.Forms.ContextMenuStrip tabContextMenu;
        System.Windows.Forms.ToolStripMenuItem closeAllTabsMenu;
        System.Windows.Forms.ToolStripMenuItem quickSellMenu;
        System.Windows.Forms.ToolStripMenuItem posListMenu;
        System.Windows.Forms.ToolStripMenuItem userLogReportMenu;
        System.Windows.Forms.ToolStripMenuItem restartMenu;
        System.Windows.Forms.ToolStripMenuItem posPriceMenu;
        System.Windows.Forms.ToolStripMenuItem mainToolsMenu;
        System.Windows.Forms.ToolStripMenuItem webBackupMenu;
        System.Windows.Forms.ToolStripStatusLabel clockStatusLabel;
        ValdaLor.AnalogClock.Clock analogClock;
        System.Windows.Forms.ToolStripMenuItem assetsTopMenu;
        System.Windows.Forms.ToolStripMenuItem assetEntryListMenu;
        System.Windows.Forms.ToolStripMenuItem assetExitListMenu;
        System.Windows.Forms.ToolStripMenuItem assetAllocListMenu;
        System.Windows.Forms.ToolStripMenuItem assetUnallocListMenu;
        System.Windows.Forms.ToolStripButton assetEntryListButton;
        System.Windows.Forms.ToolStripButton assetEntryReportButton;
        System.Windows.Forms.ToolStripMenuItem assetEntryReportMenu;
        System.Windows.Forms.ToolStripMenuItem assetExitReportMenu;
        System.Windows.Forms.ToolStripMenuItem assetAllocReportMenu;
        System.Windows.Forms.ToolStripMenuItem assetUnallocReportMenu;
        System.Windows.Forms.ToolStripMenuItem emptyAreaAssetEntryReportMenu;
        System.Windows.Forms.ToolStripMenuItem forumMenu;
        System.Windows.Forms.ToolStripMenuItem gardeshReportMenu;
        System.Windows.Forms.ToolStripButton assetAllocListButton;
        System.Windows.Forms.ToolStripButton assetAllocReportButton;
        System.Windows.Forms.ToolStripMenuItem languagePersianMenu;
        System.Windows.Forms.ToolStripMenuItem emptyAreaAssetAllocReportMenu;
        System.Windows.Forms.ToolStripStatusLabel nameStatusLabel;
        System.Windows.Forms.ToolStripStatusLabel nameValueLabel;
        System.Windows.Forms.ToolStripMenuItem helpPdfMenu;
        System.Windows.Forms.ToolStripMenuItem profileMenu;
        System.Windows.Forms.ToolStripMenuItem commentsMenu;
        System.Windows.Forms.ToolStripMenuItem mainSettingsMenu;
        System.Windows.Forms.ToolStripMenuItem emptyAreaAssetAllocListMenu;
        System.Windows.Forms.ToolStripMenuItem backFactorReportMenu;
        System.Windows.Forms.ToolStripMenuItem factorReportMenu;
        public MainForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Looks through the current MDI children for one whose Name or Text equals formName. If it
        /// finds one, it activates that form and returns false. If none matches, it returns true,
        /// so the click handlers open a new form only when this returns true. Forms shown with
        /// ShowDialog are not MDI children, so this check never finds them.
        /// </summary>
        internal bool ActivateChildIfOpen(string formName)
        {
            foreach (System.Windows.Forms.Form myForm in base.MdiChildren)
            {
                if ((formName == myForm.Name) || (formName == myForm.Text))
                {
                    myForm.Activate();
                    return false;
                }
            }
            return true;
        }
        public void RefreshUserLabel()
        {
            // Trim removes the space between the names when one of them is empty. For example, an
            // empty first name and a last name X give " X", which is trimmed to "X" before the
            // fixed prefix is added.
            userStatusLabel.Text = "کاربر: " + (ValdaLor.Classes.User.CurrentUser.FirstName + " " + ValdaLor.Classes.User.CurrentUser.LastName).Trim();
        }
        public void RefreshNameLabel()
        {
            // The name is shown only when the display setting equals 2 and the text is not empty.
            // In every other case the caption label is hidden and the value text is cleared. The
            // value label's visibility is never changed here.
            if ((ValdaLor.Code.Utils.DisplayData.ShowNameInDown == 2) && (ValdaLor.Code.Utils.DisplayData.NameText != ""))
            {
                nameStatusLabel.Visible = true;
                nameValueLabel.Text = ValdaLor.Code.Utils.DisplayData.NameText;
            }
            else
            {
                nameStatusLabel.Visible = false;
                nameValueLabel.Text = "";
            }
        }
        private void MainForm_Load(object sender, EventArgs e)
        {
            // Uses the local time zone's offset at the current moment, so the analog clock follows
            // the machine's present daylight-saving state.
            analogClock.UtcOffset = System.TimeZone.CurrentTimeZone.GetUtcOffset(System.DateTime.Now);
            // The handlers are registered at this point in Load, so exceptions raised before Load
            // runs do not reach them.
            RegisterExceptionHandlers();
            SetSoftwareFont();
            // SetBackground must run before the next line, because it assigns mdiClientArea, which
            // the next line dereferences.
            SetToolbarImageSize();
            SetBackground();
            mdiClientArea.ContextMenuStrip = emptyAreaMenu;
            // Uses += so that any text the label already has is kept in front of the weekday and
            // the long Persian date. ChangeDate, by contrast, replaces the whole text.
            dateStatusLabel.Text += PersianCalendarUtils.PersianDateConverter.GetPersianWeekdayName(System.DateTime.Today) + " " + PersianCalendarUtils.PersianDateConverter.FormatPersianDateLong(System.DateTime.Today);
            RefreshUserLabel();
            RefreshNameLabel();
            // Both values are turned into tick-based TimeSpans, and .Days truncates toward zero.
            // For example, an expiry 10.7 days away gives 10, and an expiry that has already
            // passed gives zero or a negative number.
            System.TimeSpan expireSpan = new System.TimeSpan(Launcher.Startup.License.Expire.Ticks);
            int daysLeft = expireSpan.Subtract(new System.TimeSpan(System.DateTime.Now.Ticks)).Days;
            // An unlimited license hides all three license indicators. Otherwise the remaining
            // days are shown only when fewer than 32 are left, so 31 days shows the message and 45
            // days leaves the label unchanged.
            if (Launcher.Startup.License.Unlimited)
            {
                trialMenuItem.Visible = false;
                licenseButton.Visible = false;
                trialDaysLabel.Visible = false;
            }
            else if (daysLeft < 32)
                trialDaysLabel.Text = "نرم افزار تا " + daysLeft.ToString() + " روز دیگر فعال می باشد.";
            // The reminder and note queries below run on Persistence.DatabaseHelper.Connection.
            // That connection is closed further down, after the update check and before any child
            // form is opened.
            ValdaLor.Code.Utils.OpenConnection();
            ApplyUserAccessRights();
            // These three tags are cleared only after the access rights have been applied, so they
            // play no part in that pass during this load.
            printSettingsMenu.Tag = "";
            smsSettingsMenu.Tag = "";
            patternSettingsMenu.Tag = "";
            // Whether a version report is needed is decided here, before the version check and
            // record on the next line. The report itself is sent at the end of Load.
            bool needSendVersion = ValdaLor.Classes.Internet.NeedSendVersion();
            if (Persistence.DatabaseHelper.CheckVersionAndRecord())
                new EasyAsset.About.HistoryForm() { MdiParent = this }.Show();
            bool hasReminders = false;
            // Only whether any reminder is due (NextDate on or before today) matters here. No rows
            // are read, and the reminder form is opened later, after the connection has been
            // closed.
            OleDbCommand reminderCommand = new OleDbCommand("SELECT Note1 FROM Reminder WHERE NextDate <= @Date", Persistence.DatabaseHelper.Connection);
            // OleDb binds parameters by position, so this single value fills the query's only
            // placeholder.
            reminderCommand.Parameters.AddWithValue("@Date", System.DateTime.Today);
            OleDbDataReader reader = reminderCommand.ExecuteReader();
            if (reader.HasRows)
                hasReminders = true;
            reader.Close();
            // Takes the first due note, if there is one, and shows its Note1 text in the status
            // bar. If no note is due, the label is left as it is.
            OleDbCommand noteCommand = new OleDbCommand("SELECT TOP 1 Note1 FROM Note WHERE NextDate <= @Date", Persistence.DatabaseHelper.Connection);
            noteCommand.Parameters.AddWithValue("@Date", System.DateTime.Today);
            reader = noteCommand.ExecuteReader();
            if (reader.HasRows)
            {
                reader.Read();
                dueNoteLabel.Text = reader["Note1"].ToString();
            }
            reader.Close();
            // The result is read while the connection is still open and acted on later. A value
            // above zero opens the check-backup dialog, -1 makes an automatic backup, and any
            // other value does nothing.
            int backupStatus = Persistence.DatabaseHelper.CheckBackupStatus();
            // On the first run, an update check is tried and any exception it throws is ignored.
            // On later runs, the manual update-check menu item is hidden instead.
            if (AssetManager.Setup.AppSettings.IsFirstRun)
            {
                try
                {
                    ValdaLor.Code.Utils.CheckUpdates();
                }
                catch { }
            }
            else
                updateCheckMenu.Visible = false;
            Persistence.DatabaseHelper.Connection.Close();
            if (hasReminders)
            {
                new EasyAsset.Tools.ReminderForm() { MdiParent = this }.Show();
            }
            // The backup prompt and the automatic backup are skipped entirely when the database
            // runs in local mode.
            if (!Persistence.DatabaseHelper.LocalMode)
            {
                if (backupStatus > 0)
                {
                    // This dialog is modal, so Load does not continue until it is closed.
                    new EasyAsset.Backup.CheckBackupForm().ShowDialog();
                }
                else if (backupStatus == -1)
                {
                    Persistence.DatabaseHelper.CreateBackupInPath(Persistence.DatabaseHelper.BackupKind.Automatic, "BackupDate", true);
                }
            }
            if (needSendVersion)
                ValdaLor.Classes.Internet.SendVersion();
            // Any exception from the hash check is ignored so that loading can finish. The log
            // check that follows is not wrapped in a try block.
            try
            {
                ValdaLor.Code.SystemHash.CheckHash();
            }
            catch { }
            ValdaLor.Classes.LogHelper.CheckLogs();
        }
        private void RegisterExceptionHandlers()
        {
            System.Windows.Forms.Application.ThreadException += OnThreadException;
            AppDomain.CurrentDomain.UnhandledException += OnUnhandledException;
        }
        /// <summary>
        /// Handles exceptions from threads that are not caught anywhere. The exception is passed to
        /// the shared handler and then the application exits. It is not resumed.
        /// </summary>
        private void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            ValdaLor.Code.Utils.ExceptionHandler((Exception)e.ExceptionObject);
            ValdaLor.Code.Utils.ExitApp();
        }
        /// <summary>
        /// Handles exceptions raised on the Windows Forms UI thread. As with the other handler, the
        /// exception is reported and then the application exits.
        /// </summary>
        private void OnThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            ValdaLor.Code.Utils.ExceptionHandler(e.Exception);
            ValdaLor.Code.Utils.ExitApp();
        }
        public void ChangeDate()
        {
            // Replaces the whole label text with today's weekday and long Persian date. It can be
            // called again after the day changes.
            dateStatusLabel.Text = PersianCalendarUtils.PersianDateConverter.GetPersianWeekdayName(System.DateTime.Today) + " " + PersianCalendarUtils.PersianDateConverter.FormatPersianDateLong(System.DateTime.Today);
        }
        public void SetSoftwareFont()
        {
            System.Drawing.Font myFont;
            // The chained assignment gives the menu bar, the toolbar and the status strip the same
            // font object from the display settings.
            mainToolBar.Font = myFont = mainMenuBar.Font = ValdaLor.Code.Utils.DisplayData.SoftwareFont;
            statusStrip.Font = myFont;
        }
        public void SetToolbarImageSize()
        {
            // Toolbar item i gets the icon at index i. The order of both arrays must therefore
            // match the order of the toolbar items, and the toolbar may hold no more than ten
            // items, or indexing runs past the end. Two of the entries reuse the same report
            // image.
            System.Drawing.Image[] largeIcons = new System.Drawing.Image[]{EasyAsset.Properties.Resources.Person_48,
 EasyAsset.Properties.Resources.Product_48,
 EasyAsset.Properties.Resources.Factor_Down_48,
 EasyAsset.Properties.Resources.Asset_48,
 EasyAsset.Properties.Resources.AssetGreen_48,
 EasyAsset.Properties.Resources.ReportFactorDown_48,
 EasyAsset.Properties.Resources.Report_48,
 EasyAsset.Properties.Resources.Report_48,
 EasyAsset.Properties.Resources.Database_48,
 EasyAsset.Properties.Resources.Pay_48
                                               };
            System.Drawing.Image[] smallIcons = new System.Drawing.Image[]{EasyAsset.Properties.Resources.Person_16,
 EasyAsset.Properties.Resources.Product_16,
 EasyAsset.Properties.Resources.Down_16,
 EasyAsset.Properties.Resources.Asset_16,
 EasyAsset.Properties.Resources.AssetGreen_16,
 EasyAsset.Properties.Resources.Report_16,
 EasyAsset.Properties.Resources.Report_16,
 EasyAsset.Properties.Resources.Report_16,
 EasyAsset.Properties.Resources.Database_16,
 EasyAsset.Properties.Resources.Pay_16
                                            };
            for (int i = 0; i < mainToolBar.Items.Count; i++)
            {
                // A setting of 1 uses 16-pixel icons placed before the text. Any other value uses
                // 48-pixel icons placed above the text.
                if (ValdaLor.Code.Utils.DisplayData.MainToolbarImageSize == 1)
                {
                    mainToolBar.Items[i].TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
                    mainToolBar.Items[i].Image = smallIcons[i];
                }
                else
                {
                    mainToolBar.Items[i].TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
                    mainToolBar.Items[i].Image = largeIcons[i];
                }
            }
        }
        public void SetBackground()
        {
            // Finds the form's MdiClient control, keeps a reference to it, sets its layout to
            // left-to-right and gives it the configured background color. The MDI area is painted
            // by this control, not by the form itself.
            foreach (System.Windows.Forms.Control ctl in base.Controls)
            {
                if (ctl.GetType().Equals(typeof(System.Windows.Forms.MdiClient)))
                {
                    mdiClientArea = (System.Windows.Forms.MdiClient)ctl;
                    ((System.Windows.Forms.MdiClient)ctl).RightToLeft = System.Windows.Forms.RightToLeft.No;
                    ((System.Windows.Forms.MdiClient)ctl).BackColor = ValdaLor.Code.Utils.DisplayData.BackgroundColor;
                }
            }
            try
            {
                // The stored index is cast straight to ImageLayout, so 0 to 4 mean None, Tile,
                // Center, Stretch and Zoom.
                this.BackgroundImageLayout = (System.Windows.Forms.ImageLayout)ValdaLor.Code.Utils.DisplayData.BackgroundLayoutIndex;
                // The image is cleared before the load is tried, so if the load fails no previous
                // image is left behind.
                this.BackgroundImage = null;
                // Only positive indexes load a file. For example, index 3 loads
                // AppDirectory\Backgrounds\3.jpg. Any failure, such as a missing or unreadable
                // file, is swallowed by the empty catch block.
                if (ValdaLor.Code.Utils.DisplayData.BackgroundIndex > 0)
                    this.BackgroundImage = System.Drawing.Image.FromFile(AssetManager.Setup.AppSettings.AppDirectory + @"\Backgrounds\" + ValdaLor.Code.Utils.DisplayData.BackgroundIndex.ToString() + ".jpg");
            }
            catch
            {
            }
        }
        private void ApplyUserAccessRights()
        {
            // Only the first Count - 6 top-level menus are scanned in both passes below, so the
            // last six are never hidden here. For example, 14 top items mean indexes 0 to 7 are
            // scanned.
            int topMenuCount = mainMenuBar.Items.Count - 6;
            // Only the user with ID 1 keeps every item. All other users lose the administrative
            // items listed below and are then filtered by their access list.
            if (ValdaLor.Classes.User.CurrentUser.ID != 1)
            {
                profileShortcutMenu.Visible = profileShortcutMenu.Enabled = false;
                securityMenu.Visible = securityMenu.Enabled = false;
                logOffMenu.Visible = logOffMenu.Enabled = false;
                newYearMenu.Visible = newYearMenu.Enabled = false;
                resetDatabaseMenu.Visible = resetDatabaseMenu.Enabled = false;
                backupReportMenu.Visible = backupReportMenu.Enabled = false;
                userLogReportMenu.Visible = userLogReportMenu.Enabled = false;
                optimiseDatabaseMenu.Visible = optimiseDatabaseMenu.Enabled = false;
                // For each access entry without the view flag, matching items are hidden and
                // disabled by Tag. The casts require every drop-down item in the scanned menus,
                // every toolbar item and every empty-area menu item to be of the cast type.
                // Toolbar and context items need a non-null Tag, or ToString throws.
                foreach (ValdaLor.Classes.UserAccess Access in ValdaLor.Classes.User.CurrentUser.AccessList)
                {
                    for (int i = 0; i < topMenuCount; i++)
                    {
                        System.Windows.Forms.ToolStripMenuItem topMenu = (System.Windows.Forms.ToolStripMenuItem)mainMenuBar.Items[i];
                        for (int j = 0; j < topMenu.DropDownItems.Count; j++)
                        {
                            System.Windows.Forms.ToolStripMenuItem menuItem = (System.Windows.Forms.ToolStripMenuItem)topMenu.DropDownItems[j];
                            if (menuItem.Tag != null)
                            {
                                if ((!menuItem.Tag.ToString().Equals("")) && (menuItem.Tag.ToString() == Access.FormTag))
                                {
                                    // TypesEnable[0] is the view flag. Every matching drop-down
                                    // item is hidden, not just the first, because this loop has no
                                    // break.
                                    if (Access.TypesEnable[0] == false)
                                    {
                                        menuItem.Visible = false;
                                        menuItem.Enabled = false;
                                    }
                                }
                            }
                        }
                    }
                    for (int z = 0; z < mainToolBar.Items.Count; z++)
                    {
                        System.Windows.Forms.ToolStripButton toolBarButton = (System.Windows.Forms.ToolStripButton)mainToolBar.Items[z];
                        if (toolBarButton.Tag.ToString() == Access.FormTag)
                        {
                            if (Access.TypesEnable[0] == false)
                            {

                                toolBarButton.Visible = false;
                                toolBarButton.Enabled = false;
                                // The loop stops at the first matching button, so any later button
                                // with the same tag stays visible for this access entry.
                                break;
                            }
                        }
                    }
                    for (int x = 0; x < emptyAreaMenu.Items.Count; x++)
                    {
                        System.Windows.Forms.ToolStripMenuItem emptyAreaItem = (System.Windows.Forms.ToolStripMenuItem)emptyAreaMenu.Items[x];
                        if (emptyAreaItem.Tag.ToString() == Access.FormTag)
                        {
                            if (Access.TypesEnable[0] == false)
                            {
                                emptyAreaItem.Visible = false;
                                emptyAreaItem.Enabled = false;
                                break;
                            }
                        }
                    }
                }
                // After filtering, a top menu is hidden when none of its drop-down items, not
                // counting those whose text is "-", is still enabled. Items that no rule touched
                // stay enabled, so one untouched item keeps its top menu visible.
                for (int i = 0; i < topMenuCount; i++)
                {
                    System.Windows.Forms.ToolStripMenuItem topMenu = (System.Windows.Forms.ToolStripMenuItem)mainMenuBar.Items[i];
                    bool hasEnabledItem = false;
                    for (int j = 0; j < topMenu.DropDownItems.Count; j++)
                    {
                        System.Windows.Forms.ToolStripMenuItem menuItem = (System.Windows.Forms.ToolStripMenuItem)topMenu.DropDownItems[j];
                        if (menuItem.Text != "-")
                            if (menuItem.Enabled == true)
                                hasEnabledItem = true;
                    }
                    if (hasEnabledItem == false)
                        topMenu.Visible = false;
                }
                // The shortcut (created but never added to a menu) follows generalSettingsMenu's
                // enabled state as it stands after the rules above.
                generalSettingsShortcutMenu.Visible = generalSettingsShortcutMenu.Enabled = generalSettingsMenu.Enabled;
            }
        }
        /// <summary>
        /// Like the handlers after it, this opens a new MDI child only when ActivateChildIfOpen
        /// reports that no child with the given name or text is open.
        /// </summary>
        private void OnPersonsItemClick(object sender, EventArgs e)
        {
            if (ActivateChildIfOpen("ManagerFPlus"))
            {
                new EasyAsset.Framework.PersonListForm() { MdiParent = this }.Show();
            }
        }
        private void OnExitClick(object sender, EventArgs e)
        {
            // Closing the main form goes through the form's normal closing path. No extra cleanup
            // is done here.
            Close();
        }
        private void OnUsersItemClick(object sender, EventArgs e)
        {
            if (ActivateChildIfOpen("UserDG"))
                new EasyAsset.Framework.UserListForm() { MdiParent = this }.Show();
        }
        /// <summary>
        /// The About dialog is shown modally, so it is never among the MDI children that
        /// ActivateChildIfOpen checks.
        /// </summary>
        private void OnAboutItemClick(object sender, EventArgs e)
        {
            if (ActivateChildIfOpen("AboutMDG"))
            {
                new EasyAsset.About.AboutForm().ShowDialog();
            }
        }
        private void OnValdaLorItemClick(object sender, EventArgs e)
        {
            if (ActivateChildIfOpen("ValdaLorForm"))
            {
                new EasyAsset.About.ValdaLorForm().ShowDialog();
            }
        }
        private void OnBackupItemClick(object sender, EventArgs e)
        {
            // No open-form check is made here. A new modal backup dialog is shown on each click.
            new EasyAsset.Backup.BackupForm().ShowDialog();
        }
        private void OnRestoreItemClick(object sender, EventArgs e)
        {
            if (ActivateChildIfOpen("RestoreForm"))
            {
                new EasyAsset.Backup.RestoreForm().ShowDialog();

            }
        }
        private void OnProductsItemClick(object sender, EventArgs e)
        {
            if (ActivateChildIfOpen("zsProductForm"))
            {
                new EasyAsset.Products.ProductListForm() { MdiParent = this }.Show();
            }
        }
        private void OnGroupsItemClick(object sender, EventArgs e)
        {
            if (ActivateChildIfOpen("GroupListForm"))
            {
                new EasyAsset.Products.GroupListForm() { MdiParent = this }.Show();

            }
        }
    }
}

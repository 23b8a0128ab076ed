/*
 * Holds MainForm's menu, toolbar and tab handlers. Most of them open a child form inside the MDI
 * client area, or a modal dialog. List-style windows go through ActivateChildIfOpen with an
 * integer decoded by Strings.StringTable, and a new instance is created only when that call
 * returns true. Report windows are created on every click with no such check. Several maintenance
 * actions first require the current user's ID to be 1. The remaining handlers keep the tab strip,
 * toolbar, clock and menu bar layout in step with the window, and the closing handler runs the
 * automatic backups before the form may close.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ValdaLor.Classes;
using ValdaLor.Controls;
using ValdaLor.Code;
using ValdaLor.Forms;
using ValdaLor.EasyLock;

using EasyAsset.Framework;
using EasyAsset.Factor;
using EasyAsset.Products;
using EasyAsset.Report;
using EasyAsset.Backup;
using EasyAsset.About;
using EasyAsset.Tools;
using EasyAsset.Setting;
using EasyAsset.Assets;

using Licensing;
using Persistence;

namespace EasyAsset
{
    public partial class MainForm : LocalForm
    {
        #region Frames Menu

        /// <summary>
        /// FactorListForm also serves the sell, pre-sell, back and return lists. Those handlers
        /// differ only in the DocTypes value and in the integer handed to DecodeString for the
        /// ActivateChildIfOpen key. When ActivateChildIfOpen returns false, no window is created
        /// here.
        /// </summary>
        private void OpenBuyFactorList(object c, EventArgs e)
        {
            if (ActivateChildIfOpen(Strings.StringTable.DecodeString(-1213667299 ^ -1213644355)))
                new FactorListForm(DocTypes.BuyFactor) { MdiParent = this }.Show();
        }

        /// <summary>
        /// SubListForm takes no arguments and is shown as an MDI child only when the
        /// ActivateChildIfOpen call returns true.
        /// </summary>
        private void OpenSubList(object c, EventArgs e)
        {
            if (ActivateChildIfOpen(Strings.StringTable.DecodeString(173215339 ^ 173190705)))
                new SubListForm() { MdiParent = this }.Show();
        }

        /// <summary>
        /// The key argument mixes a shift with the XOR, but it is still one constant expression, so
        /// DecodeString receives a single fixed integer.
        /// </summary>
        private void OpenSellFactorList(object c, EventArgs e)
        {
            if (ActivateChildIfOpen(Strings.StringTable.DecodeString(560960591 << 4 ^ 385412390)))
                new FactorListForm(DocTypes.SellFactor) { MdiParent = this }.Show();
        }

        /// <summary>
        /// Report handlers like this one have no ActivateChildIfOpen check, so each click adds one
        /// more PersonReportForm to the client area.
        /// </summary>
        private void ShowPersonReport(object c, EventArgs e)
        {
            new PersonReportForm() { MdiParent = this }.Show();
        }

        private void ShowProductReport(object c, EventArgs e)
        {
            new ProductReportForm() { MdiParent = this }.Show();
        }

        /// <summary>
        /// AllFactorReportForm is shared by every per-document report below; only the DocTypes
        /// argument differs between these handlers.
        /// </summary>
        private void ShowBuyFactorReport(object c, EventArgs e)
        {
            new AllFactorReportForm(DocTypes.BuyFactor) { MdiParent = this }.Show();
        }

        private void ShowSellFactorReport(object c, EventArgs e)
        {
            new AllFactorReportForm(DocTypes.SellFactor) { MdiParent = this }.Show();
        }

        /// <summary>
        /// Guarded like the other list handlers; a new pre-sell list appears only when
        /// ActivateChildIfOpen returns true.
        /// </summary>
        private void OpenPreSellFactorList(object c, EventArgs e)
        {
            if (ActivateChildIfOpen(Strings.StringTable.DecodeString(965402119 ^ 965440621)))
                new FactorListForm(DocTypes.PreSellFactor) { MdiParent = this }.Show();
        }

        /// <summary>
        /// TellListForm is created only when the ActivateChildIfOpen check passes.
        /// </summary>
        private void OpenTellList(object c, EventArgs e)
        {
            if (ActivateChildIfOpen(Strings.StringTable.DecodeString(1434207715 ^ 1434313005)))
                new TellListForm() { MdiParent = this }.Show();
        }

        /// <summary>
        /// The integer passed to MainSettingsForm selects the page shown. OpenSmsSettings and
        /// OpenPatternSettings pass 7 (the SMS page) and 8 (the pattern page) under their own
        /// window keys.
        /// </summary>
        private void OpenMainSettings(object c, EventArgs e)
        {
            // This handler passes page 0, the first page of the settings form.
            if (ActivateChildIfOpen(Strings.StringTable.DecodeString(-962317642 ^ -962297220)))
                new MainSettingsForm(0) { MdiParent = this }.Show();
        }

        private void OpenReminderList(object c, EventArgs e)
        {
            // ReminderListForm follows the same check-then-create pattern as the other list
            // windows.
            if (ActivateChildIfOpen(Strings.StringTable.DecodeString(1914569522 ^ 1914677208)))
                new ReminderListForm() { MdiParent = this }.Show();
        }

        private void ShowExtensionLicenseDialog(object c, EventArgs e)
        {
            // Shown modally with ShowDialog and no MdiParent, because a modal dialog cannot be an
            // MDI child. It receives ActivationType.Extension, the license held by
            // Launcher.Startup and DatabaseHelper's backup connection.
            new ExtensionLicenseForm(ActivationType.Extension, Launcher.Startup.License, DatabaseHelper.BackupConnection).ShowDialog();
        }

        private void OpenChangeLogPdf(object c, EventArgs e)
        {
            // PdfForm gets a decoded first argument and the Persian caption meaning "Latest
            // changes". The help handler below uses the same form with a different argument and
            // caption.
            if (ActivateChildIfOpen(Strings.StringTable.DecodeString(-1570727199 ^ -1570544605)))
                new PdfForm(Strings.StringTable.DecodeString(-579774131 ^ -579688539), "آخرین تغییرات") { MdiParent = this }.Show();
        }

        private void OpenHelpPdf(object c, EventArgs e)
        {
            // The key here is an XOR of three constants, still a single integer. The caption
            // passed to PdfForm means "Program help".
            if (ActivateChildIfOpen(Strings.StringTable.DecodeString(-921886733 ^ 138276125 ^ -1053619182)))
                new PdfForm(Strings.StringTable.DecodeString(579874084 ^ 580112954), "راهنمای برنامه") { MdiParent = this }.Show();
        }

        private void ShowUpdateDialog(object c, EventArgs e)
        {
            // UpdateForm is modal, so the main form waits until it closes.
            new UpdateForm(false).ShowDialog();
        }

        private void ShowKardeksReport(object c, EventArgs e)
        {
            // Unguarded, so repeated clicks open separate KardeksReportForm instances.
            new KardeksReportForm() { MdiParent = this }.Show();
        }

        private void OpenBackFactorList(object c, EventArgs e)
        {
            // The key expression uses a right shift before the XOR; it is still one constant
            // integer.
            if (ActivateChildIfOpen(Strings.StringTable.DecodeString(-539979906 >> 1 ^ -269881977)))
                new FactorListForm(DocTypes.BackFactor) { MdiParent = this }.Show();
        }

        private void ShowBackFactorReport(object sender, EventArgs e)
        {
            new AllFactorReportForm(DocTypes.BackFactor) { MdiParent = this }.Show();
        }

        private void OpenUnitList(object c, EventArgs e)
        {
            // UnitListForm opens only when the ActivateChildIfOpen check allows it.
            if (ActivateChildIfOpen(Strings.StringTable.DecodeString(-441597961 ^ -441704463)))
                new UnitListForm() { MdiParent = this }.Show();
        }

        private void ShowFullReport(object sender, EventArgs e)
        {
            // FullReportForm is created on every click.
            new FullReportForm() { MdiParent = this }.Show();
        }

        private void OpenHistory(object sender, EventArgs e)
        {
            // HistoryForm follows the guarded pattern; its key is an XOR of three constants.
            if (ActivateChildIfOpen(Strings.StringTable.DecodeString(-1406327102 ^ -1781117245 ^ 972592945)))
                new HistoryForm() { MdiParent = this }.Show();
        }

        private void OpenCommentList(object sender, EventArgs e)
        {
            // The key uses a left shift by 3 before the XOR, still folding to one integer.
            if (ActivateChildIfOpen(Strings.StringTable.DecodeString(1085373796 << 3 ^ 92804202)))
                new CommentListForm() { MdiParent = this }.Show();
        }

        private void ShowAutoBackupDialog(object sender, System.EventArgs e)
        {
            // AutoBackupForm runs modally.
            new AutoBackupForm().ShowDialog();
        }

        private void OnMainFormClosed(object c, System.Windows.Forms.FormClosedEventArgs e)
        {
        }

        private void ResetDatabase(object sender, EventArgs e)
        {
            // Only the user whose ID is 1 may open the reset dialog. Anyone else gets a
            // "Restricted access!" box titled for closing the year, and the method returns before
            // DatabaseResetForm is created. The same check guards optimising, the new-year dialog,
            // the backup report and the user log.
            if (User.CurrentUser.ID != 1)
            {
                MessageBoxFa.Show("دسترسی محدود!", "تعطیلی سال", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }

            new DatabaseResetForm().ShowDialog();
        }

        private void OpenServiceList(object c, EventArgs e)
        {
            // ServiceListForm opens only when the ActivateChildIfOpen check passes.
            if (ActivateChildIfOpen(Strings.StringTable.DecodeString(335220256 >> 3 ^ 41861458)))
                new ServiceListForm() { MdiParent = this }.Show();
        }

        private void ShowServiceReport(object sender, EventArgs e)
        {
            new ServiceReportForm() { MdiParent = this }.Show();
        }

        private void ShowProfitFactorReport(object sender, EventArgs e)
        {
            // ProfitFactorReportForm is created unguarded with the argument 0.
            new ProfitFactorReportForm(0) { MdiParent = this }.Show();
        }

        private void ShowProfileDialog(object sender, EventArgs e)
        {
            // This handler uses the ActivateChildIfOpen check, yet shows ProfileForm modally with
            // ShowDialog and no MdiParent.
            if (ActivateChildIfOpen(Strings.StringTable.DecodeString(965402119 ^ 965288389)))
                new ProfileForm().ShowDialog();
        }

        private void OpenFastSellAdd(object sender, EventArgs e)
        {
            // SellAddFastForm has no check, so each click opens another entry window.
            new SellAddFastForm() { MdiParent = this }.Show();
        }

        private void OpenPersonGroupList(object sender, EventArgs e)
        {
            // PersonGroupListForm follows the guarded pattern.
            if (ActivateChildIfOpen(Strings.StringTable.DecodeString(1897361388 ^ 1897328688)))
                new PersonGroupListForm() { MdiParent = this }.Show();
        }

        private void ShowPrintSettingsDialog(object sender, EventArgs e)
        {
            // Opens PrintSettingForm modally; OpenPrintSettings opens the same form as an MDI
            // child instead.
            new PrintSettingForm().ShowDialog();
        }

        private void OpenSmsSettings(object sender, EventArgs e)
        {
            // Opens the settings form on page 7, under its own decoded key.
            if (ActivateChildIfOpen(Strings.StringTable.DecodeString(-590824335 ^ -392376689 ^ 877969972)))
                new MainSettingsForm(7) { MdiParent = this }.Show();
        }

        private void OptimiseDatabase(object sender, EventArgs e)
        {
            // Only ID 1 reaches DatabaseOptimiseForm; other users see the restricted-access box
            // titled for database compression.
            if (User.CurrentUser.ID != 1)
            {
                MessageBoxFa.Show("دسترسی محدود!", "فشرده سازی بانک اطلاعاتی", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }

            new DatabaseOptimiseForm().ShowDialog();
        }

        private void ShowSmsGroupSendDialog(object sender, EventArgs e)
        {
            // SMSGroupSendForm runs modally.
            new SMSGroupSendForm().ShowDialog();
        }

        private void OpenWebsite(object sender, EventArgs e)
        {
            // On .NET Framework, Process.Start with a URL hands it to the shell's default handler.
            // Any exception, such as a missing handler, is caught and discarded, so the click then
            // does nothing visible.
            try
            {
                System.Diagnostics.Process.Start("http://www.vendor.example");
            }
            catch
            {
            }
        }

        private void OpenPatternSettings(object sender, EventArgs e)
        {
            // Opens the settings form on page 8, under its own decoded key.
            if (ActivateChildIfOpen(Strings.StringTable.DecodeString(-192258647 ^ -192221853)))
                new MainSettingsForm(8) { MdiParent = this }.Show();
        }

        private void OpenReturnFactorList(object sender, EventArgs e)
        {
            // ReturnFactor list, guarded like the other FactorListForm handlers.
            if (ActivateChildIfOpen(Strings.StringTable.DecodeString(1145250158 ^ 1145211752)))
                new FactorListForm(DocTypes.ReturnFactor) { MdiParent = this }.Show();
        }

        private void ShowReturnFactorReport(object sender, EventArgs e)
        {
            new AllFactorReportForm(DocTypes.ReturnFactor) { MdiParent = this }.Show();
        }

        private void ShowFactorReport(object c, EventArgs e)
        {
            // DocTypes.Factor is passed to the same AllFactorReportForm used for the single-type
            // reports.
            new AllFactorReportForm(DocTypes.Factor) { MdiParent = this }.Show();
        }

        private void ShowProductPriceReport(object sender, EventArgs e)
        {
            // ProductPriceReportForm is created on every click.
            new ProductPriceReportForm() { MdiParent = this }.Show();
        }

        private void OnMdiTabOpened(object c, ValdaLor.MdiTabStrip.MdiTabStripTabEventArgs e)
        {
            // While any tab is open, the client area has no context menu and the tab strip is
            // visible. OnMdiTabRemoved restores emptyAreaMenu only when no tabs remain.
            this.mdiClientArea.ContextMenuStrip = null;
            this.mdiTabs.Visible = true;
        }

        private void OnMdiTabRemoved(object c, ValdaLor.MdiTabStrip.MdiTabStripTabEventArgs e)
        {
            // A tab count of 0 brings back the empty-area menu and hides the strip; any other
            // count keeps the strip shown.
            if (this.mdiTabs.Tabs.Count == 0)
            {
                this.mdiClientArea.ContextMenuStrip = this.emptyAreaMenu;
                this.mdiTabs.Visible = false;
            }
            else
                this.mdiTabs.Visible = true;
        }

        private void OpenGameTools(object sender, EventArgs e)
        {
            // GameToolsForm follows the guarded pattern.
            if (ActivateChildIfOpen(Strings.StringTable.DecodeString(-659741945 ^ -659703745)))
                new GameToolsForm() { MdiParent = this }.Show();
        }

        private void ShowNewYearDialog(object sender, EventArgs e)
        {
            // Only ID 1 may open NewYearForm; other users get the restricted-access box titled for
            // the end of the year.
            if (User.CurrentUser.ID != 1)
            {
                MessageBoxFa.Show("دسترسی محدود!", "پایان سال", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }

            new NewYearForm().ShowDialog();
        }

        private void ShowBackupReport(object sender, EventArgs e)
        {
            // The backup report is limited to ID 1 too, but unlike the other restricted actions it
            // opens as an MDI child rather than modally.
            if (User.CurrentUser.ID != 1)
            {
                MessageBoxFa.Show("دسترسی محدود!", "گزارش پشتیبان گیری", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }

            new BackupReportForm() { MdiParent = this }.Show();
        }

        private void ShowUserPasswordDialog(object sender, System.EventArgs e)
        {
            // Passes the current user's ID to UserPassForm, which is shown modally.
            new UserPassForm(User.CurrentUser.ID).ShowDialog();
        }

        private void ShowPreSellFactorReport(object sender, EventArgs e)
        {
            new AllFactorReportForm(DocTypes.PreSellFactor) { MdiParent = this }.Show();
        }

        private void ToggleToolBar(object sender, EventArgs e)
        {
            // The toolbar icon shows the up arrow while the toolbar is visible and the down arrow
            // while it is hidden.
            if (this.mainToolBar.Visible)
            {
                this.mainToolBar.Visible = false;
                this.toggleToolBarMenu.Image = Properties.Resources.down_1_16;
            }
            else
            {
                this.mainToolBar.Visible = true;
                this.toggleToolBarMenu.Image = Properties.Resources.up_1_16;
            }
        }

        private void OpenSupportSite(object sender, EventArgs e)
        {
            try
            {
                // Same behaviour as OpenWebsite: the shell opens the URL, and any failure is
                // silently swallowed.
                System.Diagnostics.Process.Start("http://www.vendor.example");
            }
            catch
            {
            }
        }

        /// <summary>
        /// The tab context menu's closeAllTabsMenu runs this, although its text says that it
        /// closes the current tab.
        /// </summary>
        private void CloseAllChildren(object c, EventArgs e)
        {
            // The loop runs from the last index down. Closing a child removes it from MdiChildren,
            // and going backwards keeps the lower indices pointing at children that are still
            // open. With three children, i runs 2, 1, 0. MdiChildren is read again on each pass,
            // so a child that cancels its close simply stays.
            for (int i = base.MdiChildren.Length - 1; i >= 0; i--)
                base.MdiChildren[i].Close();
        }

        private void OpenQuickSellAdd(object sender, EventArgs e)
        {
            // SellAddQuickForm is unguarded, like the fast sell form.
            new SellAddQuickForm() { MdiParent = this }.Show();
        }

        private void OpenPrintSettings(object sender, EventArgs e)
        {
            // This is the MDI-child counterpart of ShowPrintSettingsDialog.
            new PrintSettingForm() { MdiParent = this }.Show();
        }

        private void OpenPosList(object sender, EventArgs e)
        {
            // PosListForm opens only when the ActivateChildIfOpen check passes.
            if (ActivateChildIfOpen(Strings.StringTable.DecodeString(-1716330617 ^ -1716289627)))
                new PosListForm() { MdiParent = this }.Show();
        }

        private void ShowUserLogReport(object sender, EventArgs e)
        {
            // The user activity list is restricted to ID 1; others see the restricted-access box
            // with the activity-list title.
            if (User.CurrentUser.ID != 1)
            {
                MessageBoxFa.Show("دسترسی محدود!", "فهرست فعالیت های کاربران", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }

            new UserLogReportForm() { MdiParent = this }.Show();
        }

        /// <summary>
        /// The log-off item uses this too: restarting brings the login form back, which logs the
        /// current user off.
        /// </summary>
        private void RestartApplication(object sender, EventArgs e)
        {
            Utils.RestartApp();
        }

        private void ReflowMenuLayout(object sender, EventArgs e)
        {
            // Adds up the Width of each top-level item. With widths 300, 250 and 200 the total is
            // 750, so a client area 700 pixels wide switches the bar to Flow, while one 800 pixels
            // wide keeps StackWithOverflow.
            int MenuBarWidth = 0;
            foreach (ToolStripItem t in this.mainMenuBar.Items)
                MenuBarWidth += t.Width;

            // prevStyle is read before the new style is assigned, so the comparison below is what
            // detects an actual change.
            ToolStripLayoutStyle prevStyle = this.mainMenuBar.LayoutStyle;
            ToolStripLayoutStyle style;
            if (MenuBarWidth >= this.ClientSize.Width)
                style = this.mainMenuBar.LayoutStyle = ToolStripLayoutStyle.Flow;
            else
                style = this.mainMenuBar.LayoutStyle = ToolStripLayoutStyle.StackWithOverflow;

            if (prevStyle != style)
            {
                this.mainMenuBar.LayoutStyle = style;
                // Moves the last item one place earlier. For items [A, B, C, D], n is 3, and D is
                // removed and inserted at index 2, giving [A, B, D, C]. This relies on the bar
                // holding at least two items.
                int n = this.mainMenuBar.Items.Count - 1;
                ToolStripItem t = this.mainMenuBar.Items[n];
                this.mainMenuBar.Items.RemoveAt(n);
                this.mainMenuBar.Items.Insert(n - 1, t);
            }

            // The four right-aligned items are removed and re-added on every call, so their
            // relative order always matches the current layout style. Remove does nothing for an
            // item that is not in the collection.
            this.mainMenuBar.Items.Remove(this.toggleToolBarMenu);
            this.mainMenuBar.Items.Remove(this.supportSiteMenu);
            this.mainMenuBar.Items.Remove(this.profileShortcutMenu);
            this.mainMenuBar.Items.Remove(this.mainSettingsMenu);

            // In Flow the four items are appended from mainSettingsMenu through toggleToolBarMenu;
            // in StackWithOverflow they are appended in the reverse order.
            if (this.mainMenuBar.LayoutStyle == ToolStripLayoutStyle.Flow)
            {
                this.mainMenuBar.Items.Add(this.mainSettingsMenu);
                this.mainMenuBar.Items.Add(this.profileShortcutMenu);
                this.mainMenuBar.Items.Add(this.supportSiteMenu);
                this.mainMenuBar.Items.Add(this.toggleToolBarMenu);
            }
            else
            {
                this.mainMenuBar.Items.Add(this.toggleToolBarMenu);
                this.mainMenuBar.Items.Add(this.supportSiteMenu);
                this.mainMenuBar.Items.Add(this.profileShortcutMenu);
                this.mainMenuBar.Items.Add(this.mainSettingsMenu);
            }
        }

        private void ShowPosPriceDialog(object c, EventArgs e)
        {
            // PosPriceForm runs modally.
            new PosPriceForm().ShowDialog();
        }

        private void HandleCloseChildShortcut(object c, KeyEventArgs e)
        {
            // Only the Control flag is tested, so Ctrl+Shift+W also matches. The null check covers
            // the case where no child window is active.
            if (e.Control && e.KeyCode == Keys.W && base.ActiveMdiChild != null)
                base.ActiveMdiChild.Close();
        }

        private void OpenMainTools(object sender, EventArgs e)
        {
            // MainToolsForm is guarded; its key is an XOR of three constants.
            if (ActivateChildIfOpen(Strings.StringTable.DecodeString(30674122 ^ 758958238 ^ 753432076)))
                new MainToolsForm() { MdiParent = this }.Show();
        }

        private void ShowWebBackupDialog(object sender, EventArgs e)
        {
            // WebBackupForm runs modally.
            new WebBackupForm().ShowDialog();
        }

        /// <summary>
        /// The clock uses the opposite mapping to ToggleToolBar: up while hidden, down while shown.
        /// </summary>
        private void ToggleClockPanel(object sender, EventArgs e)
        {
            if (this.analogClock.Visible)
            {
                this.analogClock.Visible = false;
                this.clockStatusLabel.Image = Properties.Resources.up_1_16;
            }
            else
            {
                this.analogClock.Visible = true;
                this.clockStatusLabel.Image = Properties.Resources.down_1_16;
            }
        }

        /// <summary>
        /// Two independent checks run on close. Each one runs its own backup and asks to confirm
        /// only when that backup returns false. Answering No to either prompt cancels the close.
        /// When Utils.AutoExit is set, both checks are skipped and the form closes without backups
        /// or prompts. The prompts do not name the backup that failed: the first says that the
        /// software lock and the second that the hardware lock was not found.
        /// </summary>
        private void ConfirmExitOnClose(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // AutoExit is tested first, and because && short-circuits, RunAutoBackup is never
            // called while AutoExit is set. The prompt appears only after that backup has run and
            // returned false.
            if (!(Utils.AutoExit) && !(DatabaseHelper.RunAutoBackup()) && ValdaLor.Controls.MessageBoxFa.Show("قفل نرم افزار یافت نشد. می خواهید از نرم افزار خارج شوید؟", "خروج از نرم افزار", MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Question) == MBFDialogResult.No)
                e.Cancel = true;

            // This check runs regardless of the first one, so after a No on the first prompt the
            // web backup still runs and may prompt again. Nothing here resets Cancel to false, so
            // a Yes at this point does not undo an earlier No.
            if (!(Utils.AutoExit) && !(DatabaseHelper.RunWebAutoBackup()) && MessageBoxFa.Show("قفل سخت افزاری یافت نشد. می خواهید از نرم افزار خارج شوید؟", "خروج از برنامه", MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Question) == MBFDialogResult.No)
                e.Cancel = true;
        }

        private void OpenAssetEntryList(object sender, System.EventArgs e)
        {
            // The key is one constant expression; unchecked lets constant arithmetic wrap instead
            // of failing to compile on overflow.
            if (ActivateChildIfOpen(Strings.StringTable.DecodeString(unchecked(891197300 - -508908641) ^ 1400367487)))
                new AssetEntryListForm() { MdiParent = this }.Show();
        }

        private void OpenAssetExitList(object sender, System.EventArgs e)
        {
            // The asset exit, allocation and unallocation lists have no ActivateChildIfOpen check.
            // Each click opens a new instance with the zero arguments shown.
            new AssetExitListForm(0) { MdiParent = this }.Show();
        }

        private void OpenAssetAllocList(object sender, System.EventArgs e)
        {
            new AssetAllocListForm(0) { MdiParent = this }.Show();
        }

        private void OpenAssetUnallocList(object sender, System.EventArgs e)
        {
            new AssetUnallocListForm(0, 0) { MdiParent = this }.Show();
        }

        private void ShowAssetEntryReport(object sender, System.EventArgs e)
        {
            // The four asset report handlers are unguarded and take no arguments.
            new AssetEntryReportForm() { MdiParent = this }.Show();
        }

        private void ShowAssetExitReport(object sender, System.EventArgs e)
        {
            new AssetExitReportForm() { MdiParent = this }.Show();
        }

        private void ShowAssetAllocReport(object sender, System.EventArgs e)
        {
            new AssetAllocReportForm() { MdiParent = this }.Show();
        }

        private void ShowAssetUnallocReport(object sender, System.EventArgs e)
        {
            new AssetUnallocReportForm() { MdiParent = this }.Show();
        }

        private void OpenForumSite(object sender, System.EventArgs e)
        {
            try
            {
                // The target given to Process.Start comes from DecodeString rather than a literal,
                // and any exception is swallowed as in the other link handlers.
                System.Diagnostics.Process.Start(Strings.StringTable.DecodeString(819603054 << 1 ^ 1639251526));
            }
            catch
            {
            }
        }

        private void ShowGardeshReport(object sender, System.EventArgs e)
        {
            // GardeshReportForm is created on every click with the argument 0.
            new GardeshReportForm(0) { MdiParent = this }.Show();
        }



        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // disposing is true when Dispose() is called explicitly, and only then is the
            // components container released. On a finalizer call only the base class runs.
            // components is null when the form holds no designer components.
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        #endregion
    }
}

/*
 * Opens the main window for a given user through TestApp.OpenMainWindow and checks what Load sets
 * up. This covers the Persian date and user name in the status bar, menu items opening their forms
 * as tabs, and access rows hiding menu items. messages collects what OpenMainWindow records while
 * the window opens; one test expects it to hold only CheckBackupForm.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Legacy.AccessMaintenance;
using Persistence;
using ValdaLor.Classes;
using ValdaLor.Code;
using Xunit;

namespace EasyAsset.Tests
{
    /// <summary>
    /// The main window behind the licence (no licence can be had here): these do what
    /// Startup.RunStartup does after it, and hold SystemHash.RunningTask set so that the
    /// hardware-hash licence check that MainForm_Load starts waits.
    /// </summary>
    public class MainWindowTests : IDisposable
    {
        MainForm window;
        List<string> messages = new List<string>();

        /// <summary>
        /// Keeps the window so that Dispose releases it after the test.
        /// </summary>
        void OpenMainWindow(string userName, string password)
        {
            window = TestApp.OpenMainWindow(userName, password, messages);
        }

        public void Dispose()
        {
            window?.Dispose();
        }

        [Fact]
        public void Load_ShowsThePersianDateAndTheUser()
        {
            TestApp.NewDataFolder();
            // The database schema is upgraded before the window opens in this test.
            SchemaUpgrader.UpgradeDatabase();

            OpenMainWindow("admin", "admin");

            Assert.True(window.Visible);
            // The backup prompt is near the end of Load: no backup has been made yet.
            Assert.Equal(new[] { "CheckBackupForm" }, messages);
            string date = TestApp.Field<ToolStripStatusLabel>(window, "dateStatusLabel").Text;
            // Only the Persian-calendar year of today is checked, not the full date text.
            Assert.Contains(new PersianCalendar().GetYear(DateTime.Today).ToString(), date);
            Assert.Equal("کاربر: مدیر سیستم", TestApp.Field<ToolStripStatusLabel>(window, "userStatusLabel").Text);
        }

        [Fact]
        public void MenuItem_OpensItsFormAsATab()
        {
            TestApp.NewDataFolder();
            OpenMainWindow("admin", "admin");
            var tabs = TestApp.Field<ValdaLor.MdiTabStrip.MdiTabStrip>(window, "mdiTabs");

            // The tab count is taken first, since the window may already show tabs after Load.
            int before = tabs.Tabs.Count;

            TestApp.Field<ToolStripMenuItem>(window, "productsMenu").PerformClick();
            Application.DoEvents();

            var child = window.MdiChildren.OfType<EasyAsset.Products.ProductListForm>().Single();
            Assert.Equal(before + 1, tabs.Tabs.Count);
            // Closing the child form must remove its tab again.
            child.Close();
            Application.DoEvents();
            Assert.Equal(before, tabs.Tabs.Count);
        }

        [Fact]
        public void AccessRowWithoutView_HidesTheMenuItemsOfThatForm()
        {
            TestApp.NewDataFolder();
            // A second user, clerk, is added with ID 2, so that the access rows below apply only
            // to that user.
            DatabaseHelper.InsertRecord(new List<DBQueryField>
            {
                new DBQueryField("ID", 2, DBDataType.Integer),
                new DBQueryField("UserName", "clerk", DBDataType.String),
                new DBQueryField("FirstName", "کاربر", DBDataType.String),
                new DBQueryField("LastName", "دوم", DBDataType.String),
                new DBQueryField("Password", "123", DBDataType.String)
            }, "Users");
            // For user 2, tag p has Value 0 and tag c has Value 1. The first hides the back-factor
            // report item, while the service report item stays available.
            UserAccess.Insert(new UserAccess { UserID = 2, FormTag = "p", Value = 0 });
            UserAccess.Insert(new UserAccess { UserID = 2, FormTag = "c", Value = 1 });

            OpenMainWindow("clerk", "123");

            Assert.False(TestApp.Field<ToolStripMenuItem>(window, "backFactorReportMenu").Available);
            Assert.True(TestApp.Field<ToolStripMenuItem>(window, "serviceReportMenu").Available);
        }
    }
}

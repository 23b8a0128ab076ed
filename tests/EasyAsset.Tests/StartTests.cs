/*
 * Checks the program's start on a new data folder: creating the data and backup files from the
 * schema, the licence check on an unlicensed database, logging in through the login form and
 * comparing version strings. Each test first calls TestApp.NewDataFolder, so no test sees
 * another's data.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AssetManager.Setup;
using Launcher;
using Legacy.AccessMaintenance;
using Persistence;
using ValdaLor.Classes;
using Xunit;

namespace EasyAsset.Tests
{
    public class StartTests
    {
        [Fact]
        public void FreshDatabase_LicenceEndsTheStartWithItsMessage()
        {
            TestApp.NewDataFolder();
            SchemaUpgrader.UpgradeDatabase();

            // Starts true, so the assertion shows that InitLicenseProperties returned false and
            // did not just leave the value alone.
            bool licensed = true;
            var messages = TestApp.AnswerMessages(() => licensed = Startup.License.InitLicenseProperties(DatabaseHelper.BackupConnection));

            Assert.False(licensed);
            Assert.Equal(new[] { "مجوز استفاده از برنامه یافت نشد" }, messages.Select(m => m.Trim()));
        }

        [Fact]
        public void CheckDatabaseFile_CreatesBothFilesFromTheSchemaOnce()
        {
            string folder = TestApp.NewDataFolder();
            string dataFile = Path.Combine(folder, AppSettings.DatabaseName + ".sqlite");
            Assert.True(File.Exists(dataFile));
            Assert.True(File.Exists(Path.Combine(folder, AppSettings.BackupFileName + ".sqlite")));
            // A new file holds one access row per entry of AccessForms for user 1.
            Assert.Equal(UserAccess.AccessForms.Length, UserAccess.GetList(1).Count);

            // An existing file is opened as it is, not created again.
            DatabaseHelper.ExecuteCommand("DELETE FROM Tbl060AccessControl");
            DatabaseHelper.Connection.Close();
            Assert.True(DatabaseHelper.CheckDatabaseFile());
            Assert.Empty(UserAccess.GetList(1));
        }

        [Fact]
        public void Login_AcceptsTheAdministrator()
        {
            TestApp.NewDataFolder();
            // CurrentUser is static, so it is cleared to keep an earlier test's login from meeting
            // these assertions.
            User.CurrentUser = null;
            var messages = new List<string>();

            var form = TestApp.LogIn("admin", "admin", messages);

            Assert.Empty(messages);
            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.Equal(1, User.CurrentUser.ID);
            Assert.Equal(UserAccess.AccessForms.Length, User.CurrentUser.AccessList.Count);
            form.Dispose();
        }

        [Fact]
        public void Login_RefusesAWrongPassword()
        {
            TestApp.NewDataFolder();
            User.CurrentUser = null;
            var messages = new List<string>();

            var form = TestApp.LogIn("admin", "wrong", messages);

            Assert.Equal(new[] { "نام کاربری یا رمز عبور اشتباه است" }, messages.Select(m => m.Trim()));
            Assert.NotEqual(DialogResult.OK, form.DialogResult);
            Assert.Null(User.CurrentUser);
            form.Dispose();
        }

        /// <summary>
        /// "1.9" is older than "1.10" because 9 &lt; 10 as numbers, though it sorts after it as
        /// text; equal versions are not older; "2.0" is older than "2.0.1".
        /// </summary>
        [Theory]
        [InlineData("1.9", "1.10", true)]
        [InlineData("2.0.1", "2.0.1", false)]
        [InlineData("2.0", "2.0.1", true)]
        public void IsVersionOlder_ComparesEachPartAsANumber(string version, string other, bool older)
        {
            Assert.Equal(older, DatabaseHelper.IsVersionOlder(version, other));
        }
    }
}

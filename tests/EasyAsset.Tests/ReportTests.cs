/*
 * Checks the reports of the «آمار» menu and the user log against invoice data written straight
 * into the data file. Insert, Product and Invoice build the rows, Story sets up the common case,
 * and Open shows the main window as admin and clicks one menu item. Show sets the date range and
 * clicks نمایش, and Rows reads each list view row as an array of cell texts. The expected figures
 * follow from the quantities, prices, discounts and payments in Story, traced in the comments on
 * each test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using EasyAsset.Report;
using InvoiceFigures;
using Persistence;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor;
using Xunit;

namespace EasyAsset.Tests
{
    /// <summary>
    /// The reports of the «آمار» menu and the user log, opened through their menu items. The
    /// program's own invoice entry is blocked by hidden SQL, so the invoice rows are put in the data
    /// file directly, as a restored data file would hold them. Every test begins behind the licence
    /// and the settings read (TestApp.OpenMainWindow says why), with whole-number settings.
    /// </summary>
    public class ReportTests : IDisposable
    {
        MainForm window;
        readonly List<string> messages = new List<string>();

        public void Dispose()
        {
            window?.Dispose();
        }

        /// <summary>
        /// All invoice dates fall in one fixed month, so the expected Persian dates and date ranges
        /// are the same on every run.
        /// </summary>
        static DateTime Day(int day)
        {
            return new DateTime(2025, 3, day);
        }

        /// <summary>
        /// Takes names and values in pairs, and each value is passed with DBDataType.String
        /// whatever its type. An odd count throws when the loop reads past the end.
        /// </summary>
        static void Insert(string table, params object[] namesAndValues)
        {
            var fields = new List<DBQueryField>();
            for (int i = 0; i < namesAndValues.Length; i += 2)
                fields.Add(new DBQueryField((string)namesAndValues[i], namesAndValues[i + 1], DBDataType.String));
            DatabaseHelper.InsertRecord(fields, table);
        }

        static void Product(int id, string name, bool service = false)
        {
            Insert("Products", "ID", id, "ProductId", "P" + id, "ProductName", name, "Brand", "ابزار", "ProductClassName", "فلزی",
                "IsService", service);
        }

        /// <summary>
        /// An invoice and its lines (product, quantity, price, discount) in the detail table of its
        /// kind; the sum is that of the lines.
        /// </summary>
        static void Invoice(int number, DocTypes kind, DateTime date, int person, double paid, params double[][] lines)
        {
            // Buy, return and back invoices have their own detail tables; every other kind, such
            // as sell and pre-sell, goes to DocDetail.
            string table = kind == DocTypes.BuyFactor ? "BuyFactorDetail" : kind == DocTypes.ReturnFactor ? "ReturnFactorDetail"
                : kind == DocTypes.BackFactor ? "BackFactorDetail" : "DocDetail";
            // FactorSum is the sum of quantity × price − discount over the lines. For example, {1,
            // 2, 1000, 100} gives 2 × 1000 − 100 = 1900.
            Insert("Factor", "DocNumber", number, "DocDate", date, "DocType", (int)kind, "PersonID", person, "FactorSum",
                lines.Sum(l => l[1] * l[2] - l[3]), "GottenPay", paid);
            foreach (double[] l in lines)
                Insert(table, "DocNumber", number, "ItemID", (int)l[0], "ItemQuantity", l[1], "ItemSellPrice", l[2], "Takhfif", l[3]);
        }

        /// <summary>
        /// پیچ (buy 600, sell 1000) and مهره (no price row), علی; day 1 a purchase of 10 پیچ, day 5
        /// a sale to علی of 2 × 1000 with 100 discount and 200 paid, and a pre-sell of 5 پیچ.
        /// </summary>
        static void Story()
        {
            TestApp.NewDataFolder();
            Product(1, "پیچ");
            Product(2, "مهره");
            Insert("TableCoal", "Col_ID", 1, "Col_kharidPrice", 600, "Col_ForooshPrice", 1000);
            Insert("Persons", "SerialNo", 1, "Name", "علی", "Mobil", "09120000000");
            Invoice(1, DocTypes.BuyFactor, Day(1), 0, 6000, new double[] { 1, 10, 600, 0 });
            Invoice(2, DocTypes.SellFactor, Day(5), 1, 200, new double[] { 1, 2, 1000, 100 });
            Invoice(3, DocTypes.PreSellFactor, Day(5), 1, 0, new double[] { 1, 5, 1000, 0 });
        }

        /// <summary>
        /// Each call opens a new main window as admin, so a test calls it once, after its data is
        /// in place.
        /// </summary>
        T Open<T>(string menu) where T : Form
        {
            window = TestApp.OpenMainWindow("admin", "admin", messages);
            TestApp.Field<ToolStripMenuItem>(window, menu).PerformClick();
            Application.DoEvents();
            return window.MdiChildren.OfType<T>().Single();
        }

        static List<string[]> Rows(Form report)
        {
            return TestApp.Field<ListView>(report, "listView").Items.Cast<ListViewItem>()
                .Select(item => item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).ToList();
        }

        /// <summary>
        /// A null date leaves that end of the range open.
        /// </summary>
        static void Show(Form report, DateTime? from, DateTime? to)
        {
            TestApp.Field<ToolStripEasyDateTime>(report, "fromDate").Value = from;
            TestApp.Field<ToolStripEasyDateTime>(report, "toDate").Value = to;
            TestApp.Field<ToolStrip>(report, "toolStrip").Items.Cast<ToolStripItem>().Single(i => i.Text == "نمایش").PerformClick();
        }

        static string D(int day)
        {
            return ToolStripEasyDateTime.FormatPersian(Day(day));
        }

        [Fact]
        public void ProductPriceReport_ShowsBuySellAndDifference_EmptyCellsWithoutAPriceRow()
        {
            Story();
            var report = Open<ProductPriceReportForm>("productPriceReportMenu");

            // 1000 − 600 gives the difference 400. مهره has no TableCoal row, so all three price
            // cells are empty.
            Assert.Equal(new[] { "P1", "پیچ", "600", "1000", "400" }, Rows(report)[0]);
            Assert.Equal(new[] { "P2", "مهره", "", "", "" }, Rows(report)[1]);
        }

        [Fact]
        public void KardeksReport_ListsInAndOutWithTheRunningStock_EarlierLinesCountedButNotShown()
        {
            Story();
            var report = Open<KardeksReportForm>("kardeksReportMenu");
            var product = TestApp.Field<ToolStripComboBox>(report, "productBox");
            product.SelectedIndex = product.Items.IndexOf("پیچ");

            // Stock runs 10 after the purchase and 8 after selling 2; the pre-sell of 5 is not
            // listed and moves no stock.
            Show(report, null, null);
            Assert.Equal(new[]
            {
                new[] { D(1), "خرید", "1", "10", "", "10" },
                new[] { D(5), "فروش", "2", "", "2", "8" }
            }, Rows(report));
            Assert.Equal(8, ItemNameBuilder.GetStock(1));

            // With only day 5 shown, the running stock is still 8, because the day-1 purchase is
            // counted before the range.
            Show(report, Day(5), Day(5));
            Assert.Equal(new[] { new[] { D(5), "فروش", "2", "", "2", "8" } }, Rows(report));
        }

        [Fact]
        public void ProductReport_ShowsTheGroupAndStock_PreSellMovesNone_ServicesLeftOut()
        {
            Story();
            Product(3, "نصب", true);
            var report = Open<ProductReportForm>("productReportMenu");

            // پیچ has 10 − 2 = 8 in stock and مهره 0; the service added as product 3 is not
            // listed.
            Assert.Equal(new[]
            {
                new[] { "P1", "پیچ", "ابزار", "8" },
                new[] { "P2", "مهره", "ابزار", "0" }
            }, Rows(report));
        }

        [Fact]
        public void ProfitReport_ShowsSaleCostAndProfit_CostZeroWithoutAPriceRow()
        {
            Story();
            // A sale of one مهره for 300; مهره has no buy price.
            Invoice(4, DocTypes.SellFactor, Day(6), 1, 0, new double[] { 2, 1, 300, 0 });
            var report = Open<ProfitFactorReportForm>("profitFactorReportMenu");

            // Invoice 2 sells for 1900 at a cost of 2 × 600 = 1200, a profit of 700. Invoice 4 has
            // cost 0 and profit 300, and the total row sums the profits to 1000. The pre-sell is
            // not listed.
            Assert.Equal(new[]
            {
                new[] { "2", D(5), "1900", "1200", "700" },
                new[] { "4", D(6), "300", "0", "300" },
                new[] { "جمع", "", "", "", "1000" }
            }, Rows(report));
        }

        [Fact]
        public void PersonAndTurnoverReports_ShowTheBalance_PreSellCountsNone()
        {
            Story();
            var report = Open<PersonReportForm>("personReportMenu");
            // The sale of 1900 with 200 paid gives −1700; the pre-sell of 5000 is not counted.
            Assert.Equal(new[] { new[] { "علی", "09120000000", "-1700" } }, Rows(report));

            Invoice(5, DocTypes.ReturnFactor, Day(6), 1, 0, new double[] { 1, 1, 1000, 0 });
            // Clicking نمایش again rereads the data, so the return added after opening now counts:
            // −1700 + 1000 = −700.
            TestApp.Field<ToolStrip>(report, "toolStrip").Items.Cast<ToolStripItem>().Single(i => i.Text == "نمایش").PerformClick();
            Assert.Equal("-700", Rows(report)[0][2]);

            TestApp.Field<ToolStripMenuItem>(window, "gardeshReportMenu").PerformClick();
            Application.DoEvents();
            var turnover = window.MdiChildren.OfType<GardeshReportForm>().Single();
            var person = TestApp.Field<ToolStripComboBox>(turnover, "personBox");
            person.SelectedIndex = person.Items.IndexOf("علی");
            Show(turnover, null, null);
            // The last column is the running balance after each invoice.
            Assert.Equal(new[]
            {
                new[] { D(5), "فروش", "2", "1900", "200", "-1700" },
                new[] { D(6), "برگشت از فروش", "5", "1000", "0", "-700" }
            }, Rows(turnover));

            // Starting the range at day 6 hides the sale, but the balance still includes it.
            Show(turnover, Day(6), null);
            Assert.Equal(new[] { new[] { D(6), "برگشت از فروش", "5", "1000", "0", "-700" } }, Rows(turnover));
        }

        [Theory]
        [InlineData(DocTypes.BuyFactor, 70)]
        [InlineData(DocTypes.SellFactor, -70)]
        [InlineData(DocTypes.ReturnFactor, 70)]
        [InlineData(DocTypes.BackFactor, -70)]
        [InlineData(DocTypes.PreSellFactor, 0)]
        public void CustomerBalance_CountsEachKindWithItsSign(DocTypes kind, double balance)
        {
            TestApp.NewDataFolder();
            // One line of 100 with 30 paid leaves 70. Buy and return count +70, sell and back −70,
            // and pre-sell counts nothing.
            Invoice(1, kind, Day(1), 1, 30, new double[] { 1, 1, 100, 0 });

            Assert.Equal(balance, ItemNameBuilder.GetCustomerBalance(1));
        }

        [Fact]
        public void FullReport_CountsAndSumsEachKind()
        {
            Story();
            Invoice(4, DocTypes.ReturnFactor, Day(6), 1, 0, new double[] { 1, 1, 1000, 0 });
            Invoice(5, DocTypes.BackFactor, Day(6), 0, 300, new double[] { 1, 1, 600, 0 });
            var report = Open<FullReportForm>("fullReportMenu");

            // Each row is the count, the sum, the amount paid and the rest. For example, buy is
            // 6000 − 6000 = 0 and back is 600 − 300 = 300.
            Assert.Equal(new[]
            {
                new[] { "خرید", "1", "6000", "6000", "0" },
                new[] { "فروش", "1", "1900", "200", "1700" },
                new[] { "برگشت از فروش", "1", "1000", "0", "1000" },
                new[] { "برگشت از خرید", "1", "600", "300", "300" },
                new[] { "پیش فاکتور فروش", "1", "5000", "0", "5000" }
            }, Rows(report));
        }

        [Fact]
        public void ServiceReport_SumsTheSalesInTheRange_TheToDatesLastHourIn_TheNextDayOut()
        {
            TestApp.NewDataFolder();
            Product(1, "نصب", true);
            Invoice(1, DocTypes.SellFactor, Day(5), 0, 0, new double[] { 1, 1, 500, 0 });
            // The second sale is at 23:30 on day 5, in the last hour of that day.
            Invoice(2, DocTypes.SellFactor, Day(5).AddHours(23.5), 0, 0, new double[] { 1, 1, 500, 0 });
            var report = Open<ServiceReportForm>("serviceReportMenu");

            // A range ending on day 5 includes both sales: quantity 2 and 1000 in all.
            Show(report, Day(1), Day(5));
            Assert.Equal(new[]
            {
                new[] { "P1", "نصب", "2", "1000" },
                new[] { "جمع", "", "", "1000" }
            }, Rows(report));

            // Ranges ending on day 4 or starting on day 6 include neither sale.
            Show(report, null, Day(4));
            Assert.Empty(Rows(report));
            Show(report, Day(6), null);
            Assert.Empty(Rows(report));
        }

        [Fact]
        public void UserLogReport_ListsTheBackupWithTheUsersName()
        {
            TestApp.NewDataFolder();
            // The window opens first, so the entry is written while admin is the logged-in user.
            window = TestApp.OpenMainWindow("admin", "admin", messages);
            // The entry that a manual web backup writes when it is done.
            Log.Insert(new Log { Name = "ระบบสำรองข้อมูล", Type = 1, Desc = "backup.zip" });

            TestApp.Field<ToolStripMenuItem>(window, "userLogReportMenu").PerformClick();
            Application.DoEvents();
            var row = Rows(window.MdiChildren.OfType<UserLogReportForm>().Single()).Single();

            // The second cell is not checked; the rest are the user's full name, the entry's Name
            // and its Desc.
            Assert.Equal(new[] { "مدیر سیستم", "ระบบสำรองข้อมูล", "backup.zip" }, row.Skip(2));
            Assert.Equal(ToolStripEasyDateTime.FormatPersian(DateTime.Today), row[0]);
        }

        [Fact]
        public void UserLogReport_IsForTheAdministratorOnly()
        {
            TestApp.NewDataFolder();
            Insert("Users", "ID", 2, "UserName", "clerk", "FirstName", "کاربر", "LastName", "دوم", "Password", "123");
            // A user other than the administrator opens the window, and the item is hidden.
            window = TestApp.OpenMainWindow("clerk", "123", messages);
            var item = TestApp.Field<ToolStripMenuItem>(window, "userLogReportMenu");
            Assert.False(item.Available);

            // The hidden item's handler, as a click would run it.
            var texts = TestApp.AnswerMessages(() => typeof(MainForm).GetMethod("ShowUserLogReport", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(window, new object[] { item, EventArgs.Empty }));

            // The handler refuses with its message and opens no form.
            Assert.Contains(texts, t => t.Contains("دسترسی محدود!"));
            Assert.Empty(window.MdiChildren.OfType<UserLogReportForm>());
        }
    }
}

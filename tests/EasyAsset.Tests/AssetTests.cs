/*
 * Tests the asset forms by pressing their toolstrip buttons and reading their list views. Each
 * test starts from TestApp.NewDataFolder. Most then call TestApp.InitValuesBehindTheSettingsRead
 * and construct a form directly; the first test goes through the main window's menu instead. Rows
 * are seeded into sj_Assets or pr_Departments with DatabaseHelper.InsertRecord, and results are
 * checked both on screen and with SQL through Scalar. Click returns the texts of the message boxes
 * answered during a click, so Assert.Empty means no message was shown and Assert.Single means
 * exactly one refusal or confirmation.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EasyAsset.Assets;
using OfficeOpenXml;
using Persistence;
using ValdaLor;
using Xunit;

namespace EasyAsset.Tests
{
    /// <summary>
    /// The asset lists and reports, through their forms and the main window's menu items.
    /// </summary>
    public class AssetTests : IDisposable
    {
        /// <summary>
        /// Show collects every form it opens, and Dispose releases them. xUnit creates a new
        /// instance for each test and disposes it afterwards, so each test's forms are gone at its
        /// end. The main window of the first test is not in this list and is disposed in its own
        /// finally block.
        /// </summary>
        readonly List<Form> forms = new List<Form>();

        public void Dispose()
        {
            foreach (Form form in forms)
                form.Dispose();
        }

        T Show<T>(T form) where T : Form
        {
            forms.Add(form);
            form.Show();
            return form;
        }

        /// <summary>
        /// Writes one sj_Assets row directly, bypassing the forms. The integer fields are tagged
        /// Integer, while dates and amounts are tagged String. Leaving depId and outDate at null
        /// gives an asset that the later tests treat as unallocated and still present, and outValue
        /// defaults to 0.
        /// </summary>
        static void AddAsset(int id, int number, string description, DateTime inDate, double value, int? depId = null, DateTime? outDate = null, double outValue = 0)
        {
            DatabaseHelper.InsertRecord(new List<DBQueryField>
            {
                new DBQueryField("id", id, DBDataType.Integer),
                new DBQueryField("number", number, DBDataType.Integer),
                new DBQueryField("description", description, DBDataType.String),
                new DBQueryField("in_date", inDate, DBDataType.String),
                new DBQueryField("value", value, DBDataType.String),
                new DBQueryField("dep_id", depId, DBDataType.Integer),
                new DBQueryField("out_date", outDate, DBDataType.String),
                new DBQueryField("out_value", outValue, DBDataType.String)
            }, "sj_Assets");
        }

        /// <summary>
        /// Runs one query and closes the shared DatabaseHelper connection afterwards. COUNT(*) has
        /// no declared column type, so the reader gives an Int32 for small counts; callers
        /// therefore compare Convert.ToInt64 of the result with a long such as 2L.
        /// </summary>
        static object Scalar(string sql)
        {
            object value = DatabaseHelper.ExecuteScalarQuery(sql);
            DatabaseHelper.Connection.Close();
            return value;
        }

        static T Input<T>(Form form, string name)
        {
            return TestApp.Field<T>(form, name);
        }

        /// <summary>
        /// Single throws unless exactly one button on the form's toolStrip has this text. The
        /// returned list holds the texts of the message boxes that TestApp.AnswerMessages answered
        /// while the click ran.
        /// </summary>
        static List<string> Click(Form form, string text)
        {
            var button = TestApp.Field<ToolStrip>(form, "toolStrip").Items.OfType<ToolStripButton>().Single(b => b.Text == text);
            return TestApp.AnswerMessages(button.PerformClick);
        }

        /// <summary>
        /// Each list view item becomes an array of its subitem texts with the first column
        /// included, so an expected row is written as the full line of cells.
        /// </summary>
        static List<string[]> Rows(Form form)
        {
            return TestApp.Field<ListView>(form, "listView").Items.Cast<ListViewItem>()
                .Select(item => item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).ToList();
        }

        static List<string> Offered(Form form, string name)
        {
            return Input<ToolStripComboBox>(form, name).Items.Cast<object>().Select(o => o.ToString()).ToList();
        }

        /// <summary>
        /// Selects the item whose text matches exactly; Single throws if the combo box offers no
        /// such item or more than one.
        /// </summary>
        static void Choose(Form form, string name, string text)
        {
            var box = Input<ToolStripComboBox>(form, name);
            box.SelectedItem = box.Items.Cast<object>().Single(o => o.ToString() == text);
        }

        /// <summary>
        /// Dates are compared in the text the forms show, produced by
        /// ToolStripEasyDateTime.FormatPersian, so the expectations do not depend on how the
        /// calendar text looks.
        /// </summary>
        static string Day(DateTime date)
        {
            return ToolStripEasyDateTime.FormatPersian(date);
        }

        [Fact]
        public void EntryList_SavesListsAndRefusesFromTheMenu()
        {
            TestApp.NewDataFolder();
            var messages = new List<string>();
            // Begins behind the licence and the settings read (see TestApp.OpenMainWindow).
            MainForm window = TestApp.OpenMainWindow("admin", "admin", messages);
            try
            {
                // The entry list is opened from the menu rather than constructed, so the last step
                // can check that a second menu click reuses this MDI child.
                TestApp.Field<ToolStripMenuItem>(window, "assetEntryListMenu").PerformClick();
                var form = window.MdiChildren.OfType<AssetEntryListForm>().Single();

                // Only number, description and value are typed; no date is entered, which is why
                // the rows show today's date.
                void Enter(string number, string description, string value)
                {
                    Input<ToolStripTextBox>(form, "number").Text = number;
                    Input<ToolStripTextBox>(form, "description").Text = description;
                    Input<ToolStripTextBox>(form, "value").Text = value;
                }

                Enter("101", "میز", "5000000");
                Assert.Empty(Click(form, "ثبت"));
                Enter("102", "صندلی", "1200000");
                Assert.Empty(Click(form, "ثبت"));
                string today = Day(DateTime.Today);
                Assert.Equal(new[] { new[] { "101", "میز", today, "5000000" }, new[] { "102", "صندلی", today, "1200000" } }, Rows(form));

                // Each of the next three saves is refused with one message: a number already used
                // (101), a description that is only a space, and a negative value. The count check
                // below confirms that none of them was stored.
                Enter("101", "کمد", "10");
                Assert.Single(Click(form, "ثبت"));
                Enter("103", " ", "10");
                Assert.Single(Click(form, "ثبت"));
                Enter("103", "کمد", "-1");
                Assert.Single(Click(form, "ثبت"));
                Assert.Equal(2L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM sj_Assets")));

                var list = TestApp.Field<ListView>(form, "listView");
                // Selecting a row loads it into the inputs; the field check proves that, and
                // saving afterwards changes asset 102's value to 1300000 instead of adding a third
                // asset.
                list.Items[1].Selected = true;
                Assert.Equal("102", Input<ToolStripTextBox>(form, "number").Text);
                Input<ToolStripTextBox>(form, "value").Text = "1300000";
                Assert.Empty(Click(form, "ثبت"));
                Assert.Equal(new[] { "102", "صندلی", today, "1300000" }, Rows(form)[1]);

                TestApp.Field<ToolStripMenuItem>(window, "assetEntryListMenu").PerformClick();
                Assert.Same(form, window.MdiChildren.OfType<AssetEntryListForm>().Single());
            }
            finally
            {
                window.Dispose();
            }
        }

        [Fact]
        public void EntryList_DeletesTheSelectedAssetAfterYes()
        {
            TestApp.NewDataFolder();
            TestApp.InitValuesBehindTheSettingsRead();
            AddAsset(1, 101, "میز", DateTime.Today, 5000000);
            var form = Show(new AssetEntryListForm());

            // The single message is the delete confirmation; afterwards both the list and the
            // table are empty, so the answer given by AnswerMessages lets the delete go ahead.
            TestApp.Field<ListView>(form, "listView").Items[0].Selected = true;
            Assert.Single(Click(form, "حذف"));

            Assert.Empty(Rows(form));
            Assert.Equal(0L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM sj_Assets")));
        }

        [Fact]
        public void ExitList_RecordsTheExitAndTheAssetIsNoLongerPresent()
        {
            TestApp.NewDataFolder();
            TestApp.InitValuesBehindTheSettingsRead();
            AddAsset(1, 101, "میز", DateTime.Today, 5000000);
            AddAsset(2, 102, "صندلی", DateTime.Today, 1200000, depId: 1);
            var form = Show(new AssetExitListForm(0));
            // Neither asset has an exit yet, so the exit list starts empty.
            Assert.Empty(Rows(form));

            Choose(form, "asset", "102 - صندلی");
            Input<ToolStripTextBox>(form, "value").Text = "800000";
            // Asset 102 was allocated (dep_id 1). Recording its exit lists it with today's date
            // and the exit value 800000, not its entry value. It is no longer offered for exit,
            // its dep_id becomes DBNull, and the allocation form stops offering it too.
            Assert.Empty(Click(form, "ثبت خروج"));

            Assert.Equal(new[] { new[] { "102", "صندلی", Day(DateTime.Today), "800000" } }, Rows(form));
            Assert.Equal(new[] { "101 - میز" }, Offered(form, "asset"));
            Assert.Equal(DBNull.Value, Scalar("SELECT dep_id FROM sj_Assets WHERE id = 2"));
            Assert.Equal(new[] { "101 - میز" }, Offered(Show(new AssetAllocListForm(0)), "asset"));
        }

        [Fact]
        public void AllocList_AddsANewDepartmentAndReusesIt()
        {
            TestApp.NewDataFolder();
            TestApp.InitValuesBehindTheSettingsRead();
            AddAsset(1, 101, "میز", DateTime.Today, 5000000);
            AddAsset(2, 102, "صندلی", DateTime.Today, 1200000);
            var form = Show(new AssetAllocListForm(0));

            Choose(form, "asset", "101 - میز");
            // With no department given, allocating is refused with one message and nothing is
            // listed.
            Assert.Single(Click(form, "تخصیص"));
            Assert.Empty(Rows(form));

            // Typing a name that is not yet in pr_Departments creates that department, and the
            // allocation then lists it together with the typed position.
            Input<ToolStripComboBox>(form, "department").Text = "مالی";
            Input<ToolStripComboBox>(form, "position").Text = "کارشناس";
            Assert.Empty(Click(form, "تخصیص"));
            Assert.Equal(new[] { new[] { "101", "میز", "مالی", "کارشناس" } }, Rows(form));

            Assert.Equal(new[] { "102 - صندلی" }, Offered(form, "asset"));
            Assert.Equal(new[] { "مالی" }, Offered(form, "department"));
            // The second allocation picks the now existing department from the list, so
            // pr_Departments still holds one row. The position is left empty and shows as an empty
            // cell. Once both assets are allocated, none is offered any more.
            Choose(form, "asset", "102 - صندلی");
            Choose(form, "department", "مالی");
            Assert.Empty(Click(form, "تخصیص"));

            Assert.Equal(new[] { "101", "میز", "مالی", "کارشناس" }, Rows(form)[0]);
            Assert.Equal(new[] { "102", "صندلی", "مالی", "" }, Rows(form)[1]);
            Assert.Equal(1L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM pr_Departments")));
            Assert.Equal(DBNull.Value, Scalar("SELECT status FROM sj_Assets WHERE id = 2"));
            Assert.Empty(Offered(form, "asset"));
        }

        [Fact]
        public void UnallocList_ClearsTheSelectedAllocations()
        {
            TestApp.NewDataFolder();
            TestApp.InitValuesBehindTheSettingsRead();
            AddAsset(1, 101, "میز", DateTime.Today, 5000000, depId: 1);
            AddAsset(2, 102, "صندلی", DateTime.Today, 1200000, depId: 2);
            // With the arguments (0, 2) only one of the two allocated assets is listed, while the
            // form below, built with (0, 0), starts with 101 first.
            Assert.Single(Rows(Show(new AssetUnallocListForm(0, 2))));
            var form = Show(new AssetUnallocListForm(0, 0));

            TestApp.Field<ListView>(form, "listView").Items[0].Selected = true;
            // Unallocating the selected 101 leaves only 102 in the list, and 101 becomes available
            // again in the allocation form.
            Assert.Empty(Click(form, "لغو تخصیص"));

            Assert.Equal(new[] { "102" }, Rows(form).Select(r => r[0]));
            Assert.Equal(new[] { "101 - میز" }, Offered(Show(new AssetAllocListForm(0)), "asset"));
        }

        [Fact]
        public void EntryReport_KeepsWholeDaysWithBothEndsAndTotals()
        {
            TestApp.NewDataFolder();
            TestApp.InitValuesBehindTheSettingsRead();
            DateTime from = DateTime.Today.AddDays(-3), to = DateTime.Today.AddDays(-1);
            AddAsset(1, 101, "قبل", from.AddSeconds(-1), 1);
            AddAsset(2, 102, "اول", from, 20);
            AddAsset(3, 103, "آخر", to.AddHours(23), 300);
            AddAsset(4, 104, "بعد", to.AddDays(1), 4000);
            var form = Show(new AssetEntryReportForm());
            // Before any range is chosen, all four assets are listed and the total row's value
            // cell reads 1 + 20 + 300 + 4000 = 4321.
            Assert.Equal("4321", Rows(form).Last()[3]);

            // The range checks both ends and whole days. One second before from is excluded, from
            // itself is included, to plus 23 hours is still inside, and the next day is excluded.
            // That leaves 20 + 300 = 320 in the total row, whose middle cells are empty.
            Input<ToolStripEasyDateTime>(form, "fromDate").Value = from;
            Input<ToolStripEasyDateTime>(form, "toDate").Value = to;
            Click(form, "نمایش");

            Assert.Equal(new[]
            {
                new[] { "102", "اول", Day(from), "20" },
                new[] { "103", "آخر", Day(to), "300" },
                new[] { "جمع", "", "", "320" }
            }, Rows(form));
        }

        [Fact]
        public void ExitReport_ListsTheExitsInTheRangeByExitDate()
        {
            TestApp.NewDataFolder();
            TestApp.InitValuesBehindTheSettingsRead();
            DateTime day = DateTime.Today.AddDays(-10);
            // All entry dates lie five days before the range, so only out_date decides. Asset 102
            // left on day and is listed; 103 left a day later and 101 never left, so both are
            // excluded. The total 800000 is the exit value, not 102's entry value of 1200000.
            AddAsset(1, 101, "میز", day.AddDays(-5), 5000000);
            AddAsset(2, 102, "صندلی", day.AddDays(-5), 1200000, outDate: day, outValue: 800000);
            AddAsset(3, 103, "کمد", day.AddDays(-5), 900000, outDate: day.AddDays(1), outValue: 70000);
            var form = Show(new AssetExitReportForm());

            Input<ToolStripEasyDateTime>(form, "fromDate").Value = day;
            Input<ToolStripEasyDateTime>(form, "toDate").Value = day;
            Click(form, "نمایش");

            Assert.Equal(new[]
            {
                new[] { "102", "صندلی", Day(day), "800000" },
                new[] { "جمع", "", "", "800000" }
            }, Rows(form));
        }

        [Fact]
        public void AllocAndUnallocReports_SplitThePresentAssets()
        {
            TestApp.NewDataFolder();
            TestApp.InitValuesBehindTheSettingsRead();
            DatabaseHelper.InsertRecord(new List<DBQueryField> { new DBQueryField("id", 1, DBDataType.Integer), new DBQueryField("name", "مالی", DBDataType.String) }, "pr_Departments");
            // Asset 104 has an exit date, so it appears in neither report. Asset 101 has a
            // department and appears only in the allocation report, with the department name and
            // an empty fourth cell. Assets 102 and 103 have none and make up the unallocated
            // total: 1200000 + 900000 = 2100000.
            AddAsset(1, 101, "میز", DateTime.Today, 5000000, depId: 1);
            AddAsset(2, 102, "صندلی", DateTime.Today, 1200000);
            AddAsset(3, 103, "کمد", DateTime.Today, 900000);
            AddAsset(4, 104, "رفته", DateTime.Today, 70000, outDate: DateTime.Today);

            Assert.Equal(new[]
            {
                new[] { "101", "میز", "مالی", "", "5000000" },
                new[] { "جمع", "", "", "", "5000000" }
            }, Rows(Show(new AssetAllocReportForm())));
            Assert.Equal(new[]
            {
                new[] { "102", "صندلی", Day(DateTime.Today), "1200000" },
                new[] { "103", "کمد", Day(DateTime.Today), "900000" },
                new[] { "جمع", "", "", "2100000" }
            }, Rows(Show(new AssetUnallocReportForm())));
        }

        [Fact]
        public void ExcelButton_WritesTheShownHeadersAndRowsToTheChosenFile()
        {
            string folder = TestApp.NewDataFolder();
            TestApp.InitValuesBehindTheSettingsRead();
            AddAsset(1, 101, "میز", DateTime.Today, 5000000);
            var form = Show(new AssetUnallocReportForm());
            string file = Path.Combine(folder, "report.xlsx");

            // The tick handler runs repeatedly while the click is in progress; this flag makes it
            // type the file name and press Save only once, even if the dialog is still open on
            // later ticks.
            bool saved = false;
            // Utils.ExportExcel then opens the saved file, which no program here does; its
            // message is answered, and the save dialog is left to the tick below.
            var excel = TestApp.Field<ToolStrip>(form, "toolStrip").Items.OfType<ToolStripButton>().Single(b => b.Text == "اکسل");
            TestApp.WhileRunning(() => TestApp.AnswerMessages(excel.PerformClick, false, null), () =>
            {
                // Mono's SaveFileDialog is a form of its own: type the file name and save.
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().FullName == "System.Windows.Forms.CommonDialog+DialogForm");
                if (dialog == null || saved)
                    return;
                saved = true;
                // The file-name box is taken to be the only combo box with empty text; Single
                // throws if the dialog shows none or several.
                TestApp.AllControls(dialog).OfType<ComboBox>().Single(c => c.Text == "").Text = file;
                TestApp.AllControls(dialog).OfType<Button>().Single(b => b.Text == "Save").PerformClick();
            });

            // Cells are addressed as [row, column] starting at 1: row 1 holds the headers, row 2
            // the asset and row 3 the total. Numbers come back as doubles (101.0, 5000000.0),
            // while the date stays the shown text.
            using (var package = new ExcelPackage(new FileInfo(file)))
            {
                var sheet = package.Workbook.Worksheets[1];
                Assert.Equal(new object[] { "شماره", "شرح", "تاریخ ورود", "مبلغ" }, Enumerable.Range(1, 4).Select(c => sheet.Cells[1, c].Value));
                Assert.Equal(new object[] { 101.0, "میز", Day(DateTime.Today), 5000000.0 }, Enumerable.Range(1, 4).Select(c => sheet.Cells[2, c].Value));
                Assert.Equal(new object[] { "جمع", "", "", 5000000.0 }, Enumerable.Range(1, 4).Select(c => sheet.Cells[3, c].Value));
            }
        }
    }
}

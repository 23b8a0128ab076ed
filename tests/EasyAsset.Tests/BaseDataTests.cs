/*
 * Drives the base-data forms end to end against a fresh data folder made by TestApp.NewDataFolder
 * in each test. A test opens a list form directly with Open, or through the main window's menu,
 * and then clicks its toolstrip buttons by their text. Modal add and edit dialogs are filled
 * inside WithDialog, and message-box texts come back from AnswerBoxes and ClickAnswering. Each
 * test checks what the list view shows through Rows and what reached the data file through Scalar.
 * xUnit makes a new instance for each test, so the forms list and window belong to one test and
 * are released in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using EasyAsset.Framework;
using EasyAsset.Products;
using EasyAsset.Tools;
using Persistence;
using ValdaLor;
using ValdaLor.Classes;
using Xunit;

namespace EasyAsset.Tests
{
    /// <summary>
    /// The base data screens: persons and their groups, the phone list, the password, products,
    /// their groups, units and services, reminders and notes.
    /// </summary>
    public class BaseDataTests : IDisposable
    {
        /// <summary>
        /// Set only by the tests that go through the main window; it stays null in the others,
        /// hence the null-conditional call in Dispose.
        /// </summary>
        MainForm window;
        /// <summary>
        /// Every form opened through Open, kept so that Dispose releases them even when an
        /// assertion fails partway through a test.
        /// </summary>
        readonly List<Form> forms = new List<Form>();
        /// <summary>
        /// Handed to TestApp.OpenMainWindow and TestApp.LogIn; no test in this class reads it back.
        /// </summary>
        readonly List<string> messages = new List<string>();

        /// <summary>
        /// The list forms are disposed before the main window.
        /// </summary>
        public void Dispose()
        {
            foreach (Form form in forms)
                form.Dispose();
            window?.Dispose();
        }

        /// <summary>
        /// The form is recorded before Show, so it is disposed even if showing it throws; the same
        /// form is returned with its own type for chaining.
        /// </summary>
        T Open<T>(T form) where T : Form
        {
            forms.Add(form);
            form.Show();
            return form;
        }

        /// <summary>
        /// Single throws when no button or more than one button on the form's "toolStrip" field has
        /// exactly this text. PerformClick runs the handler at once, so a modal dialog it opens
        /// blocks here until something closes it.
        /// </summary>
        static void Click(Form form, string text)
        {
            TestApp.Field<ToolStrip>(form, "toolStrip").Items.OfType<ToolStripButton>().Single(b => b.Text == text).PerformClick();
        }

        /// <summary>
        /// As TestApp.AnswerMessages, but only the message boxes are answered, so that a dialog
        /// that the test fills stays open.
        /// </summary>
        static List<string> AnswerBoxes(Action action, Form owner = null)
        {
            return TestApp.AnswerMessages(action, false, owner);
        }

        /// <summary>
        /// Used for buttons whose only reaction is message boxes, such as save, delete and the
        /// refusals.
        /// </summary>
        static List<string> ClickAnswering(Form form, string text)
        {
            return AnswerBoxes(() => Click(form, text));
        }

        static ListView List(Form form)
        {
            return TestApp.Field<ListView>(form, "listView");
        }

        /// <summary>
        /// The first subitem is the item's own text, so the cells appear in column order. An empty
        /// cell shows as two spaces between the bars, for example "مریم |  | کارمندان" for a person
        /// with no mobile.
        /// </summary>
        static List<string> Rows(Form form)
        {
            return List(form).Items.Cast<ListViewItem>()
                .Select(i => string.Join(" | ", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToList();
        }

        /// <summary>
        /// Selects every item whose first cell equals firstCell and clears the rest; with no match,
        /// nothing is left selected.
        /// </summary>
        static void Choose(Form form, string firstCell)
        {
            foreach (ListViewItem item in List(form).Items)
                item.Selected = item.Text == firstCell;
            // Lets the queued selection events run before the test clicks the next button.
            Application.DoEvents();
        }

        static ToolStripTextBox NameBox(Form form)
        {
            return TestApp.Field<ToolStripTextBox>(form, "nameBox");
        }

        static void SetTextBoxes(Form dialog, params string[] texts)
        {
            // The boxes are filled in the order TestApp.AllControls yields them, so the texts must
            // follow it, as in the password test: current, new, repeat. Boxes beyond the texts are
            // left as they are, and more texts than boxes throws.
            var boxes = TestApp.AllControls(dialog).OfType<TextBox>().ToList();
            for (int i = 0; i < texts.Length; i++)
                boxes[i].Text = texts[i];
        }

        static void PressButton(Form dialog, string text)
        {
            TestApp.AllControls(dialog).OfType<Button>().Single(b => b.Text == text).PerformClick();
        }

        /// <summary>
        /// Runs open, which shows a dialog of type T modally; fill gets the dialog once it is shown
        /// and must close it (ثبت that succeeds, or انصراف). The message boxes that fill's own
        /// clicks show are closed with their first button and returned.
        /// </summary>
        static List<string> WithDialog<T>(Action open, Action<T, List<string>> fill) where T : Form
        {
            // fill adds to this list through its closure; OnDialog returns only after the modal
            // dialog closes, so the list is complete when it is returned.
            var texts = new List<string>();
            TestApp.OnDialog<T>(open, dialog => fill(dialog, texts));
            return texts;
        }

        static void FillPerson(PersonAddForm dialog, List<string> texts, string name, string mobile, string group)
        {
            // The name goes into the first text box and the mobile into the second.
            SetTextBoxes(dialog, name, mobile);
            // With a null group the combo box keeps the form's own choice, which the tests see as
            // عمومی. A name not in the list makes FindStringExact return -1, and that clears the
            // selection.
            if (group != null)
            {
                var groups = TestApp.Field<ComboBox>(dialog, "groupBox");
                groups.SelectedIndex = groups.FindStringExact(group);
            }
            // The dialog is passed as owner so that boxes raised over it are answered too.
            texts.AddRange(AnswerBoxes(() => PressButton(dialog, "ثبت"), dialog));
            // A refused save leaves the dialog open, and انصراف closes it so that the modal call
            // in WithDialog can return.
            if (dialog.DialogResult != DialogResult.OK)
                PressButton(dialog, "انصراف");
        }

        static void FillProduct(ProductAddForm dialog, List<string> texts, string group, string code, string name, string productClass)
        {
            var groups = TestApp.Field<ComboBox>(dialog, "CategoryComboBox");
            // Clears the selection when the group is not offered.
            groups.SelectedIndex = groups.FindStringExact(group);
            TestApp.Field<TextBox>(dialog, "txtProductId").Text = code;
            TestApp.Field<TextBox>(dialog, "ProductNameBox").Text = name;
            TestApp.Field<TextBox>(dialog, "ProductClassBox").Text = productClass;
            texts.AddRange(AnswerBoxes(() => PressButton(dialog, "ثبت"), dialog));
            // Here a refusal shows no box, so the code box's error text is what ends up in texts;
            // this is how the duplicate-code test sees its message. GetError returns an empty
            // string when no error is set.
            if (dialog.DialogResult != DialogResult.OK)
            {
                // The form's checks show their text beside the field (Mono's GetError hangs on
                // some controls that it was never given, so only the code box is read).
                var errors = TestApp.Field<ErrorProvider>(TestApp.Field<ValdaLor.EasyLock.ValidatorExtender>(dialog, "validator"), "errorProvider");
                texts.Add(errors.GetError(TestApp.Field<TextBox>(dialog, "txtProductId")));
                PressButton(dialog, "انصراف");
            }
        }

        /// <summary>
        /// Closes DatabaseHelper's shared connection after each query, as the phone-list test also
        /// does after its direct inserts.
        /// </summary>
        static object Scalar(string sql)
        {
            object value = DatabaseHelper.ExecuteScalarQuery(sql);
            DatabaseHelper.Connection.Close();
            return value;
        }

        /// <summary>
        /// Writes a Persons row directly, bypassing the dialog; group is stored as BondType as
        /// given.
        /// </summary>
        static void AddPerson(int serialNo, string name, string mobile, int group)
        {
            DatabaseHelper.InsertRecord(new List<DBQueryField>
            {
                new DBQueryField("SerialNo", serialNo, DBDataType.Integer),
                new DBQueryField("Name", name, DBDataType.String),
                new DBQueryField("Mobil", mobile, DBDataType.String),
                new DBQueryField("BondType", group, DBDataType.Integer)
            }, "Persons");
        }

        [Fact]
        public void PersonsItem_AddsEditsAndDeletesAPersonListedWithItsGroup()
        {
            // Only this test in the class goes through the main window, behind the licence.
            TestApp.NewDataFolder();
            // Begins behind the licence and the settings read (TestApp.OpenMainWindow says why).
            window = TestApp.OpenMainWindow("admin", "admin", messages);
            var personsMenu = TestApp.Field<ToolStripMenuItem>(window, "personsMenu");
            // The menu item is clicked twice, and Single below then proves that the second click
            // did not open a second person list.
            personsMenu.PerformClick();
            personsMenu.PerformClick();
            Application.DoEvents();
            var list = window.MdiChildren.OfType<PersonListForm>().Single();

            // A person saved without a group is listed with the default group عمومی.
            WithDialog<PersonAddForm>(() => Click(list, "جدید"), (d, t) => FillPerson(d, t, "علی رضایی", "09121234567", null));
            Assert.Equal(new[] { "علی رضایی | 09121234567 | عمومی" }, Rows(list));

            Choose(list, "علی رضایی");
            // The edit dialog must come up filled with the chosen person; only the mobile changes,
            // and the row is replaced rather than added.
            WithDialog<PersonAddForm>(() => Click(list, "ویرایش"), (d, t) =>
            {
                Assert.Equal("علی رضایی", TestApp.Field<TextBox>(d, "nameBox").Text);
                FillPerson(d, t, "علی رضایی", "09350000000", null);
            });
            Assert.Equal(new[] { "علی رضایی | 09350000000 | عمومی" }, Rows(list));

            Choose(list, "علی رضایی");
            // The confirmation box is answered with its first button. The row then leaves both the
            // list and the Persons table.
            ClickAnswering(list, "حذف");
            Assert.Empty(Rows(list));
            // Convert.ToInt64 accepts whichever integer type the provider returns for COUNT(*).
            Assert.Equal(0L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM Persons")));
        }

        [Fact]
        public void EmptyName_GivesItsMessageAndSavesNothing()
        {
            TestApp.NewDataFolder();
            var persons = Open(new PersonListForm());
            // A name of one space is refused like an empty one, and the dialog is closed with
            // انصراف.
            var texts = WithDialog<PersonAddForm>(() => Click(persons, "جدید"), (d, t) => FillPerson(d, t, " ", "0912", null));
            Assert.Equal(new[] { "نام شخص را وارد کنید" }, texts);

            var groups = Open(new GroupListForm());
            NameBox(groups).Text = "";
            // The product group form refuses an empty name the same way; neither Persons nor
            // ModelClasses gets a row.
            Assert.Equal(new[] { "نام گروه را وارد کنید" }, ClickAnswering(groups, "ذخیره"));

            Assert.Equal(0L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM Persons")));
            Assert.Equal(0L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ModelClasses")));
        }

        [Fact]
        public void PersonGroups_NewGroupIsOfferedToPersons_DefaultAndUsedGroupsAreNotDeleted()
        {
            TestApp.NewDataFolder();
            var groups = Open(new PersonGroupListForm());
            NameBox(groups).Text = "کارمندان";
            ClickAnswering(groups, "ذخیره");
            NameBox(groups).Text = "مشتریان";
            ClickAnswering(groups, "ذخیره");
            // A new data folder already holds the default group عمومی, listed before the two added
            // ones.
            Assert.Equal(new[] { "عمومی", "کارمندان", "مشتریان" }, Rows(groups));

            var persons = Open(new PersonListForm());
            WithDialog<PersonAddForm>(() => Click(persons, "جدید"), (d, t) => FillPerson(d, t, "مریم", "", "کارمندان"));
            Assert.Equal(new[] { "مریم |  | کارمندان" }, Rows(persons));

            // Three delete cases: the default group is refused, a group given to a person is
            // refused, and an unused group is deleted.
            Choose(groups, "عمومی");
            Assert.Equal(new[] { "گروه عمومی گروه پیش فرض اشخاص است و حذف نمی شود" }, ClickAnswering(groups, "حذف"));
            Choose(groups, "کارمندان");
            Assert.Equal(new[] { "این گروه به اشخاص داده شده است و حذف نمی شود" }, ClickAnswering(groups, "حذف"));
            Choose(groups, "مشتریان");
            ClickAnswering(groups, "حذف");
            Assert.Equal(new[] { "عمومی", "کارمندان" }, Rows(groups));
        }

        [Fact]
        public void TellList_ListsNamesAndMobilesByName()
        {
            TestApp.NewDataFolder();
            AddPerson(1, "رضا", "0935", 1);
            AddPerson(2, "علی رضایی", "09121234567", 1);
            DatabaseHelper.Connection.Close();

            // The two persons come back as name and mobile only, in name order.
            var tell = Open(new TellListForm());

            Assert.Equal(new[] { "رضا | 0935", "علی رضایی | 09121234567" }, Rows(tell));
        }

        [Fact]
        public void UserPass_WrongOldOrUnequalRepeatChangesNothing_RightOneChangesThePassword()
        {
            TestApp.NewDataFolder();
            // User 1 starts with the password admin in a new data folder.
            var form = Open(new UserPassForm(1));

            // The checks run in this order: the current password, an empty new password, then a
            // repeat that differs. Each failure leaves the stored password unchanged.
            SetTextBoxes(form, "wrong", "1234", "1234");
            Assert.Equal(new[] { "رمز فعلی درست نیست" }, AnswerBoxes(() => PressButton(form, "ثبت")));
            SetTextBoxes(form, "admin", "", "");
            Assert.Equal(new[] { "رمز جدید را وارد کنید" }, AnswerBoxes(() => PressButton(form, "ثبت")));
            SetTextBoxes(form, "admin", "1234", "123");
            Assert.Equal(new[] { "رمز جدید و تکرار آن یکی نیستند" }, AnswerBoxes(() => PressButton(form, "ثبت")));
            Assert.Equal("admin", Scalar("SELECT Password FROM Users WHERE ID = 1"));

            // Only a full match closes the form with OK, and logging in with the new password then
            // succeeds.
            SetTextBoxes(form, "admin", "1234", "1234");
            Assert.Equal(new[] { "رمز عبور تغییر کرد" }, AnswerBoxes(() => PressButton(form, "ثبت")));
            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.Equal(DialogResult.OK, TestApp.LogIn("admin", "1234", messages).DialogResult);
        }

        [Fact]
        public void Products_GroupIsOffered_DuplicateCodeIsRefused_EmptyCodesAreSavedAsNull()
        {
            TestApp.NewDataFolder();
            var groups = Open(new GroupListForm());
            NameBox(groups).Text = "لوازم اداری";
            ClickAnswering(groups, "ذخیره");
            // The same group name a second time is refused with a message box.
            NameBox(groups).Text = "لوازم اداری";
            Assert.Equal(new[] { "این گروه قبلا ثبت شده است" }, ClickAnswering(groups, "ذخیره"));

            var products = Open(new ProductListForm());
            WithDialog<ProductAddForm>(() => Click(products, "جدید"), (d, t) =>
            {
                // The product dialog offers exactly the one group just saved.
                Assert.Equal(new[] { "لوازم اداری" }, TestApp.Field<ComboBox>(d, "CategoryComboBox").Items.Cast<object>().Select(i => i.ToString()));
                FillProduct(d, t, "لوازم اداری", "P-1", "میز", "مبلمان");
            });
            Assert.Equal(new[] { "P-1 | میز | لوازم اداری | مبلمان" }, Rows(products));

            // The duplicate code comes back through the error provider that FillProduct reads, not
            // through a message box.
            var refused = WithDialog<ProductAddForm>(() => Click(products, "جدید"), (d, t) => FillProduct(d, t, "لوازم اداری", "P-1", "صندلی", "نشیمن"));
            Assert.Equal(new[] { "产品编码不能重复！" }, refused);

            // An empty code and a code of one space are both stored as NULL. Two products without
            // a code therefore do not clash as duplicates, giving three rows.
            WithDialog<ProductAddForm>(() => Click(products, "جدید"), (d, t) => FillProduct(d, t, "لوازم اداری", "", "صندلی", "نشیمن"));
            WithDialog<ProductAddForm>(() => Click(products, "جدید"), (d, t) => FillProduct(d, t, "لوازم اداری", " ", "کمد", "انبار"));
            Assert.Equal(3, Rows(products).Count);
            Assert.Equal(2L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM Products WHERE ProductId IS NULL")));

            Choose(products, "P-1");
            // Editing a product and keeping its own code P-1 is not refused as a duplicate.
            WithDialog<ProductAddForm>(() => Click(products, "ویرایش"), (d, t) => FillProduct(d, t, "لوازم اداری", "P-1", "میز کار", "مبلمان"));
            Assert.Contains("P-1 | میز کار | لوازم اداری | مبلمان", Rows(products));
        }

        [Fact]
        public void UnitList_ListsTheSevenUnitGroups()
        {
            TestApp.NewDataFolder();
            var units = Open(new UnitListForm());

            // A new data folder lists seven unit groups; each row is the Persian name, then the
            // name, of the matching UnitGroup.UnitGroups entry.
            var rows = Rows(units);
            Assert.Equal(7, rows.Count);
            Assert.Equal(UnitGroup.UnitGroups[0].PersianName + " | " + UnitGroup.UnitGroups[0].Name, rows[0]);
            Assert.StartsWith("جعبه", rows[6]);
        }

        [Fact]
        public void Services_AreListedApartFromProducts_NameIsUniqueAmongServices_CodeAmongAllProducts()
        {
            TestApp.NewDataFolder();
            var services = Open(new ServiceListForm());
            // A second service with the same name is refused, and the service is listed with an
            // empty code cell.
            NameBox(services).Text = "نصب";
            ClickAnswering(services, "ذخیره");
            NameBox(services).Text = "نصب";
            Assert.Equal(new[] { "این خدمت قبلا ثبت شده است" }, ClickAnswering(services, "ذخیره"));
            Assert.Equal(new[] { "نصب | " }, Rows(services));

            var products = Open(new ProductListForm());
            // The product list does not show the service.
            Assert.Empty(Rows(products));

            // A plain product with code P-1 is written straight to Products.
            DatabaseHelper.InsertRecord(new List<DBQueryField>
            {
                new DBQueryField("ProductId", "P-1", DBDataType.String),
                new DBQueryField("ProductName", "میز", DBDataType.String)
            }, "Products");
            // A new service with a code already used by a product is refused, so only the first
            // service stays marked IsService = 1.
            NameBox(services).Text = "مشاوره";
            TestApp.Field<ToolStripTextBox>(services, "codeBox").Text = "P-1";
            Assert.Equal(new[] { "این کد قبلا ثبت شده است" }, ClickAnswering(services, "ذخیره"));
            Assert.Equal(1L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM Products WHERE IsService = 1")));
        }

        [Fact]
        public void RemindersAndNotes_AreSavedWithTheirPersianDate()
        {
            TestApp.NewDataFolder();
            // A reminder or note saved without a chosen date is listed with today's date,
            // formatted as the forms do.
            string today = ToolStripEasyDateTime.FormatPersian(DateTime.Today);
            var reminders = Open(new ReminderListForm());
            NameBox(reminders).Text = "تمدید بیمه";
            ClickAnswering(reminders, "ذخیره");
            Assert.Equal(new[] { "تمدید بیمه | " + today }, Rows(reminders));

            var notes = Open(new CommentListForm());
            NameBox(notes).Text = "جلسه";
            ClickAnswering(notes, "ذخیره");
            // Choosing the note before saving makes the save replace it, so one note row remains
            // with the new text.
            Choose(notes, "جلسه");
            NameBox(notes).Text = "جلسه هیئت مدیره";
            ClickAnswering(notes, "ذخیره");
            Assert.Equal(new[] { "جلسه هیئت مدیره | " + today }, Rows(notes));
            // Reminder holds one row after one reminder and one note were saved.
            Assert.Equal(1L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM Reminder")));
        }

        [Fact]
        public void DueReminder_MakesLoadOpenTheReminderTab_DueNoteIsInTheStatusBar()
        {
            TestApp.NewDataFolder();
            var reminders = Open(new ReminderListForm());
            NameBox(reminders).Text = "تمدید بیمه";
            ClickAnswering(reminders, "ذخیره");
            NameBox(reminders).Text = "سرویس خودرو";
            // The second reminder's date is set to tomorrow before saving, so only the first is
            // due today.
            TestApp.Field<ToolStrip>(reminders, "toolStrip").Items.OfType<ToolStripEasyDateTime>().Single().Value = DateTime.Today.AddDays(1);
            ClickAnswering(reminders, "ذخیره");
            var notes = Open(new CommentListForm());
            NameBox(notes).Text = "جلسه";
            ClickAnswering(notes, "ذخیره");

            // Begins behind the licence and the settings read (TestApp.OpenMainWindow says why).
            window = TestApp.OpenMainWindow("admin", "admin", messages);

            // The main window opens one ReminderForm during Load, and it lists only today's
            // reminder. The note due today appears in the status bar label.
            var due = window.MdiChildren.OfType<ReminderForm>().Single();
            Assert.Equal(new[] { "تمدید بیمه | " + ToolStripEasyDateTime.FormatPersian(DateTime.Today) }, Rows(due));
            Assert.Equal("جلسه", TestApp.Field<ToolStripStatusLabel>(window, "dueNoteLabel").Text);
        }
    }
}

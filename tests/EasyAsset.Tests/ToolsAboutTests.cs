using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using EasyAsset.About;
using EasyAsset.Setting;
using EasyAsset.Tools;
using ValdaLor.Code;
using ValdaLor.EasyLock;
using ValdaLor.Forms;
using ValdaLor.ToolsUC;
using Xunit;

namespace EasyAsset.Tests
{
    /// <summary>
    /// The tools tab, the about, company, update and history screens, the help document, the
    /// account dialog and the print settings. Where the main window opens, the test begins
    /// behind the licence and the settings read (TestApp.OpenMainWindow says why).
    /// </summary>
    public class ToolsAboutTests : IDisposable
    {
        /// <summary>
        /// Each test gets its own instance, so the window and the collected messages start empty;
        /// the window stays null in the print settings tests.
        /// </summary>
        MainForm window;
        List<string> messages = new List<string>();

        public void Dispose()
        {
            // Called after every test, so the main window and its tabs are not left open for the
            // next test.
            window?.Dispose();
        }

        static string Version
        {
            get { return typeof(MainForm).Assembly.GetName().Version.ToString(); }
        }

        void Click(string menu)
        {
            // Reads the window's private menu item by field name and clicks it.
            TestApp.Field<ToolStripMenuItem>(window, menu).PerformClick();
            // Processes pending window messages, so what the click opened is shown before the test
            // reads it.
            Application.DoEvents();
        }

        /// <summary>
        /// Runs the action; every dialog of type T that it shows is read (the texts of its labels
        /// and text boxes) and closed.
        /// </summary>
        static List<string> ReadDialog<T>(Action action) where T : Form
        {
            var texts = new List<string>();
            // Texts come in TestApp.AllControls' depth-first order, which the exact-sequence
            // assertions below depend on.
            TestApp.OnDialog<T>(action, form => texts.AddRange(TestApp.AllControls(form).Where(c => c is Label || c is TextBox).Select(c => c.Text)));
            return texts;
        }

        /// <summary>
        /// Returns the error text that the validator's private ErrorProvider holds for the box, or
        /// an empty string when it holds none.
        /// </summary>
        static string Error(ShabaValidateTools tools, Control box)
        {
            var validator = TestApp.Field<ValidatorExtender>(tools, "vipShabaCode");
            return TestApp.Field<ErrorProvider>(validator, "errorProvider").GetError(box);
        }

        [Fact]
        public void ToolsMenu_OpensTheDateToolsAndTheIbanCheckAsOneTab()
        {
            TestApp.NewDataFolder();
            window = TestApp.OpenMainWindow("admin", "admin", messages);

            // Clicking twice and then finding a single MainToolsForm shows that the second click
            // does not open a second tab.
            Click("mainToolsMenu");
            Click("mainToolsMenu");

            var tools = window.MdiChildren.OfType<MainToolsForm>().Single();
            var zaman = TestApp.AllControls(tools).OfType<ZamanTools>().Single();
            // Only the year is compared for the Persian and Hijri dates, since the rest of the
            // labels' format is not checked; the Hijri year is computed with a one-day adjustment.
            Assert.Contains(new PersianCalendar().GetYear(DateTime.Today).ToString(), TestApp.Field<Label>(zaman, "lblShamsi").Text);
            Assert.Equal(DateTime.Today.ToLongDateString(), TestApp.Field<Label>(zaman, "lbSanat").Text);
            Assert.Contains(new HijriCalendar { HijriAdjustment = -1 }.GetYear(DateTime.Today).ToString(), TestApp.Field<Label>(zaman, "lblQamari").Text);
            Label clock = TestApp.Field<Label>(zaman, "lblDigiClock");
            // Waits up to 50 × 20 ms, about one second, pumping messages so that the clock label
            // can get a time in hh:mm:ss form.
            for (int i = 0; i < 50 && !Regex.IsMatch(clock.Text, @"^\d\d:\d\d:\d\d$"); i++)
            {
                System.Threading.Thread.Sleep(20);
                Application.DoEvents();
            }
            Assert.Matches(@"^\d\d:\d\d:\d\d$", clock.Text);

            // The IBAN check is on the second page of the same tab control.
            TestApp.AllControls(tools).OfType<TabControl>().Single().SelectedIndex = 1;
            var shaba = TestApp.AllControls(tools).OfType<ShabaValidateTools>().Single();
            var code = TestApp.Field<TextBox>(shaba, "txt_código");
            var ok = TestApp.Field<Button>(shaba, "btn_Ok");
            var bankCode = TestApp.Field<TextBox>(shaba, "txt_bankcode");

            // A 26-character code that the check accepts; the test expects "IR" in the bank code
            // box and the last 18 digits as the customer code.
            code.Text = "IR270170000000100324200001";
            ok.PerformClick();
            Assert.Equal("IR", bankCode.Text);
            Assert.Equal("000000100324200001", TestApp.Field<TextBox>(shaba, "txt_custcode").Text);

            // Differs from the accepted code only in its last digit, so the check must reject it
            // and clear the customer code.
            code.Text = "IR270170000000100324200002";
            ok.PerformClick();
            Assert.Equal("الگوریتم شبا رد شد!!!", bankCode.Text);
            Assert.Equal("", TestApp.Field<TextBox>(shaba, "txt_custcode").Text);

            // The accepted code without its last digit is 25 characters, so the validator reports
            // the length error on the code box and the check is refused as well.
            code.Text = "IR27017000000010032420000";
            ok.PerformClick();
            Assert.Equal("شماره شبا می بایست 26 کاراکتر باشد", Error(shaba, code));
            Assert.Equal("الگوریتم شبا رد شد!!!", bankCode.Text);
        }

        [Fact]
        public void AboutAndCompanyMenus_ShowTheVersionAndTheCompanyDialog()
        {
            TestApp.NewDataFolder();
            window = TestApp.OpenMainWindow("admin", "admin", messages);

            var about = ReadDialog<AboutForm>(() => Click("aboutMenu"));
            var company = ReadDialog<ValdaLorForm>(() => Click("valdaLorMenu"));
            // The company and contact menus both open a ValdaLorForm, and the assertion below
            // expects the same texts from each.
            var contact = ReadDialog<ValdaLorForm>(() => Click("contactMenu"));

            Assert.Contains("نسخه برنامه: " + Version, about);
            // Behind the licence no licence has been read, so it carries no expiry date.
            Assert.Contains("تاریخ انقضای مجوز: نامحدود", about);
            Assert.Contains("نام شرکت: " + AssetManager.Setup.AppSettings.CompanyName, company);
            Assert.Equal(company, contact);
        }

        [Fact]
        public void UpdateMenu_SaysTheProgramIsUpToDate()
        {
            TestApp.NewDataFolder();
            window = TestApp.OpenMainWindow("admin", "admin", messages);

            // The update dialog's texts are expected to be exactly the current version line and
            // the up-to-date line, in control order.
            var texts = ReadDialog<UpdateForm>(() => Click("updateCheckMenu"));

            Assert.Equal(new[] { "نسخه فعلی برنامه: " + Version, "برنامه به روز است" }, texts);
        }

        [Fact]
        public void HelpMenu_NamesTheMissingDocumentInOneTab()
        {
            TestApp.NewDataFolder();
            window = TestApp.OpenMainWindow("admin", "admin", messages);

            // Clicked twice, as for the tools tab, to show that the help opens in a single tab.
            Click("helpPdfMenu");
            Click("helpPdfMenu");

            var pdf = window.MdiChildren.OfType<PdfForm>().Single();
            Assert.Equal("راهنمای برنامه", pdf.Text);
            // With no help document in the new data folder, the tab's only label names the missing
            // file.
            Assert.Matches("^فایل .+ یافت نشد$", TestApp.AllControls(pdf).OfType<Label>().Single().Text);
        }

        [Fact]
        public void History_OpensOnlyOnAVersionsFirstStart()
        {
            TestApp.NewDataFolder();
            window = TestApp.OpenMainWindow("admin", "admin", messages);

            // The first start on a new data folder opens the history tab with the current version.
            var history = window.MdiChildren.OfType<HistoryForm>().Single();
            Assert.Contains("برنامه به نسخه " + Version + " به روز شد", TestApp.AllControls(history).OfType<Label>().Select(l => l.Text));
            window.Dispose();

            // A second start on the same data folder and version must not show the history again.
            window = TestApp.OpenMainWindow("admin", "admin", messages);

            Assert.Empty(window.MdiChildren.OfType<HistoryForm>());
        }

        [Fact]
        public void ProfileMenu_ShowsTheLoggedInAccount()
        {
            TestApp.NewDataFolder();
            window = TestApp.OpenMainWindow("admin", "admin", messages);

            var texts = ReadDialog<ProfileForm>(() => Click("profileShortcutMenu"));

            // Skips the first three texts the dialog reads and compares the remaining ones, in
            // control order, with the administrator's account.
            Assert.Equal(new[] { "مدیر", "سیستم", "admin" }, texts.Skip(3));
        }

        static PrintSettingForm OpenPrintSettings()
        {
            // Shown without an owner, so the tests can press its buttons directly.
            var form = new PrintSettingForm();
            form.Show();
            return form;
        }

        static string[] Shown(PrintSettingForm form)
        {
            // The texts are listed in control order: page size first, then the margin boxes, then
            // whether the page setup box is checked.
            var margins = TestApp.AllControls(form).OfType<TextBox>().Select(t => t.Text);
            var pageSize = TestApp.AllControls(form).OfType<ComboBox>().Single().Text;
            var pageSetup = TestApp.AllControls(form).OfType<CheckBox>().Single().Checked.ToString();
            return new[] { pageSize }.Concat(margins).Concat(new[] { pageSetup }).ToArray();
        }

        static void Press(Form form, string text)
        {
            TestApp.AllControls(form).OfType<Button>().Single(b => b.Text == text).PerformClick();
        }

        [Fact]
        public void PrintSettings_KeepWhatIsConfirmedAndNotWhatIsCancelled()
        {
            TestApp.NewDataFolder();
            // Brings the print settings to their defaults: page size A5, margins of 1 and the page
            // setup box unchecked.
            Utils.CorrectItemValues();
            var form = OpenPrintSettings();
            Assert.Equal(new[] { "A5", "1", "1", "1", "1", "False" }, Shown(form));

            TestApp.AllControls(form).OfType<ComboBox>().Single().SelectedItem = "A4";
            var margins = TestApp.AllControls(form).OfType<TextBox>().ToList();
            margins[0].Text = "2";
            // A Persian digit two; after confirming, the form shows it as "2" when reopened.
            margins[1].Text = "۲";
            margins[2].Text = "1";
            margins[3].Text = "1.5";
            TestApp.AllControls(form).OfType<CheckBox>().Single().Checked = true;
            Press(form, "تایید");
            // Confirming valid values closes and disposes the form.
            Assert.True(form.IsDisposed);

            form = OpenPrintSettings();
            Assert.Equal(new[] { "A4", "2", "2", "1", "1.5", "True" }, Shown(form));
            TestApp.AllControls(form).OfType<ComboBox>().Single().SelectedItem = "A5";
            // Cancelling after changing the page size must leave the saved A4 settings as they
            // were.
            Press(form, "انصراف");

            form = OpenPrintSettings();
            Assert.Equal(new[] { "A4", "2", "2", "1", "1.5", "True" }, Shown(form));
            form.Dispose();
        }

        [Fact]
        public void PrintSettings_RefuseAMarginThatIsNotANumber()
        {
            TestApp.NewDataFolder();
            Utils.CorrectItemValues();
            var form = OpenPrintSettings();

            TestApp.AllControls(form).OfType<ComboBox>().Single().SelectedItem = "A4";
            // The last text box is the bottom margin, so the message names that margin.
            TestApp.AllControls(form).OfType<TextBox>().Last().Text = "x";
            var shown = TestApp.AnswerMessages(() => Press(form, "تایید"));

            Assert.Equal(new[] { "حاشیه پایین باید عدد باشد" }, shown);
            // A refused margin leaves the form open.
            Assert.False(form.IsDisposed);
            form.Dispose();
            form = OpenPrintSettings();
            // Reopening shows the defaults, so nothing from the refused confirm, not even the A4
            // page size, was saved.
            Assert.Equal(new[] { "A5", "1", "1", "1", "1", "False" }, Shown(form));
            form.Dispose();
        }
    }
}

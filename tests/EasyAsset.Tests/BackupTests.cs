/*
 * Drives the program's backup, restore and maintenance features end to end, each test against a
 * fresh data folder, either through the main window's menu items or by showing a form directly.
 * Dialogs are caught as they open through TestApp, filled through their named fields, and their
 * buttons are clicked by caption. Message boxes raised meanwhile are answered and their texts
 * returned for assertions. Outcomes are then read from the data file through DatabaseHelper, from
 * backup files matched by the kind number in their names, and from Utils.DisplayData.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using EasyAsset.Backup;
using EasyAsset.Tools;
using Persistence;
using ValdaLor.Code;
using Xunit;

namespace EasyAsset.Tests
{
    /// <summary>
    /// Backup, restore, the backup prompt, automatic and web backup, the backup report and the
    /// maintenance screens. Tests that open the main window begin behind the licence and the
    /// settings read (TestApp.OpenMainWindow's summary says why); the others run the settings
    /// read's remaining steps themselves, so that Utils.DisplayData holds the code's defaults.
    /// </summary>
    public class BackupTests : IDisposable
    {
        /// <summary>
        /// Set only by tests that open the main window; it stays null in the others, which Dispose
        /// allows for with the null-conditional call.
        /// </summary>
        MainForm window;
        /// <summary>
        /// Passed to TestApp when the main window is opened or a login is run; this class never
        /// asserts on it.
        /// </summary>
        readonly List<string> messages = new List<string>();
        /// <summary>
        /// Assigned first in every test. Backup, PersonPics and the zip of the web backup are
        /// looked for beneath it.
        /// </summary>
        string folder;

        /// <summary>
        /// xUnit makes a new instance for each test and disposes it afterwards, so each test's
        /// window is released even when an assertion fails. The restore test has already closed its
        /// window, and Dispose on a disposed form does nothing.
        /// </summary>
        public void Dispose()
        {
            window?.Dispose();
        }

        void OpenMainWindow()
        {
            window = TestApp.OpenMainWindow("admin", "admin", messages);
        }

        void Click(string menu)
        {
            // menu is the field name of the item on MainForm. PerformClick runs its Click handler
            // synchronously, so a modal dialog opened there is still caught by OnDialog.
            TestApp.Field<ToolStripMenuItem>(window, menu).PerformClick();
        }

        /// <summary>
        /// Runs the action; every MessageBoxFa it shows is answered with its first button and
        /// its text kept. Other dialogs (but owner) are left open; their type names are kept once
        /// each.
        /// </summary>
        static List<string> AnswerBoxes(Action action, Form owner = null)
        {
            return TestApp.AnswerMessages(action, false, owner);
        }

        /// <summary>
        /// Runs open, which shows a T as a dialog; once it is up, act runs on it with its message
        /// boxes answered (AnswerBoxes), and the dialog is closed afterwards if still open.
        /// Returns what AnswerBoxes kept.
        /// </summary>
        static List<string> OnDialog<T>(Action open, Action<T> act) where T : Form
        {
            // Starts empty and is replaced inside the callback, so a dialog that never appears
            // gives an empty list rather than null.
            var texts = new List<string>();
            // Passing the dialog as owner keeps its own type name out of the list; only boxes and
            // further dialogs opened from it are recorded.
            TestApp.OnDialog<T>(open, form => texts = AnswerBoxes(() => act(form), form));
            return texts;
        }

        static void Press(Form form, string text)
        {
            // Single throws when no button, or more than one, carries the caption, so a changed
            // caption fails the test here.
            TestApp.AllControls(form).OfType<Button>().Single(b => b.Text == text).PerformClick();
        }

        static int Count(string sql)
        {
            // SQLite returns COUNT as a long, which Convert.ToInt32 narrows.
            int count = Convert.ToInt32(DatabaseHelper.ExecuteScalarQuery(sql));
            // The scalar query leaves the shared connection open; closing it here means every
            // count leaves the connection closed.
            DatabaseHelper.Connection.Close();
            return count;
        }

        static void AddPerson(int id, string name)
        {
            DatabaseHelper.InsertRecord(new List<DBQueryField>
            {
                new DBQueryField("SerialNo", id, DBDataType.Integer),
                new DBQueryField("Name", name, DBDataType.String)
            }, "Persons");
        }

        static string[] BackupFiles(string path, string kind)
        {
            // For kind "1", a name such as x_1_y.sqlite matches. A missing folder gives an empty
            // array, so Assert.Empty also passes when no Backup folder was ever made.
            return Directory.Exists(path) ? Directory.GetFiles(path, "*_" + kind + "_*.sqlite") : new string[0];
        }

        static string Today()
        {
            // In a custom format "/" is the culture's date separator, and the invariant culture
            // keeps it as "/". The result has the same shape as the AutoBackupToday setting the
            // backup writes.
            return DateTime.Today.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);
        }

        [Fact]
        public void BackupMenu_CopiesTheDataFileIntoTheFolder_LogsItAndRecordsTheDay()
        {
            folder = TestApp.NewDataFolder();
            OpenMainWindow();
            string target = Path.Combine(folder, "copies");
            // The copy gets a folder of its own, so the single-file check counts nothing but the
            // backup.
            Directory.CreateDirectory(target);

            var texts = OnDialog<BackupForm>(() => Click("databaseBackupMenu"), form =>
            {
                TestApp.Field<TextBox>(form, "txtPath").Text = target;
                Press(form, "پشتیبان گیری");
            });

            Assert.Equal(new[] { "پشتیبان گیری با موفقیت انجام شد." }, texts);
            Assert.Single(Directory.GetFiles(target));
            // The menu backup writes a kind 2 file, unlike the kind 1 copies that other operations
            // leave under Backup.
            Assert.Single(BackupFiles(target, "2"));
            Assert.Equal(Today(), DatabaseHelper.ExecuteScalarQuery("SELECT [Value] FROM [Setting] WHERE [Name] = 'AutoBackupToday'"));
            // ExecuteScalarQuery leaves the connection open; it is closed before Count opens its
            // own query.
            DatabaseHelper.Connection.Close();
            // One log row of type 1, whose description is the target folder.
            Assert.Equal(1, Count("SELECT COUNT(*) FROM Log WHERE Type = 1 AND [Desc] = '" + target + "'"));
            Assert.Equal(target, Utils.DisplayData.ManualBackupPath);
        }

        [Fact]
        public void Backup_ToAFolderThatCannotBeWritten_ShowsTheErrorAndLogsNothing()
        {
            folder = TestApp.NewDataFolder();
            // Fills Utils.DisplayData with the code's defaults without opening the main window.
            TestApp.InitValuesBehindTheSettingsRead();
            string file = Path.Combine(folder, "a-file");
            File.WriteAllText(file, "");
            var form = new BackupForm();
            form.Show();

            // A directory cannot be made beneath a regular file, so writing the copy fails.
            TestApp.Field<TextBox>(form, "txtPath").Text = Path.Combine(file, "sub");
            var texts = AnswerBoxes(() => Press(form, "پشتیبان گیری"));
            form.Dispose();

            Assert.Single(texts);
            Assert.StartsWith("خطا در پشتیبان گیری", texts[0]);
            // The log stays empty, so a failed copy writes no row.
            Assert.Equal(0, Count("SELECT COUNT(*) FROM Log"));
        }

        [Fact]
        public void BackupPrompt_ShowsTheDaysSinceTheLastBackup_AndItsButtonOpensTheBackup()
        {
            folder = TestApp.NewDataFolder();
            TestApp.InitValuesBehindTheSettingsRead();
            // The test expects a fresh data folder's last backup to fall on the fixed day given
            // here; the prompt and CheckBackupStatus report the whole days since then.
            int days = (DateTime.Today - new DateTime(2017, 1, 1)).Days;
            var form = new CheckBackupForm();
            form.Show();

            Assert.StartsWith(days + " روز از آخرین پشتیبان گیری گذشته است", TestApp.AllControls(form).OfType<Label>().Single().Text);
            // No owner is passed, so the BackupForm opened by the button is recorded by its type
            // name.
            Assert.Equal(new[] { "BackupForm" }, TestApp.AnswerMessages(() => Press(form, "پشتیبان گیری")));
            form.Dispose();
        }

        [Fact]
        public void CheckBackupStatus_DueGivesTheDays_WithAutomaticBackupMinusOne_DoneTodayZero()
        {
            folder = TestApp.NewDataFolder();
            TestApp.InitValuesBehindTheSettingsRead();
            int days = (DateTime.Today - new DateTime(2017, 1, 1)).Days;

            // Automatic backup is off and nothing was copied today, so the result is the day
            // count.
            Assert.Equal(days, DatabaseHelper.CheckBackupStatus());
            Utils.DisplayData.BackupAuto = true;
            // With automatic backup on and no copy today, the result is -1.
            Assert.Equal(-1, DatabaseHelper.CheckBackupStatus());
            Assert.True(DatabaseHelper.CreateBackup(DatabaseHelper.BackupKind.Manual, true));
            // After a copy made today the result is 0, and it stays 0 with automatic backup turned
            // off again.
            Assert.Equal(0, DatabaseHelper.CheckBackupStatus());
            Utils.DisplayData.BackupAuto = false;
            Assert.Equal(0, DatabaseHelper.CheckBackupStatus());
        }

        [Fact]
        public void RunAutoBackup_SkipsWhenACopyWasMadeToday()
        {
            folder = TestApp.NewDataFolder();
            TestApp.InitValuesBehindTheSettingsRead();
            Utils.DisplayData.BackupAuto = true;
            // The manual copy records today as the backup day before the automatic run.
            Assert.True(DatabaseHelper.CreateBackup(DatabaseHelper.BackupKind.Manual, true));

            Assert.True(DatabaseHelper.RunAutoBackup());

            // RunAutoBackup reports success, yet no kind 1 copy exists, so it skipped the copy
            // because one was made today.
            Assert.Empty(BackupFiles(Path.Combine(folder, "Backup"), "1"));
        }

        [Fact]
        public void AutomaticBackup_SetOn_LeavesACopyInBackupWhenTheMainWindowCloses()
        {
            folder = TestApp.NewDataFolder();
            OpenMainWindow();
            OnDialog<AutoBackupForm>(() => Click("autoBackupMenu"), form =>
            {
                TestApp.Field<CheckBox>(form, "chkAuto").Checked = true;
                TestApp.Field<NumericUpDown>(form, "numDays").Value = 7;
                Press(form, "ثبت");
            });
            // Pressing the save button stores both values in DisplayData.
            Assert.True(Utils.DisplayData.BackupAuto);
            Assert.Equal(7, Utils.DisplayData.BackupDays);

            // Closing the window with automatic backup on writes a kind 1 copy under Backup and
            // shows no message box.
            var texts = AnswerBoxes(window.Close);

            Assert.Empty(texts);
            Assert.True(window.IsDisposed);
            Assert.Single(BackupFiles(Path.Combine(folder, "Backup"), "1"));
        }

        /// <summary>
        /// Utils.RestartApp, with which the restore ends, starts the program file (its name is
        /// hidden text, so the start fails and is ignored) and then Utils.ExitApp: AutoExit is set
        /// and Application.Exit closes every form and posts a quit message; the test runner's
        /// process goes on. So the restore runs through its menu item as written; afterwards the
        /// test clears AutoExit and lets Application.DoEvents take the quit message, which would
        /// otherwise end the next dialog of the next test at once.
        /// </summary>
        [Fact]
        public void Restore_ReplacesTheDataWithTheCopy_KeepsASafetyCopy_AndClosesTheProgram()
        {
            folder = TestApp.NewDataFolder();
            OpenMainWindow();
            string copies = Path.Combine(folder, "copies");
            // The copy is made before the person is added, so a successful restore must leave
            // Persons empty.
            Assert.True(DatabaseHelper.CreateBackupInPath(DatabaseHelper.BackupKind.Manual, copies, false));
            string copy = Directory.GetFiles(copies).Single();
            AddPerson(1, "حسن");
            DatabaseHelper.Connection.Close();

            List<string> texts;
            // The finally block undoes what Utils.ExitApp leaves behind, as the summary above
            // describes, even when an assertion inside fails.
            try
            {
                texts = OnDialog<RestoreForm>(() => Click("restoreMenu"), form =>
                {
                    TestApp.Field<TextBox>(form, "txtPath").Text = copy;
                    Press(form, "بازیابی");
                });
                Assert.True(window.IsDisposed);
                Assert.True(Utils.AutoExit);
            }
            finally
            {
                Utils.AutoExit = false;
                Application.DoEvents();
            }

            // The first box is the confirmation, answered with its first button, which lets the
            // restore go ahead. The second box reports success.
            Assert.Equal(2, texts.Count);
            Assert.StartsWith("اطلاعات فعلی با اطلاعات فایل پشتیبان جایگزین می شود", texts[0]);
            Assert.StartsWith("بازیابی اطلاعات با موفقیت انجام شد", texts[1]);
            Assert.Equal(0, Count("SELECT COUNT(*) FROM Persons"));
            // Before replacing the data, the restore leaves one kind 1 safety copy under Backup.
            Assert.Single(BackupFiles(Path.Combine(folder, "Backup"), "1"));
        }

        [Fact]
        public void Restore_OfAFileThatDoesNotExist_IsRefused()
        {
            folder = TestApp.NewDataFolder();
            TestApp.InitValuesBehindTheSettingsRead();
            var form = new RestoreForm();
            form.Show();
            Assert.Equal("RestoreForm", form.Name);

            TestApp.Field<TextBox>(form, "txtPath").Text = Path.Combine(folder, "none.sqlite");
            var texts = AnswerBoxes(() => Press(form, "بازیابی"));

            // A missing file is refused with a single box, before any work is done.
            Assert.Equal(new[] { "فایل پشتیبان انتخاب شده وجود ندارد." }, texts);
            // The form stays open after the refusal.
            Assert.False(form.IsDisposed);
            // No Backup folder appears, so no safety copy was attempted.
            Assert.False(Directory.Exists(Path.Combine(folder, "Backup")));
            form.Dispose();
        }

        /// <summary>
        /// A listener on 127.0.0.1 that answers one SMTP dialogue well enough for SmtpClient and
        /// keeps the commands and the message it gets.
        /// </summary>
        static Thread ListenSmtp(TcpListener listener, StringBuilder received)
        {
            // Serves exactly one connection; a second client would never be accepted.
            var thread = new Thread(() =>
            {
                using (TcpClient client = listener.AcceptTcpClient())
                using (NetworkStream stream = client.GetStream())
                {
                    var reader = new StreamReader(stream, Encoding.ASCII);
                    var writer = new StreamWriter(stream, Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" };
                    // An SMTP client waits for the 220 greeting before it sends its first command.
                    writer.WriteLine("220 localhost SMTP");
                    bool data = false;
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        // The lock serialises the appends made on this thread.
                        lock (received)
                            received.AppendLine(line);
                        // Inside DATA every line is message content and is only recorded; a lone
                        // "." ends the message per SMTP, which is answered with 250.
                        if (data)
                        {
                            if (line == ".")
                            {
                                data = false;
                                writer.WriteLine("250 OK");
                            }
                            continue;
                        }
                        // Commands are compared by their first four characters, upper-cased, so
                        // "rcpt to:<...>" gives "RCPT". Lines shorter than four characters are
                        // taken whole.
                        string command = line.Length < 4 ? line.ToUpperInvariant() : line.Substring(0, 4).ToUpperInvariant();
                        if (command == "DATA")
                        {
                            data = true;
                            writer.WriteLine("354 End data with <CR><LF>.<CR><LF>");
                        }
                        else if (command == "QUIT")
                        {
                            writer.WriteLine("221 Bye");
                            break;
                        }
                        else
                            writer.WriteLine("250 OK");
                    }
                }
            });
            // As a background thread, a listener still blocked in AcceptTcpClient does not keep
            // the process alive.
            thread.IsBackground = true;
            thread.Start();
            return thread;
        }

        /// <summary>
        /// The web backup zips the data file into the working directory, so the test runs from
        /// the data folder.
        /// </summary>
        List<string> SendWebBackup(Action<WebBackupForm> fill)
        {
            string current = Directory.GetCurrentDirectory();
            Directory.SetCurrentDirectory(folder);
            try
            {
                return OnDialog<WebBackupForm>(() => Click("webBackupMenu"), form =>
                {
                    fill(form);
                    Press(form, "ارسال");
                });
            }
            finally
            {
                // The working directory is process-wide, so it is put back even when the send or
                // an assertion throws; otherwise later tests would resolve relative paths from the
                // data folder.
                Directory.SetCurrentDirectory(current);
            }
        }

        [Fact]
        public void WebBackup_ByMail_SendsTheZipToTheServer_AndLogsIt()
        {
            folder = TestApp.NewDataFolder();
            OpenMainWindow();
            // Port 0 lets the system pick a free port, which is read back for the form's port
            // field.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var received = new StringBuilder();
            Thread server = ListenSmtp(listener, received);

            List<string> texts;
            try
            {
                texts = SendWebBackup(form =>
                {
                    TestApp.Field<RadioButton>(form, "rdoMail").Checked = true;
                    TestApp.Field<TextBox>(form, "txtMailServer").Text = "127.0.0.1";
                    TestApp.Field<NumericUpDown>(form, "numPort").Value = ((IPEndPoint)listener.LocalEndpoint).Port;
                    TestApp.Field<CheckBox>(form, "chkSsl").Checked = false;
                    TestApp.Field<TextBox>(form, "txtMailUser").Text = "user";
                    TestApp.Field<TextBox>(form, "txtMailPass").Text = "pass";
                    TestApp.Field<TextBox>(form, "txtSender").Text = "sender@example.com";
                    TestApp.Field<TextBox>(form, "txtReceiver").Text = "receiver@example.com";
                });
                // Waits up to five seconds for the QUIT exchange to finish, so the received text
                // is complete before it is checked.
                server.Join(5000);
            }
            finally
            {
                // Stopped in finally, so the port is released even when the send fails.
                listener.Stop();
            }

            // The loading form is recorded by its type name as a further dialog, followed by the
            // single result box.
            Assert.Equal(new[] { "WebBackupLoadingForm", "สำรองข้อมูลเสร็จสิ้น" }, texts);
            // The zip was written to the working directory, which SendWebBackup set to the data
            // folder.
            string zip = Directory.GetFiles(folder, "*.zip").Single();
            Assert.Contains("RCPT TO:<receiver@example.com>", received.ToString());
            // The zip's file name appears in the message the server received, with the attachment.
            Assert.Contains(Path.GetFileName(zip), received.ToString());
            Assert.Equal(1, Utils.DisplayData.BackupWebType);
            Assert.Equal(DateTime.Today, Utils.DisplayData.LastBackupWeb);
            // The log row's description starts with the receiver's address.
            Assert.Equal(1, Count("SELECT COUNT(*) FROM Log WHERE Type = 1 AND [Desc] LIKE 'receiver@example.com%'"));
        }

        [Fact]
        public void WebBackup_ByFtpToAClosedPort_ShowsTheErrorAndLogsNothing()
        {
            folder = TestApp.NewDataFolder();
            OpenMainWindow();
            // Binding to port 0 and stopping at once gives a port that is very likely closed, so
            // the FTP connection is refused.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int closedPort = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            var texts = SendWebBackup(form =>
            {
                TestApp.Field<RadioButton>(form, "rdoFtp").Checked = true;
                TestApp.Field<TextBox>(form, "txtFtpServer").Text = "127.0.0.1:" + closedPort;
                TestApp.Field<TextBox>(form, "txtFtpUser").Text = "user";
                TestApp.Field<TextBox>(form, "txtFtpPass").Text = "pass";
            });

            Assert.Equal(new[] { "WebBackupLoadingForm", "เกิดความผิดพลาดในการสำรองข้อมูล" }, texts);
            Assert.Equal(0, Utils.DisplayData.BackupWebType);
            // LastBackupWeb is not set to today when the send fails.
            Assert.NotEqual(DateTime.Today, Utils.DisplayData.LastBackupWeb);
            Assert.Equal(0, Count("SELECT COUNT(*) FROM Log"));
        }

        [Fact]
        public void BackupReport_ListsOnlyTheBackupRowsOfTheLog_NewestFirst()
        {
            folder = TestApp.NewDataFolder();
            OpenMainWindow();
            // Two rows are written directly, one of type 1 and one of type 0; only type 1 rows
            // should reach the report.
            DatabaseHelper.ExecuteCommand("INSERT INTO Log (ID, Name, Type, DateAndTime, [Desc], UserID) VALUES (1, 'old', 1, '2020-03-20 08:30:00', 'older copy', 1)");
            DatabaseHelper.ExecuteCommand("INSERT INTO Log (ID, Name, Type, DateAndTime, [Desc], UserID) VALUES (2, 'other', 0, '2020-03-21 08:30:00', 'not a copy', 1)");
            DatabaseHelper.Connection.Close();
            // Log.Insert stamps the row with the current time, which makes it the newest row.
            ValdaLor.Classes.Log.Insert(new ValdaLor.Classes.Log { Name = "new", Type = 1, Desc = "newer copy" });

            Click("backupReportMenu");
            // Lets the MDI child opened by the menu finish showing before it is looked up.
            Application.DoEvents();

            var report = window.MdiChildren.OfType<BackupReportForm>().Single();
            var rows = TestApp.Field<ListView>(report, "listView").Items.Cast<ListViewItem>()
                .Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).Where((t, n) => n != 1))).ToList();
            // The newest row comes first, dates are shown in the Persian calendar, and the type 0
            // row is absent.
            Assert.Equal(new[]
            {
                ValdaLor.ToolStripEasyDateTime.FormatPersian(DateTime.Today) + "|new|newer copy",
                "1399/01/01|old|older copy"
            }, rows);
            Assert.Equal("08:30:00", TestApp.Field<ListView>(report, "listView").Items[1].SubItems[1].Text);
        }

        static void AddInvoice()
        {
            // The three rows share document number 1, one in each table the new-year step must
            // empty.
            DatabaseHelper.ExecuteCommand("INSERT INTO Factor (DocNumber, DocDate) VALUES (1, '2026-01-01 00:00:00')");
            DatabaseHelper.ExecuteCommand("INSERT INTO frmSell (Id) VALUES (1)");
            DatabaseHelper.ExecuteCommand("INSERT INTO DocDetail (DocNumber, ItemName) VALUES (1, 'x')");
            DatabaseHelper.Connection.Close();
        }

        [Fact]
        public void NewYear_DeletesTheInvoices_KeepsThePersons_AfterASafetyCopy()
        {
            folder = TestApp.NewDataFolder();
            OpenMainWindow();
            AddInvoice();
            AddPerson(1, "حسن");

            // The second box is the success text.
            var texts = OnDialog<NewYearForm>(() => Click("newYearMenu"), form => Press(form, "شروع سال جدید"));

            Assert.Equal(2, texts.Count);
            Assert.Equal("عملیات با موفقیت انجام شد.", texts[1]);
            Assert.Equal(0, Count("SELECT COUNT(*) FROM Factor"));
            Assert.Equal(0, Count("SELECT COUNT(*) FROM frmSell"));
            Assert.Equal(0, Count("SELECT COUNT(*) FROM DocDetail"));
            // Persons survive the new year, while all three invoice tables are emptied.
            Assert.Equal(1, Count("SELECT COUNT(*) FROM Persons"));
            Assert.Single(BackupFiles(Path.Combine(folder, "Backup"), "1"));
            // The operation leaves the shared connection closed.
            Assert.Equal(System.Data.ConnectionState.Closed, DatabaseHelper.Connection.State);
        }

        [Fact]
        public void Reset_DeletesTheData_AndThePersonPictures_KeepsPersonGroup1_AdminStillLogsIn()
        {
            folder = TestApp.NewDataFolder();
            OpenMainWindow();
            AddInvoice();
            AddPerson(1, "حسن");
            // An extra group is added, so the check below can show that only the default group is
            // kept.
            DatabaseHelper.InsertRecord(new List<DBQueryField> { new DBQueryField("Name", "همکاران", DBDataType.String) }, "PersonGroups");
            string pics = Path.Combine(folder, "PersonPics");
            Directory.CreateDirectory(pics);
            // An empty file is enough to show that the reset clears the pictures folder.
            File.WriteAllText(Path.Combine(pics, "1.jpg"), "");

            var texts = OnDialog<DatabaseResetForm>(() => Click("resetDatabaseMenu"), form => Press(form, "پاک کردن اطلاعات"));

            Assert.Equal("عملیات با موفقیت انجام شد.", texts.Last());
            Assert.Equal(0, Count("SELECT COUNT(*) FROM Persons"));
            Assert.Equal(0, Count("SELECT COUNT(*) FROM Factor"));
            // Group 1 remains under its default name, and it is the only group left.
            Assert.Equal(1, Count("SELECT COUNT(*) FROM PersonGroups WHERE ID = 1 AND Name = 'عمومی'"));
            Assert.Equal(1, Count("SELECT COUNT(*) FROM PersonGroups"));
            Assert.Empty(Directory.GetFiles(pics));
            Assert.Single(BackupFiles(Path.Combine(folder, "Backup"), "1"));
            // A successful login after the reset shows the user accounts were kept.
            var login = TestApp.LogIn("admin", "admin", messages);
            Assert.Equal(DialogResult.OK, login.DialogResult);
            login.Dispose();
        }

        [Fact]
        public void Optimise_ShowsTheSizeBeforeAndAfter_AndKeepsTheData()
        {
            folder = TestApp.NewDataFolder();
            OpenMainWindow();
            AddPerson(1, "حسن");

            string before = null;
            var texts = OnDialog<DatabaseOptimiseForm>(() => Click("optimiseDatabaseMenu"), form =>
            {
                // The label is read before the button is pressed, so it holds the size before
                // compacting.
                before = TestApp.AllControls(form).OfType<Label>().Single().Text;
                Press(form, "فشرده سازی");
            });

            // The size after compacting in whole kilobytes by integer division: for example, 40960
            // bytes gives 40. It is formatted with the same helper the form uses.
            string size = Utils.ToNumberStringList(new FileInfo(DatabaseHelper.DatabaseFile).Length / 1024, false);
            Assert.StartsWith("حجم فایل اطلاعات: ", before);
            Assert.Equal(2, texts.Count);
            // The second box ends with the size after compacting, and the row count below shows
            // the data was kept.
            Assert.EndsWith("حجم فایل اطلاعات: " + size + " کیلوبایت", texts[1]);
            Assert.Equal(1, Count("SELECT COUNT(*) FROM Persons"));
            Assert.Single(BackupFiles(Path.Combine(folder, "Backup"), "1"));
        }
    }
}

/*
 * Tests drive the group SMS and sending windows, the terminal list window and the card-payment
 * window through their toolbar buttons, and read the results from list rows, labels and
 * message-box texts. Each test first gets a new data folder from TestApp.NewDataFolder, and the
 * tests that need the main window open it with TestApp.OpenMainWindow. Dialogs are reached through
 * TestApp.OnDialog, whose timer runs the test's checks while the dialog's modal loop is running.
 * The program keeps its SMS, terminal and currency settings in static fields, so Dispose resets
 * them after every test; TestApp turns off parallel runs, so no two tests use these fields at
 * once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using CardTerminals;
using EasyAsset.Factor;
using EasyAsset.Setting;
using Persistence;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Forms;
using Xunit;

namespace EasyAsset.Tests
{
    /// <summary>
    /// Group SMS, the sending window, the card-terminal list and card payment. The tests that open
    /// the main window begin behind the licence and the settings read (TestApp.OpenMainWindow's
    /// summary says why).
    /// </summary>
    public class SmsPosTests : IDisposable
    {
        /// <summary>
        /// Set only by the tests that open the main window and null otherwise, which is why Dispose
        /// uses the null-conditional call.
        /// </summary>
        MainForm window;
        /// <summary>
        /// Collects the message-box texts and dialog type names that the login and the main
        /// window's load produce; no test asserts on them.
        /// </summary>
        readonly List<string> messages = new List<string>();

        /// <summary>
        /// Disposes the window and puts back the program's static SMS, terminal and currency
        /// settings that a test changed, as a new start would have them.
        /// </summary>
        public void Dispose()
        {
            window?.Dispose();
            SMS.Enable = false;
            SMS.Panels.Clear();
            SMS.PanelID = -1;
            SMS.SMSCount = 0;
            Pos.CurrentPos = null;
            // DisplayData can still be null when no test in the run has gone through InitValues,
            // so the currency is reset only when it exists.
            if (Utils.DisplayData != null)
                Utils.DisplayData.Currency = "";
        }

        [Fact]
        public void GroupSend_ListsOnlyPersonsWithAMobile_AndHandsTheTextToTheSendingWindow()
        {
            TestApp.NewDataFolder();
            // Three persons: one with a mobile number, one with null and one with an empty string;
            // only the first should appear in the group list.
            AddPerson(1, "رضا", "09121234567");
            AddPerson(2, "مریم", null);
            AddPerson(3, "سارا", "");
            // Behind the licence and the settings read (OpenMainWindow's summary says why).
            window = TestApp.OpenMainWindow("admin", "admin", messages);

            string[] listed = null;
            string[][] sendingRows = null;
            // The menu item opens the group dialog modally, and the nested OnDialog waits for the
            // sending window that the group's send button opens inside that loop.
            TestApp.OnDialog<SMSGroupSendForm>(() => TestApp.Field<ToolStripMenuItem>(window, "smsGroupSendMenu").PerformClick(), group =>
            {
                ListView persons = List(group);
                listed = persons.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
                // The only listed person is checked, so the send has a recipient.
                persons.Items[0].Checked = true;
                TestApp.Field<TextBox>(group, "txtText").Text = "سلام";
                TestApp.OnDialog<SMSSendingForm>(() => Button(group, "ارسال").PerformClick(), sending =>
                {
                    Button(sending, "ارسال").PerformClick();
                    sendingRows = Rows(List(sending));
                });
            });

            Assert.Equal(new[] { "رضا" }, listed);
            // A sending row holds the name, number, text and status, in that order; the status is
            // the disabled-service message, so nothing was sent.
            Assert.Equal(new[] { new[] { "رضا", "09121234567", "سلام", "خدمات پيامک غيرفعال مي باشد" } }, sendingRows);
        }

        [Fact]
        public void GroupSend_WithNoPersonCheckedOrNoText_ShowsAMessage()
        {
            TestApp.NewDataFolder();
            AddPerson(1, "رضا", "09121234567");
            List<string> shown = null;
            TestApp.OnDialog<SMSGroupSendForm>(() => new SMSGroupSendForm().ShowDialog(), group =>
            {
                // The first press has nothing checked and no text, yet it gives only the no-person
                // message, so the person check comes before the text check. Passing group as the
                // owner keeps the group dialog open between the two presses.
                shown = Answer(() => Button(group, "ارسال").PerformClick(), group);
                List(group).Items[0].Checked = true;
                shown.AddRange(Answer(() => Button(group, "ارسال").PerformClick(), group));
            });

            Assert.Equal(new[] { "هیچ شخصی انتخاب نشده است", "متن پیامک وارد نشده است" }, shown);
        }

        [Fact]
        public void SendingWindow_SendsThroughTheStoredPanel_ShowsItsRepliesAndCountsTheMessages()
        {
            TestApp.NewDataFolder();
            // Behind the settings read, as the start leaves the program (TestApp's summary says why).
            TestApp.InitValuesBehindTheSettingsRead();
            // A port that is free on loopback, so that the panel's URL can point at the listener
            // below.
            int port = FreePort();
            // The panel's pattern and reply parser are data: they point at a listener on this
            // machine. It is saved and read back as the settings window and the start do.
            SMS.Panels.Clear();
            // The pattern's placeholders are the sender, recipient, text, user, password and key,
            // in that order; the expected URLs show the last three empty. The reply parser returns
            // its input unchanged.
            SMS.Panels.Add(new SMSPanel
            {
                ID = 7,
                Provider = "آزمایشی",
                SendPattern = "http://127.0.0.1:" + port + "/send?from={0}&to={1}&text={2}&user={3}&pass={4}&key={5}",
                ResultFunction = "public class Release { public static string ResultMessage(string r) { return r; } }"
            });
            // The values are saved, then cleared and read back with ReadDB, so the send uses what
            // the database holds and not what was set in memory.
            SMS.PanelID = 7;
            SMS.TelNumber = "3000";
            SMS.Enable = true;
            SMS.SaveDB();
            SMS.Panels.Clear();
            SMS.PanelID = -1;
            SMS.Enable = false;
            SMS.SMSCount = 0;
            SMS.ReadDB();

            var received = new List<string>();
            string[][] rows = null;
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
                listener.Start();
                // Three replies with their length, as a panel sends them: one more than the
                // connections that a client keeps to one host.
                var serve = new System.Threading.Thread(() =>
                {
                    // One request per message. GetContext blocks, so if fewer than three requests
                    // arrive, the thread stays blocked and the Join below fails.
                    for (int i = 0; i < 3; i++)
                    {
                        HttpListenerContext context = listener.GetContext();
                        // The raw URL is unescaped before it is stored, so each assertion compares
                        // plain text.
                        received.Add(Uri.UnescapeDataString(context.Request.RawUrl));
                        byte[] reply = Encoding.UTF8.GetBytes("1|ارسال شد");
                        context.Response.ContentLength64 = reply.Length;
                        context.Response.OutputStream.Write(reply, 0, reply.Length);
                        context.Response.Close();
                    }
                });
                serve.Start();
                var messages = new List<SMSMessage>
                {
                    new SMSMessage("09121234567", "رضا", "سلام"),
                    new SMSMessage("09121234568", "مریم", "قیمت ۱۰۰ & ۲۰۰ #۳"),
                    new SMSMessage("09121234569", "سارا", "سلام")
                };
                TestApp.OnDialog<SMSSendingForm>(() => new SMSSendingForm(messages).ShowDialog(), sending =>
                {
                    Button(sending, "ارسال").PerformClick();
                    rows = Rows(List(sending));
                });
                // Join returns true only if the thread served all three requests within five
                // seconds.
                Assert.True(serve.Join(5000));
            }

            // The number 3000 read back from the database fills the sender placeholder.
            Assert.Equal("/send?from=3000&to=09121234567&text=سلام&user=&pass=&key=", received[0]);
            // A text with the URL's own signs reaches the panel whole.
            Assert.Equal("/send?from=3000&to=09121234568&text=قیمت ۱۰۰ & ۲۰۰ #۳&user=&pass=&key=", received[1]);
            // The rows show only the text after the bar in the reply "1|...", although the parser
            // returns its input unchanged.
            Assert.Equal(new[] { "ارسال شد", "ارسال شد", "ارسال شد" }, rows.Select(r => r[3]));
            Assert.Equal(3, SMS.SMSCount);
            // The stored count is what the next start reads back.
            SMS.SMSCount = 0;
            SMS.ReadDB();
            Assert.Equal(3, SMS.SMSCount);
        }

        [Fact]
        public void SendingWindow_RowsThatSendSMSRefuses_ShowItsMessages()
        {
            TestApp.NewDataFolder();
            // The first row has no number, the second has only a blank for its text, and the third
            // is complete.
            var messages = new List<SMSMessage>
            {
                new SMSMessage("", "بی شماره", "سلام"),
                new SMSMessage("09121234567", "بی متن", " "),
                new SMSMessage("09121234567", "رضا", "سلام")
            };
            string[] off = null, noPanel = null, unknownPanel = null;
            TestApp.OnDialog<SMSSendingForm>(() => new SMSSendingForm(messages).ShowDialog(), sending =>
            {
                // The same three rows are sent three times, with the settings changed between
                // passes.
                SMS.Enable = false;
                // With the service off, all three rows get the same message, so the off check
                // comes before the checks on each row.
                off = Send(sending);
                SMS.Enable = true;
                SMS.PanelID = -1;
                // With no panel chosen, the missing number and the blank text are still reported
                // first, and only the complete third row reaches the panel check.
                noPanel = Send(sending);
                SMS.Panels.Clear();
                SMS.PanelID = 5;
                // Panel 5 is not in the emptied list, so the third row reports that the panel was
                // not found.
                unknownPanel = Send(sending);
            });

            Assert.Equal(Enumerable.Repeat("خدمات پيامک غيرفعال مي باشد", 3), off);
            Assert.Equal(new[] { "شماره گيرنده پيامک وارد نشده است", "متن پيامک وارد نشده است", "پنل ارسال پيامک مشخص نشده است" }, noPanel);
            Assert.Equal("پنل ارسال پيامک پيدا نشد :", unknownPanel[2]);
        }

        [Fact]
        public void PosList_AddsATerminal_RefusesADuplicateName_TogglesDefaultAndStatus()
        {
            TestApp.NewDataFolder();
            // Behind the licence and the settings read (OpenMainWindow's summary says why).
            window = TestApp.OpenMainWindow("admin", "admin", messages);
            var menu = TestApp.Field<ToolStripMenuItem>(window, "posListMenu");
            // The menu is clicked twice, yet exactly one terminal list child is open afterwards,
            // so a second click does not open a second window.
            menu.PerformClick();
            menu.PerformClick();
            Application.DoEvents();
            PosListForm form = window.MdiChildren.OfType<PosListForm>().Single();

            Fill(form, "پوز ۱", 2, 1, "127.0.0.1");
            Button(form, "ثبت").PerformClick();
            // Columns: name, device name, connection type, IP, default flag (empty here) and
            // status.
            Assert.Equal(new[] { new[] { "پوز ۱", "Payment (بنيان)", "1", "127.0.0.1", "", "فعال" } }, Rows(List(form)));

            // The padded name is refused as a duplicate, so names are compared after their spaces
            // are trimmed.
            Fill(form, " پوز ۱ ", 3, 2, "");
            Assert.Equal(new[] { "این نام پوز قبلا ثبت شده است" }, Answer(() => Button(form, "ثبت").PerformClick()));
            Assert.Single(List(form).Items);

            // A non-null terminal is put in place so the test can see that setting a default
            // clears it.
            Pos.CurrentPos = new Pos();
            List(form).Items[0].Selected = true;
            Button(form, "پیش‌فرض").PerformClick();
            Assert.Null(Pos.CurrentPos);
            List(form).Items[0].Selected = true;
            Button(form, "فعال/غیرفعال").PerformClick();
            Assert.Equal(new[] { "بله", "غیرفعال" }, Rows(List(form))[0].Skip(4));
            // The terminal is still the default after it is made inactive.
            Assert.Equal("پوز ۱", Pos.GetDefault().Name);
        }

        [Fact]
        public void CardPayment_SendsToTheDefaultTerminal_AndShowsItsAnswer()
        {
            TestApp.NewDataFolder();
            // The same device and connection type as the list test, saved as the default terminal.
            int id = Pos.Insert(new Pos { Name = "پوز ۱", DeviceID = 2, ConType = 1, IP = "127.0.0.1", Com = "", Terminal = "", Status = true });
            Pos.SetDefault(id);
            // Behind the licence and the settings read (OpenMainWindow's summary says why).
            window = TestApp.OpenMainWindow("admin", "admin", messages);
            Pos.CurrentPos = null;

            List<string> refused = null;
            string noCurrency = null, egp = null;
            TestApp.OnDialog<PosPriceForm>(() => TestApp.Field<ToolStripMenuItem>(window, "posPriceMenu").PerformClick(), form =>
            {
                var amount = TestApp.AllControls(form).OfType<TextBox>().Single();
                var send = TestApp.AllControls(form).OfType<System.Windows.Forms.Button>().Single(b => b.Text == "ارسال به کارتخوان");
                // Non-numeric text is refused with a message box before any device is asked.
                amount.Text = "abc";
                refused = Answer(send.PerformClick, form);
                // Persian digits are accepted as the amount: the answers that follow come from the
                // device path and not from the refusal.
                amount.Text = "۱۰۰۰";
                // PosSend takes only its two currency codes; the code's default ("") is refused
                // before any device is asked, which the form shows as no answer.
                Utils.DisplayData.Currency = "";
                noCurrency = Answer(form, send);
                // With the currency a settings read gives for such a terminal, the device
                // stand-in answers that the terminal is not connected.
                Utils.DisplayData.Currency = "EGP";
                egp = Answer(form, send);
            });

            Assert.Equal(new[] { "مبلغ باید عددی بزرگتر از صفر باشد" }, refused);
            Assert.Equal("پاسخی از کارتخوان دریافت نشد", noCurrency);
            Assert.Equal("message: دستگاه کارت‌خوان وصل نیست", egp);
        }

        [Fact]
        public void TerminalClient_Rs232IsTheSerialTransportThatPosSets()
        {
            // Both names have the same enum value.
            Assert.Equal(PosTerminalClient.TransportKind.SERIAL, PosTerminalClient.TransportKind.RS232);
        }

        static void AddPerson(int serialNo, string name, string mobile)
        {
            // The mobile number goes into the Mobil column of Persons, which is what the group
            // list reads.
            DatabaseHelper.InsertRecord(new List<DBQueryField>
            {
                new DBQueryField("SerialNo", serialNo, DBDataType.Integer),
                new DBQueryField("Name", name, DBDataType.String),
                new DBQueryField("Mobil", mobile, DBDataType.String)
            }, "Persons");
            DatabaseHelper.Connection.Close();
        }

        static void Fill(PosListForm form, string name, int device, int conType, string ip)
        {
            Button(form, "جدید").PerformClick();
            TestApp.Field<TextBox>(form, "txtName").Text = name;
            TestApp.Field<ComboBox>(form, "cmbDevice").SelectedItem = Pos.PosDeviceList.Single(d => d.ID == device);
            // The connection type starts at 1 and the combo index at 0, so type 1 selects the
            // first entry.
            TestApp.Field<ComboBox>(form, "cmbConType").SelectedIndex = conType - 1;
            TestApp.Field<TextBox>(form, "txtIP").Text = ip;
        }

        static string[] Send(SMSSendingForm form)
        {
            Button(form, "ارسال").PerformClick();
            // Column 3 of each row is the status that the send wrote.
            return Rows(List(form)).Select(r => r[3]).ToArray();
        }

        /// <summary>
        /// Presses send and waits for the answer label to be filled.
        /// </summary>
        static string Answer(PosPriceForm form, System.Windows.Forms.Button send)
        {
            var label = TestApp.Field<Label>(form, "lblResult");
            send.PerformClick();
            // The label is polled up to 50 times at 100 ms each, about five seconds, so an empty
            // result means no answer came within that time.
            for (int i = 0; i < 50 && label.Text == ""; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(100);
            }
            return label.Text;
        }

        /// <summary>
        /// The toolbar and list are private fields that every ListViewForm shares, read by
        /// reflection.
        /// </summary>
        static ToolStrip Strip(ListViewForm form) => TestApp.Field<ToolStrip>(form, "toolStrip");

        static ListView List(ListViewForm form) => TestApp.Field<ListView>(form, "listView");

        /// <summary>
        /// Single throws if no toolbar button, or more than one, has the text.
        /// </summary>
        static ToolStripButton Button(ListViewForm form, string text) => Strip(form).Items.OfType<ToolStripButton>().Single(b => b.Text == text);

        /// <summary>
        /// One string array per item, with its subitems in column order; the first entry is the
        /// item's own text.
        /// </summary>
        static string[][] Rows(ListView list) =>
            list.Items.Cast<ListViewItem>().Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).ToArray();

        static int FreePort()
        {
            // Port 0 lets the system choose a free port, which is read back and released for the
            // HTTP listener to bind.
            var socket = new TcpListener(IPAddress.Loopback, 0);
            socket.Start();
            int port = ((IPEndPoint)socket.LocalEndpoint).Port;
            socket.Stop();
            return port;
        }

        /// <summary>
        /// As TestApp.AnswerMessages, but answers only message boxes, so that the dialog they come
        /// from stays open.
        /// </summary>
        static List<string> Answer(Action action, Form owner = null)
        {
            return TestApp.AnswerMessages(action, false, owner);
        }
    }
}

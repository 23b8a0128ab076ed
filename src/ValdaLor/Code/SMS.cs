/*
 * Sends text messages through a configurable web panel and keeps the settings for it in the
 * Properties table. ReadDB loads the panel list, the account data, the send counter and the
 * per-section texts from separator-joined strings, and SaveDB writes them back in the same column
 * order. A send builds a URL from the chosen panel's SendPattern and requests it. The reply is
 * handed to C# code stored in the panel's ResultFunction, which is compiled at run time. Section
 * sends first fill a section's template from a database row and then go through the same send
 * path.
 */
using System;
using System.Data.OleDb;
using System.Net;
using System.IO;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using ValdaLor.Controls;
using PersianCalendarUtils;
using Persistence;
using AssetManager.Setup;
using System.Reflection;
using System.CodeDom.Compiler;
using Microsoft.CSharp;

namespace ValdaLor.Code
{
    public class SMS
    {
        #region Static

        /// <summary>
        /// Section kinds with explicit values starting at 1, so no member has the value 0.
        /// </summary>
        public enum SMSSections
        {
            Pay = 1,
            Receive = 2,
            Debtor = 3,
            Birthday = 4,
            MemberReg = 5,
            CoachReg = 6,
            RegDateEnd = 7,
            ClassGroup = 8,
            ClassReg = 9,
            ClassDateEnd = 10,
            ClassSessionsEnd = 11,
            Service = 12,
            ServiceDateEnd = 13,
            In = 14,
            Out = 15,
            In2 = 16,
            Out2 = 17,
            Mission = 18,
            Vacation = 19,
            Absence = 20,
            InOutReport = 21,
            Loan = 22,
            LoanPay = 23,
            Salary = 24,
            Entry = 25,
            Exit = 26,
            Order = 27,
            OrderReady = 28,
            OrderDeliver = 29,
            Queue = 30,
            QueueVisit = 31,
            QueueCancel = 32,
            QueueRem = 33,
            DischargeDate = 34,
            Charge = 35,
            Notify = 36,
            FactorBuy = 37,
            FactorSell = 38,
            FactorBack = 39,
            FactorPrv = 40,
            CheckPay = 41,
            CheckReceive = 42,
            AddCreditor = 43,
            AddDebtor = 44,
            Fund = 45,
            Harvest = 46,
            FactorReturn = 47,
            InvEntry = 48,
            InvExit = 49,
            InvTransfer = 50,
            InvInBack = 51,
            InvOutBack = 52,
            Income = 53,
            OrderEdit = 54,
            OrderCancel = 55,
            OrderDelete = 56,
            LoanUnpay = 57, 
            LoanUnpayExpired = 58,
            Forming = 59,
            Wage = 60,
        }
        /// <summary>
        /// Master switch checked first by SendSMS; while false every send returns false without any
        /// network call.
        /// </summary>
        public static bool Enable = false;
        /// <summary>
        /// Replaced as a whole by SetPanelsData, and looked up by ID through GetPanel.
        /// </summary>
        public static List<SMSPanel> Panels = new List<SMSPanel>();
        /// <summary>
        /// Running total of messages the panels report as sent; SendSMS adds to it and
        /// UpdateSMSCount stores it with LastCountDate.
        /// </summary>
        public static int SMSCount = 0;
        public static DateTime LastCountDate;
        /// <summary>
        /// -1 means no panel is chosen, and SendSMS refuses to send while this is negative.
        /// </summary>
        public static int PanelID = -1;
        /// <summary>
        /// This and the three fields below are URL-escaped and passed into the panel's SendPattern
        /// as format arguments {0}, {3}, {4} and {5}.
        /// </summary>
        public static string TelNumber = "";
        public static string UserName = "";
        public static string Password = "";
        public static string ApiKey = "";

        /// <summary>
        /// Splits the text returned by the result function into a message count and a message, as
        /// in "2|Sent".
        /// </summary>
        private static string[] ResultSeparator = new string[] { "|" };
        /// <summary>
        /// Placeholder names, written as "&lt;name&gt;" in a section text; the index of each entry
        /// matches the same index in SMSDataTypes.
        /// </summary>
        public static string[] SMSKeywords = new string[]
        {
            //0
            "_RegID", "_RegName", "_RegNum", "_RegDate", "_RegTel", "_RegAge", "_RegGender", "_RegBirth", "_RegEnd", "_RegRelief",
            //10
            "_RegCoachName", "_RegCoachCourse", "_RegCoachDuration", "_RegFee", "_RegSessions", "_RegClass", "_RegDate2", "_RegDate3", "_RegSessionsUsed", "_RegSessionsLeft", "_OprID",
            "_Keyword21", "_Keyword22", "_Keyword23", "_Keyword24", "_Keyword25", "_Keyword26", "_Keyword27", "_Keyword28", "_Keyword29",
            "_Keyword30", "_Keyword31", "_Keyword32", "_Keyword33", "_Keyword34", "_Keyword35", "_Keyword36", "_Keyword37", "_Keyword38", "_Keyword39",
            "_Keyword40", "_Keyword41", "_Keyword42", "_Keyword43", "_Keyword44", "_Keyword45", "_Keyword46", "_Keyword47", "_Keyword48", "_Keyword49",
            "_Keyword50", "_Keyword51", "_Keyword52", "_Keyword53", "_Keyword54", "_Keyword55", "_Keyword56", "_Keyword57", "_Keyword58", "_Keyword59",
            "_Keyword60", "_Keyword61", "_Keyword62", "_Keyword63", "_Keyword64", "_Keyword65", "_Keyword66", "_Keyword67", "_Keyword68", "_Keyword69",
            "_Keyword70", "_Keyword71"
        };

        /// <summary>
        /// Parallel to SMSKeywords by index: CreateSMSText picks the formatting for keyword k from
        /// entry k, so both arrays must stay the same length and order.
        /// </summary>
        public static SMSDataType[] SMSDataTypes = new SMSDataType[]
        {
            SMSDataType.String, // "_RegID"
            SMSDataType.String, // "_RegName"
            SMSDataType.String, // "_RegNum"
            SMSDataType.Date, // "_RegDate"
            SMSDataType.Money, // "_RegTel"
            SMSDataType.String, // "_RegAge"
            SMSDataType.String, // "_RegGender"
            SMSDataType.Date, // "_RegBirth"
            SMSDataType.Date, // "_RegEnd"
            SMSDataType.String, // "_RegRelief",
            SMSDataType.String, // "_RegCoachName"
            SMSDataType.String, // "_RegCoachCourse"
            SMSDataType.Date, // "_RegCoachDuration"
            SMSDataType.Time, // "_RegFee"
            SMSDataType.Date, // "_RegSessions"
            SMSDataType.Time, // "_RegClass"
            SMSDataType.Time, // "_RegDate2"
            SMSDataType.Time, // "_RegDate3"
            SMSDataType.Time, // "_RegSessionsUsed"
            SMSDataType.Date, // "_RegSessionsLeft"
            SMSDataType.Time, // "_OprID"
            SMSDataType.Date, SMSDataType.Time, SMSDataType.String, SMSDataType.String, SMSDataType.Date, SMSDataType.Money, SMSDataType.String, SMSDataType.String, SMSDataType.String,
            SMSDataType.Date, SMSDataType.Time, SMSDataType.String, SMSDataType.Money, SMSDataType.String, SMSDataType.String, SMSDataType.Time, SMSDataType.String, SMSDataType.String, SMSDataType.String,
            SMSDataType.String, SMSDataType.String, SMSDataType.String, SMSDataType.String, SMSDataType.Date, SMSDataType.String, SMSDataType.String, SMSDataType.String, SMSDataType.String, SMSDataType.String,
            SMSDataType.String, SMSDataType.String, SMSDataType.String, SMSDataType.String, SMSDataType.Number, SMSDataType.String, SMSDataType.Date, SMSDataType.Date, SMSDataType.Date, SMSDataType.Money,
            SMSDataType.String, SMSDataType.Money, SMSDataType.String, SMSDataType.String, SMSDataType.String, SMSDataType.String, SMSDataType.Date, SMSDataType.String, SMSDataType.String, SMSDataType.String,
            SMSDataType.Money, SMSDataType.Money
        };

        /// <summary>
        /// Returns null when no loaded panel has the ID.
        /// </summary>
        public static SMSPanel GetPanel(int id)
        {
            return Panels.FirstOrDefault(item => item.ID == id);
        }

        /// <summary>
        /// Reads only the first row of Properties and closes the connection before parsing, so none
        /// of the steps below touch the database. Each block below is guarded separately, so a
        /// malformed value leaves the earlier value of its field in place.
        /// </summary>
        public static void ReadDB()
        {
            Utils.OpenConnection();
            OleDbDataReader Datareader = new OleDbCommand("select SMSPanel, SMSData, SMSEnable, SMSCount, SMSSections from Properties", DatabaseHelper.Connection).ExecuteReader();

            // Assumes Properties has a row; the columns are read as strings and parsed after the
            // reader is closed.
            Datareader.Read();
            string[] tmp;
            string panels = Datareader["SMSPanel"].ToString();

            string panel_data = Datareader["SMSData"].ToString();

            string enable = Datareader["SMSEnable"].ToString();

            string count = Datareader["SMSCount"].ToString();

            string sections = Datareader["SMSSections"].ToString();

            Datareader.Close();

            DatabaseHelper.Connection.Close();

            // Runs before Enable is parsed, so the panel list is already loaded even if bool.Parse
            // throws on a value other than "True" or "False".
            SetPanelsData(panels);
            Enable = bool.Parse(enable);

            // Expects PanelID, TelNumber, UserName, Password and ApiKey in that order. If the ID
            // does not parse, the exception comes before any assignment and all five fields keep
            // their values.
            tmp = panel_data.Split(Utils.SepCols, StringSplitOptions.None);
            if (tmp.Length >= 5)
            {
                try
                {
                    PanelID = int.Parse(tmp[0]);
                    TelNumber = tmp[1];
                    UserName = tmp[2];
                    Password = tmp[3];
                    ApiKey = tmp[4];
                }
                catch { }
            }

            // Expects the count, then a date. If the count parses but the date does not, SMSCount
            // is updated and LastCountDate is not.
            tmp = count.Split(Utils.SepCols, StringSplitOptions.None);
            if (tmp.Length >= 2)
            {
                try
                {
                    SMSCount = int.Parse(tmp[0]);
                    LastCountDate = DateTime.Parse(tmp[1]);
                }
                catch { }
            }

            // Each row holds a section ID, its AutoSend flag and its text. A row "5", "True",
            // "Hello" sets section 5 to auto-send with text Hello. SaveDB ends every row with a
            // row separator, and RemoveEmptyEntries drops the empty entry this leaves at the end.
            foreach (string row in sections.Split(Utils.SepRows, StringSplitOptions.RemoveEmptyEntries))
            {
                tmp = row.Split(Utils.SepCols, StringSplitOptions.None);
                int sectionID = -1;
                bool autoSend = false;
                string text = "";

                try
                {
                    sectionID = int.Parse(tmp[0]);
                    autoSend = bool.Parse(tmp[1]);
                    text = tmp[2];
                }
                catch { }

                // A row whose ID did not parse keeps -1 and is skipped. So is an ID with no
                // matching section. A row whose flag or text fails to parse still applies the
                // parsed ID with AutoSend false and an empty text.
                if (sectionID > 0)
                {
                    SMSSection seci = Array.Find(AppSettings.SmsSections, section => section.ID == sectionID);
                    if (seci != null)
                    {
                        seci.AutoSend = autoSend;
                        seci.Text = text;
                    }
                }
            }
        }

        /// <summary>
        /// Writes in the same column order that ReadDB and SetPanelsData read. SMSCount is not
        /// written here; UpdateSMSCount stores it.
        /// </summary>
        public static void SaveDB()
        {
            // Only the first entry of each separator array is used for joining, while reading
            // splits on every entry.
            string col_spt = Utils.SepCols[0];
            string row_spt = Utils.SepRows[0];

            Utils.OpenConnection();


            string panels = "";
            foreach (SMSPanel panel in Panels)
            {
                if (panels != "")
                {
                    panels += row_spt;
                }

                // Eight columns per panel, matching the tmp.Length >= 8 check in SetPanelsData.
                // Rows are joined with no trailing separator.
                panels += panel.ID.ToString() + col_spt;
                panels += panel.Provider + col_spt;
                panels += panel.RegisterLink + col_spt;
                panels += panel.LogoLink + col_spt;
                panels += panel.Separator + col_spt;
                panels += panel.Type.ToString() + col_spt;
                panels += panel.SendPattern + col_spt;
                panels += panel.ResultFunction;
            }


            // Has no WHERE clause, so every row of Properties gets the same value.
            OleDbCommand comm = new OleDbCommand("update Properties set SMSPanel = @val", DatabaseHelper.Connection);
            comm.Parameters.AddWithValue("@val", panels);
            comm.ExecuteNonQuery();

            string panel_data = "";
            panel_data += PanelID.ToString() + col_spt;
            panel_data += TelNumber + col_spt;
            panel_data += UserName + col_spt;
            panel_data += Password + col_spt;
            panel_data += ApiKey;


            // Enable is stored as "True" or "False", the form bool.Parse in ReadDB accepts.
            OleDbCommand comm2 = new OleDbCommand("update Properties set SMSData = @val, SMSEnable = @val2", DatabaseHelper.Connection);
            comm2.Parameters.AddWithValue("@val", panel_data);
            comm2.Parameters.AddWithValue("@val2", Enable.ToString());
            comm2.ExecuteNonQuery();

            // Unlike panels, every section row ends with the row separator, including the last
            // one.
            string sections = "";
            foreach (SMSSection sec in AppSettings.SmsSections)
            {
                sections += sec.ID.ToString() + col_spt;
                sections += sec.AutoSend.ToString() + col_spt;
                sections += sec.Text + row_spt;
            }

            OleDbCommand comm3 = new OleDbCommand("update Properties set SMSSections = @val", DatabaseHelper.Connection);
            comm3.Parameters.AddWithValue("@val", sections);
            comm3.ExecuteNonQuery();

            DatabaseHelper.Connection.Close();
        }

        /// <summary>
        /// Records whether the database was open before the update and passes that to
        /// ConnectionGuard.OpenCloseDb afterwards. The count and date are joined with the first
        /// column separator and read back by ReadDB with int.Parse and DateTime.Parse.
        /// </summary>
        public static void UpdateSMSCount()
        {
            bool status = ConnectionGuard.IsDbOpen();
            string text = SMSCount.ToString() + Utils.SepCols[0] + LastCountDate.ToShortDateString();
            DatabaseHelper.ExecuteCommand("update Properties set SMSCount = '" + text +"'");
            ConnectionGuard.OpenCloseDb(status);
        }

        #region Send

        /// <summary>
        /// Interactive form: always shows the resulting message in a dialog, whether the send
        /// succeeded or failed.
        /// </summary>
        public static bool SendSMS(string to, string msg)
        {
            string msgResult;
            bool result = SendSMS(to, msg, out msgResult);
            MessageBoxFa.Show(msgResult, "ارسال پيامک", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
            return result;
        }

        /// <summary>
        /// Returns false with a reason for each failed precondition, in this order: disabled, empty
        /// recipient, empty text, no panel chosen, panel not found. It returns true once the result
        /// function has interpreted the response, whatever that response says.
        /// </summary>
        public static bool SendSMS(string to, string msg, out string msgResult)
        {
            if (!Enable)
            {
                msgResult = "خدمات پيامک غيرفعال مي باشد";
                return false;
            }

            // Trimming first means a recipient or text of only spaces counts as empty.
            to = to.Trim();
            msg = msg.Trim();

            if (to == "")
            {
                msgResult = "شماره گيرنده پيامک وارد نشده است";
                return false;
            }

            if (msg == "")
            {
                msgResult = "متن پيامک وارد نشده است";
                return false;
            }

            // This check alone catches the default of -1; a non-negative ID with no loaded panel
            // is caught by the null check below.
            if (PanelID < 0)
            {
                msgResult = "پنل ارسال پيامک مشخص نشده است";
                return false;
            }

            SMSPanel panel = GetPanel(PanelID);

            if (panel == null)
            {
                msgResult = "پنل ارسال پيامک پيدا نشد :";
                return false;
            }

            string response_text = "";

            try
            {
                // SendPattern is a string.Format pattern: {0} sender number, {1} recipient, {2}
                // text, {3} user name, {4} password, {5} API key, each escaped for use in a URL.
                var request = WebRequest.Create(string.Format(panel.SendPattern, Uri.EscapeDataString(TelNumber), Uri.EscapeDataString(to), Uri.EscapeDataString(msg), Uri.EscapeDataString(UserName), Uri.EscapeDataString(Password), Uri.EscapeDataString(ApiKey)));
                try
                {
                    var response = request.GetResponse();
                    response_text = new StreamReader(response.GetResponseStream()).ReadToEnd();
                    response.Close();
                }
                catch (WebException ex)
                {
                    // An HTTP error status still carries a body, and reading it lets the result
                    // function interpret the panel's error reply. Any exception thrown while
                    // reading it reaches the outer catch.
                    response_text = new StreamReader(ex.Response.GetResponseStream()).ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                // Only when connected is the panel's ExceptionMessage function asked to turn the
                // exception message into text. Every path in this catch returns false.
                if (Utils.IsConnectedtoInternet())
                {
                    // Result function defined by user
                    string result;

                    try
                    {
                        // Create function
                        MethodInfo mi = CreateFunction(panel.ResultFunction, "ExceptionMessage");
                        // The compiled method must be public and static and take and return a
                        // string, or CreateDelegate throws and the generic error text is returned.
                        result = ((Func<string, string>)Delegate.CreateDelegate(typeof(Func<string, string>), mi))(ex.Message);
                    }
                    catch
                    {
                        msgResult = "خطا در ارسال پيام";
                        return false;
                    }

                    // An empty result from the function means it has no text for this error, so
                    // the raw exception message is shown below a generic line.
                    if (result == "")
                    {
                        msgResult = "خطا در ارسال پيام" + Environment.NewLine + Environment.NewLine + ex.Message;
                        return false;
                    }
                    else
                    {
                        msgResult = result;
                        return false;
                    }
                }
                else
                {
                    msgResult = "اتصال به اينترنت برقرار نيست";
                    return false;
                }
            }

            string result_text;
            try
            {
                // Create function
                MethodInfo mi = CreateFunction(panel.ResultFunction, "ResultMessage");
                // ResultMessage receives the whole response body. A compile error or a missing
                // method lands in the catch and returns false.
                result_text = ((Func<string, string>)Delegate.CreateDelegate(typeof(Func<string, string>), mi))(response_text);
            }
            catch
            {
                msgResult = "خطا در تفسير نتيجه ارسال پيام";
                return false;
            }

            int sms_count = 0;
            // With "3|Delivered", sms_count is 3 and the shown text is "Delivered". Text without
            // "|" is shown unchanged and counts nothing. "3|" also counts nothing and is shown as
            // is, because the empty part is removed and only one entry remains.
            string[] ee = result_text.Split(ResultSeparator, StringSplitOptions.RemoveEmptyEntries);
            if (ee.Length > 1)
            {
                int.TryParse(ee[0], out sms_count);
                result_text = ee[1];
            }

            // The counter is saved only when the panel reports at least one message, so zero or an
            // unparsed count causes no database write.
            if (sms_count > 0)
            {
                SMSCount += sms_count;
                UpdateSMSCount();
            }

            msgResult = result_text;
            return true;
        }

        /// <summary>
        /// Interactive section send: the dialog is shown by SendSMS, and the out message is
        /// dropped.
        /// </summary>
        public static bool SendSectionSMS(int sec, string query, string[] fileds)
        {
            string msg;
            return SendSectionSMS(sec, query, fileds, out msg, false);
        }

        public static bool SendSectionSMS(int sec, string mobile, string text)
        {
            string msg;
            return SendSectionSMS(sec, mobile, text, out msg, false);
        }

        /// <summary>
        /// Appends each ID to the query text, so query must end where an ID value belongs. For a
        /// query ending in "ID = " and ids 7 and 9, it runs with 7 and then 9. The returned list
        /// holds one result message per ID in the same order.
        /// </summary>
        public static List<string> SendGroupAutoSectionSMS(int sec, string query, List<int> ids, string[] fileds)
        {
            List<string> result = new List<string>();
            string msg = "";
            foreach (int id in ids)
            {
                string query2 = query + id.ToString();
                SendAutoSectionSMS(sec, query2, fileds, out msg);
                result.Add(msg);
            }

            return result;
        }

        public static bool SendAutoSectionSMS(int sec, string query, string[] fileds, out string msgResult)
        {
            return SendSectionSMS(sec, query, fileds, out msgResult, true);
        }

        public static bool SendAutoSectionSMS(int sec, string mobile, string text, out string msgResult)
        {
            return SendSectionSMS(sec, mobile, text, out msgResult, true);
        }

        /// <summary>
        /// The query runs and the template is filled before the section's AutoSend flag is checked.
        /// </summary>
        private static bool SendSectionSMS(int sec, string query, string[] fileds, out string msgResult, bool auto)
        {
            string mobile = "";
            string text = CreateSMSText(sec, query, fileds, out mobile);
            return SendSectionSMS(sec, mobile, text, out msgResult, auto);
        }

        /// <summary>
        /// With auto true nothing is shown and the reason comes back through msgResult. With auto
        /// false the dialogs are shown and msgResult is left empty.
        /// </summary>
        private static bool SendSectionSMS(int sec, string mobile, string text, out string msgResult, bool auto)
        {
            SMSSection seci = Array.Find(AppSettings.SmsSections, s => s.ID == sec);

            if (seci == null)
            {
                msgResult = "بخش اضافه شده مورد نظر پيدا نشد";
                if (!auto)
                {
                    MessageBoxFa.Show(msgResult, "ارسال پيامک اتومات", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                }
                return false;
            }

            // An automatic send for a section with AutoSend off is skipped, not treated as a send.
            if (auto && !seci.AutoSend)
            {
                msgResult = "اين بخش نياز به ارسال اتوماتيک پيامک ندارد";
                return false;
            }

            // The interactive overload of SendSMS shows its own dialog, so msgResult is set to
            // empty here only to satisfy the out parameter.
            if (auto)
            {
                return SendSMS(mobile, text, out msgResult);
            }
            else
            {
                msgResult = "";
                return SendSMS(mobile, text);
            }
        }

        /// <summary>
        /// Uses only the first row of the query. Column 0 must be the mobile number, and fileds[i]
        /// names the column for the section's i-th keyword. An empty number returns empty text,
        /// which SendSMS later rejects as a missing recipient.
        /// </summary>
        private static string CreateSMSText(int sec, string query, string[] fileds, out string mobile)
        {
            SMSSection seci = Array.Find(AppSettings.SmsSections, s => s.ID == sec);

            if (seci == null)
            {
                mobile = "";
                return "";
            }

            string msg = seci.Text;

            Utils.OpenConnection();
            OleDbDataReader Datareader = new OleDbCommand(query, DatabaseHelper.Connection).ExecuteReader();

            // The reader stays open until all placeholders are filled, because each keyword reads
            // its column by name.
            Datareader.Read();
            mobile = Datareader[0].ToString();

            if (mobile == "")
            {
                Datareader.Close();
                DatabaseHelper.Connection.Close();
                return "";
            }

            // Each keyword replaces every "<name>" occurrence in the template, formatted by its
            // data type. For String it puts in the column's text; for Money it puts in
            // ToNumberString with its flag true.
            for (int i = 0; i < seci.Keywords.Length; i++)
            {
                int key = seci.Keywords[i];
                try
                {
                    // Number and Money need the column to hold a double, Date a DateTime and Time
                    // an int of minutes. Any other value, a DBNull, or a missing column or fileds
                    // entry throws and falls into the catch.
                    switch (SMSDataTypes[key])
                    {
                        case SMSDataType.String:
                            msg = msg.Replace("<" + SMSKeywords[key] + ">", Datareader[fileds[i]].ToString());
                            break;
                        case SMSDataType.Number:
                            msg = msg.Replace("<" + SMSKeywords[key] + ">", Utils.ToNumberString((double)Datareader[fileds[i]], false));
                            break;
                        case SMSDataType.Money:
                            msg = msg.Replace("<" + SMSKeywords[key] + ">", Utils.ToNumberString((double)Datareader[fileds[i]], true));
                            break;
                        case SMSDataType.Date:
                            msg = msg.Replace("<" + SMSKeywords[key] + ">", PersianDateConverter.FormatDisplayDate((DateTime)Datareader[fileds[i]]));
                            break;
                        case SMSDataType.Time:
                            msg = msg.Replace("<" + SMSKeywords[key] + ">", PersianDateConverter.FormatMinutesAsTime((int)Datareader[fileds[i]]));
                            break;
                    }
                }
                catch
                {
                    // A value that cannot be read or formatted removes its placeholder, so the
                    // message is still sent without that part.
                    msg = msg.Replace("<" + SMSKeywords[key] + ">", "");
                }
            }

            Datareader.Close();
            DatabaseHelper.Connection.Close();

            // The finished text, numbers included, goes through ConvertDisplayNumber before it is
            // returned.
            return PersianDateConverter.ConvertDisplayNumber(msg);
        }

        #endregion

        #region Define SMS Panels

        /// <summary>
        /// Empty or separator-only data returns false and leaves the current list untouched.
        /// Otherwise the list is cleared, and rows with fewer than eight columns or a non-numeric
        /// ID or Type are skipped. The method still returns true even if no row is kept.
        /// </summary>
        public static bool SetPanelsData(string data)
        {
            string[] spanels = data.Split(Utils.SepRows, StringSplitOptions.RemoveEmptyEntries);

            if (spanels.Length == 0)
            {
                return false;
            }

            Panels.Clear();

            foreach (string row in spanels)
            {
                string[] tmp = row.Split(Utils.SepCols, StringSplitOptions.None);

                // Columns beyond the eighth are ignored.
                if (tmp.Length >= 8)
                {
                    try
                    {
                        SMSPanel panel = new SMSPanel();
                        panel.ID = int.Parse(tmp[0]);
                        panel.Provider = PersianDateConverter.ConvertDisplayNumber(tmp[1]);
                        panel.RegisterLink = PersianDateConverter.ToLatinDigits(tmp[2]);
                        panel.LogoLink = PersianDateConverter.ToLatinDigits(tmp[3]);
                        panel.Separator = tmp[4];
                        panel.Type = int.Parse(tmp[5]);
                        panel.SendPattern = tmp[6];
                        panel.ResultFunction = tmp[7];

                        Panels.Add(panel);
                    }
                    catch
                    {
                        continue;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Compiles the source into a new assembly on every call with default compiler parameters,
        /// so each send compiles the panel code again. The source must declare a type named Release
        /// outside any namespace. A missing method gives null, and compile errors make the next
        /// lines throw; both are left to the callers' catch blocks.
        /// </summary>
        public static MethodInfo CreateFunction(string code, string method)
        {
            // Create an instance of a code compiler
            CodeDomProvider cx = CodeDomProvider.CreateProvider("C#");
            // The compiler method receives an instance of CompilerParameters as input,
            // and returns an instance of CompilerResults.
            CompilerResults cr = cx.CompileAssemblyFromSource(new CompilerParameters(), new string[] { code }); 
  
            // GetType with a plain name finds only a type declared without a namespace.
            Type type = cr.CompiledAssembly.GetType("Release"); 

            return type.GetMethod(method);
        }
        #endregion
        #endregion
    }
}

/*
 * Static helpers for a Windows Forms desktop application, covering startup setup, update checks,
 * PDF and Excel export, report date ranges, number formatting, database connection handling and
 * bulk renaming of UI text. Much of it reads the shared static DisplayData, so ReadDisplayInfo
 * must run before ToNumberString, SetDates and CheckUpdates use it. At startup InitValues runs in
 * a fixed order: CorrectItemValues opens the connection, inserts any missing setting rows and
 * closes the connection, and only then are display settings and other tables read. Date filters
 * are built in two steps: SetDates turns a combo-box index into a from/to pair, and GetDateCmd
 * rewrites a query and binds those dates as OleDb parameters. Fonts must be loaded by
 * InitSoftwareFonts before GetSoftwareFont can return the embedded faces.
 */
using AssetManager.Setup;
using EasyAsset.About;
using ValdaLor.Classes;
using ValdaLor.Controls;
using ValdaLor.Forms;
using ValdaLor.Sources;
using Legacy.AccessMaintenance;
using Microsoft.Win32;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using PersianCalendarUtils;
using Persistence;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Management;
using System.Net;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Versioning;

namespace ValdaLor.Code
{
    public class Utils
    {
        /// <summary>
        /// Shared display and format settings. ReadDisplayInfo replaces this object, and the number
        /// formatting, date presets and update check read it, so it is null until ReadDisplayInfo
        /// has run.
        /// </summary>
        public static DisplayInfo DisplayData;

        public const string SepRow = "|*#";

        public const string SepCol = "%$&";

        /// <summary>
        /// The separators are wrapped in one-element arrays because that is the shape
        /// String.Split(string[], StringSplitOptions) expects.
        /// </summary>
        public static string[] SepRows = new string[] { SepRow };

        public static string[] SepCols = new string[] { SepCol };

        /// <summary>
        /// These three collections are filled by InitSoftwareFonts. GetSoftwareFont reads
        /// Families[0] from each, so they must be loaded before any software font is requested.
        /// </summary>
        public static PrivateFontCollection YekanFonts = new PrivateFontCollection();

        public static PrivateFontCollection YekanEnFonts = new PrivateFontCollection();

        public static PrivateFontCollection PfcKoodak = new PrivateFontCollection();

        /// <summary>
        /// ExitApp sets this to true just before Application.Exit, so it is already true while the
        /// forms close, and it stays true afterward.
        /// </summary>
        public static bool AutoExit;

        /// <summary>
        /// Runs only when the auto-update setting is 2, and then at most once per day.
        /// </summary>
        public static void CheckUpdates()
        {
            if (DisplayData.AutoUpdate != 2)
            {
                return;
            }
            // Both values become tick-based spans so their difference can be measured in days.
            // Example: a stored check at 10:00 and a current time of 09:00 the next day give 0.96
            // days, so nothing happens; at 11:00 they give 1.04 days, so the check runs.
            TimeSpan timeSpan = new TimeSpan(DateTime.Now.Ticks);
            TimeSpan timeSpan2 = new TimeSpan(DisplayData.LastCheckUpdate.Ticks);
            if (timeSpan.Subtract(timeSpan2).TotalDays > 1.0)
            {
                // The date is written before the network check starts, so a later call within a
                // day returns early even if the check never completes. Today's midnight is stored
                // rather than the current time, so the next check waits until more than a day
                // after that midnight.
                DatabaseHelper.ExecuteCommand("update DisplayInfo set LastCheckUpdate = #" + PersianDateConverter.FormatMonthDayYear(DateTime.Today) + "#");
                DisplayData.LastCheckUpdate = DateTime.Today;
                // The version lookup runs on a separate thread so the caller is not blocked while
                // it waits on the network. The update dialog is shown only when a newer version is
                // reported.
                Thread thread = new Thread(() =>
                {
                    if (VersionChecker.IsNewVersionAvailable(Assembly.GetExecutingAssembly().GetName().Version))
                    {
                        new UpdateForm(true).ShowDialog();
                    }
                });
                thread.Start();
            }
        }

        /// <summary>
        /// Checks for a new version unconditionally and synchronously on the calling thread,
        /// skipping the setting and once-per-day gates that CheckUpdates applies.
        /// </summary>
        public static void CheckUpdatesNet()
        {
            if (VersionChecker.IsNewVersionAvailable(Assembly.GetExecutingAssembly().GetName().Version))
            {
                new UpdateForm(true).ShowDialog();
            }
        }

        /// <summary>
        /// Asks WMI for every Win32_Printer and returns the first one whose Name matches ignoring
        /// case. Returns null when no printer matches.
        /// </summary>
        public static ManagementObject FindPrinter(string printer)
        {
            using (ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher("SELECT * FROM Win32_Printer"))
            {
                using (ManagementObjectCollection managementObjectCollection = managementObjectSearcher.Get())
                {
                    foreach (ManagementObject item in managementObjectCollection)
                    {
                        if (string.Compare(item["Name"].ToString(), printer, true) == 0)
                        {
                            return item;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Prints the browser's page to a PDF printer. It searches a fixed list of printer names in
        /// order and uses the first one that is installed, makes it the Windows default, prints,
        /// and then tries to restore the previous default.
        /// </summary>
        public static bool ExportPdf(WebBrowser wb)
        {
            ManagementObject managementObject = null;
            string[] array = new string[4]
            {
            "Microsoft Print to PDF",
            "پرینت به PDF مایکروسافت",
            "Bullzip PDF Printer",
            "SL Doroosht PDF"
            };
            PrinterSettings printerSettings = new PrinterSettings();
            // The current default printer name is saved here, before anything changes, so it can
            // be restored after printing.
            string printerName = printerSettings.PrinterName;
            // The loop records the index of the first installed printer so its name can be taken
            // from the same array later. If none is found the index stays -1, but the null check
            // below returns first.
            int num = -1;
            for (int i = 0; i < array.Length; i++)
            {
                managementObject = FindPrinter(array[i]);
                if (managementObject != null)
                {
                    num = i;
                    break;
                }
            }
            if (managementObject == null)
            {
                // With no PDF printer installed, the user sees a dialog instead and the method
                // reports false.
                new PdfPrinterForm().ShowDialog();
                return false;
            }
            // WebBrowser.Print prints to the Windows default printer, so the PDF printer is made
            // the default first through WMI SetDefaultPrinter.
            managementObject.InvokeMethod("SetDefaultPrinter", null, null);
            printerSettings.PrinterName = array[num];
            wb.Print();
            try
            {
                // Restores the printer that was the default before. If the saved name is not
                // found, FindPrinter returns null and the call throws; that error is swallowed, so
                // the PDF printer stays the default and the method still returns true.
                managementObject = FindPrinter(printerName);
                managementObject.InvokeMethod("SetDefaultPrinter", null, null);
            }
            catch
            {
            }
            printerSettings.PrinterName = printerName;
            return true;
        }

        /// <summary>
        /// Chooses the calendar from the saved setting: any DateLanguage other than 1 uses the
        /// Persian calendar.
        /// </summary>
        public static void SetDates(int index, ref DateTime? from, ref DateTime? to)
        {
            SetDates(index, ref from, ref to, DisplayData.DateLanguage != 1);
        }

        /// <summary>
        /// Fills the caller's from/to pair for a preset range. Index 1 means today, 2 this week, 3
        /// this month, 4 this year, 5 open-ended from, 6 open-ended to and 7 no bounds; any other
        /// index leaves both values unchanged.
        /// </summary>
        public static void SetDates(int index, ref DateTime? from, ref DateTime? to, bool fa)
        {
            if (fa)
            {
                setDatesPersian(index, ref from, ref to);
            }
            else
            {
                setDatesEnglish(index, ref from, ref to);
            }
        }

        /// <summary>
        /// Presets measured in the Persian calendar, so month and year boundaries follow Persian
        /// months and years.
        /// </summary>
        private static void setDatesPersian(int comboBoxIndex, ref DateTime? from, ref DateTime? to)
        {
            PersianCalendar persianCalendar = new PersianCalendar();
            int year = persianCalendar.GetYear(DateTime.Today);
            int month = persianCalendar.GetMonth(DateTime.Today);
            switch (comboBoxIndex)
            {
                case 1:
                    from = to = DateTime.Today;
                    break;
                case 2:
                    {
                        // Gives the number of days since Saturday: Saturday maps to 0, Sunday to 1
                        // and Friday to 6. Example: on a Wednesday (DayOfWeek 3) the value is 4,
                        // so from is 4 days back (Saturday) and to is 2 days ahead (Friday).
                        int num = (((int)persianCalendar.GetDayOfWeek(DateTime.Today) + 1) % 7);
                        from = DateTime.Today.AddDays(num * -1);
                        to = DateTime.Today.AddDays(6 - num);
                        break;
                    }
                case 3:
                    from = new DateTime(year, month, 1, persianCalendar);
                    // The month ends the day before the first day of the next Persian month, so a
                    // 29- or 30-day final month is handled. Month 12 rolls over to month 1 of the
                    // next year.
                    to = ((month < 12) ? new DateTime(year, month + 1, 1, persianCalendar) : new DateTime(year + 1, 1, 1, persianCalendar));
                    to = to.Value.AddDays(-1.0);
                    break;
                case 4:
                    from = new DateTime(year, 1, 1, persianCalendar);
                    // The year runs from day 1 of month 1 to the day before day 1 of the following
                    // year, which handles leap and common years alike.
                    to = new DateTime(year + 1, 1, 1, persianCalendar);
                    to = to.Value.AddDays(-1.0);
                    break;
                case 5:
                    // An open range starting at the caller's existing from date, or at today if
                    // from is empty.
                    to = null;
                    if (!from.HasValue)
                    {
                        from = DateTime.Today;
                    }
                    break;
                case 6:
                    // An open range ending at the caller's existing to date, or at today if to is
                    // empty.
                    from = null;
                    if (!to.HasValue)
                    {
                        to = DateTime.Today;
                    }
                    break;
                case 7:
                    from = (to = null);
                    break;
            }
        }

        /// <summary>
        /// Gregorian version of the same presets. The week uses the same Saturday-based formula, so
        /// it also runs Saturday to Friday.
        /// </summary>
        private static void setDatesEnglish(int comboBoxIndex, ref DateTime? from, ref DateTime? to)
        {
            int year = DateTime.Today.Year;
            int month = DateTime.Today.Month;
            switch (comboBoxIndex)
            {
                case 1:
                    from = to = DateTime.Today;
                    break;
                case 2:
                    {
                        int num = ((int)(DateTime.Today.DayOfWeek + 1) % 7);
                        from = DateTime.Today.AddDays(num * -1);
                        to = DateTime.Today.AddDays(6 - num);
                        break;
                    }
                case 3:
                    from = new DateTime(year, month, 1);
                    // December rolls over to 1 January of the next year before one day is
                    // subtracted, which gives 31 December.
                    to = ((month < 12) ? new DateTime(year, month + 1, 1) : new DateTime(year + 1, 1, 1));
                    to = to.Value.AddDays(-1.0);
                    break;
                case 4:
                    from = new DateTime(year, 1, 1);
                    to = new DateTime(year + 1, 1, 1);
                    to = to.Value.AddDays(-1.0);
                    break;
                case 5:
                    to = null;
                    if (!from.HasValue)
                    {
                        from = DateTime.Today;
                    }
                    break;
                case 6:
                    from = null;
                    if (!to.HasValue)
                    {
                        to = DateTime.Today;
                    }
                    break;
                case 7:
                    from = (to = null);
                    break;
            }
        }

        /// <summary>
        /// Replaces a marker in the query with a date condition on field, chosen by which of the
        /// two dates are present, and binds the dates as parameters. Neither date is passed by ref,
        /// so the caller's values stay unchanged.
        /// </summary>
        public static OleDbCommand GetDateCmd(string query, string field, DateTime? date1, DateTime? date2)
        {
            string text = "";
            if (date2.HasValue)
            {
                // The upper date is moved one day later before it is bound. Example: an end of the
                // 5th is bound as the 6th.
                date2 = date2.Value.AddDays(1.0);
            }
            // Three fragments cover a pair of dates, an end date only and a start date only. With
            // no dates at all, the known marker variants are removed from the query instead.
            if (date1.HasValue && date2.HasValue)
            {
                text = " <?? and ???";
            }
            else if (!date1.HasValue && date2.HasValue)
            {
                text = " ???<##";
            }
            else if (date1.HasValue)
            {
                text = " <?? ";
            }
            else
            {
                query = query.Replace(" and ?? <??# and ???", "");
                query = query.Replace(" and ?? <= ??# and ???", "");
                query = query.Replace(" and ?? <??", "");
                query = query.Replace(" and ???<##", "");
                query = query.Replace(" and ???<##", "");
                query = query.Replace(" and ???<##", "");
            }
            // Each two-character token in the fragment becomes the field name, and the fragment
            // then replaces every occurrence of the marker. When no date is given, the fragment is
            // empty, so any marker still left is simply deleted.
            text = text.Replace("??", field);
            query = query.Replace(" and ???", text);
            OleDbCommand oleDbCommand = new OleDbCommand(query, DatabaseHelper.Connection);
            // OleDb binds parameters by position, not by name, so date1 must be added before date2
            // to match the order of placeholders in the fragment. Only the time-free Date part is
            // bound.
            if (date1.HasValue)
            {
                oleDbCommand.Parameters.AddWithValue("??", date1.Value.Date);
            }
            if (date2.HasValue)
            {
                oleDbCommand.Parameters.AddWithValue("??@", date2.Value.Date);
            }
            return oleDbCommand;
        }

        /// <summary>
        /// Same scheme as GetDateCmd but with other fragments and a different marker in the query.
        /// The caller's query must contain the marker this method replaces.
        /// </summary>
        public static OleDbCommand GetDateCmdWithFunc(string query, string field, DateTime? date1, DateTime? date2)
        {
            string text = "";
            if (date2.HasValue)
            {
                date2 = date2.Value.AddDays(1.0);
            }
            if (date1.HasValue && date2.HasValue)
            {
                text = " ?? <= ???? and ??@<?????";
            }
            else if (!date1.HasValue && date2.HasValue)
            {
                text = " ??@<##";
            }
            else if (date1.HasValue)
            {
                text = " ?? <=Date(?? )";
            }
            else
            {
                query = query.Replace(" and ?? <=Date(??@)  and ??@<?????", "");
                query = query.Replace(" and ??@<##", "");
                query = query.Replace(" and ?? <=Date(??)", "");
                query = query.Replace(" and ??@<#0#", "");
                query = query.Replace(" and ??@<##", "");
                query = query.Replace(" and ??@<##", "");
            }
            text = text.Replace("??", field);
            query = query.Replace(" join #? ", text);
            OleDbCommand oleDbCommand = new OleDbCommand(query, DatabaseHelper.Connection);
            if (date1.HasValue)
            {
                oleDbCommand.Parameters.AddWithValue("??", date1.Value.Date);
            }
            if (date2.HasValue)
            {
                oleDbCommand.Parameters.AddWithValue("??@", date2.Value.Date);
            }
            return oleDbCommand;
        }

        /// <summary>
        /// Applies two independent date conditions: field with date1/date2, then field2 with
        /// date3/date4. Each pair picks its fragment and removes markers just as the two-date
        /// version does.
        /// </summary>
        public static OleDbCommand GetDateCmd(string query, string field, DateTime? date1, DateTime? date2, string field2, DateTime? date3, DateTime? date4)
        {
            string text = "";
            if (date1.HasValue && date2.HasValue)
            {
                text = " <?? and ???";
            }
            else if (!date1.HasValue && date2.HasValue)
            {
                text = " ???<##";
            }
            else if (date1.HasValue)
            {
                text = " ?? <= ??# ";
            }
            else
            {
                query = query.Replace(" and ?? <??# and ???", "");
                query = query.Replace(" and ?? <= ??# and ???", "");
                query = query.Replace(" and ?? <??", "");
                query = query.Replace(" and ???<##", "");
            }
            // The first fragment is substituted before the second block runs, so the second
            // replacement only acts on markers the first one left in the query.
            text = text.Replace("??", field);
            query = query.Replace(" and ???", text);
            text = "";
            if (date3.HasValue && date4.HasValue)
            {
                text = " <?? and ???";
            }
            else if (!date3.HasValue && date4.HasValue)
            {
                text = " ???<##";
            }
            else if (date3.HasValue)
            {
                text = " ?? <= ??# ";
            }
            else
            {
                query = query.Replace(" and ?? <??# and ???", "");
                query = query.Replace(" and ?? <= ??# and ???", "");
                query = query.Replace(" and ?? <??", "");
                query = query.Replace(" and ???<##", "");
            }
            text = text.Replace("??", field2);
            query = query.Replace(" and ???", text);
            OleDbCommand oleDbCommand = new OleDbCommand(query, DatabaseHelper.Connection);
            // Parameters are added positionally in the order date1, date2, date3, date4. Here the
            // one-day shift of each end date happens at binding time rather than before the
            // fragment is chosen; since the choice depends only on HasValue, the result is the
            // same.
            if (date1.HasValue)
            {
                oleDbCommand.Parameters.AddWithValue("??", date1.Value.Date);
            }
            if (date2.HasValue)
            {
                oleDbCommand.Parameters.AddWithValue("??@", date2.Value.Date.AddDays(1.0));
            }
            if (date3.HasValue)
            {
                oleDbCommand.Parameters.AddWithValue("??@#", date3.Value.Date);
            }
            if (date4.HasValue)
            {
                oleDbCommand.Parameters.AddWithValue("??@#@", date4.Value.Date.AddDays(1.0));
            }
            return oleDbCommand;
        }

        /// <summary>
        /// Writes headers and rows to a new styled worksheet, saves it to path and opens it with
        /// the program registered for the file type. It returns false after showing an error
        /// message if any step throws.
        /// </summary>
        public static bool ExportExcel(string path, List<string> headers, List<string[]> data)
        {
            try
            {
                FileInfo fileInfo = new FileInfo(path);
                // An existing file is deleted first, because ExcelPackage loads an existing file
                // and adding a worksheet with the same name would then fail.
                if (fileInfo.Exists)
                {
                    fileInfo.Delete();
                    fileInfo = new FileInfo(path);
                }
                using (ExcelPackage excelPackage = new ExcelPackage(fileInfo))
                {
                    ExcelWorksheet excelWorksheet = excelPackage.Workbook.Worksheets.Add("Sheet0");
                    for (int i = 0; i < headers.Count; i++)
                    {
                        // Worksheet cells are 1-based. Headers fill row 1, and data row j goes to
                        // row j + 2.
                        excelWorksheet.Cells[1, i + 1].Value = headers[i];
                    }
                    for (int j = 0; j < data.Count; j++)
                    {
                        for (int k = 0; k < data[j].Length; k++)
                        {
                            if (StringTools.IsNumber(data[j][k]))
                            {
                                excelWorksheet.Cells[j + 2, k + 1].Value = Convert.ToDouble(StringTools.GetExcellNumber(data[j][k]));
                            }
                            else
                            {
                                excelWorksheet.Cells[j + 2, k + 1].Value = data[j][k];
                            }
                        }
                    }
                    // The bordered, centred block spans every data row but only as many columns as
                    // there are headers. Example: 2 headers and 3 rows style A1:B4, so extra cells
                    // in a longer row stay unstyled.
                    using (ExcelRange excelRange = excelWorksheet.Cells[1, 1, data.Count + 1, headers.Count])
                    {
                        excelRange.Style.Fill.PatternType = ExcelFillStyle.Solid;
                        excelRange.Style.Fill.BackgroundColor.SetColor(Color.White);
                        excelRange.Style.Font.Color.SetColor(Color.Black);
                        excelRange.Style.Border.Top.Style = ExcelBorderStyle.Thin;
                        excelRange.Style.Border.Bottom.Style = ExcelBorderStyle.Thin;
                        excelRange.Style.Border.Right.Style = ExcelBorderStyle.Thin;
                        excelRange.Style.Border.Left.Style = ExcelBorderStyle.Thin;
                        excelRange.Style.VerticalAlignment = ExcelVerticalAlignment.Center;
                        excelRange.Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                        excelRange.Style.Font.Name = "B Nazanin";
                        excelRange.Style.Font.Size = 12f;
                    }
                    // Header row only: bold white text on a blue fill, applied after the general
                    // style so it overrides it.
                    using (ExcelRange excelRange2 = excelWorksheet.Cells[1, 1, 1, headers.Count])
                    {
                        excelRange2.Style.Font.Bold = true;
                        excelRange2.Style.Fill.PatternType = ExcelFillStyle.Solid;
                        excelRange2.Style.Fill.BackgroundColor.SetColor(Color.FromArgb(0, 162, 232));
                        excelRange2.Style.Font.Color.SetColor(Color.White);
                    }
                    excelWorksheet.Cells.AutoFitColumns();
                    excelPackage.Workbook.Properties.Title = "";
                    excelPackage.Workbook.Properties.Author = "";
                    excelPackage.Workbook.Properties.Comments = "";
                    excelPackage.Workbook.Properties.Company = "";
                    excelPackage.Save();
                    // Opens the saved file with the shell's default handler. A failure here also
                    // lands in the catch block, so the method reports false even though the file
                    // was already saved.
                    Process.Start(excelPackage.File.FullName);
                }
            }
            catch
            {
                MessageBoxFa.Show("فایل اکسل تولید نشد", "اکسل", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Plain variant: every value is written as text, no styles are applied and the file is not
        /// opened afterward. It deletes an existing file and reports errors in the same way.
        /// </summary>
        public static bool ExportExcelClassic(string path, List<string> headers, List<string[]> data)
        {
            try
            {
                FileInfo fileInfo = new FileInfo(path);
                if (fileInfo.Exists)
                {
                    fileInfo.Delete();
                    fileInfo = new FileInfo(path);
                }
                using (ExcelPackage excelPackage = new ExcelPackage(fileInfo))
                {
                    ExcelWorksheet excelWorksheet = excelPackage.Workbook.Worksheets.Add("MySheet");
                    for (int i = 0; i < headers.Count; i++)
                    {
                        excelWorksheet.Cells[1, i + 1].Value = headers[i];
                    }
                    for (int j = 0; j < data.Count; j++)
                    {
                        for (int k = 0; k < data[j].Length; k++)
                        {
                            excelWorksheet.Cells[j + 2, k + 1].Value = data[j][k];
                        }
                    }
                    excelWorksheet.Cells.AutoFitColumns();
                    excelPackage.Workbook.Properties.Title = "";
                    excelPackage.Workbook.Properties.Author = "";
                    excelPackage.Workbook.Properties.Comments = "";
                    excelPackage.Workbook.Properties.Company = "";
                    excelPackage.Save();
                }
            }
            catch
            {
                MessageBoxFa.Show("فایل اکسل تولید نشد", "اکسل", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes page-setup values under the current user's Internet Explorer PageSetup key, which
        /// WebBrowser printing reads. Nothing is written if the key does not exist, because
        /// OpenSubKey then returns null, and all errors are ignored.
        /// </summary>
        public static void SetPrinterPage()
        {
            try
            {
                string subkey = "Software\\Microsoft\\Internet Explorer\\PageSetup";
                RegistryKey registryKey = Registry.CurrentUser.OpenSubKey(subkey, true);
                if (registryKey != null)
                {
                    registryKey.SetValue("doNetePrintPageSetup", 1, RegistryValueKind.DWord);
                    registryKey.SetValue("PrinterPaperSize", 9, RegistryValueKind.DWord);
                    registryKey.SetValue("printer_orientation", 1, RegistryValueKind.DWord);
                    registryKey.Close();
                }
            }
            catch
            {
            }
        }

        public static void SetPrinterMargin()
        {
            try
            {
                string subkey = "Software\\Microsoft\\Internet Explorer\\PageSetup";
                RegistryKey registryKey = Registry.CurrentUser.OpenSubKey(subkey, true);
                if (registryKey != null)
                {
                    // The margins are passed as doubles with no value kind, so SetValue stores
                    // them as string values rather than DWORDs.
                    registryKey.SetValue("print_margin_left", 1.0);
                    registryKey.SetValue("print_margin_right", 1.0);
                    registryKey.Close();
                }
            }
            catch
            {
            }
        }

        public static void SetPrinterHeaderFooter()
        {
            try
            {
                string subkey = "Software\\Microsoft\\Internet Explorer\\PageSetup";
                RegistryKey registryKey = Registry.CurrentUser.OpenSubKey(subkey, true);
                if (registryKey != null)
                {
                    // Blank header and footer values keep page titles and addresses off printed
                    // pages.
                    registryKey.SetValue("header", "");
                    registryKey.SetValue("footer", "");
                    registryKey.SetValue("printer_header_footer_font", "b Nazanin");
                    registryKey.Close();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Formats using the shared DisplayData settings.
        /// </summary>
        public static string ToNumberString(double value, bool money)
        {
            return ToNumberString(value, money, DisplayData);
        }

        /// <summary>
        /// The format setting drives rounding. Zero shows whole numbers and a negative value -n up
        /// to n decimal places. A positive value n rounds to the nearest 10^n: for n = 3,
        /// 12345 becomes round(12.345) = 12 times 1000 = 12000, printed as "12000" without
        /// grouping. Negative numbers get the second format section and show in parentheses.
        /// </summary>
        public static string ToNumberString(double value, bool money, DisplayInfo info)
        {
            // Example for a setting of -2: the loop builds "##" and the format becomes ",###0.##",
            // so 1234.5 prints as "1,234.5" and -1234.5 as "(1,234.5)".
            int num = money ? info.FormatMoney : info.FormatValue;
            string text = "";
            double num2 = value;
            if (num <= 0)
            {
                for (int i = 0; i < num * -1; i++)
                {
                    text += "#";
                }
                text = ",###0" + (num < 0 ? "." + text : "");
            }
            else
            {
                text = "0";
                num2 = Math.Round(num2 / Math.Pow(10.0, (double)num), 0) * Math.Pow(10.0, (double)num);
            }
            if (!money)
            {
                // Values other than money lose the grouping prefix: ",###0.##" becomes "0.##", so
                // 1234.5 prints as "1234.5".
                text = text.Replace(",###", "");
            }
            // The two-section format sends negatives to the bracketed section. The result then
            // goes through PersianDateConverter.ConvertDisplayDateSeparator before it is returned.
            return PersianDateConverter.ConvertDisplayDateSeparator(num2.ToString(text + ";(" + text + ")"));
        }

        /// <summary>
        /// Same rounding and format rules as ToNumberString, but the separator conversion is
        /// skipped and negatives get a minus sign instead of brackets.
        /// </summary>
        public static string ToNumberStringList(double value, bool money, bool leftNegative)
        {
            int num = money ? DisplayData.FormatMoney : DisplayData.FormatValue;
            string text = "";
            double num2 = value;
            if (num <= 0)
            {
                for (int i = 0; i < num * -1; i++)
                {
                    text += "#";
                }
                text = ",###0" + (num < 0 ? "." + text : "");
            }
            else
            {
                text = "0";
                num2 = Math.Round(num2 / Math.Pow(10.0, (double)num), 0) * Math.Pow(10.0, (double)num);
            }
            if (!money)
            {
                text = text.Replace(",###", "");
            }
            // With leftNegative the format has one section, so .NET adds the culture's negative
            // sign itself. Otherwise the second section writes a literal hyphen before the number.
            if (leftNegative)
            {
                return num2.ToString(text);
            }
            return num2.ToString(text + ";-" + text);
        }

        public static string ToNumberStringList(double value, bool money)
        {
            return ToNumberStringList(value, money, false);
        }

        /// <summary>
        /// Must run before any helper that reads DisplayData, and after CorrectItemValues has made
        /// sure the DisplayInfo row exists.
        /// </summary>
        public static void ReadDisplayInfo()
        {
            DisplayData = new DisplayInfo();
            DisplayData.Read();
        }

        /// <summary>
        /// Startup repair of the settings tables. It fills the ColumnWidth list out to its newer
        /// length, inserts every missing Setting row with a default value, and runs the one-time
        /// migration of the display flags. It opens the shared connection itself and closes it
        /// before returning.
        /// </summary>
        public static void CorrectItemValues()
        {
            // OpenConnection restarts the application if the connection is already open, so the
            // connection must be closed when this runs.
            OpenConnection();
            OleDbDataReader oleDbDataReader = new OleDbCommand("select * from DisplayInfo", DatabaseHelper.Connection).ExecuteReader();
            if (oleDbDataReader.Read())
            {
                char[] separator = new char[1]
                {
                '#'
                };
                // ColumnWidth holds '#'-separated entries. A list with fewer than 13 entries is
                // rebuilt into 16 entries, and that rebuild needs at least 12, since entries 10
                // and 11 are read directly.
                string[] array = oleDbDataReader["ColumnWidth"].ToString().Split(separator);
                if (array.Length < 13)
                {
                    string text = "";
                    // Example with entries a0 to a11: the result is a0 through a9, then -1, -1,
                    // a10, -1, a11, -1, so new columns are inserted at fixed positions with the
                    // value -1.
                    for (int i = 0; i < 10; i++)
                    {
                        text = text + array[i] + "#";
                    }
                    text += "-1#-1#";
                    text = text + array[10] + "#-1#" + array[11] + "#-1";
                    DatabaseHelper.ExecuteCommand("update DisplayInfo set ColumnWidth = #" + text + "#");
                }
            }
            else
            {
                // With no DisplayInfo row at all, a row with ID 1 is created so later reads have
                // something to find.
                DatabaseHelper.ExecuteCommand("insert into DisplayInfo (ID) Values (1)");
            }
            oleDbDataReader.Close();
            // Each setting name below is inserted with its default value only when the scalar
            // query for that name returns 0. Existing values are never overwritten, so the method
            // can run on every startup.
            if ((int)DatabaseHelper.ExecuteScalarQuery("PersonNameField") == 0)
            {
                DatabaseHelper.ExecuteCommand("insert into Setting (Name,Value) Values (#PersonNameField#,#Title#)");
            }
            if ((int)DatabaseHelper.ExecuteScalarQuery("PersonNameHorizontal") == 0)
            {
                DatabaseHelper.ExecuteCommand("insert into Setting (Name,Value) Values (#PersonNameHorizontal#,#Start#)");
            }
            if ((int)DatabaseHelper.ExecuteScalarQuery("AutoBackupToday") == 0)
            {
                DatabaseHelper.ExecuteCommand("insert into Setting (Name,Value) Values (#AutoBackupToday#,##)");
            }
            if ((int)DatabaseHelper.ExecuteScalarQuery("AutoBackupForm") == 0)
            {
                DatabaseHelper.ExecuteCommand("insert into Setting (Name,Value) Values (#AutoBackupForm#,#True#)");
            }
            if ((int)DatabaseHelper.ExecuteScalarQuery("PrinterSetPageSetup") == 0)
            {
                DatabaseHelper.ExecuteCommand("insert into Setting (Name,Value) Values (#PrinterSetPageSetup#,#False#)");
            }
            if ((int)DatabaseHelper.ExecuteScalarQuery("FilterFieldsSetting") == 0)
            {
                DatabaseHelper.ExecuteCommand("insert into Setting (Name,Value,Value2) Values (#FilterFieldsSetting#,#Title#,#Status#)");
            }
            // flag records whether the migration ran. The new object is saved only in that case,
            // and any field not set from the rows keeps its DisplayInfo default.
            DisplayInfo displayInfo = new DisplayInfo();
            bool flag = false;
            // One-time migration, keyed on TransferAmount being absent. Flags in LvManageFactor
            // across the first four DisplayInfo rows are copied into a fresh DisplayInfo. Each
            // Read() moves to the next row, so the pairs of checks must stay tied to their row
            // order; the checks of a row that is absent are skipped.
            if ((int)DatabaseHelper.ExecuteScalarQuery("TransferAmount") == 0)
            {
                DatabaseHelper.ExecuteCommand("insert into Setting (Name,Value) Values (#TransferAmount#,#True#)");
                displayInfo = new DisplayInfo();
                oleDbDataReader = new OleDbCommand("select * from DisplayInfo", DatabaseHelper.Connection).ExecuteReader();
                oleDbDataReader.Read();
                if (oleDbDataReader["LvManageFactor"].ToString() == "TitleOnly")
                {
                    displayInfo.Name = 1;
                }
                if (oleDbDataReader["LvManageFactor"].ToString() == "LogoOnly")
                {
                    displayInfo.Logo = 1;
                }
                if (oleDbDataReader.Read())
                {
                    if (oleDbDataReader["LvManageFactor"].ToString() == "TelOnly")
                    {
                        displayInfo.Tel = 1;
                    }
                    if (oleDbDataReader["LvManageFactor"].ToString() == "FactorGroupOnly")
                    {
                        displayInfo.FactorGroup = 1;
                    }
                }
                if (oleDbDataReader.Read())
                {
                    if (oleDbDataReader["LvManageFactor"].ToString() == "AddressOnly")
                    {
                        displayInfo.Address = 1;
                    }
                    if (oleDbDataReader["LvManageFactor"].ToString() == "FactorSubGroupOnly")
                    {
                        displayInfo.FactorSubGroup = 1;
                    }
                }
                if (oleDbDataReader.Read())
                {
                    if (oleDbDataReader["LvManageFactor"].ToString() == "FactorSerialOnly")
                    {
                        displayInfo.FactorSerial = 1;
                    }
                }
                oleDbDataReader.Close();
                flag = true;
            }
            if ((int)DatabaseHelper.ExecuteScalarQuery("PrinterMarginLeft") == 0)
            {
                DatabaseHelper.ExecuteCommand("insert into Setting (Name,Value) Values (#PrinterMarginLeft#,#1#)");
            }
            if ((int)DatabaseHelper.ExecuteScalarQuery("PrinterMarginRight") == 0)
            {
                DatabaseHelper.ExecuteCommand("insert into Setting (Name,Value) Values (#PrinterMarginRight#,#1#)");
            }
            if ((int)DatabaseHelper.ExecuteScalarQuery("PrinterMarginTop") == 0)
            {
                DatabaseHelper.ExecuteCommand("insert into Setting (Name,Value) Values (#PrinterMarginTop#,#1#)");
            }
            if ((int)DatabaseHelper.ExecuteScalarQuery("AutoCheckUpdate") == 0)
            {
                DatabaseHelper.ExecuteCommand("insert into Setting (Name,Value) Values (#AutoCheckUpdate#,#" + DateTime.Today.ToShortDateString() + "#)");
            }
            if ((int)DatabaseHelper.ExecuteScalarQuery("PrinterMarginBottom") == 0)
            {
                DatabaseHelper.ExecuteCommand("insert into Setting (Name,Value) Values (#PrinterMarginBottom#,#1#)");
            }
            if ((int)DatabaseHelper.ExecuteScalarQuery("AutoSyncLocal") == 0)
            {
                DatabaseHelper.ExecuteCommand("insert into Setting (Name,Value) Values (#AutoSyncLocal#,#False#)");
            }
            if ((int)DatabaseHelper.ExecuteScalarQuery("SmsCheckStatus") == 0)
            {
                DatabaseHelper.ExecuteCommand("insert into Setting (Name,Value) Values (#SmsCheckStatus#,#True#)");
            }
            if ((int)DatabaseHelper.ExecuteScalarQuery("ShowSplashScreen") == 0)
            {
                DatabaseHelper.ExecuteCommand("insert into Setting (Name,Value) Values (#ShowSplashScreen#,#True#)");
            }
            if ((int)DatabaseHelper.ExecuteScalarQuery("MessageLanguage") == 0)
            {
                DatabaseHelper.ExecuteCommand("insert into Setting (Name,Value) Values (#MessageLanguage#,#0#)");
            }
            if ((int)DatabaseHelper.ExecuteScalarQuery("FactorSaveAsTemp") == 0)
            {
                DatabaseHelper.ExecuteCommand("insert into Setting (Name,Value) Values (#FactorSaveAsTemp#,#False#)");
            }
            if ((int)DatabaseHelper.ExecuteScalarQuery("LockPersonBirthdayDate") == 0)
            {
                DatabaseHelper.ExecuteCommand("insert into Setting (Name,Value) Values (#LockPersonBirthdayDate#,#False#)");
            }
            if ((int)DatabaseHelper.ExecuteScalarQuery("FactorAutoAddCustomer") == 0)
            {
                DatabaseHelper.ExecuteCommand("insert into Setting (Name,Value) Values (#FactorAutoAddCustomer#,#0#)");
            }
            if ((int)DatabaseHelper.ExecuteScalarQuery("FactorSaveAfterPrint") == 0)
            {
                DatabaseHelper.ExecuteCommand("insert into Setting (Name,Value) Values (#FactorSaveAfterPrint#,#False#)");
            }
            if ((int)DatabaseHelper.ExecuteScalarQuery("MessageBoxSize1") == 0)
            {
                DatabaseHelper.ExecuteCommand("insert into Setting (Name,Value) Values (#MessageBoxSize1#,#False#)");
            }
            if ((int)DatabaseHelper.ExecuteScalarQuery("EventFontName") == 0)
            {
                DatabaseHelper.ExecuteCommand("insert into Setting (Name,Value) Values (#EventFontName#,#b Nazanin#)");
            }
            if ((int)DatabaseHelper.ExecuteScalarQuery("FactorPageSize") == 0)
            {
                DatabaseHelper.ExecuteCommand("insert into Setting (Name,Value) Values (#FactorPageSize#,#A5#)");
            }
            if ((int)DatabaseHelper.ExecuteScalarQuery("DialogResultYes") == 0)
            {
                DatabaseHelper.ExecuteCommand("insert into Setting (Name,Value) Values (#DialogResultYes#,#بلی#)");
            }
            if ((int)DatabaseHelper.ExecuteScalarQuery("DialogResultNo") == 0)
            {
                DatabaseHelper.ExecuteCommand("insert into Setting (Name,Value) Values (#DialogResultNo#,#خیر#)");
            }
            if ((int)DatabaseHelper.ExecuteScalarQuery("DialogResultOK") == 0)
            {
                DatabaseHelper.ExecuteCommand("insert into Setting (Name,Value) Values (#DialogResultOK#,#باشه#)");
            }
            if ((int)DatabaseHelper.ExecuteScalarQuery("DialogResultCancel") == 0)
            {
                DatabaseHelper.ExecuteCommand("insert into Setting (Name,Value) Values (#DialogResultCancel#,#انصراف#)");
            }
            if ((int)DatabaseHelper.ExecuteScalarQuery("FactorSelectPersonByCode") == 0)
            {
                DatabaseHelper.ExecuteCommand("insert into Setting (Name,Value) Values (#FactorSelectPersonByCode#,#False#)");
            }
            if ((int)DatabaseHelper.ExecuteScalarQuery("PersonNameOrder") == 0)
            {
                DatabaseHelper.ExecuteCommand("insert into Setting (Name,Value) Values (#PersonNameOrder#,#Name,LastName#)");
            }
            if ((int)DatabaseHelper.ExecuteScalarQuery("RegisterListPage") == 0)
            {
                DatabaseHelper.ExecuteCommand("insert into Setting (Name,Value) Values (#RegisterListPage#,#False#)");
            }
            if ((int)DatabaseHelper.ExecuteScalarQuery("RemoveCharacterScreenReader") == 0)
            {
                DatabaseHelper.ExecuteCommand("insert into Setting (Name,Value) Values (#RemoveCharacterScreenReader#,#True#)");
            }
            if ((int)DatabaseHelper.ExecuteScalarQuery("RegisterListPageDesc") == 0)
            {
                DatabaseHelper.ExecuteCommand("insert into Setting (Name,Value) Values (#RegisterListPageDesc#,#True#)");
            }
            // Unlike the settings above, TitleSymbol is overwritten on every run, not only when it
            // is missing.
            DatabaseHelper.ExecuteCommand("update DisplayInfo Set TitleSymbol=#قفسه#");
            // The connection is closed before displayInfo.Save runs, so Save does not use the
            // connection this method opened.
            DatabaseHelper.Connection.Close();
            if (flag)
            {
                displayInfo.Save();
            }
        }

        /// <summary>
        /// Startup order: CorrectItemValues first, so every setting row exists, then printer header
        /// and footer values, display settings, SMS and Pattern data, and the schema checks last.
        /// </summary>
        public static void InitValues()
        {
            CorrectItemValues();
            SchemaUpgrader.Initialize();
            SetPrinterHeaderFooter();
            ReadDisplayInfo();
            SMS.ReadDB();
            Pattern.ReadDB();
            SchemaUpgrader.RunStartupChecks();
        }

        /// <summary>
        /// Replaces the currency marker in every item with the current currency label in
        /// parentheses. Items are replaced by their ToString text.
        /// </summary>
        public static void EditCheckedListCurrency(ref CheckedListBox clb)
        {
            for (int i = 0; i < clb.Items.Count; i++)
            {
                clb.Items[i] = clb.Items[i].ToString().Replace("#ریال#", "(" + CurrencyLabel.Currency + ")");
            }
        }

        /// <summary>
        /// Same marker substitution for list-view column headers, with a space inside each
        /// parenthesis.
        /// </summary>
        public static void EditListViewCurrency(ref ListView lv)
        {
            for (int i = 0; i < lv.Columns.Count; i++)
            {
                lv.Columns[i].Text = lv.Columns[i].Text.Replace("#ریال#", "( " + CurrencyLabel.Currency + " )");
            }
        }

        /// <summary>
        /// Copies only the files directly inside source, overwriting any with the same name;
        /// subfolders are not copied. A file that fails to copy is skipped silently and the rest
        /// continue.
        /// </summary>
        public static void CopyDirectory(string source, string target)
        {
            DirectoryInfo directoryInfo = new DirectoryInfo(source);
            Directory.CreateDirectory(target);
            FileInfo[] files = directoryInfo.GetFiles();
            foreach (FileInfo fileInfo in files)
            {
                try
                {
                    fileInfo.CopyTo(Path.Combine(target, fileInfo.Name), true);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Opens the shared connection. An already open connection is treated as a fatal state: the
        /// application shows a message, closes the connection, starts a new instance and exits.
        /// </summary>
        public static void OpenConnection()
        {
            if (DatabaseHelper.Connection.State == ConnectionState.Open)
            {
                MessageBoxFa.Show("دیتابیس قبلا باز شده است", "EPOS", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                DatabaseHelper.Connection.Close();
                RestartApp();
                Environment.Exit(0);
                return;
            }
            try
            {
                DatabaseHelper.Connection.Open();
            }
            catch
            {
                // Only in local mode or for a registered install does a failed open lead to
                // retries. The user is asked again after every failed attempt, answering No exits
                // the process, and a successful retry returns. In any other mode the failure is
                // ignored and the connection stays closed.
                if (DatabaseHelper.LocalMode || AppSettings.IsRegistered)
                {
                    string text = "خطا در ایجاد ارتباط با دیتابیس\r\nآیا مایلید ویرایش مسیر دیتابیس در جهت اشتراک گذاری را انجام دهید ؟؟";
                    if (AppSettings.IsRegistered)
                    {
                        text = "ارتباط با دیتابیس برقرار نمی باشد\r\n آیا مایلید نرم افزار در ویرایش مسیر دیتابیس در جهت اشتراک گذاری را انجام دهید ؟";
                    }
                    while (true)
                    {
                        if (MessageBoxFa.Show(text, "دیتابیس", MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Question) != MBFDialogResult.Yes)
                        {
                            break;
                        }
                        try
                        {
                            DatabaseHelper.Connection.Open();
                            return;
                        }
                        catch
                        {
                        }
                    }
                    Environment.Exit(0);
                }
            }
        }

        /// <summary>
        /// Backup-connection counterpart of OpenConnection, without the retry prompt, so an
        /// exception from Open reaches the caller.
        /// </summary>
        public static void OpenConnectionLocal()
        {
            if (DatabaseHelper.BackupConnection.State == ConnectionState.Open)
            {
                MessageBoxFa.Show("دیتابیس قبلا باز شده است", "اشتراک گزاری", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                DatabaseHelper.BackupConnection.Close();
                RestartApp();
                Environment.Exit(0);
            }
            else
            {
                DatabaseHelper.BackupConnection.Open();
            }
        }

        /// <summary>
        /// Starts a new instance from the data directory, ignoring any error if it cannot be found,
        /// and then shuts down the current one.
        /// </summary>
        public static void RestartApp()
        {
            try
            {
                Process.Start(Path.Combine(AppSettings.DataDirectory, AppSettings.SettingsFileName + ".exe"));
            }
            catch
            {
            }
            ExitApp();
        }

        public static void ExitApp()
        {
            AutoExit = true;
            Application.Exit();
        }

        /// <summary>
        /// The wininet state function. Its description flags are discarded, and only the returned
        /// bool is passed on.
        /// </summary>
        [DllImport("wininet.dll")]
        private static extern bool InternetGetConnectedState(out int Description, int ReservedValue);

        public static bool IsConnectedtoInternet()
        {
            return InternetGetConnectedState(out int _, 0);
        }

        /// <summary>
        /// Builds a number from the current Persian date and maxID: the last two digits of the
        /// year, a two-digit month, a two-digit day, then maxID padded to at least three digits.
        /// Example: month 5 gives "05", maxID 42 gives "042" and 12345 stays "12345".
        /// </summary>
        public static string BuildDatedFactorNumber(int maxID)
        {
            PersianCalendar persianCalendar = new PersianCalendar();
            string text = persianCalendar.GetYear(DateTime.Now).ToString().Substring(2);
            string text2 = persianCalendar.GetMonth(DateTime.Now).ToString("0#");
            string text3 = persianCalendar.GetDayOfMonth(DateTime.Now).ToString("0#");
            return text + text2 + text3 + maxID.ToString("#####000");
        }

        /// <summary>
        /// Moves the first selected item and then renumbers the first column from 1, so a selection
        /// is required. Sorting is switched off first so the list does not put the item back in
        /// sorted order.
        /// </summary>
        public static void MoveListViewItems(ListView sender, MoveDirection direction)
        {
            sender.Sorting = SortOrder.None;
            sender.ListViewItemSorter = null;
            ListViewItem listViewItem = sender.SelectedItems[0];
            int num = 0;
            switch (direction)
            {
                case MoveDirection.Up:
                    // Target positions are computed before the item is removed. Example with A, B,
                    // C, moving A down: the target is 1, removing A leaves B, C, and inserting at
                    // 1 gives B, A, C.
                    num = listViewItem.Index - 1;
                    break;
                case MoveDirection.Down:
                    num = listViewItem.Index + 1;
                    break;
                case MoveDirection.UpEnd:
                    num = 0;
                    break;
                case MoveDirection.DownEnd:
                    // Count minus 1 is taken before removal, which equals the count after removal,
                    // so Insert puts the item at the end.
                    num = sender.Items.Count - 1;
                    break;
            }
            sender.Items.RemoveAt(listViewItem.Index);
            sender.Items.Insert(num, listViewItem);
            for (int i = 0; i < sender.Items.Count; i++)
            {
                // The first column shows each item's 1-based position, so every item is renumbered
                // after the move.
                sender.Items[i].SubItems[0].Text = (i + 1).ToString();
            }
        }

        public static void TextReplace(ListView lv, string oldText, string newText)
        {
            for (int i = 0; i < lv.Columns.Count; i++)
            {
                lv.Columns[i].Text = lv.Columns[i].Text.Replace(oldText, newText);
            }
        }

        public static void TextReplace(ComboBox cmb, string oldText, string newText)
        {
            for (int i = 0; i < cmb.Items.Count; i++)
            {
                cmb.Items[i] = cmb.Items[i].ToString().Replace(oldText, newText);
            }
        }

        /// <summary>
        /// Only direct children of the group box are changed, and only controls whose exact type is
        /// ComboBox also have their items changed.
        /// </summary>
        public static void TextReplace(GroupBox gb, string oldText, string newText)
        {
            foreach (Control control in gb.Controls)
            {
                control.Text = control.Text.Replace(oldText, newText);
                if (control.GetType() == typeof(ComboBox))
                {
                    TextReplace((ComboBox)control, oldText, newText);
                }
            }
        }

        /// <summary>
        /// Changes each item's text and, when it is set, its tooltip.
        /// </summary>
        public static void TextReplace(ToolStrip ts, string oldText, string newText)
        {
            foreach (object item in ts.Items)
            {
                for (int i = 0; i < ts.Items.Count; i++)
                {
                    ts.Items[i].Text = ts.Items[i].Text.Replace(oldText, newText);
                    if (ts.Items[i].ToolTipText != null)
                    {
                        ts.Items[i].ToolTipText = ts.Items[i].ToolTipText.Replace(oldText, newText);
                    }
                }
            }
        }

        /// <summary>
        /// Walks the form's direct children, skipping web browsers, and dispatches by exact runtime
        /// type, so subclasses of the listed control types only get their Text changed. The form's
        /// title is changed last.
        /// </summary>
        public static void TextReplace(Form form, string oldText, string newText)
        {
            foreach (Control control in form.Controls)
            {
                if (control.GetType() != typeof(WebBrowser))
                {
                    control.Text = control.Text.Replace(oldText, newText);
                    if (control.GetType() == typeof(GroupBox))
                    {
                        TextReplace((GroupBox)control, oldText, newText);
                    }
                    else if (control.GetType() == typeof(ComboBox))
                    {
                        TextReplace((ComboBox)control, oldText, newText);
                    }
                    else if (control.GetType() == typeof(ListView))
                    {
                        TextReplace((ListView)control, oldText, newText);
                    }
                    else if (control.GetType() == typeof(ToolStrip))
                    {
                        TextReplace((ToolStrip)control, oldText, newText);
                    }
                }
            }
            form.Text = form.Text.Replace(oldText, newText);
        }

        /// <summary>
        /// Downloads text from url. ServicePointManager settings are process-wide, so TLS 1.2 and
        /// the connection limit apply to every later request in the application.
        /// </summary>
        public static string GetUrlData(string url)
        {
            using (WebClient webClient = new WebClient())
            {
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                ServicePointManager.DefaultConnectionLimit = 9999;
                try
                {
                    webClient.Headers.Add("accept-encoding", "gzip");
                    webClient.Headers[HttpRequestHeader.ContentType] = "Mozilla/5.0 (Windows NT 6.3; WOW64; rv:41.0) Gecko/20100101 Firefox/41.0";
                    webClient.Encoding = Encoding.UTF8;
                    webClient.Headers[HttpRequestHeader.AcceptEncoding] = "no-cache";
                    webClient.Headers.Add("DNT", "1");
                    // The response is read through a gzip decompressor. If anything in that path
                    // throws, the catch fetches the URL a second time as a plain UTF-8 string.
                    return new StreamReader(new GZipStream(webClient.OpenRead(url), CompressionMode.Decompress)).ReadToEnd();
                }
                catch
                {
                    return webClient.DownloadString(url);
                }
            }
        }

        /// <summary>
        /// Each embedded font is written to the data directory if it is not already there, then
        /// added to its collection. A failed write is ignored, but AddFontFile then throws for the
        /// missing file and the remaining fonts are not loaded.
        /// </summary>
        public static void InitSoftwareFonts()
        {
            string text = Path.Combine(AppSettings.DataDirectory, "BYekan.ttf");
            if (!File.Exists(text))
            {
                try
                {
                    File.WriteAllBytes(text, MainResource.B_Yekan);
                }
                catch
                {
                }
            }
            YekanFonts.AddFontFile(text);
            string text2 = Path.Combine(AppSettings.DataDirectory, "BYekanEn.ttf");
            if (!File.Exists(text2))
            {
                try
                {
                    File.WriteAllBytes(text2, MainResource.B_Yekan_En);
                }
                catch
                {
                }
            }
            YekanEnFonts.AddFontFile(text2);
            string text3 = Path.Combine(AppSettings.DataDirectory, "BKoodak.ttf");
            if (!File.Exists(text3))
            {
                try
                {
                    File.WriteAllBytes(text3, MainResource.B_Koodak);
                }
                catch
                {
                }
            }
            PfcKoodak.AddFontFile(text3);
        }

        /// <summary>
        /// Indexes 0 to 7 select a fixed face and size; any other index returns null. If a
        /// collection was never loaded, Families[0] throws and the catch returns a 9-point fallback
        /// font instead.
        /// </summary>
        public static Font GetSoftwareFont(int index)
        {
            Font result = null;
            try
            {
                switch (index)
                {
                    case 0:
                        result = new Font(YekanFonts.Families[0], 9.5f);
                        break;
                    case 1:
                        result = new Font(YekanFonts.Families[0], 11.5f);
                        break;
                    case 2:
                        result = new Font(YekanEnFonts.Families[0], 11f);
                        break;
                    case 3:
                        result = new Font(YekanEnFonts.Families[0], 13f);
                        break;
                    case 4:
                        result = new Font(PfcKoodak.Families[0], 10f, FontStyle.Bold);
                        break;
                    case 5:
                        result = new Font(PfcKoodak.Families[0], 12f, FontStyle.Bold);
                        break;
                    case 6:
                        result = new Font("Tahoma", 9f);
                        break;
                    case 7:
                        result = new Font("Tahoma", 11f);
                        break;
                }
            }
            catch
            {
                result = new Font("B Nazanin", 9f);
            }
            return result;
        }

        /// <summary>
        /// Deletes the .jpg files, matched case-insensitively, directly inside the person pictures
        /// folder. Files that cannot be deleted are skipped, but a missing folder makes GetFiles
        /// throw.
        /// </summary>
        public static void DeletePersonPics()
        {
            string[] files = Directory.GetFiles(AppSettings.AppDirectory + "\\" + AppSettings.PersonPicturesFolder);
            foreach (string path in files)
            {
                if (Path.GetExtension(path).ToLower() == ".jpg")
                {
                    try
                    {
                        File.Delete(path);
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Hands the exception to LogHelper.TextLogError, which writes it to the text log.
        /// </summary>
        public static void ExceptionHandler(Exception exp)
        {
            LogHelper.TextLogError(exp);
        }

        /// <summary>
        /// Direction codes read by MoveListViewItems: one step up or down, or straight to the first
        /// or last position.
        /// </summary>
        public enum MoveDirection
        {
            Up,
            Down,
            UpEnd,
            DownEnd
        }
    }
}

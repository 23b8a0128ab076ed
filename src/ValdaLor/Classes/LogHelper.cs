/*
 * Appends diagnostic text to one log file per day under the application's Logs folder, and uploads
 * those files later. TextLogError formats an exception block for SaveTextLog. CheckLogs starts a
 * thread that sends each file, trying a second endpoint when the first fails, and moves sent files
 * into BackUp so they are not sent again.
 */
using System;
using System.IO;
using System.Threading;
using AssetManager.Setup;
using EasyWS.ir.valdalor.product_log;
using static ValdaLor.Code.Utils;
using Launcher;
using PersianCalendarUtils;

namespace ValdaLor.Classes
{
    public class LogHelper
    {
        private static readonly string LogPath = Path.Combine(AppSettings.AppDirectory, "Logs");
        /// <summary>
        /// Sent files end up here; as a subfolder it lies outside the top-level *.log search in
        /// SendLogs.
        /// </summary>
        private static readonly string BackupLogPath = Path.Combine(LogPath, "BackUp");

        /// <summary>
        /// ثبت خطای Exception  در فايل متنی Log
        /// </summary>
        public static void TextLogError(Exception ex)
        {
            TextLogError("", ex);
        }

        /// <summary>
        /// ثبت خطای Exception  در فايل متنی Log
        /// </summary>
        public static void TextLogError(string title, Exception ex)
        {
            const string seprator = "\r\n";
            var data = "";
            if (!string.IsNullOrEmpty(title))
            {
                data += title + seprator;
            }
            // Each entry carries the customer code, settings file name and both Persian and
            // Gregorian timestamps before any exception details.
            data += Startup.License.CustomerCodeInfo + seprator;
            data += AppSettings.SettingsFileName + seprator;
            data += PersianDateConverter.FormatPersianDateZeroPadded(DateTime.Now) + " - ";
            data += DateTime.Now.ToString();
            if (ex != null)
            {
                data += seprator + "Exception.Message:" + ex.Message;
                data += seprator + "Exception.StackTrace:" + ex.StackTrace;
                data += seprator + "Exception.InnerException:" + ex.InnerException;
            }
            SaveTextLog(data);

        }

        /// <summary>
        /// ذخیره پیام متنی در لاگ
        /// </summary>
        public static void SaveTextLog(string msg)
        {
            if (!Directory.Exists(LogPath))
            {
                // Folder creation sits outside the try, so a failure here reaches the caller,
                // unlike write errors.
                Directory.CreateDirectory(LogPath);
            }
            try
            {
                // Files are named yyyyMMdd.log and opened in append mode, so entries from the same
                // day collect in one file.
                var filename = DateTime.Now.ToString("yyyyMMdd") + ".log";
                using (var sw = new StreamWriter(Path.Combine(LogPath, filename), true))
                {
                    sw.WriteLine(msg);
                    sw.Close();
                }
            }
            catch (Exception)
            {
            }
        }

        public static void CheckLogs()
        {
            if (!Directory.Exists(LogPath))
            {
                return;
            }
            if (!Directory.Exists(BackupLogPath))
            {
                // Created up front so the File.Move in SendLog has a target folder.
                Directory.CreateDirectory(BackupLogPath);
            }
            Thread th = new Thread(SendLogs);
            th.Start();
        }
        private static void SendLogs()
        {
            // Only top-level files are listed, and the current day's file is among them; once it
            // is moved, later entries that day start a new file with the same name.
            foreach (var s in Directory.GetFiles(LogPath, "*.log"))
            {
                SendLog(s);
            }

        }
        /// <summary>
        /// Reads the year from characters 0-3, then month and day, skips character 8, and reads
        /// hour, minute and second from 9-14. A name with only the date and extension gives
        /// midnight of that day. A non-numeric name throws. Callers catch it.
        /// </summary>
        private static DateTime GetDateFromFileName(string fn)
        {

            var year = int.Parse(fn.Substring(0, 4));
            var month = int.Parse(fn.Substring(4, 2));
            var day = int.Parse(fn.Substring(6, 2));
            // A time is read only for names of at least 15 characters without a dot at index 8,
            // such as yyyyMMdd_HHmmss.log.
            var hasTime = fn.Length >= 15 && fn[8] != '.';
            var hour = hasTime ? int.Parse(fn.Substring(9, 2)) : 0;
            var min = hasTime ? int.Parse(fn.Substring(11, 2)) : 0;
            var sec = hasTime ? int.Parse(fn.Substring(13, 2)) : 0;
            return new DateTime(year, month, day, hour, min, sec);
        }

        static void SendLog(string fullfilename)
        {
            bool isok = false;
            var data = "";
            try
            {
                var sr = new StreamReader(fullfilename);
                data = sr.ReadToEnd();
                sr.Close();
            }
            catch (Exception)
            {
                // An unreadable file is skipped and stays in Logs for the next CheckLogs run.
                return;
            }
            var fn = Path.GetFileName(fullfilename);
            try
            {
                // A name that does not parse as a date throws before the call and counts as a
                // failed send.
                var date = GetDateFromFileName(fn);
                isok = new LogWebService().AddLog(DisplayData.ProductCode, Startup.License.CustomerCodeInfo, int.Parse(AppSettings.UserName), "Win3.02", data, date);
            }
            catch (Exception)
            {
                //ignore
            }
            // The second endpoint is tried when the first throws or returns false; it parses the
            // name again, so a bad name fails both.
            if (!isok)
            {
                try
                {
                    var date = GetDateFromFileName(fn);
                    isok = new EasyWS.ir.valdalors_log.LogWebService().AddLog(DisplayData.ProductCode, Startup.License.CustomerCodeInfo, int.Parse(AppSettings.UserName), "Win3.02", data, date);
                }
                catch (Exception)
                {
                    //ignore
                }
            }
            if (!isok)
            {
                // Unsent files remain in Logs and are retried on a later CheckLogs.
                return;
            }
            var newPath = Path.Combine(BackupLogPath, fn);
            try
            {
                // If BackUp already holds a file of that name, the move throws and is ignored, so
                // the file stays in Logs and is sent again.
                File.Move(fullfilename, newPath);
            }
            catch (Exception)
            {
                //ignore
            }
        }

    }
}

using System;
using System.Globalization;

namespace ValdaLor.Classes
{
    /// <summary>
    /// ما یک زمان را به روش های مختلف معرفی خواهیم کرد
    /// زمان به صورت یونیکس میلادی
    /// زمان به صورت سال قمری
    /// زمان به صورت رشته
    /// زمان به صورت عدد
    /// </summary>
    public static class Zaman
    {
        #region Unix Time
        // تاریخ میلادی تبدیل به زمان یونیکس
        public static long GetUnixTime() { return (long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds; }
        // تاریخ میلادی به صورت کوتاه تبدیل به زمان یونیکس می دلد
        public static long GetUnixTime(DateTime dt)
        {
            // A local time is converted to UTC first; other values are treated as UTC. For
            // example, 1970-01-02 00:00 UTC gives 86400.
            if (dt.Kind == DateTimeKind.Local) dt = dt.ToUniversalTime();
            return (long)(new DateTime(dt.Ticks, DateTimeKind.Utc) - new DateTime(1970, 1, 1)).TotalSeconds;
        }
        // زمان یونیکس تبدیل به زمان میلادی
        public static DateTime UnixTimeToDateTime(long unixTime)
        {
            DateTime dtDateTime = new DateTime(1970, 1, 1, 0, 0, 0, 0, System.DateTimeKind.Utc);
            // The result is turned into local time, and GetUnixTime(UnixTimeToDateTime(x)) equals x.
            dtDateTime = dtDateTime.AddSeconds(unixTime).ToLocalTime();
            return dtDateTime;
        }
        #endregion

        #region Save Time Savir
        //زمان خواهی
        /// <summary>
        /// تبدیل یک زمان به قیمت اعشاری
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public static int SetTime(string time)
        { 
            // The input must be "h:m". A missing colon or a non-number throws. Hours are not
            // limited, so "25:30" gives 1530.
            string[] ss = time.Split(':');
            int h = int.Parse(ss[0]);
            int m = int.Parse(ss[1]);
            return h * 60 + m;
        }
        //خروجی زمان عددی
        /// <summary>
        /// تبدیل عدد به تاریخ
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public static string GetTime(int time)
        { 
            // This is the inverse of SetTime: 95 gives "01:35". Hours beyond 99 print in full, for
            // example 6000 gives "100:00".
            int h = time / 60;
            int m = time % 60;
            return h.ToString("00") + ":" + m.ToString("00");
        }

        /// <summary>
        /// بررسی 
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public static bool ValidTime(string time)
        { 
            try
            {
                // Only the minutes are checked, and they must be 59 or less. The hours part is
                // never parsed, so "x:30" is valid, while a missing colon or a non-number returns
                // false.
                int m = int.Parse(time.Split(':')[1]);
                return m <= 59;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// تبدیل یک زمان به قیمت اعشاری
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public static double SetTimeH(string time)
        {  
            string[] ss = time.Split(':');
            double h = double.Parse(ss[0]);
            double m = double.Parse(ss[1]);
            // Minutes become a fraction of an hour: "1:30" gives 1.5.
            return h + (m / 60);
        }
        /// <summary>
        /// تبدیل عدد به تاریخ
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public static string GetTimeH(double time)
        { 
            int h = (int)Math.Floor(time);
            // Fractional minutes are rounded, so 1.9999 gives 60 and prints "01:60" rather than
            // carrying into the hour.
            int m = (int)Math.Round(time % 1 * 60);
            return h.ToString("00") + ":" + m.ToString("00");
        }

        /// <summary>
        /// بررسی 
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public static bool ValidTimeH(string time)
        { 
            try
            {
                int m = int.Parse(time.Split(':')[1]);
                return m <= 59;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// تبدیل یک زمان به قیمت اعشاری
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public static double ConvertMinToHour(int time)
        { 
            int h = time / 60;
            int m = (int)time % 60;
            // 90 minutes gives 1.5. 60.0 forces floating-point division; 60 would drop the
            // fraction.
            return h + m / 60.0;
        }


        #endregion


        /// <summary>
        /// با گرفتن یک رشته خروجی درخواست شده را می فرستد
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static string GetLongQamariDate(DateTime dt)
        {
            //دریافت سال قمری

            HijriCalendar cc = new HijriCalendar()
            {
                HijriAdjustment = -1
            };

            string year = (cc.GetYear(dt)).ToString();
            string month = (cc.GetMonth(dt)).ToString();
            string day = (cc.GetDayOfMonth(dt)).ToString();

            // Gives day, month name and year, for example "5 رجب 1445". Month numbers are passed
            // as text with no leading zero, matching the switch keys in GetQamariMonth.
            return day + " " + GetQamariMonth(month) + " " + year;
        }

        /// <summary>
        /// گرفتن ماه قمری
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string GetQamariMonth(string str)
        {
            // Any value other than "1" to "12" returns an empty string.
            string res = "";
            switch (str)
            {
                case "1":
                    res = "محرم";
                    break;
                case "2":
                    res = "صفر";
                    break;
                case "3":
                    res = "ربیع الاول";
                    break;
                case "4":
                    res = "ربیع الثانی";
                    break;
                case "5":
                    res = "جمادی الاول";
                    break;
                case "6":
                    res = "جمادی الثانی";
                    break;
                case "7":
                    res = "رجب";
                    break;
                case "8":
                    res = "شعبان";
                    break;
                case "9":
                    res = "رمضان";
                    break;
                case "10":
                    res = "شوال";
                    break;
                case "11":
                    res = "ذی القعده";
                    break;
                case "12":
                    res = "ذی الحجه";
                    break;
                default:
                    break;
            }

            return res;
        }

        /// <summary>
        /// گرفتن روز هفته
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string GetQamariDay(DateTime dt)
        {
            string res = "";

            // Despite the name, this gives the Persian weekday name of the Gregorian date. Every
            // DayOfWeek value has a case, so the result is never empty.
            switch (dt.DayOfWeek)
            {
                case DayOfWeek.Saturday:
                    res = "شنبه";
                    break;
                case DayOfWeek.Sunday:
                    res = "یکشنبه";
                    break;
                case DayOfWeek.Monday:
                    res = "دوشنبه";
                    break;
                case DayOfWeek.Tuesday:
                    res = "سه شنبه";
                    break;
                case DayOfWeek.Wednesday:
                    res = "چهارشنبه";
                    break;
                case DayOfWeek.Thursday:
                    res = "پنج شنبه";
                    break;
                case DayOfWeek.Friday:
                    res = "جمعه";
                    break;

            }

            return res;
        }

        /// <summary>
        /// بررسی اینکه تاریخ مربوطه در تاریخ های فرستاده شده قرار دارد یا خیر
        /// می تواند تهی باشد زمانی که این تاریخ وجود نداشته باشد پاسخ شرط بسیار واگذار می شود
        /// </summary>
        /// <param name="from"></param>
        /// <param name="to"></param>
        /// <returns></returns>
        public static bool IsBetween(DateTime? dt, DateTime? from, DateTime? to)
        {
            // A null date always counts as in range.
            if (dt == null)
                return true;

            bool res = true;
            //تاریخ ورود خروج کالا

            if (from != null)
                if (dt < from) res = false;

            if (to != null)
                if (dt > to) res = false;

            return res;
        }

    }
}

using System;
using System.Globalization;

namespace PersianCalendarUtils
{
    partial class PersianDateConverter
    {
        /// <summary>
        /// بازگرداندن تعداد روزهای ماه
        /// </summary>
        /// <param name="year"></param>
        /// <param name="month"></param>
        /// <returns></returns>
        public static int GetDaysInMonth(int year, int month)
        {
            // Counts the days from the 1st of this month to the 1st of the next, so leap Esfand
            // days are included automatically. Month 12 rolls over to month 1 of the next year. An
            // out-of-range year or month throws ArgumentOutOfRangeException.
            PersianCalendar pc = new PersianCalendar();
            DateTime sD = new DateTime(year, month, 1, pc);
            DateTime eD = month >= 12 ? new DateTime(year + 1, 1, 1, pc) : new DateTime(year, month + 1, 1, pc);

            return (int)eD.Subtract(sD).TotalDays;
        }

        /// <summary>
        /// نخستين روز تقويمی شمسی
        /// </summary>
        /// <param name="year"></param>
        /// <param name="month"></param>
        /// <returns></returns>
        public static DateTime GetMonthStartDate(int year, int month)
        {
            PersianCalendar pc = new PersianCalendar();
            return pc.ToDateTime(year, month, 1, 0, 0, 0, 0);
        }

        /// <summary>
        /// محدوده زمانی میلادی یک تاریخ شمسی
        /// </summary>
        /// <param name="year"></param>
        /// <param name="month"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        public static void GetMonthRange(int year, int month, out Nullable<DateTime> startDate, out Nullable<DateTime> endDate)
        {
            // Both outputs are Gregorian DateTime values at midnight: the first day of the month
            // and the last day, found as the day before the next month's 1st. Neither output is
            // ever null on return.
            PersianCalendar pc = new PersianCalendar();

            startDate = new DateTime(year, month, 1, pc);
            endDate = month >= 12 ? new DateTime(year + 1, 1, 1, pc) : new DateTime(year, month + 1, 1, pc);
            endDate = endDate.Value.AddDays(-1);
        }
    }
}

/*
 * Turns a DateTime into Persian calendar text, the weekday name or a long date, by handing it
 * straight to PersianDateConverter.
 */
using System;
using PersianCalendarUtils;

namespace ValdaLor.Classes
{
    public static class DateTools
    {
        public static string GetPersianDayName(DateTime date)
        {
            return PersianDateConverter.GetPersianWeekdayName(date);
        }

        public static string GetLongPersianDate(DateTime date)
        {
            return PersianDateConverter.FormatPersianDateLong(date);
        }
    }
}

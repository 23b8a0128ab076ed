/*
 * Turns Gregorian DateTime values into text, integer keys and Persian month bounds, and parses
 * month/day/year text back into a DateTime. Every method here is static and builds its own
 * PersianCalendar where it needs one, so calls share no state and can come in any order. The
 * integer keys join a year string with a month or season fragment and parse the result. Their
 * exact shape therefore depends on the format strings and fragments returned by
 * Strings.StringTable.DecodeString. The month bound methods take a Persian year and month and
 * return the matching Gregorian DateTime at midnight.
 */
using System;
using System.Globalization;

namespace PersianCalendarUtils
{
    partial class PersianDateConverter
    {
        public static string FormatMonthDayYear(DateTime date)
        {
            // Joins month, day and year, each formatted with its own decoded format string, with
            // decoded separators between them. No format provider is passed, so each number is
            // formatted under the current culture.
            return date.Month.ToString(Strings.StringTable.DecodeString(1897361388 ^ 1897359326)) + Strings.StringTable.DecodeString(-1280663071 ^ -1280734181) + date.Day.ToString(Strings.StringTable.DecodeString(~-1828856363 ^ 1828858392)) + Strings.StringTable.DecodeString(-399512616 ^ -399718878) + date.Year.ToString(Strings.StringTable.DecodeString(-551701637 ^ -789569175 ^ 267304588));
        }

        /// <summary>
        /// Parses "month/day/year" in the Gregorian calendar. On any failure, including null input,
        /// it falls back to a fixed date instead of throwing, so callers cannot tell a fallback
        /// from a real 1 Jan 2017.
        /// </summary>
        public static DateTime ParseDateOrDefault(string input)
        {
            try
            {
                char[] delimiterChars = { '/' };
                // Split keeps empty segments, so text such as "3//2020" gives an empty day that
                // int.Parse rejects, which sends control to the catch.
                string[] dates = input.Split(delimiterChars);

                // The parts are read as year = dates[2], month = dates[0] and day = dates[1], so
                // "3/15/2020" gives 15 March 2020. Segments after the third are ignored. Fewer
                // than three segments throw IndexOutOfRangeException, and the catch turns that
                // into the fallback.
                return new DateTime(int.Parse(dates[2]), int.Parse(dates[0]), int.Parse(dates[1]));
            }
            catch
            {
                // Reached for null input, a missing or non-numeric segment, or a month or day out
                // of range such as "2/30/2020".
                return new DateTime(year: 2017, month: 1, day: 1);
            }
        }

        public static int GetPersianYear(DateTime date)
        {
            // A new PersianCalendar is made on each call. Dates earlier than the calendar's
            // MinSupportedDateTime throw ArgumentOutOfRangeException instead of returning a year.
            return new System.Globalization.PersianCalendar().GetYear(date);
        }

        public static int GetPersianMonth(DateTime date)
        {
            return new System.Globalization.PersianCalendar().GetMonth(date);
        }

        public static int GetPersianYearMonthKey(DateTime date)
        {
            PersianCalendar pc = new PersianCalendar();

            var year = pc.GetYear(date).ToString();
            var month = pc.GetMonth(date).ToString(Strings.StringTable.DecodeString(1938386198 ^ 1938384164));

            // The key is the Persian year's digits followed by the month text from the decoded
            // format, parsed back to an int. int.Parse throws FormatException if that text holds
            // anything but digits, and OverflowException if the joined digits exceed
            // Int32.MaxValue.
            return int.Parse(year + month);
        }

        public static int GetSeasonCode(DateTime date)
        {
            PersianCalendar pc = new PersianCalendar();
            string year = pc.GetYear(date).ToString();
            string month = pc.GetMonth(date).ToString(Strings.StringTable.DecodeString(unchecked(-(-1942761455)) ^ 1942759389));

            string input = "";

            // Twelve ordinal string comparisons in four groups of three map the formatted month to
            // one of four decoded fragments, and the first matching group wins. They only match
            // month text produced by exactly the format used above.
            if (month == Strings.StringTable.DecodeString(-551701637 ^ -789569175 ^ 267178944) ||

                month == Strings.StringTable.DecodeString(-1158572094 ^ -1158621592) ||

                month == Strings.StringTable.DecodeString(-489308932 ^ -489357898))
            {
                input = Strings.StringTable.DecodeString(473641298 << 5 ^ -2023344012);
            }
            else if (month == Strings.StringTable.DecodeString(337340639 >> 5 ^ 10591164) ||

                     month == Strings.StringTable.DecodeString(~1174663199 ^ -1174581726) ||

                     month == Strings.StringTable.DecodeString(unchecked(1387273218 + -1884171754) ^ -496980934))
            {
                input = Strings.StringTable.DecodeString(-614054626 ^ -614049462);
            }
            else if (month == Strings.StringTable.DecodeString(-1690723218 ^ -1690772372) ||

                     month == Strings.StringTable.DecodeString(30674122 ^ 758958238 ^ 753501430) ||

                     month == Strings.StringTable.DecodeString(466087154 << 5 ^ 2029871644))
            {
                input = Strings.StringTable.DecodeString(-423195050 ^ -423194054);
            }
            else if (month == Strings.StringTable.DecodeString(unchecked(727012082 + 441164427) ^ 1168178055) ||

                     month == Strings.StringTable.DecodeString(1596598874 ^ 1596597592) ||

                     month == Strings.StringTable.DecodeString(-583195304 ^ -583194030))
            {
                input = Strings.StringTable.DecodeString(95996887 ^ -978285244 ^ -1073194469);
            }


            // If no group matched, input is still empty and the result is just the Persian year,
            // for example 1400, rather than the year plus a fragment.
            return int.Parse(year + input);
        }

        public static int GetGregorianSeasonCode(DateTime date)
        {
            string year = date.Year.ToString();
            // Uses the same four-group mapping as GetSeasonCode, but on the Gregorian date.Month,
            // so the year part of the result is the Gregorian year as well.
            string month = date.Month.ToString(Strings.StringTable.DecodeString(-2063578126 ^ -1732068669 ^ 499316995));
            string input = "";

            if (month == Strings.StringTable.DecodeString(-1016612450 ^ -1016661940) ||

                month == Strings.StringTable.DecodeString(-1280663071 ^ -1280581557) ||

                month == Strings.StringTable.DecodeString(~-384261936 ^ 384179813))
            {

                input = Strings.StringTable.DecodeString(1897361388 ^ 1897364952);
            }
            else if (month == Strings.StringTable.DecodeString(1157187321 ^ 1157105155) ||

                     month == Strings.StringTable.DecodeString(-423195050 ^ -423112812) ||

                     month == Strings.StringTable.DecodeString(unchecked(-51370709 + 551176686) ^ 499854651))
            {
                input = Strings.StringTable.DecodeString(unchecked(-545646621 - 1229049632) ^ -1774693225);
            }
            else if (month == Strings.StringTable.DecodeString(352834307 ^ 352752385) ||

                     month == Strings.StringTable.DecodeString(-2005005037 << 6 ^ 528614498) ||

                     month == Strings.StringTable.DecodeString(-526662689 ^ -526696573))
            {
                input = Strings.StringTable.DecodeString(132748262 ^ 132747146);
            }
            else if (month == Strings.StringTable.DecodeString(560960591 << 4 ^ 385436170) ||

                     month == Strings.StringTable.DecodeString(unchecked(2062025080 - -809349347) ^ -1423590055) ||

                     month == Strings.StringTable.DecodeString(unchecked(110300923 - -662660890) ^ 772962591))
            {
                input = Strings.StringTable.DecodeString(-1690723218 ^ -1690730266);
            }


            // As in GetSeasonCode, an unmatched month leaves input empty and the result is the
            // bare Gregorian year.
            return int.Parse(year + input);
        }

        /// <summary>
        /// محاسبه آخرین روز ماه شمسی
        /// </summary>
        /// <param name="year"></param>
        /// <param name="month"></param>
        /// <returns></returns>
        public static DateTime GetMonthEndDate(int year, int month)
        {
            PersianCalendar pc = new PersianCalendar();
            // Finds the first day of the next Persian month, with month 12 rolling over to month 1
            // of year + 1, then steps back one day. This covers Esfand's 29 or 30 days without a
            // table. Example: year 1399, month 12 gives 1 Farvardin 1400 (21 March 2021), minus
            // one day, which is 20 March 2021.
            DateTime eD = month >= 12 ? new DateTime(year + 1, 1, 1, pc) : new DateTime(year, month + 1, 1, pc);
            eD = eD.AddDays(-1);
            return eD;
        }

        /// <summary>
        /// محاسبه روز يک ماه شمسی
        /// </summary>
        /// <param name="year"></param>
        /// <param name="month"></param>
        /// <returns></returns>
        public static DateTime GetMonthFirstDate(int year, int month)
        {
            PersianCalendar pc = new PersianCalendar();

            // The DateTime constructor that takes a calendar converts the Persian year, month and
            // day 1 to the Gregorian instant at midnight. It throws ArgumentOutOfRangeException
            // for a month outside 1 to 12 or a year the calendar does not support.
            return new DateTime(year, month, 1, pc);
        }
    }
}

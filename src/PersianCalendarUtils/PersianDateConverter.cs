/*
 * Converts Gregorian DateTime values to Persian-calendar text and back, switches between ASCII and
 * Extended Arabic-Indic digits, turns hours:minutes text into minutes, and spells numbers and
 * months through chains of lookup methods. Each date method builds its own PersianCalendar. The
 * only shared state is the display settings read from ValdaLor.Code.Utils.DisplayData on every
 * call, so a change to a setting takes effect on the next call. The lookup methods compare their
 * input by ordinal equality against values from Strings.StringTable.DecodeString, and return a
 * decoded string, or an empty one when nothing matches. They feed one another:
 * SpellOutTwoDigitNumber names months for the long formats, while GetMonthShortName and
 * SpellOutTwoDigitSequence serve SpellOutThreeDigitGroup.
 */
using System;
using System.Globalization;

namespace PersianCalendarUtils
{
    partial class PersianDateConverter
    {
        /// <summary>
        /// تاريخ فارسی
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public static string FormatPersianDateLong(DateTime date)
        {
            // Day and month come from the Persian calendar unpadded, so 21 March 2021 (1 Farvardin
            // 1400) yields day "1" and month "1" here. The month word depends on
            // SpellOutTwoDigitNumber matching that one-character form, and without a match it adds
            // an empty string between the separators.
            PersianCalendar pc = new PersianCalendar();

            string year = pc.GetYear(date).ToString();
            string month = pc.GetMonth(date).ToString();
            string day = pc.GetDayOfMonth(date).ToString();
            return day + Strings.StringTable.DecodeString(unchecked(110300923 - -662660890) ^ 772955743) + SpellOutTwoDigitNumber(month) + Strings.StringTable.DecodeString(-1294557033 ^ -1294563107) + year;
        }

        /// <summary>
        /// Splits number into hundreds and a remainder by integer division, so 1234 gives part3 =
        /// 12 and remainder 34. The remainder is spelled by SpellOutUnitsNumber from its unpadded
        /// text, and the quotient is appended as plain digits after a decoded separator. For
        /// negative input both parts come out negative, because C# division truncates toward zero.
        /// </summary>
        public static string SpellOutHundredsGroup(int number)
        {
            int part3 = number / 100;

            return SpellOutUnitsNumber((number % 100).ToString()) + Strings.StringTable.DecodeString(-614054626 ^ -614044332) + part3.ToString();
        }

        /// <summary>
        /// Splits by ten, so 57 gives part3 = 5 and the text "7" for SpellOutDigit. That method
        /// returns an empty string for any text outside its four keys.
        /// </summary>
        public static string SpellOutTensGroup(int number)
        {
            int part3 = number / 10;

            return SpellOutDigit((number % 10).ToString()) + Strings.StringTable.DecodeString(unchecked(-(-403850366)) ^ 403860532) + part3.ToString();
        }

        /// <summary>
        /// Like SpellOutHundredsGroup, but the remainder goes to SpellOutTwoDigitNumber. 1205
        /// passes "5", not a padded form, because int.ToString adds no leading zeros.
        /// </summary>
        public static string SpellOutHundredsWithSuffix(int number)
        {
            int part3 = number / 100;

            return SpellOutTwoDigitNumber((number % 100).ToString()) + Strings.StringTable.DecodeString(unchecked(-545646621 - 1229049632) ^ -1774690167) + part3.ToString();
        }

        /// <summary>
        /// Like SpellOutTensGroup, but the last digit goes to SpellOutTeenNumber.
        /// </summary>
        public static string SpellOutTensWithSuffix(int number)
        {
            int part3 = number / 10;

            return SpellOutTeenNumber((number % 10).ToString()) + Strings.StringTable.DecodeString(-590824335 ^ -392376689 ^ 877943476) + part3.ToString();
        }

        /// <summary>
        /// تاريخ شمسی
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public static string FormatPersianDateZeroPadded(DateTime date)
        {
            // Gives year, separator, month, separator, day, with month and day formatted by
            // decoded format strings and the year left as its plain number. FormatDisplayDate and
            // FormatDisplayDateTime use this whenever DateLanguage is not 1.
            PersianCalendar pc = new PersianCalendar();

            string year = pc.GetYear(date).ToString();
            string month = pc.GetMonth(date).ToString(Strings.StringTable.DecodeString(1229722085 ^ 1229724119));
            string day = pc.GetDayOfMonth(date).ToString(Strings.StringTable.DecodeString(unchecked(1358607290 + 1891933152) ^ -1044428888));
            return year + Strings.StringTable.DecodeString(unchecked(-(-403850366) ^ 403794308)) + month + Strings.StringTable.DecodeString(unchecked(-180155458 - -1839194641 ^ 1658961973)) + day;
        }

        /// <summary>
        /// FarsiMonthsCharacter
        /// </summary>
        /// <param name="month"></param>
        /// <returns></returns>
        public static string SpellOutTwoDigitNumber(string month)
        {
            string faMonth = "";

            if (month == Strings.StringTable.DecodeString(-399512616 ^ -399509012) || month == Strings.StringTable.DecodeString(878511540 ^ 878462054))
                faMonth = Strings.StringTable.DecodeString(-549369530 ^ -549297044);
            else if (month == Strings.StringTable.DecodeString(1914569522 ^ 1914576742) || month == Strings.StringTable.DecodeString(289490046 ^ 289408468))
                faMonth = Strings.StringTable.DecodeString(1106517094 ^ 1106719066);
            else if (month == Strings.StringTable.DecodeString(-614054626 ^ -614049422) || month == Strings.StringTable.DecodeString(-1294557033 ^ -1294474787))
                faMonth = Strings.StringTable.DecodeString(unchecked(-2014044926 - -1100866322) ^ -913232572);
            else if (month == Strings.StringTable.DecodeString(76456819 >> 5 ^ 2386323) || month == Strings.StringTable.DecodeString(unchecked(146843819 + -728684587) ^ -581922694))
                faMonth = Strings.StringTable.DecodeString(unchecked(682772262 - -1880977524) ^ -1731421500);
            else if (month == Strings.StringTable.DecodeString(132748262 ^ 132747074) || month == Strings.StringTable.DecodeString(-192258647 ^ -192209813))
                faMonth = Strings.StringTable.DecodeString(-272044897 ^ -2061177773 ^ 1794059684);
            else if (month == Strings.StringTable.DecodeString(732496814 ^ 1577874985 ^ 1973774663) || month == Strings.StringTable.DecodeString(-590824335 ^ -392376689 ^ 877998300))
                faMonth = Strings.StringTable.DecodeString(337340639 >> 5 ^ 10745392);
            else if (month == Strings.StringTable.DecodeString(unchecked(-51370709 + 551176686) ^ 499807173) || month == Strings.StringTable.DecodeString(-1881702989 ^ -1881784911))
                faMonth = Strings.StringTable.DecodeString(-1016612450 ^ -1016818664);
            else if (month == Strings.StringTable.DecodeString(unchecked(977485017 - 871004001) ^ 106486144) || month == Strings.StringTable.DecodeString(-590824335 ^ -392376689 ^ 877998684))
                faMonth = Strings.StringTable.DecodeString(~1174663199 ^ -1174461840);
            else if (month == Strings.StringTable.DecodeString(-398828429 ^ -398835353) || month == Strings.StringTable.DecodeString(560960591 << 4 ^ 385464492))
                faMonth = Strings.StringTable.DecodeString(unchecked(317989594 + -1406599977) ^ -1088540115);
            else if (month == Strings.StringTable.DecodeString(1145250158 ^ 1145253780))
                faMonth = Strings.StringTable.DecodeString(-1121858985 ^ -1121785871);
            else if (month == Strings.StringTable.DecodeString(-777286612 ^ -777288914))
                faMonth = Strings.StringTable.DecodeString(~-637625197 ^ 637685442);
            else if (month == Strings.StringTable.DecodeString(-171134637 >> 4 ^ -10697697))
                faMonth = Strings.StringTable.DecodeString(-1131156318 ^ -1131364072);

            return faMonth;
        }

        /// <summary>
        /// Has the same shape as SpellOutTwoDigitNumber: nine two-key branches, then three one-key
        /// branches, the first match wins, and unmatched input gives an empty string.
        /// SpellOutHundredsGroup passes it an unpadded remainder.
        /// </summary>
        public static string SpellOutUnitsNumber(string day)
        {
            string faDayOfWeek = "";

            if (day == Strings.StringTable.DecodeString(132748262 ^ 132743634) || day == Strings.StringTable.DecodeString(unchecked(1492175623 + -1634997742) ^ -142740277))
                faDayOfWeek = Strings.StringTable.DecodeString(1009080496 >> 6 ^ 15973218);
            else if (day == Strings.StringTable.DecodeString(-356551283 ^ -356554279) || day == Strings.StringTable.DecodeString(1528483028 << 6 ^ -961383254))
                faDayOfWeek = Strings.StringTable.DecodeString(1792294601 >> 1 ^ 896086390);
            else if (day == Strings.StringTable.DecodeString(466087154 << 5 ^ 2029879852) || day == Strings.StringTable.DecodeString(-2005005037 << 6 ^ 528614794))
                faDayOfWeek = Strings.StringTable.DecodeString(819603054 << 1 ^ 1639408378);
            else if (day == Strings.StringTable.DecodeString(-160561836 ^ -160556580) || day == Strings.StringTable.DecodeString(-962317642 ^ -962235828))
                faDayOfWeek = Strings.StringTable.DecodeString(-1866401310 ^ -1866213418);
            else if (day == Strings.StringTable.DecodeString(819603054 << 1 ^ 1639207032) || day == Strings.StringTable.DecodeString(878511540 ^ 878462070))
                faDayOfWeek = Strings.StringTable.DecodeString(unchecked(13206268 + 1402590479) ^ 1415607881);
            else if (day == Strings.StringTable.DecodeString(819603054 << 1 ^ 1639206940) || day == Strings.StringTable.DecodeString(-489308932 ^ -489357602))
                faDayOfWeek = Strings.StringTable.DecodeString(-2040180474 >> 6 ^ -31802616);
            else if (day == Strings.StringTable.DecodeString(-659741945 ^ -659734565) || day == Strings.StringTable.DecodeString(-551701637 ^ -789569175 ^ 267178512))
                faDayOfWeek = Strings.StringTable.DecodeString(-1171746805 ^ -1171538349);
            else if (day == Strings.StringTable.DecodeString(1914569522 ^ 1914576842) || day == Strings.StringTable.DecodeString(1145250158 ^ 1145201100))
                faDayOfWeek = Strings.StringTable.DecodeString(-949906021 ^ -949830657);
            else if (day == Strings.StringTable.DecodeString(unchecked(-(-1942761455)) ^ 1942762235) || day == Strings.StringTable.DecodeString(1157187321 ^ 1157216933))
                faDayOfWeek = Strings.StringTable.DecodeString(-1406327102 ^ -1781117245 ^ 972572277);
            else if (day == Strings.StringTable.DecodeString(95996887 ^ -978285244 ^ -1073198999))
                faDayOfWeek = Strings.StringTable.DecodeString(337340639 >> 5 ^ 10745292);
            else if (day == Strings.StringTable.DecodeString(unchecked(-180155458 - -1839194641) ^ 1659036365))
                faDayOfWeek = Strings.StringTable.DecodeString(-261006555 ^ -260934215);
            else if (day == Strings.StringTable.DecodeString(-583195304 ^ -583194030))
                faDayOfWeek = Strings.StringTable.DecodeString(878511540 ^ 878586628);

            return faDayOfWeek;
        }

        /// <summary>
        /// Four one-key branches, and anything else yields an empty string. SpellOutTensWithSuffix
        /// passes it one digit as text.
        /// </summary>
        public static string SpellOutTeenNumber(string cc)
        {
            string st = "";

            if (cc == Strings.StringTable.DecodeString(352834307 ^ 352829751))
                st = Strings.StringTable.DecodeString(289490046 ^ 289565370);
            else if (cc == Strings.StringTable.DecodeString(1009080496 >> 6 ^ 15763766))
                st = Strings.StringTable.DecodeString(unchecked(58573088 + 1872746633) ^ 1931392889);
            else if (cc == Strings.StringTable.DecodeString(unchecked(682772262 - -1880977524) ^ -1731220490))
                st = Strings.StringTable.DecodeString(1145250158 ^ 1145048972);
            else if (cc == Strings.StringTable.DecodeString(unchecked(-839252993 + 350686745) ^ -488567152))
                st = Strings.StringTable.DecodeString(unchecked(2136631616 + -969479547) ^ 1167228213);

            return st;
        }

        /// <summary>
        /// Four one-key branches used by SpellOutTensGroup, and unmatched text yields an empty
        /// string.
        /// </summary>
        public static string SpellOutDigit(string cc)
        {
            string st = "";

            if (cc == Strings.StringTable.DecodeString(-551701637 ^ -789569175 ^ 267223078))
                st = Strings.StringTable.DecodeString(unchecked(-(1965180882)) ^ -1965123794);
            else if (cc == Strings.StringTable.DecodeString(-549369530 ^ -549366510))
                st = Strings.StringTable.DecodeString(-626830689 ^ -627016297);
            else if (cc == Strings.StringTable.DecodeString(1596598874 ^ 1596601910))
                st = Strings.StringTable.DecodeString(579874084 ^ 580059700);
            else if (cc == Strings.StringTable.DecodeString(-341752350 ^ -341747350))
                st = Strings.StringTable.DecodeString(-1280663071 ^ -1280733447);

            return st;
        }

        /// <summary>
        /// Returns 1 to 12 for twelve decoded keys checked in order. Unmatched input, null
        /// included, also returns 1, so a caller cannot tell an unknown name from the first key.
        /// </summary>
        public static int GetMonthNumber(string month)
        {
            if (month == Strings.StringTable.DecodeString(-192258647 ^ -192319357))
                return 1;
            if (month == Strings.StringTable.DecodeString(169608767 ^ 169814787))
                return 2;
            if (month == Strings.StringTable.DecodeString(-962317642 ^ -962125850))
                return 3;
            if (month == Strings.StringTable.DecodeString(1145250158 ^ 1145048112))
                return 4;
            if (month == Strings.StringTable.DecodeString(-551701637 ^ -789569175 ^ 267304826))
                return 5;
            if (month == Strings.StringTable.DecodeString(~943498640 ^ -943687911))
                return 6;
            if (month == Strings.StringTable.DecodeString(~-384261936 ^ 384070313))
                return 7;
            if (month == Strings.StringTable.DecodeString(-579774131 ^ -579701539))
                return 8;
            if (month == Strings.StringTable.DecodeString(-192258647 ^ -192319435))
                return 9;
            if (month == Strings.StringTable.DecodeString(unchecked(585738238 - -902280689) ^ 1488089161))
                return 10;
            if (month == Strings.StringTable.DecodeString(1938386198 ^ 1938440376))
                return 11;
            if (month == Strings.StringTable.DecodeString(unchecked(-281949869 - -130952267) ^ -151201756))
                return 12;

            return 1;
        }

        /// <summary>
        /// نام روز هفته
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public static string GetPersianWeekdayName(DateTime date)
        {
            string dayOfWeek = "";

            // DateTime.DayOfWeek only yields the seven values that each have a case here, so the
            // empty initial value is never returned for a date passed in.
            switch (date.DayOfWeek)
            {
                case DayOfWeek.Friday:
                    dayOfWeek = Strings.StringTable.DecodeString(unchecked(-180155458 - -1839194641) ^ 1658962671);

                    break;

                case DayOfWeek.Monday:
                    dayOfWeek = Strings.StringTable.DecodeString(-590824335 ^ -392376689 ^ 878140882);

                    break;

                case DayOfWeek.Saturday:
                    dayOfWeek = Strings.StringTable.DecodeString(-160561836 ^ -160617880);

                    break;

                case DayOfWeek.Sunday:
                    dayOfWeek = Strings.StringTable.DecodeString(1596598874 ^ 1596523794);

                    break;

                case DayOfWeek.Thursday:
                    dayOfWeek = Strings.StringTable.DecodeString(-921886733 ^ 138276125 ^ -1053565514);

                    break;

                case DayOfWeek.Tuesday:
                    dayOfWeek = Strings.StringTable.DecodeString(473641298 << 5 ^ -2023422678);

                    break;

                case DayOfWeek.Wednesday:
                    dayOfWeek = Strings.StringTable.DecodeString(unchecked(13206268 + 1402590479) ^ 1415608183);

                    break;
            }

            return dayOfWeek;
        }

        public static string ConvertDisplayDateSeparator(string input)
        {
            // NumberLanguage 1 gives ASCII digits with '.' between date parts, and every other
            // value gives Persian digits with '/'. An unset or unknown setting therefore gets the
            // Persian form. Example: "1400/01/01" becomes "1400.01.01" under 1, and "۱۴۰۰/۰۱/۰۱"
            // otherwise. Null or empty input comes back as an empty string from the digit
            // converters, so Replace never sees null.
            switch (ValdaLor.Code.Utils.DisplayData.NumberLanguage)
            {
                case 1:
                    return ToLatinDigits(input).Replace('/', '.');

                default:
                    return ToPersianDigits(input).Replace('.', '/');
            }
        }

        public static string ConvertDisplayNumber(string input)
        {
            // Applies the same NumberLanguage rule as ConvertDisplayDateSeparator, but leaves
            // separators alone.
            switch (ValdaLor.Code.Utils.DisplayData.NumberLanguage)
            {
                case 1:
                    return ToLatinDigits(input);

                default:
                    return ToPersianDigits(input);
            }
        }

        /// <summary>
        /// بازگرداندن تاریخ شمسی
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public static string FormatDisplayDate(DateTime date)
        {
            // DateLanguage 1 formats the Gregorian date with a decoded format string under the
            // current culture. Any other value gives the zero-padded Persian date.
            switch (ValdaLor.Code.Utils.DisplayData.DateLanguage)
            {
                case 1:
                    return date.ToString(Strings.StringTable.DecodeString(-2040180474 >> 6 ^ -31913790));
                    
                default:
                    return FormatPersianDateZeroPadded(date);
            }
        }

        public static string FormatDisplayDateTime(DateTime date)
        {
            // Under DateLanguage 1 a single decoded format covers the whole value. Otherwise
            // date.ToString with another decoded format comes first, then a decoded separator,
            // then the Persian date from FormatPersianDateZeroPadded.
            switch (ValdaLor.Code.Utils.DisplayData.DateLanguage)
            {
                case 1:
                    return date.ToString(Strings.StringTable.DecodeString(1914569522 ^ 1914514594));

                default:
                    return date.ToString(Strings.StringTable.DecodeString(1453859353 ^ 1453884997)) + Strings.StringTable.DecodeString(518325835 ^ -1933334378 ^ -1842968937) + FormatPersianDateZeroPadded(date);
            }
        }

        public static string FormatDateTimeFixed(DateTime date)
        {
            // Ignores DateLanguage and NumberLanguage, so the output depends only on the decoded
            // format and the current culture.
            return date.ToString(Strings.StringTable.DecodeString(-1690723218 ^ -1690748878));
        }

        /// <summary>
        /// تبديل اعداد عربي به اعداد فارسي
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static string ToPersianDigits(string input)
        {
            // Null and empty both return an empty string, so callers never get null back.
            if (string.IsNullOrEmpty(input))
            {
                return "";
            }
            string output = "";

            string str = input;

            foreach (char c in str)
            {
                if (c >= '0' && c <= '9')
                {
                    // Adds 1728 to each ASCII digit: '0' (48) becomes 1776, U+06F0, the Extended
                    // Arabic-Indic zero, and '9' (57) becomes 1785, U+06F9. Every other character
                    // is copied unchanged, including the Arabic-Indic digits U+0660 to U+0669.
                    output += ((char)(c + 1728)).ToString();
                }
                else
                {
                    output += c.ToString();
                }
            }

            return output;
        }

        public static char ToPersianDigit(char input)
        {
            if (input >= '0' && input <= '9')
            {
                // Applies the same 1728 offset as ToPersianDigits to a single character.
                return (char)(input + 1728);
            }

            return input;
        }

        /// <summary>
        /// تبديل اعداد فارسي به اعداد عربي
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static string ToLatinDigits(string input)
        {
            if (string.IsNullOrEmpty(input))
            {
                return "";
            }
            string output = "";

            string str = input;

            foreach (char c in str)
            {
                // Reverses the offset for U+06F0 to U+06F9 only, so 1776 − 1728 = 48, which is
                // '0'. Arabic-Indic digits U+0660 to U+0669 fall outside the range and stay as
                // they are. A trip through ToPersianDigits and back therefore restores ASCII
                // digits.
                if (c >= 1776 && c <= 1785)
                {
                    output += ((char)(c - 1728)).ToString();
                }
                else
                {
                    output += c.ToString();
                }
            }

            return output;
        }

        public static char ToLatinDigit(char input)
        {
            // Single-character form of ToLatinDigits, with the same range check.
            if (input >= 1776 && input <= 1785)
            {
                return (char)(input - 1728);
            }

            return input;
        }

        #region TimeBase

        /// <summary>
        /// تبديل ساعت به عدد
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public static int ParseTimeToMinutes(string time)
        {
            // Reads "hours:minutes" as a count of minutes, so "08:30" gives 8 × 60 + 30 = 510.
            // Segments after the second, such as seconds, are ignored. Null input, no colon or a
            // non-numeric part throws. Values are not range-checked, so "25:90" gives 1590.
            string[] allTime = time.Split(':');
            int hour = int.Parse(allTime[0]);
            int min = int.Parse(allTime[1]);
            return hour * 60 + min;
        }

        /// <summary>
        /// بازگردانيدن ساعت
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public static string FormatMinutesAsTime(int x)
        {
            // Inverts ParseTimeToMinutes by integer division, so 510 gives hour 8 and min 30.
            // Nothing wraps at a day, so 1500 gives hour 25. Negative input gives a negative
            // remainder: −30 gives hour 0 and min −30.
            int hour = x / 60;
            int min = x % 60;

            return hour.ToString(Strings.StringTable.DecodeString(732496814 ^ 1577874985 ^ 1973779893)) + Strings.StringTable.DecodeString(1124414456 ^ 1124473932) + min.ToString(Strings.StringTable.DecodeString(-441597961 ^ -441600059));
        }
        #endregion


        #region DatePersianInt

        /// <summary>
        /// تبیدل تاریخ به فرمت فارسی سال ماه روز 13710601
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public static string FormatPersianDateCompact(DateTime date)
        {
            // Joins year, month and day with no separator, with month and day formatted by decoded
            // format strings. The text sorts in date order only if those formats give month and
            // day a fixed width.
            PersianCalendar pc = new PersianCalendar();

            string year = pc.GetYear(date).ToString();
            string month = pc.GetMonth(date).ToString(Strings.StringTable.DecodeString(unchecked(-(-1972509237)) ^ 1972507143));
            string day = pc.GetDayOfMonth(date).ToString(Strings.StringTable.DecodeString(~-1282548979 ^ 1282550976));

            return year + month + day;
        }

        public static string FormatPersianDateReversed(DateTime date)
        {
            PersianCalendar pc = new PersianCalendar();

            string year = pc.GetYear(date).ToString();
            string month = pc.GetMonth(date).ToString();
            string day = pc.GetDayOfMonth(date).ToString();

            // The year is spelled by SpellOutNumber, and then one decoded substring in the spelled
            // text is replaced by another. The day is spelled the same way and the month is named
            // by SpellOutTwoDigitNumber, all from unpadded numbers.
            year = SpellOutNumber(year).Replace(Strings.StringTable.DecodeString(-583195304 ^ -583136542), Strings.StringTable.DecodeString(1938386198 ^ 1938440922));

            day = SpellOutNumber(day);
            month = SpellOutTwoDigitNumber(month);

            // The output order is day, month, year, joined by decoded separators.
            return day + Strings.StringTable.DecodeString(-1213667299 ^ -1213677481) + month + Strings.StringTable.DecodeString(unchecked(-(-1547328372)) ^ 1547334462) + year;
        }

        /// <summary>
        /// تبديل تاريخ فارسی به ميلادی
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public static DateTime ParsePersianDate(string date)
        {
            PersianCalendar pc = new PersianCalendar();

            char[] delimiterChars = { '/' };
            string[] dates = date.Split(delimiterChars);

            // The parts are read as Persian year, month, day, so "1400/1/1" gives 21 March 2021 at
            // midnight. Unlike ParseDateOrDefault this throws on bad input. IsValidPersianDate
            // runs the same split and constructor, so a string that passes that check succeeds
            // here.
            return new DateTime(int.Parse(dates[0]), int.Parse(dates[1]), int.Parse(dates[2]), pc);
        }

        /// <summary>
        /// Runs the same parse as ParsePersianDate and discards the result. Any exception returns
        /// false, for example from null input, a missing part, or day 30 of Esfand in a year that
        /// is not a leap year.
        /// </summary>
        public static bool IsValidPersianDate(string date)
        {
            try
            {
                PersianCalendar pc = new PersianCalendar();

                char[] delimiterChars = { '/' };
                string[] dates = date.Split(delimiterChars);

                new DateTime(int.Parse(dates[0]), int.Parse(dates[1]), int.Parse(dates[2]), pc);
                return true;
            }
            catch
            {

                return false;
            }
        }
        #endregion

        #region MaskedDateByPersain

        /// <summary>
        /// Maps one-character codes to decoded words through ten checks. The first key maps to an
        /// empty string, and unmatched codes also give an empty string. SpellOutThreeDigitGroup
        /// passes it the first character of each three-character group.
        /// </summary>
        public static string GetMonthShortName(string code)
        {
            string st = "";

            if (code == Strings.StringTable.DecodeString(1124414456 ^ 1124414500))
                st = "";
            else if (code == Strings.StringTable.DecodeString(1596598874 ^ 1596602478))
                st = Strings.StringTable.DecodeString(1938386198 ^ 1938443914);
            else if (code == Strings.StringTable.DecodeString(732496814 ^ 1577874985 ^ 1973774803))
                st = Strings.StringTable.DecodeString(-1351549043 ^ -1351361499);
            else if (code == Strings.StringTable.DecodeString(289490046 ^ 289495058))
                st = Strings.StringTable.DecodeString(95996887 ^ -978285244 ^ -1072995035);
            else if (code == Strings.StringTable.DecodeString(352834307 ^ 352833419))
                st = Strings.StringTable.DecodeString(~422466134 ^ -422408597);
            else if (code == Strings.StringTable.DecodeString(-1294557033 ^ -1294549965))
                st = Strings.StringTable.DecodeString(-160561836 ^ -160618874);
            else if (code == Strings.StringTable.DecodeString(-489308932 ^ -489316292))
                st = Strings.StringTable.DecodeString(1359509604 ^ 1359698820);
            else if (code == Strings.StringTable.DecodeString(137152807 ^ 137156091))
                st = Strings.StringTable.DecodeString(unchecked(699668087 + -581247348) ^ 118347503);
            else if (code == Strings.StringTable.DecodeString(-489308932 ^ -489316348))
                st = Strings.StringTable.DecodeString(-590824335 ^ -392376689 ^ 878137604);
            else if (code == Strings.StringTable.DecodeString(491680501 >> 1 ^ 245834862))
                st = Strings.StringTable.DecodeString(169608767 ^ 169812535);

            return st;
        }

        /// <summary>
        /// Empty input returns at once, and one-character input gets a decoded prefix before
        /// matching. The else-if chain then maps each key to a decoded word, and the first match
        /// wins. SpellOutThreeDigitGroup passes it the last two characters of each group.
        /// </summary>
        public static string SpellOutTwoDigitSequence(string number)
        {
            string faNumber = "";
            if (number.Length == 0) return "";
            if (number.Length == 1) number = Strings.StringTable.DecodeString(-1016612450 ^ -1016611262) + number;

            // The first key maps to an empty string, so that value adds nothing between the
            // surrounding words.
            if (number == Strings.StringTable.DecodeString(-171134637 >> 4 ^ -10697945))
                faNumber = "";
            else if (number == Strings.StringTable.DecodeString(518325835 ^ -1933334378 ^ -1842876657))
                faNumber = Strings.StringTable.DecodeString(581421361 ^ 1910435273 ^ 1400504556);
            else if (number == Strings.StringTable.DecodeString(352834307 ^ 352752297))
                faNumber = Strings.StringTable.DecodeString(-579774131 ^ -579699375);
            else if (number == Strings.StringTable.DecodeString(~-384261936 ^ 384179813))
                faNumber = Strings.StringTable.DecodeString(1933115974 << 2 ^ -857264836);
            else if (number == Strings.StringTable.DecodeString(-398828429 ^ -398779255))
                faNumber = Strings.StringTable.DecodeString(-949906021 ^ -949833289);
            else if (number == Strings.StringTable.DecodeString(1157187321 ^ 1157105467))
                faNumber = Strings.StringTable.DecodeString(1290300243 ^ -443054186 ^ -1451439875);
            else if (number == Strings.StringTable.DecodeString(1009080496 >> 6 ^ 15849280))
                faNumber = Strings.StringTable.DecodeString(-1866401310 ^ -1866211936);
            else if (number == Strings.StringTable.DecodeString(unchecked(-(1149491805)) ^ -1149409887))
                faNumber = Strings.StringTable.DecodeString(-272044897 ^ -2061177773 ^ 1794057350);
            else if (number == Strings.StringTable.DecodeString(unchecked(682772262 - -1880977524) ^ -1731266760))
                faNumber = Strings.StringTable.DecodeString(unchecked(13206268 + 1402590479) ^ 1415609439);
            else if (number == Strings.StringTable.DecodeString(unchecked(2062025080 - -809349347) ^ -1423618553))
                faNumber = Strings.StringTable.DecodeString(unchecked(2136631616 + -969479547) ^ 1167226779);
            else if (number == Strings.StringTable.DecodeString(-962317642 ^ -962315188))
                faNumber = Strings.StringTable.DecodeString(unchecked(-281949869 - -130952267) ^ -151203336);
            else if (number == Strings.StringTable.DecodeString(473641298 << 5 ^ -2023348926))
                faNumber = Strings.StringTable.DecodeString(-579774131 ^ -579699421);
            else if (number == Strings.StringTable.DecodeString(unchecked(1387273218 + -1884171754) ^ -496901870))
                faNumber = Strings.StringTable.DecodeString(unchecked(110300923 - -662660890) ^ 772887145);
            else if (number == Strings.StringTable.DecodeString(1145250158 ^ 1145253500))
                faNumber = Strings.StringTable.DecodeString(~422466134 ^ -422409947);
            else if (number == Strings.StringTable.DecodeString(unchecked(2136631616 + -969479547) ^ 1167154399))
                faNumber = Strings.StringTable.DecodeString(unchecked(585738238 - -902280689) ^ 1488091509);
            else if (number == Strings.StringTable.DecodeString(unchecked(682772262 - -1880977524) ^ -1731217224))
                faNumber = Strings.StringTable.DecodeString(unchecked(1358607290 + 1891933152) ^ -1044616400);
            else if (number == Strings.StringTable.DecodeString(unchecked(-(-1547328372)) ^ 1547326558))
                faNumber = Strings.StringTable.DecodeString(1434207715 ^ 1434411353);
            else if (number == Strings.StringTable.DecodeString(-1570727199 ^ -1570728493))
                faNumber = Strings.StringTable.DecodeString(-1171746805 ^ -1171540799);
            else if (number == Strings.StringTable.DecodeString(791183004 ^ 791179686))
                faNumber = Strings.StringTable.DecodeString(1111396599 ^ 1111340065);
            else if (number == Strings.StringTable.DecodeString(unchecked(1358607290 + 1891933152) ^ -1044430632))
                faNumber = Strings.StringTable.DecodeString(~397402373 ^ -397198824);
            else if (number == Strings.StringTable.DecodeString(unchecked(-545646621 - 1229049632) ^ -1774696567))
                faNumber = Strings.StringTable.DecodeString(-1881702989 ^ -1881908925);
            else if (number == Strings.StringTable.DecodeString(581421361 ^ 1910435273 ^ 1400449962))
                faNumber = Strings.StringTable.DecodeString(-2063578126 ^ -1732068669 ^ 499242445);
            else if (number == Strings.StringTable.DecodeString(-399512616 ^ -399514494))
                faNumber = Strings.StringTable.DecodeString(-1406327102 ^ -1781117245 ^ 972573971);
            else if (number == Strings.StringTable.DecodeString(289490046 ^ 289491740))
                faNumber = Strings.StringTable.DecodeString(30674122 ^ 758958238 ^ 753656188);
            else if (number == Strings.StringTable.DecodeString(unchecked(-(1149491805)) ^ -1149490487))
                faNumber = Strings.StringTable.DecodeString(581421361 ^ 1910435273 ^ 1400504774);
            else if (number == Strings.StringTable.DecodeString(-332239393 << 6 ^ 211515570))
                faNumber = Strings.StringTable.DecodeString(-1016612450 ^ -1016816442);
            else if (number == Strings.StringTable.DecodeString(-1690723218 ^ -1690725612))
                faNumber = Strings.StringTable.DecodeString(-1716330617 ^ -1716389129);
            else if (number == Strings.StringTable.DecodeString(unchecked(-891517596 + 1937254322) ^ 1045734036))
                faNumber = Strings.StringTable.DecodeString(878511540 ^ 878583858);
            else if (number == Strings.StringTable.DecodeString(-261490813 ^ -261490679))
                faNumber = Strings.StringTable.DecodeString(289490046 ^ 289563104);
            else if (number == Strings.StringTable.DecodeString(581421361 ^ 1910435273 ^ 1400449898))
                faNumber = Strings.StringTable.DecodeString(-192258647 ^ -192317409);
            else if (number == Strings.StringTable.DecodeString(~-1282548979 ^ 1282550632))
                faNumber = Strings.StringTable.DecodeString(-399512616 ^ -399716844);
            else if (number == Strings.StringTable.DecodeString(-1213667299 ^ -1213667393))
                faNumber = Strings.StringTable.DecodeString(76456819 >> 5 ^ 2576591);
            else if (number == Strings.StringTable.DecodeString(-1158572094 ^ -1158571928))
                faNumber = Strings.StringTable.DecodeString(491680501 >> 1 ^ 245636252);
            else if (number == Strings.StringTable.DecodeString(1229722085 ^ 1229725271))
                faNumber = Strings.StringTable.DecodeString(unchecked(1288174194 - -1076671219) ^ -1929934691);
            else if (number == Strings.StringTable.DecodeString(-1171746805 ^ -1171742799))
                faNumber = Strings.StringTable.DecodeString(1914569522 ^ 1914512696);
            else if (number == Strings.StringTable.DecodeString(169608767 ^ 169609725))
                faNumber = Strings.StringTable.DecodeString(unchecked(-545646621 - 1229049632) ^ -1774489885);
            else if (number == Strings.StringTable.DecodeString(-1881702989 ^ -1881784959))
                faNumber = Strings.StringTable.DecodeString(-171134637 >> 4 ^ -10490591);
            else if (number == Strings.StringTable.DecodeString(-1158572094 ^ -1158621224))
                faNumber = Strings.StringTable.DecodeString(312966088 ^ 312761742);
            else if (number == Strings.StringTable.DecodeString(-160822471 ^ -160740765))
                faNumber = Strings.StringTable.DecodeString(-1284915298 << 1 ^ 1724930406);
            else if (number == Strings.StringTable.DecodeString(289490046 ^ 289408188))
                faNumber = Strings.StringTable.DecodeString(-1016612450 ^ -1016815632);
            else if (number == Strings.StringTable.DecodeString(unchecked(-281949869 - -130952267) ^ -151079820))
                faNumber = Strings.StringTable.DecodeString(unchecked(1288174194 - -1076671219) ^ -1929933851);
            else if (number == Strings.StringTable.DecodeString(unchecked(727012082 + 441164427) ^ 1168225775))
                faNumber = Strings.StringTable.DecodeString(541631300 ^ 541820366);
            else if (number == Strings.StringTable.DecodeString(~397402373 ^ -397320496))
                faNumber = Strings.StringTable.DecodeString(-192258647 ^ -192316617);
            else if (number == Strings.StringTable.DecodeString(1229722085 ^ 1229803791))
                faNumber = Strings.StringTable.DecodeString(1579497810 ^ 1579556832);
            else if (number == Strings.StringTable.DecodeString(1111396599 ^ 1111401987))
                faNumber = Strings.StringTable.DecodeString(-551701637 ^ -789569175 ^ 267302100);
            else if (number == Strings.StringTable.DecodeString(1609719594 ^ 1609768496))
                faNumber = Strings.StringTable.DecodeString(1290300243 ^ -443054186 ^ -1451439589);
            else if (number == Strings.StringTable.DecodeString(unchecked(-(1965180882)) ^ -1965229660))
                faNumber = Strings.StringTable.DecodeString(unchecked(-(1149491805)) ^ -1149303977);
            else if (number == Strings.StringTable.DecodeString(732496814 ^ 1577874985 ^ 1973695637))
                faNumber = Strings.StringTable.DecodeString(1889313092 ^ 1889502796);
            else if (number == Strings.StringTable.DecodeString(1686002491 << 5 ^ -1882577318))
                faNumber = Strings.StringTable.DecodeString(-272044897 ^ -2061177773 ^ 1794058194);
            else if (number == Strings.StringTable.DecodeString(-539979906 >> 1 ^ -269941323))
                faNumber = Strings.StringTable.DecodeString(1604813102 ^ 1604625946);
            else if (number == Strings.StringTable.DecodeString(1938386198 ^ 1938365214))
                faNumber = Strings.StringTable.DecodeString(~943498640 ^ -943686361);
            else if (number == Strings.StringTable.DecodeString(1914569522 ^ 1914651264))
                faNumber = Strings.StringTable.DecodeString(~397402373 ^ -397198932);
            else if (number == Strings.StringTable.DecodeString(1453859353 ^ 1453941483))
                faNumber = Strings.StringTable.DecodeString(-1866401310 ^ -1866211700);
            else if (number == Strings.StringTable.DecodeString(-614054626 ^ -614005572))
                faNumber = Strings.StringTable.DecodeString(-160822471 ^ -160879425);
            else if (number == Strings.StringTable.DecodeString(312966088 ^ 312884034))
                faNumber = Strings.StringTable.DecodeString(-1570727199 ^ -1570521729);
            else if (number == Strings.StringTable.DecodeString(1609719594 ^ 1609768792))
                faNumber = Strings.StringTable.DecodeString(289490046 ^ 289563588);
            else if (number == Strings.StringTable.DecodeString(-1406327102 ^ -1781117245 ^ 972695683))
                faNumber = Strings.StringTable.DecodeString(579874084 ^ 580061936);
            else if (number == Strings.StringTable.DecodeString(1157187321 ^ 1157105227))
                faNumber = Strings.StringTable.DecodeString(unchecked(-2014044926 - -1100866322) ^ -913233928);
            else if (number == Strings.StringTable.DecodeString(132748262 ^ 132698612))
                faNumber = Strings.StringTable.DecodeString(-1570727199 ^ -1570524441);
            else if (number == Strings.StringTable.DecodeString(unchecked(-(1965180882)) ^ -1965229796))
                faNumber = Strings.StringTable.DecodeString(169608767 ^ 169815583);
            else if (number == Strings.StringTable.DecodeString(unchecked(727012082 + 441164427) ^ 1168225479))
                faNumber = Strings.StringTable.DecodeString(unchecked(-938734202 + 1162224) ^ -937500338);
            else if (number == Strings.StringTable.DecodeString(-901723481 ^ -1102574671 ^ 1946779748))
                faNumber = Strings.StringTable.DecodeString(1889313092 ^ 1889503494);
            else if (number == Strings.StringTable.DecodeString(-332239393 << 6 ^ 211433130))
                faNumber = Strings.StringTable.DecodeString(76456819 >> 5 ^ 2579789);
            else if (number == Strings.StringTable.DecodeString(-1131156318 ^ -1131238088))
                faNumber = Strings.StringTable.DecodeString(-1016612450 ^ -1016819212);
            else if (number == Strings.StringTable.DecodeString(-2063578126 ^ -1732068669 ^ 499278807))
                faNumber = Strings.StringTable.DecodeString(-1351549043 ^ -1351362573);
            else if (number == Strings.StringTable.DecodeString(1124414456 ^ 1124364834))
                faNumber = Strings.StringTable.DecodeString(1792294601 >> 1 ^ 896088050);
            else if (number == Strings.StringTable.DecodeString(~1174663199 ^ -1174581630))
                faNumber = Strings.StringTable.DecodeString(491680501 >> 1 ^ 245633494);
            else if (number == Strings.StringTable.DecodeString(-423195050 ^ -423112764))
                faNumber = Strings.StringTable.DecodeString(-590824335 ^ -392376689 ^ 878139966);
            else if (number == Strings.StringTable.DecodeString(unchecked(-938734202 + 1162224) ^ -937653916))
                faNumber = Strings.StringTable.DecodeString(-949906021 ^ -949830323);
            else if (number == Strings.StringTable.DecodeString(-549369530 ^ -549451700))
                faNumber = Strings.StringTable.DecodeString(337340639 >> 5 ^ 10744746);
            else if (number == Strings.StringTable.DecodeString(262291357 ^ 262372767))
                faNumber = Strings.StringTable.DecodeString(95996887 ^ -978285244 ^ -1072992365);
            else if (number == Strings.StringTable.DecodeString(~-1828856363 ^ 1828938312))
                faNumber = Strings.StringTable.DecodeString(-539979906 >> 1 ^ -269783375);
            else if (number == Strings.StringTable.DecodeString(unchecked(-545646621 - 1229049632) ^ -1774647167))
                faNumber = Strings.StringTable.DecodeString(unchecked(-180155458 - -1839194641) ^ 1658963177);
            else if (number == Strings.StringTable.DecodeString(30674122 ^ 758958238 ^ 753501342))
                faNumber = Strings.StringTable.DecodeString(30674122 ^ 758958238 ^ 753659242);
            else if (number == Strings.StringTable.DecodeString(-1286694778 ^ -1286612740))
                faNumber = Strings.StringTable.DecodeString(289490046 ^ 289565992);
            else if (number == Strings.StringTable.DecodeString(1933115974 << 2 ^ -857388670))
                faNumber = Strings.StringTable.DecodeString(unchecked(-839252993 + 350686745) ^ -488490134);
            else if (number == Strings.StringTable.DecodeString(1106517094 ^ 1106599044))
                faNumber = Strings.StringTable.DecodeString(1111396599 ^ 1111341435);
            else if (number == Strings.StringTable.DecodeString(-868877993 ^ -868959891))
                faNumber = Strings.StringTable.DecodeString(-399512616 ^ -399719812);
            else if (number == Strings.StringTable.DecodeString(1106517094 ^ 1106599340))
                faNumber = Strings.StringTable.DecodeString(878511540 ^ 878586890);
            else if (number == Strings.StringTable.DecodeString(878511540 ^ 878462894))
                faNumber = Strings.StringTable.DecodeString(1085373796 << 3 ^ 92848888);
            else if (number == Strings.StringTable.DecodeString(unchecked(-2014044926 - -1100866322) ^ -913096378))
                faNumber = Strings.StringTable.DecodeString(1157187321 ^ 1157263113);
            else if (number == Strings.StringTable.DecodeString(unchecked(-(-1547328372)) ^ 1547377446))
                faNumber = Strings.StringTable.DecodeString(-962317642 ^ -962127032);
            else if (number == Strings.StringTable.DecodeString(791183004 ^ 791232286))
                faNumber = Strings.StringTable.DecodeString(1111396599 ^ 1111341793);
            else if (number == Strings.StringTable.DecodeString(-441597961 ^ -441647395))
                faNumber = Strings.StringTable.DecodeString(-160561836 ^ -160616582);
            else if (number == Strings.StringTable.DecodeString(unchecked(2136631616 + -969479547) ^ 1167069927))
                faNumber = Strings.StringTable.DecodeString(-341752350 ^ -341676124);
            else if (number == Strings.StringTable.DecodeString(unchecked(-180155458 - -1839194641) ^ 1659088149))
                faNumber = Strings.StringTable.DecodeString(337340639 >> 5 ^ 10744100);
            else if (number == Strings.StringTable.DecodeString(1897361388 ^ 1897279366))
                faNumber = Strings.StringTable.DecodeString(132748262 ^ 132823450);
            else if (number == Strings.StringTable.DecodeString(878511540 ^ 878462310))
                faNumber = Strings.StringTable.DecodeString(581421361 ^ 1910435273 ^ 1400508012);
            else if (number == Strings.StringTable.DecodeString(-1881702989 ^ -1881785271))
                faNumber = Strings.StringTable.DecodeString(-423195050 ^ -423254792);
            else if (number == Strings.StringTable.DecodeString(-1131156318 ^ -1131238232))
                faNumber = Strings.StringTable.DecodeString(-261006555 ^ -260935187);
            else if (number == Strings.StringTable.DecodeString(-332239393 << 6 ^ 211433154))
                faNumber = Strings.StringTable.DecodeString(84961653 ^ 85148565);
            else if (number == Strings.StringTable.DecodeString(unchecked(-(1965180882)) ^ -1965229620))
                faNumber = Strings.StringTable.DecodeString(593800358 ^ 593987148);
            else if (number == Strings.StringTable.DecodeString(1157187321 ^ 1157105315))
                faNumber = Strings.StringTable.DecodeString(-1914266493 ^ -1914325379);
            else if (number == Strings.StringTable.DecodeString(1434207715 ^ 1434256537))
                faNumber = Strings.StringTable.DecodeString(-1134397713 ^ -1134469635);
            else if (number == Strings.StringTable.DecodeString(unchecked(-839252993 + 350686745) ^ -488615342))
                faNumber = Strings.StringTable.DecodeString(1686002491 << 5 ^ -1882698682);
            else if (number == Strings.StringTable.DecodeString(unchecked(-(-1972509237)) ^ 1972591479))
                faNumber = Strings.StringTable.DecodeString(352834307 ^ 352647229);
            else if (number == Strings.StringTable.DecodeString(unchecked(891197300 - -508908641) ^ 1400024055))
                faNumber = Strings.StringTable.DecodeString(unchecked(-891517596 + 1937254322) ^ 1045923394);
            else if (number == Strings.StringTable.DecodeString(unchecked(891197300 - -508908641) ^ 1400023935))
                faNumber = Strings.StringTable.DecodeString(-1690723218 ^ -1690650874);
            else if (number == Strings.StringTable.DecodeString(-777286612 ^ -777335330))
                faNumber = Strings.StringTable.DecodeString(-398828429 ^ -398887155);
            else if (number == Strings.StringTable.DecodeString(~-384261936 ^ 384180117))
                faNumber = Strings.StringTable.DecodeString(-1866401310 ^ -1866214794);

            // Still empty when no branch matched, and the caller then joins an empty part.
            return faNumber;
        }
        #endregion
    }
}

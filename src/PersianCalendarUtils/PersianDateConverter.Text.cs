/*
 * Two text helpers: a test of a string by ordinal equality against four decoded values, and a
 * letter normalizer that lowercases text and swaps two Arabic letter forms for their Persian ones.
 */
using System;

namespace PersianCalendarUtils
{
    partial class PersianDateConverter
    {
        public static bool IsSpecialDayCode(string day)
        {
            if (day == Strings.StringTable.DecodeString(262291357 ^ 262289473) ||
               day == Strings.StringTable.DecodeString(unchecked(727012082 + 441164427) ^ 1168360759) ||
               day == Strings.StringTable.DecodeString(-160822471 ^ -160875671) ||
               day == Strings.StringTable.DecodeString(unchecked(727012082 + 441164427) ^ 1168360733))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// تبدیل ي و ك
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static string NormalizePersianLetters(string input)
        {
            // Arabic yeh U+064A becomes Persian yeh U+06CC, and Arabic kaf U+0643 becomes keheh
            // U+06A9. Null input throws NullReferenceException.
            return input.ToLower().Replace('ي', 'ی').Replace('ك', 'ک');
        }
    }
}

/*
 * Spells digit strings as words by cutting them into three-character groups. SpellOutNumber pads
 * its input with decoded prefixes, then walks five groups at offsets 0, 3, 6, 9 and 12. Each group
 * that differs from its decoded value is spelled through SpellOutThreeDigitGroup and followed by a
 * decoded word and, where needed, a connector. SpellOutThreeDigitGroup hands its first character
 * to GetMonthShortName and its last two to SpellOutTwoDigitSequence. FormatMoneyAmount rounds by
 * ValdaLor.Code.Utils.DisplayData.FormatMoney and spells the whole and fractional parts with
 * SpellOutNumber.
 */
using System;

namespace PersianCalendarUtils
{
    partial class PersianDateConverter
    {
        /// <summary>
        /// Takes a group of up to three characters. The one- and two-character cases get decoded
        /// prefixes so the Substring calls below have characters to read. If the text is still
        /// shorter than three characters, Substring(1, 2) throws ArgumentOutOfRangeException.
        /// Characters past the third are ignored.
        /// </summary>
        public static string SpellOutThreeDigitGroup(string number)
        {
            if (number.Length == 0) return "";
            if (number.Length == 1) number = Strings.StringTable.DecodeString(1009080496 >> 6 ^ 15768912) + number;
            if (number.Length == 2) number = Strings.StringTable.DecodeString(581421361 ^ 1910435273 ^ 1400447780) + number;
            // A whole-group match with this decoded value gives an empty string, so that group
            // adds nothing to the caller's output.
            if (number == Strings.StringTable.DecodeString(-526662689 ^ -526659641))
                return "";
            string st = "";

            // The decoded connector goes between the word for the first character and the word for
            // the last two only when both parts differ from their decoded values. Otherwise the
            // two words are joined directly.
            if (number.Substring(1, 2) != Strings.StringTable.DecodeString(-1134397713 ^ -1134395683) && number.Substring(0, 1) != Strings.StringTable.DecodeString(1111396599 ^ 1111398187))
            {
                st = Strings.StringTable.DecodeString(518325835 ^ -1933334378 ^ -1842992621);
            }

            // Either part may come back empty when GetMonthShortName or SpellOutTwoDigitSequence
            // finds no match, so an unknown character shortens the result rather than throwing.
            return GetMonthShortName(number.Substring(0, 1)) + st + SpellOutTwoDigitSequence(number.Substring(1, 2));
        }

        /// <summary>
        /// Reads exactly the first fifteen characters after padding. These are the groups at 0, 3,
        /// 6, 9 and 12, plus the tails Substring(3, 12), Substring(6, 9) and Substring(9, 6), which
        /// decide whether a connector follows a group. If padding leaves fewer than fifteen
        /// characters those calls throw ArgumentOutOfRangeException, and extra characters in longer
        /// input are ignored.
        /// </summary>
        public static string SpellOutNumber(string number)
        {
            string outnumber = "";

            // Empty input returns a fixed decoded string, not an empty one.
            if (number.Length == 0)
                return Strings.StringTable.DecodeString(-2040180474 >> 6 ^ -31801620);

            // These are separate if statements, not an else-if chain, so each test sees the length
            // left by the ones above it. A prefix added at one step can therefore make a later
            // length test match as well.
            if (number.Length == 1)
                number = Strings.StringTable.DecodeString(-398828429 ^ -398886965) + number;

            if (number.Length == 2)
                number = Strings.StringTable.DecodeString(132748262 ^ 132823102) + number;

            if (number.Length == 3)
                number = Strings.StringTable.DecodeString(473641298 << 5 ^ -2023423562) + number;

            if (number.Length == 4)
                number = Strings.StringTable.DecodeString(1009080496 >> 6 ^ 15972720) + number;

            if (number.Length == 5)
                number = Strings.StringTable.DecodeString(-901723481 ^ -1102574671 ^ 1946938682) + number;

            if (number.Length == 6)
                number = Strings.StringTable.DecodeString(unchecked(2136631616 + -969479547) ^ 1167228801) + number;

            if (number.Length == 7)
                number = Strings.StringTable.DecodeString(-1171746805 ^ -1171538863) + number;

            if (number.Length == 8)
                number = Strings.StringTable.DecodeString(819603054 << 1 ^ 1639407794) + number;

            if (number.Length == 9)
                number = Strings.StringTable.DecodeString(581421361 ^ 1910435273 ^ 1400506488) + number;

            if (number.Length == 10)
                number = Strings.StringTable.DecodeString(-949906021 ^ -949831413) + number;

            if (number.Length == 11)
                number = Strings.StringTable.DecodeString(~-1282548979 ^ 1282476140) + number;

            if (number.Length == 12)
                number = Strings.StringTable.DecodeString(95996887 ^ -978285244 ^ -1073198453) + number;

            if (number.Length == 13)
                number = Strings.StringTable.DecodeString(1157187321 ^ 1157189323) + number;

            if (number.Length == 14)
                number = Strings.StringTable.DecodeString(-1881702989 ^ -1881703825) + number;

            // An exact match of the whole padded string returns a decoded string at once, before
            // any group is spelled.
            if (number == Strings.StringTable.DecodeString(-160822471 ^ -160880749))
                return Strings.StringTable.DecodeString(1145250158 ^ 1145048482);

            if (number.Substring(0, 3) != Strings.StringTable.DecodeString(-2040180474 >> 6 ^ -31876772))
            {
                // The first group is spelled and followed by a decoded word. A connector follows
                // it only when the twelve characters after it and the next group both differ from
                // their decoded values.
                outnumber = outnumber + SpellOutThreeDigitGroup(number.Substring(0, 3)) + Strings.StringTable.DecodeString(1938386198 ^ 1938440640);

                if (number.Substring(3, 12) != Strings.StringTable.DecodeString(unchecked(-2014044926 - -1100866322) ^ -913232926) && number.Substring(3, 3) != Strings.StringTable.DecodeString(-590824335 ^ -392376689 ^ 877952742))
                {
                    outnumber = outnumber + Strings.StringTable.DecodeString(1874250152 >> 4 ^ 117172308);
                }
            }

            // The second group is handled the same way. When it matches its decoded value but the
            // first group did not, the else-if appends a different decoded string in its place.
            if (number.Substring(3, 3) != Strings.StringTable.DecodeString(732496814 ^ 1577874985 ^ 1973778847))
            {
                outnumber = outnumber + SpellOutThreeDigitGroup(number.Substring(3, 3)) + Strings.StringTable.DecodeString(518325835 ^ -1933334378 ^ -1843035599);

                if (number.Substring(6, 9) != Strings.StringTable.DecodeString(335220256 >> 3 ^ 41700736))
                {
                    outnumber += Strings.StringTable.DecodeString(unchecked(-51370709 + 551176686) ^ 499837911);
                }
            }
            else if (number.Substring(0, 3) != Strings.StringTable.DecodeString(819603054 << 1 ^ 1639203012))
            {
                outnumber += Strings.StringTable.DecodeString(unchecked(1358607290 + 1891933152) ^ -1044618598);
            }

            // The third and fourth groups follow the same pattern, and each checks the tail after
            // it before adding a connector.
            if (number.Substring(6, 3) != Strings.StringTable.DecodeString(473641298 << 5 ^ -2023348648))
            {
                outnumber = outnumber + SpellOutThreeDigitGroup(number.Substring(6, 3)) + Strings.StringTable.DecodeString(169608767 ^ 169814823);

                if (number.Substring(9, 6) != Strings.StringTable.DecodeString(-1284915298 << 1 ^ 1724928956))
                    outnumber += Strings.StringTable.DecodeString(1124414456 ^ 1124448054);
            }

            if (number.Substring(9, 3) != Strings.StringTable.DecodeString(-423195050 ^ -423198130))
            {
                outnumber = outnumber + SpellOutThreeDigitGroup(number.Substring(9, 3)) + Strings.StringTable.DecodeString(1889313092 ^ 1889504658);

                if (number.Substring(12, 3) != Strings.StringTable.DecodeString(1434207715 ^ 1434208763))
                    outnumber += Strings.StringTable.DecodeString(-1094386370 ^ -1094419984);
            }

            // The last group gets no trailing word or connector.
            if (number.Substring(12, 3) != Strings.StringTable.DecodeString(-1690723218 ^ -1690726282))
            {
                outnumber += SpellOutThreeDigitGroup(number.Substring(12, 3));
            }

            // When the output ends with the decoded suffix, exactly three characters are dropped.
            // The check and the trim therefore agree only while that suffix is three characters
            // long.
            if (outnumber.EndsWith(Strings.StringTable.DecodeString(unchecked(-281949869 - -130952267) ^ -151031472)))
            {
                return outnumber.Substring(0, outnumber.Length - 3);
            }
            else
            {
                return outnumber;
            }
        }

        /// <summary>
        /// بازگردانید تبدیل شمار به عدد متنی
        /// </summary>
        /// <param name="_Number"></param>
        /// <returns></returns>
        public static string FormatMoneyAmount(double _Number)
        {
            // Unless decimal places are wanted, the value is rounded to a whole number before
            // anything else. Values beyond the long range overflow in this cast.
            if (ValdaLor.Code.Utils.DisplayData.FormatMoney >= 0)
                _Number = (long)Math.Round(_Number);

            long value;

            string r = "";

            // Tb is the rounding setting. Zero or more means round to a multiple of 10^Tb, and a
            // negative value means keep -Tb decimal places. It is read again here, apart from the
            // check above.
            int Tb = ValdaLor.Code.Utils.DisplayData.FormatMoney;
            // The sign is handled once, as a decoded prefix, and everything after this works on
            // the absolute value.
            if (_Number < 0)
            {
                _Number *= -1;
                r = Strings.StringTable.DecodeString(unchecked(-994267515 + -1483941098) ^ 1816831555);
            }
            if (Tb < 0)
            {
                value = (long)Math.Floor(_Number);
                // Scales the fractional part to an integer of up to -Tb digits. Example: 12.5 with
                // Tb = -2 gives value 12 and decimalValue = round(0.5 × 100) = 50.
                long decimalValue = (long)Math.Round(((_Number - Math.Floor(_Number)) * Math.Pow(10, Tb * -1)), 0);

                // Strips trailing zeros so the digit count drives the suffix below, turning 50
                // into 5 and raising Tb to -1. The decimalValue != 0 guard stops an endless loop
                // on a zero fraction.
                while (decimalValue % 10 == 0 && decimalValue != 0)
                {
                    decimalValue /= 10;
                    Tb++;
                }
                r = r + SpellOutNumber(value.ToString());
                if (decimalValue > 0)
                {
                    // Whole part, then a decoded connector, then the spelled fraction. A zero
                    // fraction adds nothing, so 12.0 spells only the whole part.
                    r = r + Strings.StringTable.DecodeString(unchecked(2136631616 + -969479547) ^ 1167227939) + SpellOutNumber(decimalValue.ToString());

                    // Picks a decoded suffix by the trimmed fraction's digit count, from one to
                    // five. A fraction with more digits gets no suffix.
                    switch (decimalValue.ToString().Length)
                    {
                        case 1: r = r + Strings.StringTable.DecodeString(1889313092 ^ 1889504946);
                            break;
                        case 2: r = r + Strings.StringTable.DecodeString(-399512616 ^ -399713318);
                            break;
                        case 3: r = r + Strings.StringTable.DecodeString(unchecked(585738238 - -902280689) ^ 1488088545);
                            break;
                        case 4: r = r + Strings.StringTable.DecodeString(-1213667299 ^ -1213474813);
                            break;
                        case 5: r = r + Strings.StringTable.DecodeString(1874250152 >> 4 ^ 116939950);
                            break;
                    }
                }
            }
            else
            {
                // Rounds to a multiple of 10^Tb. Math.Round without a MidpointRounding argument
                // rounds halves to even. With Tb = 2, 1234 gives 12.34 → 12 → 1200, 1250 gives
                // 12.5 → 12 → 1200, and 1350 gives 13.5 → 14 → 1400.
                value = (long)(Math.Round(_Number / Math.Pow(10, Tb), 0) *
                               Math.Pow(10, Tb));

                r = r + SpellOutNumber(value.ToString());
            }

            return r;
        }
    }
}

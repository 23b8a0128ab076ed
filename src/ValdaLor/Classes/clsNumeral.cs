/*
 * NovinPosResponse holds the fields of a parsed terminal reply and maps the response code to a
 * display message. Numeral provides static barcode helpers: encoding EAN-13 digits into glyph
 * strings for a barcode font, computing check digits, wrapping text for Code 128 and Code 39,
 * checking barcode text by type, and removing separators from formatted numbers.
 */
using System;
using System.Text.RegularExpressions;
using ValdaLor.Code;

namespace ValdaLor.Classes
{
    public struct NovinPosResponse
    {
        public bool Valid;
        public string TerminalId;
        public string Rnn;
        public string Stan;
        public string BatchNumber;
        public string Pan;
        public int ResponseType;
        public int ResponseCode;
        public string Time;

        /// <summary>
        /// Only codes 92, 1 and 99 have their own message; every other code, including the 0 left
        /// by a failed parse, gets the default text.
        /// </summary>
        public string ResponseText
        {
            get
            {
                switch (this.ResponseCode)
                {
                    case 92:
                        return "موجودی کافی نمی باشد";
                    case 1:
                        return "عدم پشتیبانی تراکنش";
                    case 99:
                        return "لغو تراکنش";
                    default:
                        return "بدون پاسخ";
                }
            }
        }
    }
    public class Numeral
    {
        /// <summary>
        /// The input is first normalised to 12 digits, and the check digit is appended. A 13-digit
        /// input keeps its first 12 digits, a 12-digit input becomes "0" plus its first 11, an
        /// 8-digit input becomes "00000" plus its first 7, and shorter inputs are left-padded with
        /// zeros. For example, "4006381333931" becomes "400638133393" with check digit 1 and
        /// encodes as "4AKGDSL*dddjdb*".
        /// </summary>
        public static string EAN13(string chaine)
        {
            string functionReturnValue;
            int c;
            int e;
            int f;
            string h;
            bool m;
            if (chaine.Length == 13)
            {
                chaine = chaine.Substring(0, 12);
            }
            else if (chaine.Length == 12)
            {
                chaine = "0" + chaine.Substring(0, 11);
            }
            else if (chaine.Length == 8)
            {
                chaine = "00000" + chaine.Substring(0, 7);
            }
            else if (chaine.Length < 12)
            {
                for (int n = 12 - chaine.Length, o = 0; o < n; o++)
                {
                    chaine = "0" + chaine;
                }
            }

            f = 0;
            h = "";

            c = 1;
            // Digits at odd indexes are weighted by 3 and digits at even indexes by 1. In the
            // example this gives 3 × 23 + 20 = 89, so the check digit is (10 − 9) % 10 = 1.
            for (; c < 12; c += 2)
                f += System.Convert.ToInt32(chaine.Substring(c, 1));
            f = 3 * f;

            c = 0;
            for (; c < 12; c += 2)
                f += System.Convert.ToInt32(chaine.Substring(c, 1));

            chaine = chaine + (10 - ((f) % 10)) % 10;

            h = chaine.Substring(0, 1) + (char)(65 + System.Convert.ToInt32(chaine.Substring(1, 1)));

            e = System.Convert.ToInt32(chaine.Substring(0, 1));

            // The first digit selects, for each of positions 2 to 6, whether the digit maps to
            // 'A'–'J' (m true) or to 'K'–'T'. With first digit 4, positions 3 and 4 use 'A'–'J',
            // and positions 2, 5 and 6 use 'K'–'T'.
            c = 2;
            for (; c <= 6; c++)
            {
                m = false;
                switch (c)
                {
                    case 2:
                        if (System.Convert.ToBoolean(e >= 0 && e <= 3))
                        {
                            m = true;
                        }

                        break;
                    case 3:
                        if (System.Convert.ToBoolean(e == 0 || e == 4 || e == 7 || e == 8))
                        {
                            m = true;
                        }

                        break;
                    case 4:
                        if (System.Convert.ToBoolean(e == 0 || e == 1 || e == 4 || e == 5 || e == 9))
                        {
                            m = true;
                        }

                        break;
                    case 5:
                        if (System.Convert.ToBoolean(e == 0 || e == 2 || e == 5 || e == 6 || e == 7))
                        {
                            m = true;
                        }

                        break;
                    case 6:
                        if (System.Convert.ToBoolean(e == 0 || e == 3 || e == 6 || e == 8 || e == 9))
                        {
                            m = true;
                        }

                        break;
                }

                if (m)
                {
                    h = h + (char)(65 + System.Convert.ToInt32(chaine.Substring(c, 1)));
                }
                else
                {
                    h = h + (char)(75 + System.Convert.ToInt32(chaine.Substring(c, 1)));
                }
            }

            h = h + "*";

            // The last six digits, including the check digit, map to 'a'–'j', and the result ends
            // with "*".
            c = 7;
            for (; c <= 12; c++)
                h = h + (char)(97 + System.Convert.ToInt32(chaine.Substring(c, 1)));

            h = h + "*";

            functionReturnValue = h;

            return functionReturnValue;
        }
        /// <summary>
        /// Types 0 and 1 accept digit-only text shorter than 14 characters; the pattern also
        /// matches an empty string. Types 2 to 5 defer to StringTools, and any other type returns
        /// false.
        /// </summary>
        public static bool BarcodeValid(int barcodeType, string barcode)
        {
            bool functionReturnValue;
            bool isValid = false;
            switch (barcodeType)
            {

                case 0:     //"EAN13"
                case 1:     //"UPC"
                    if (Regex.IsMatch(barcode, "^[0-9]*$") && barcode.Length < 14)
                    {
                        isValid = true;
                    }
                    else
                    {
                        isValid = false;
                    }
                    break;
                case 2:     //"CODE128A"
                case 3:     //"CODE128B"
                    if (StringTools.CodeASCII(barcode))
                    {
                        isValid = true;
                    }
                    else
                    {
                        isValid = false;
                    }
                    break;
                case 4:     //"CODE39E"
                case 5:     //"CODE39DE"
                    if (StringTools.Code39(barcode))
                    {
                        isValid = true;
                    }
                    else
                    {
                        isValid = false;
                    }
                    break;
            }
            functionReturnValue = isValid;
            return functionReturnValue;
        }
        /// <summary>
        /// Uses the same 1 and 3 weighting as EAN13 and returns the distance up to the next
        /// multiple of 10. For "400638133393", the sum is 89, so the result is 90 − 89 = 1. Input
        /// whose length is not 12 returns 0.
        /// </summary>
        public static int GetCheckSum(string eanCode)
        {
            int functionReturnValue;
            if (eanCode.Length != 12)
            {
                functionReturnValue = 0;
                return functionReturnValue;
            }

            double sum = 0;
            for (int i = 0; i < eanCode.Length; i++)
            {
                int j = System.Convert.ToInt32(eanCode[i].ToString());
                sum += i % 2 == 0 ? j : 3 * j;
            }
            functionReturnValue = Convert.ToInt32(Math.Ceiling(sum / 10) * 10 - sum);
            return functionReturnValue;
        }
        /// <summary>
        /// Each character's value is its code minus 32, and it is weighted by its position,
        /// starting from 104. For "A", the sum is 104 + 33 = 137, and 137 % 103 = 34. Since 34 is
        /// not above 94, the check character is 34 + 32 = 'B'. The result is char 204, the text,
        /// the check character and char 206.
        /// </summary>
        public static string Code128(string x)
        {
            string functionReturnValue;
            int i;
            int p;
            int s = 0;
            char[] t = new char[]{
            'Ã',
            'Ä',
            'Å',
            'Æ',
            'Ç',
            'È',
            'É',
            'Ê'
        };
            int[] u = new int[x.Length + 3];
            int v = x.Length;
            u[0] = 104;
            s = 104;
            i = 0;
            for (; i < v; i++)
            {
                u[i + 1] = x[i] - 32;
                p = i + 1;
                s = s + (p * u[i + 1]);
            }
            u[i + 1] = s % 103;
            u[i + 2] = 106;
            char w = Convert.ToChar(u[i + 1]);
            char z;
            // Check values above 94 are taken from table t at index value − 95; lower values are
            // shifted up by 32.
            if (w > ((char)94))
                z = t[w - ((char)95)];
            else
                z = (char)(w + 32);
            functionReturnValue = (char)204 + x + Convert.ToString(z) + Convert.ToString((char)206);
            return functionReturnValue;
        }
        public static string Code39(string barcode)
        {
            // Wraps the text in '*' characters.
            return (char)42 + barcode + (char)42;
        }
        /// <summary>
        /// Negative values are flipped to positive for formatting and negated again after parsing.
        /// Commas in the formatted text are removed before double.Parse.
        /// </summary>
        public static double ToNumberStringDouble(double value, bool money)
        {
            if (value >= 0)
                return double.Parse(Utils.ToNumberStringList(value, money).Replace(",", ""));
            value *= -1;
            return double.Parse(Utils.ToNumberStringList(value, money).Replace(",", ""))* -1;
        }
    }
}

/*
 * Static text helpers for numeric and barcode input. IsNumber decides whether loosely written text
 * such as "1,234/5-" counts as a number, and GetExcellNumber rewrites such text with a leading
 * minus and a dot as decimal point. The other helpers test character ranges, append a marker
 * character, join serial parts or reverse text.
 */
namespace ValdaLor.Classes
{
public class StringTools
{
    //رشته فقط شامل کاراکترهای اسکی استاندارد است یا خیر
    public static bool CodeASCII(string str)
    {
        for (int i = 0; i < str.Length; i++)
        {
            if (str[i] > 127)
                return false;
        }
        return true;
    }
    

    //رشته فقط شامل کاراکترهای بارکد سه نه و نه است یا خیر
    public static bool Code39(string str)
    {
        for (int i = 0; i < str.Length; i++)
        {
            char c = str[i];
            // Allowed characters are digits, upper-case A to Z, and - . space $ / + %; lower-case
            // letters fail, and an empty string passes.
            if ((c < '0' || c > '9') && (c < 'A' || c > 'Z') && (c != '-') && (c != '.') && (c != ' ') && (c != '$') && (c != '/') &&(c!='+')&& (c != '%'))
                return false;
        }

        return true;
    }

    //رشته فقط شامل کاراکترهای عدد است یا خیر
    public static bool IsNumber(string str)
    {
        if (string.IsNullOrEmpty(str))
            return false;

        // Without this check, these exact strings would pass the loop below even though they
        // contain no digit.
        if (str == "-" || str == "." || str == "/" || str == "-.")
            return false;
        
        if (str.Contains(" "))
            return false;

        if (str.Replace(">","").Trim()=="")
            return false;

        str = str.Trim();

        if (string.IsNullOrEmpty(str) || str.Length > 20)
            return false;

        int minusCount = 0;
        int slashCount = 0;
        int dotCount = 0;

        for (int i = 0; i < str.Length; i++)
        {
            char c = str[i];
            if (c  == '.')
            {
                dotCount++;
                if (dotCount > 1)
                    return false;
            }
            else if (c == '/')
            {
                slashCount++;
                if (slashCount > 1)
                    return false;
            }
            else if (c == '-')
            {
                // A minus may only be the first or last character, so "-5" and "5-" pass but "1-2"
                // fails.
                if (i > 0 && i < str.Length - 1)
                    return false;

                minusCount++;
                if (minusCount > 1)
                    return false;
            }
            else if (c < '0' || c > '9')
            {
                // Persian digits ۰ to ۹ count as digits, and commas may appear any number of
                // times.
                if (c < '۰' || c > '۹')
                {
                    if (c != ',')
                        return false;
                }
            }
        }

        return true;
    }  

    
    //گرفتن عدد ظاهر شده در اکسل
    public static string GetExcellNumber(string str)
    {
        // The builder's maximum capacity is 20, so an untrimmed input longer than 20 throws
        // ArgumentOutOfRangeException here. This matches IsNumber's 20-character limit.
        System.Text.StringBuilder sb = new System.Text.StringBuilder(str.Length,20);
        sb.Append(PersianCalendarUtils.PersianDateConverter.ToLatinDigits(str.Trim()));
        // A trailing minus moves to the front, e.g. "12-" becomes "-12".
        if (sb.Length > 0 && sb[sb.Length - 1] == '-')
        {
            sb.Remove(sb.Length - 1, 1);
            sb.Insert(0, '-');
        }

        // Commas are dropped and a slash becomes the decimal point, e.g. "1,234/5" becomes
        // "1234.5".
        sb.Replace(",", "").Replace('/', '.');
        return sb.ToString();
    }

    // Add hidden char
    const char HiddenChar = '\u001F';

    public static string HiddenCharText()
    {
        return HiddenChar.ToString();
    }    

    public static string AddHiddenChar(string str)
    {
        if (string.IsNullOrEmpty(str))
            return "";

        if (str.Length > 1 && str[1] == '\0')
            return "";


        return str + HiddenCharText();
    }

    // گرفتن مجموع سریال و سری برای انتقال به صورت حسابدایر
    public static string GetShenasnamehSerial(string serialNumber, string seriNumber ,string seriText)
    {
        if (seriNumber == "" && seriText == "")
            return serialNumber;

        if (serialNumber == "")
            return (seriNumber + " " + seriText).Trim(); 
    
        // Parts are joined with single spaces and only the ends are trimmed, so ("123", "", "X")
        // gives "123  X" with two inner spaces.
        return (serialNumber+" "+ seriNumber + " " + seriText).Trim();
    }

    // رشته انگلیسی سالم است یا خیر
    public static bool IsEnglishString(string str)
    {

        foreach (char c in str)
        {
            // The limit is 255 rather than CodeASCII's 127, so Latin-1 letters such as é pass.
            if (c > 255)
                return false;
        }

        return true;
    }

    //رشته وارون
    public static string Reverse(string s)
    {
        char[] charArray = s.ToCharArray();
        System.Array.Reverse(charArray);
        return new string(charArray);
    }
    
}
}

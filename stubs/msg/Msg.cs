// Stand-in for a hidden string resource of the protected build, which is not part of the
// source. Like Strings.StringTable it gives a neutral placeholder made from the key alone
// ("m" and the number as eight hex digits), never plain text.

namespace msg.Tiket
{
    public static class Msg
    {
        public static string STR_46
        {
            get { return "m" + 46.ToString("x8"); }
        }
    }
}

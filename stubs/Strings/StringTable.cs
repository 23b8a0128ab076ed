// Stand-in for the protected build's string table, which is not part of the source.
// It decodes nothing: every key gives a neutral placeholder made from the key alone
// ("s" and the key as eight hex digits), distinct per key and never plain text, so
// names, file names and dictionary keys built from it stay distinct.

namespace Strings
{
    public static class StringTable
    {
        public static string DecodeString(int key)
        {
            return "s" + unchecked((uint)key).ToString("x8");
        }
    }
}

using static ValdaLor.Code.Utils;

namespace ValdaLor.Classes
{
    public class Language
    {
        /// <summary>
        /// The texts are not part of the source, so each key gives itself.
        /// </summary>
        public static string GetString(string key)
        {
            return key;
        }
    }
}

/*
 * Reports whether any installed font family name contains the given text, so partial names also
 * match.
 */
using System.Drawing.Text;
using System.Linq;

namespace ValdaLor.Classes
{
    public class FontHelper
    {

        /// <summary>
        /// بررسي فونت
        /// </summary>
        public static bool HasFont(string fontName)
        {
            return new InstalledFontCollection().Families.Any(f => f.Name.Contains(fontName));
        }
    }
}

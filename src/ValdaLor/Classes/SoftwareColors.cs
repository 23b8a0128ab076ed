/*
 * Holds one named color, a light purple made from red 230, green 220 and blue 245.
 */
using System.Drawing;

namespace ValdaLor.Classes
{
    public static class SoftwareColors
    {
        public static Color LightPurple = Color.FromArgb(230, 220, 245);
    }
}

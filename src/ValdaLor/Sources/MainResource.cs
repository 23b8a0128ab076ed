// The font files that the program's resources carried (B Yekan, B Yekan in English digits,
// B Koodak) are not part of the source. Each property gives an empty file, so
// Utils.InitSoftwareFonts writes empty .ttf files, the font collections stay without families,
// and Utils.GetSoftwareFont falls back to its system font. A real font file put in the data
// folder under the same name is used instead.
namespace ValdaLor.Sources
{
    public static class MainResource
    {
        public static byte[] B_Yekan
        {
            get { return new byte[0]; }
        }

        public static byte[] B_Yekan_En
        {
            get { return new byte[0]; }
        }

        public static byte[] B_Koodak
        {
            get { return new byte[0]; }
        }
    }
}

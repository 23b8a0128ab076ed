/*
 * Releases the designer components with the form, and turns a sort caption into the name of the
 * column to order by. MapSortTextToField walks an if/else chain, comparing the caption with
 * decoded texts and returning the field paired with the first match. A caption that matches
 * nothing yields an empty string, as do the two captions tied to an empty field. The last branch
 * compares against the current tax caption instead of a fixed decoded text.
 */
using System.Windows.Forms;
using ValdaLor.Forms;

namespace EasyAsset.Factor
{
    public partial class FactorListForm
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Components are freed only on an explicit dispose; on the finalizer path (disposing
            // false) managed objects are left alone, while the base class is told in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private string MapSortTextToField(string sortText)
        {
            string fieldName = "";
            // Captions are compared with string ==, an exact ordinal match, and the branches are
            // tried top to bottom, so the first equal text decides the field.
            if (sortText == Strings.StringTable.DecodeString(unchecked(-51370709 + 551176686) ^ 499893977))
            {
                fieldName = Strings.StringTable.DecodeString(1938386198 ^ 1937877498);
            }
            else if (sortText == Strings.StringTable.DecodeString(-2063578126 ^ -1732068669 ^ 499141705))
            {
                fieldName = Strings.StringTable.DecodeString(~-384261936 ^ 384808939);
            }
            else if (sortText == Strings.StringTable.DecodeString(unchecked(13206268 + 1402590479) ^ 1416358051)
                || sortText == Strings.StringTable.DecodeString(~-1282548979 ^ 1282556056))
            {
                // Two different captions reach this branch, so both sort by the same field.
                fieldName = Strings.StringTable.DecodeString(unchecked(-938734202 + 1162224) ^ -937658340);
            }
            else if (sortText == Strings.StringTable.DecodeString(~-637625197 ^ 637626332))
            {
                fieldName = Strings.StringTable.DecodeString(137152807 ^ 136580469);
            }
            else if (sortText == Strings.StringTable.DecodeString(unchecked(727012082 + 441164427) ^ 1168460989))
            {
                fieldName = Strings.StringTable.DecodeString(1459599135 ^ 1839768729 ^ 995317850);
            }
            else if (sortText == Strings.StringTable.DecodeString(unchecked(699668087 + -581247348) ^ 118246271))
            {
                fieldName = Strings.StringTable.DecodeString(unchecked(-(-1972509237)) ^ 1972785611);
            }
            else if (sortText == Strings.StringTable.DecodeString(1579497810 ^ 1579648596))
            {
                fieldName = Strings.StringTable.DecodeString(-1914266493 ^ -1914515291);
            }
            else if (sortText == Strings.StringTable.DecodeString(289490046 ^ 289734056))
            {
                fieldName = Strings.StringTable.DecodeString(~-1282548979 ^ 1283116050);
            }
            else if (sortText == Strings.StringTable.DecodeString(unchecked(-(1965180882)) ^ -1965195018))
            {
                fieldName = Strings.StringTable.DecodeString(-1570727199 ^ -1570218357);
            }
            else if (sortText == Strings.StringTable.DecodeString(30674122 ^ 758958238 ^ 753697616))
            {
                fieldName = Strings.StringTable.DecodeString(1453859353 ^ 1453385363);
            }
            else if (sortText == Strings.StringTable.DecodeString(unchecked(-(-1972509237)) ^ 1972872159))
            {
                fieldName = Strings.StringTable.DecodeString(~943498640 ^ -942956849);
            }
            else if (sortText == Strings.StringTable.DecodeString(-1134397713 ^ -1134309859))
            {
                fieldName = Strings.StringTable.DecodeString(unchecked(-545646621 - 1229049632) ^ -1775198155);
            }
            else if (sortText == Strings.StringTable.DecodeString(-171134637 >> 4 ^ -11270115)
                || sortText == Strings.StringTable.DecodeString(-332239393 << 6 ^ 211733096))
            {
                // These two captions give an empty field name, which the caller cannot tell apart
                // from an unmatched caption.
                fieldName = "";
            }
            else if (sortText == Strings.StringTable.DecodeString(819603054 << 1 ^ 1639745638))
            {
                fieldName = Strings.StringTable.DecodeString(352834307 ^ 353319437);
            }
            else
            {
                // The tax caption is read from DisplayData at each call, so the match follows
                // whatever text it holds then; here it is joined with a decoded suffix.
                if (sortText == ValdaLor.Code.Utils.DisplayData.TaxText + Strings.StringTable.DecodeString(1106517094 ^ 1107089592))
                {
                    fieldName = Strings.StringTable.DecodeString(unchecked(-839252993 + 350686745) ^ -488284610);
                }
                // This is a separate if, not an else branch, so it is tested even after the
                // previous one matched, and its assignment would then replace that result.
                if (sortText == ValdaLor.Code.Utils.DisplayData.TaxText)
                {
                    fieldName = Strings.StringTable.DecodeString(-341752350 ^ -341212824);
                }
            }
            return fieldName;

        }
    }
}

/*
 * Builds one printable text document of barcode labels from a table: fields holds the column
 * names, and each string array in rows holds one label's values by the same index. Every fragment
 * of fixed text comes from StringTable.DecodeString. Style and font setup come from the
 * ReceiptPrinter base helpers, and the logo size comes from Utils.DisplayData. Rows are grouped
 * perGroup at a time: an opening fragment is written before the first row of a group and a closing
 * fragment after its last row. Each non-empty value becomes a barcode cell, a logo cell or a plain
 * text cell, depending on its field name.
 */
using AssetManager.Setup;
using ValdaLor.Classes;
using ValdaLor.Code;
using PersianCalendarUtils;
using ReceiptPrinting;
using Strings;
using System.Collections.Generic;
using System.Drawing;
using System.Text;

namespace BarcodeLabels
{
    /// <summary>
    /// All members are static, so the class holds no state between calls; deriving from
    /// ReceiptPrinter gives it access to the shared style builders and DescribeFontWithCounts.
    /// </summary>
    internal class BarcodeLabelBuilder : ReceiptPrinter
    {
        /// <summary>
        /// Builds the caption text that both label builders put beside every barcode cell, by
        /// joining a part chosen by barcode type with a part chosen by type group and size.
        /// </summary>
        private static string GetBarcodeCaption(int barcodeType, int barcodeSize)
        {
            string typeText = "";
            // Types 0 to 5 each select their own decoded text; any other type leaves typeText
            // empty.
            switch (barcodeType)
            {
                case 0:
                    typeText = StringTable.DecodeString(560960591 << 4 ^ 385556194);
                    break;
                case 1:
                    typeText = StringTable.DecodeString(unchecked(682772262 - -1880977524) ^ -1731334902);
                    break;
                case 2:
                    typeText = StringTable.DecodeString(unchecked(-(-1942761455)) ^ 1942910237);
                    break;
                case 3:
                    typeText = StringTable.DecodeString(-2005005037 << 6 ^ 528555938);
                    break;
                case 4:
                    typeText = StringTable.DecodeString(unchecked(2062025080 - -809349347) ^ -1423447673);
                    break;
                case 5:
                    typeText = StringTable.DecodeString(337340639 >> 5 ^ 10651404);
                    break;
            }
            string sizeText = "";
            // This switch also keys on barcodeType, not barcodeSize, so types share size texts in
            // pairs (2 with 3, 4 with 5), while types 0 and 1 each have their own set. For
            // example, type 3 with size 1 uses the type-3 text from the first switch plus the
            // size-1 text of the 2/3 group.
            switch (barcodeType)
            {
                case 0:
                    if (barcodeSize == 0)
                    {
                        sizeText = StringTable.DecodeString(262291357 ^ 262169439);
                    }
                    else if (barcodeSize == 1)
                    {
                        sizeText = StringTable.DecodeString(-583195304 ^ -583042640);
                    }
                    else if (barcodeSize == 2)
                    {
                        sizeText = StringTable.DecodeString(-261490813 ^ -261379443);
                    }
                    break;
                case 1:
                    if (barcodeSize == 0)
                    {
                        sizeText = StringTable.DecodeString(173215339 ^ 173101917);
                    }
                    else if (barcodeSize == 1)
                    {
                        sizeText = StringTable.DecodeString(unchecked(-180155458 - -1839194641) ^ 1658892435);
                    }
                    else if (barcodeSize == 2)
                    {
                        sizeText = StringTable.DecodeString(-1690723218 ^ -1690582548);
                    }
                    break;
                case 2:
                case 3:
                    if (barcodeSize == 0)
                    {
                        sizeText = StringTable.DecodeString(312966088 ^ 312813152);
                    }
                    else if (barcodeSize == 1)
                    {
                        sizeText = StringTable.DecodeString(-2040180474 >> 6 ^ -31733622);
                    }
                    else if (barcodeSize == 2)
                    {
                        sizeText = StringTable.DecodeString(473641298 << 5 ^ -2023459198);
                    }
                    break;
                case 4:
                case 5:
                    if (barcodeSize == 0)
                    {
                        sizeText = StringTable.DecodeString(-579774131 ^ -579664711);
                    }
                    else if (barcodeSize == 1)
                    {
                        sizeText = StringTable.DecodeString(unchecked(2062025080 - -809349347) ^ -1423446163);
                    }
                    else if (barcodeSize == 2)
                    {
                        sizeText = StringTable.DecodeString(unchecked(-51370709 + 551176686) ^ 499659479);
                    }
                    break;
            }
            // A type outside 0 to 5 yields an empty string, and a size outside 0 to 2 adds nothing
            // to the type text.
            return typeText + sizeText;
        }

        /// <summary>
        /// Each row must hold at least fields.Count values, because row[i] is read for every field
        /// index; extra values beyond that are ignored. headerMode, firstCount and secondCount are
        /// only passed on to DescribeFontWithCounts and to the header choice below.
        /// </summary>
        public static string BuildDocumentLabels(List<string> fields, List<string[]> rows, bool isA4, bool showCaptions, int perGroup, int barcodeType, int barcodeSize, int headerMode, int firstCount, int secondCount)
        {
            string text = GetBarcodeCaption(barcodeType, barcodeSize);
            DisplayInfo displayData = Utils.DisplayData;
            string extraStyle;
            Font[] array;
            StringBuilder stringBuilder = new StringBuilder();
            // BuildTableStyles returns the leading fragment and fills the font array; element 4 is
            // read for every row, so the array must hold at least five fonts.
            stringBuilder.Append(ReceiptPrinter.BuildTableStyles(isA4, out array, out extraStyle));
            // The logo size follows the page format: the A4 setting when isA4 is set, otherwise
            // the A5 setting.
            string logoSize = displayData.LogoSizeA4;
            if (!isA4)
            {
                logoSize = displayData.LogoSizeA5;
            }
            string headerClass = StringTable.DecodeString(732496814 ^ 1577874985 ^ 1973889949);
            // Any nonzero headerMode drops the decoded header text, so only the two surrounding
            // fragments are written.
            if (headerMode != 0)
            {
                headerClass = "";
            }
            stringBuilder.Append(StringTable.DecodeString(1897361388 ^ 1897214422) + headerClass + StringTable.DecodeString(-1866401310 ^ -1866291346));
            // num counts the rows written into the current group, and flag records whether that
            // group's opening fragment has been written; together they pair every opening with
            // exactly one closing.
            int num = 0;
            bool flag = false;
            foreach (string[] row in rows)
            {
                // A group opens only while it is not yet open. With perGroup zero or negative, num
                // < perGroup is false from the start, so no opening or closing fragment is ever
                // written and the rows follow one another directly.
                if (num < perGroup && !flag)
                {
                    stringBuilder.Append(StringTable.DecodeString(593800358 ^ 593758612));
                    flag = true;
                }
                stringBuilder.Append(StringTable.DecodeString(1938386198 ^ 1938502170));
                // Every row gets a font description built from the fifth font and the count
                // arguments, before any of its cells are written.
                stringBuilder.Append(StringTable.DecodeString(579874084 ^ 580022968) + ReceiptPrinter.DescribeFontWithCounts(array[4], headerMode, firstCount, secondCount) + StringTable.DecodeString(-192258647 ^ -192413111));
                for (int i = 0; i < fields.Count; i++)
                {
                    // An empty value produces no cell at all, not even a caption, so labels with
                    // missing data are shorter.
                    if (row[i] != "")
                    {
                        // The field name, after ConvertDisplayNumber, is compared with two decoded
                        // names; either one marks the column as a barcode column.
                        if (PersianDateConverter.ConvertDisplayNumber(fields[i]) == StringTable.DecodeString(1157187321 ^ 1157306641) || PersianDateConverter.ConvertDisplayNumber(fields[i]) == StringTable.DecodeString(95996887 ^ -978285244 ^ -1073079955))
                        {
                            // A value that Numeral.BarcodeValid rejects for the chosen type is
                            // dropped silently, and that label gets no barcode cell.
                            if (Numeral.BarcodeValid(barcodeType, row[i]))
                            {
                                string text2 = row[i];
                                // Types 0 and 1 use EAN13, 2 and 3 use Code128, and 4 and 5 use
                                // Code39; any other type leaves the raw value unencoded.
                                switch (barcodeType)
                                {
                                    case 0:
                                    case 1:
                                        text2 = Numeral.EAN13(text2);
                                        break;
                                    case 2:
                                    case 3:
                                        text2 = Numeral.Code128(text2);
                                        break;
                                    case 4:
                                    case 5:
                                        text2 = Numeral.Code39(text2);
                                        break;
                                }
                                string text3 = "";
                                if (showCaptions)
                                {
                                    text3 = StringTable.DecodeString(-261006555 ^ -260883655);
                                }
                                stringBuilder.Append(StringTable.DecodeString(~-637625197 ^ 637650526));
                                // The optional caption fragment, the type and size caption from
                                // GetBarcodeCaption, and the encoded value are written into one
                                // cell in that order.
                                stringBuilder.Append(StringTable.DecodeString(-1716330617 ^ -1716356423) + text3 + StringTable.DecodeString(1874250152 >> 4 ^ 116984992) + text + StringTable.DecodeString(491680501 >> 1 ^ 245717272) + text2 + StringTable.DecodeString(1459599135 ^ 1839768729 ^ 995604352));
                                stringBuilder.Append(StringTable.DecodeString(-171134637 >> 4 ^ -10719649));
                            }
                        }
                        else if (PersianDateConverter.ConvertDisplayNumber(fields[i]) == StringTable.DecodeString(1914569522 ^ 1914463144))
                        {
                            // A third decoded field name marks a logo column; the row's own value
                            // is only checked for being non-empty and is not written.
                            string text4 = "";
                            if (showCaptions)
                            {
                                text4 = StringTable.DecodeString(~422466134 ^ -422326859);
                            }
                            stringBuilder.Append(StringTable.DecodeString(-626830689 ^ -626788435));
                            // The logo cell is built from the format-dependent logoSize and
                            // AppSettings.AppDirectory, so every logo cell in the document has the
                            // same size.
                            stringBuilder.Append(StringTable.DecodeString(~-1828856363 ^ 1828882196) + text4 + StringTable.DecodeString(76456819 >> 5 ^ 2495933) + logoSize + StringTable.DecodeString(-1131156318 ^ -1131197908) + AppSettings.AppDirectory + StringTable.DecodeString(-2063578126 ^ -1732068669 ^ 499276149));
                            stringBuilder.Append(StringTable.DecodeString(-901723481 ^ -1102574671 ^ 1946707036));
                        }
                        else
                        {
                            // Every other column becomes a text cell. With showCaptions set, the
                            // field name is written as a caption in front of the value.
                            stringBuilder.Append(StringTable.DecodeString(1938386198 ^ 1938409508));
                            if (showCaptions)
                            {
                                stringBuilder.Append(StringTable.DecodeString(-579774131 ^ -579732459) + PersianDateConverter.ConvertDisplayNumber(fields[i]) + StringTable.DecodeString(unchecked(-180155458 - -1839194641) ^ 1658997193));
                            }
                            // The value goes through ConvertDisplayNumber before it is written,
                            // like the field name in the caption.
                            stringBuilder.Append(StringTable.DecodeString(unchecked(-281949869 - -130952267) ^ -151039802) + PersianDateConverter.ConvertDisplayNumber(row[i]) + StringTable.DecodeString(-192258647 ^ -192218705));
                            stringBuilder.Append(StringTable.DecodeString(1009080496 >> 6 ^ 15740968));
                        }
                    }
                }
                stringBuilder.Append(StringTable.DecodeString(-1866401310 ^ -1866441594));
                stringBuilder.Append(StringTable.DecodeString(unchecked(317989594 + -1406599977) ^ -1088570441));
                // For example, with perGroup 3 and seven rows, groups open before rows 1, 4 and 7
                // and close here after rows 3 and 6, and the counter starts again from zero.
                num++;
                if (num == perGroup)
                {
                    stringBuilder.Append(StringTable.DecodeString(1459599135 ^ 1839768729 ^ 995604172));
                    num = 0;
                    flag = false;
                }
            }
            // A last group with fewer than perGroup rows is still open here; in the example above,
            // row 7 is closed by this step.
            if (flag)
            {
                stringBuilder.Append(StringTable.DecodeString(1453859353 ^ 1453885267));
            }
            // The closing fragments after the loop are written even when rows is empty, so an
            // empty table still yields the opening and closing text with no groups.
            stringBuilder.Append(StringTable.DecodeString(-1866401310 ^ -1866441594));
            stringBuilder.Append(StringTable.DecodeString(unchecked(585738238 - -902280689) ^ 1488051905));
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Works the same way as BuildDocumentLabels but has no page-format choice: styles come
        /// from BuildHeaderStyles and the logo uses the LogoSizeFish setting. The same
        /// preconditions apply: each row needs at least fields.Count values, and the font array
        /// needs at least five entries.
        /// </summary>
        public static string BuildReceiptLabels(List<string> fields, List<string[]> rows, bool showCaptions, int perGroup, int barcodeType, int barcodeSize, int headerMode, int firstCount, int secondCount)
        {
            string text = GetBarcodeCaption(barcodeType, barcodeSize);
            DisplayInfo displayData = Utils.DisplayData;
            string extraStyle;
            Font[] array;
            StringBuilder stringBuilder = new StringBuilder();
            // BuildHeaderStyles takes no format flag, so this output has one layout whatever page
            // size is used elsewhere.
            stringBuilder.Append(ReceiptPrinter.BuildHeaderStyles(out array, out extraStyle));
            // One logo size for all logo cells in this output, independent of the A4 and A5
            // settings.
            string logoSizeFish = displayData.LogoSizeFish;
            string text2 = StringTable.DecodeString(84961653 ^ 85079919);
            // As in BuildDocumentLabels, a nonzero headerMode blanks the decoded header text.
            if (headerMode != 0)
            {
                text2 = "";
            }
            stringBuilder.Append(StringTable.DecodeString(132748262 ^ 132894172) + text2 + StringTable.DecodeString(-1881702989 ^ -1881857217));
            // Same grouping state as BuildDocumentLabels: perGroup rows per group, with a partial
            // last group closed after the loop.
            int num = 0;
            bool flag = false;
            foreach (string[] row in rows)
            {
                if (num < perGroup && !flag)
                {
                    stringBuilder.Append(StringTable.DecodeString(unchecked(-(-403850366)) ^ 403890508));
                    flag = true;
                }
                stringBuilder.Append(StringTable.DecodeString(-551701637 ^ -789569175 ^ 267373854));
                stringBuilder.Append(StringTable.DecodeString(-659741945 ^ -659587941) + ReceiptPrinter.DescribeFontWithCounts(array[4], headerMode, firstCount, secondCount) + StringTable.DecodeString(173215339 ^ 173255309));
                // Cells are written in field order, and empty values are skipped without leaving a
                // gap marker.
                for (int i = 0; i < fields.Count; i++)
                {
                    if (row[i] != "")
                    {
                        if (PersianDateConverter.ConvertDisplayNumber(fields[i]) == StringTable.DecodeString(-332239393 << 6 ^ 211363880) || PersianDateConverter.ConvertDisplayNumber(fields[i]) == StringTable.DecodeString(-1171746805 ^ -1171599371))
                        {
                            // Invalid barcode values are dropped here too, so a row can end up
                            // with only its font description and its other cells.
                            if (Numeral.BarcodeValid(barcodeType, row[i]))
                            {
                                string text3 = row[i];
                                // Same type-to-encoder mapping as BuildDocumentLabels: EAN13,
                                // Code128 or Code39 by pairs of types.
                                switch (barcodeType)
                                {
                                    case 0:
                                    case 1:
                                        text3 = Numeral.EAN13(text3);
                                        break;
                                    case 2:
                                    case 3:
                                        text3 = Numeral.Code128(text3);
                                        break;
                                    case 4:
                                    case 5:
                                        text3 = Numeral.Code39(text3);
                                        break;
                                }
                                string text4 = "";
                                if (showCaptions)
                                {
                                    text4 = StringTable.DecodeString(-192258647 ^ -192397899);
                                }
                                stringBuilder.Append(StringTable.DecodeString(-160822471 ^ -160780789));
                                stringBuilder.Append(StringTable.DecodeString(518325835 ^ -1933334378 ^ -1843000349) + text4 + StringTable.DecodeString(-1094386370 ^ -1094279932) + text + StringTable.DecodeString(1157187321 ^ 1157310107) + text3 + StringTable.DecodeString(unchecked(1387273218 + -1884171754) ^ -496940514));
                                stringBuilder.Append(StringTable.DecodeString(-1016157032 ^ -1016198702));
                            }
                        }
                        else if (PersianDateConverter.ConvertDisplayNumber(fields[i]) == StringTable.DecodeString(-549369530 ^ -549246500))
                        {
                            string text5 = "";
                            if (showCaptions)
                            {
                                text5 = StringTable.DecodeString(~943498640 ^ -943637901);
                            }
                            stringBuilder.Append(StringTable.DecodeString(-489308932 ^ -489350706));
                            // The logo cell combines the optional caption, LogoSizeFish and the
                            // application directory.
                            stringBuilder.Append(StringTable.DecodeString(-901723481 ^ -1102574671 ^ 1946706984) + text5 + StringTable.DecodeString(-1121858985 ^ -1121735951) + logoSizeFish + StringTable.DecodeString(1111396599 ^ 1111373433) + AppSettings.AppDirectory + StringTable.DecodeString(289490046 ^ 289532986));
                            stringBuilder.Append(StringTable.DecodeString(unchecked(-(1965180882)) ^ -1965220508));
                        }
                        else
                        {
                            stringBuilder.Append(StringTable.DecodeString(unchecked(-(-403850366)) ^ 403890508));
                            if (showCaptions)
                            {
                                stringBuilder.Append(StringTable.DecodeString(-332239393 << 6 ^ 211538584) + PersianDateConverter.ConvertDisplayNumber(fields[i]) + StringTable.DecodeString(-171134637 >> 4 ^ -10719469));
                            }
                            // Text values go through ConvertDisplayNumber before they are written,
                            // as in BuildDocumentLabels.
                            stringBuilder.Append(StringTable.DecodeString(289490046 ^ 289530150) + PersianDateConverter.ConvertDisplayNumber(row[i]) + StringTable.DecodeString(466087154 << 5 ^ 2029861446));
                            stringBuilder.Append(StringTable.DecodeString(-515668498 ^ -515694428));
                        }
                    }
                }
                stringBuilder.Append(StringTable.DecodeString(-551701637 ^ -789569175 ^ 267204470));
                stringBuilder.Append(StringTable.DecodeString(unchecked(-(-403850366)) ^ 403890296));
                num++;
                // A full group is closed and the counter reset, so the next row opens a new group.
                if (num == perGroup)
                {
                    stringBuilder.Append(StringTable.DecodeString(-192258647 ^ -192218909));
                    num = 0;
                    flag = false;
                }
            }
            // Closes a final group that holds fewer than perGroup rows.
            if (flag)
            {
                stringBuilder.Append(StringTable.DecodeString(1914569522 ^ 1914611320));
            }
            // The trailing fragments end the document after all groups, whether or not any rows
            // were written.
            stringBuilder.Append(StringTable.DecodeString(-901723481 ^ -1102574671 ^ 1946707058));
            stringBuilder.Append(StringTable.DecodeString(-949906021 ^ -949938507));
            return stringBuilder.ToString();
        }
    }
}

/*
 * Builds a printable receipt as one string by joining fixed fragments from Strings.StringTable
 * with caller-supplied labels and values and with settings read from Utils.DisplayData. Each
 * public builder first asks the ReceiptPrinter base for a page header, which also returns a font
 * array and a page style string that later steps reuse. Rows are then added through the two
 * private row helpers, followed by description, signature and contact blocks. BuildReceiptText
 * puts two pairs on a row and ends with a watermark; BuildReceiptWithDate puts one pair on a row
 * and can add the current time, the date and a footer. Both read labels and values at indexes 0 to
 * 6, so each list needs at least seven entries.
 */
using ValdaLor.Code;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;

namespace ReceiptPrinting2 {
    /// <summary>
    /// Holds only static builders; inheriting from ReceiptPrinting.ReceiptPrinter lets them call
    /// the header, font, description and watermark helpers without qualification.
    /// </summary>
    internal class ReceiptFormatter : ReceiptPrinting.ReceiptPrinter {
      
        /// <summary>
        /// Returns the text for one row holding up to two label/value cells, or an empty string. A
        /// cell counts only when its value is non-empty and its mode is 2. When both cells count,
        /// the first branch writes them together; otherwise whichever single cell counts is written
        /// alone. Example: firstValue "" with secondValue "5" and secondMode 2 fails the first two
        /// tests and emits only the second cell. Labels pass through ConvertDisplayNumber and then
        /// ApplyFont, while values are only number-converted.
        /// </summary>
        private static string BuildDoubleRow(Font font, string firstLabel, string firstValue, int firstMode, string secondLabel, string secondValue, int secondMode)
        {
            string html = "";
            // All four conditions must hold. If only the second cell fails, for example because
            // secondMode is 0, the first cell still appears alone through the next branch.
            if (firstValue != "" && secondValue != "" && firstMode == 2 && secondMode == 2)
            {
                html += Strings.StringTable.DecodeString(-398828429 ^ -398788287);
                html = html + Strings.StringTable.DecodeString(-579774131 ^ -579732459) + ReceiptPrinting.ReceiptPrinter.ApplyFont(font, PersianCalendarUtils.PersianDateConverter.ConvertDisplayNumber(firstLabel)) + Strings.StringTable.DecodeString(~-1828856363 ^ 1828881964);
                html = html + Strings.StringTable.DecodeString(1528483028 << 6 ^ -961310632) + PersianCalendarUtils.PersianDateConverter.ConvertDisplayNumber(firstValue) + Strings.StringTable.DecodeString(337340639 >> 5 ^ 10518336);
                html = html + Strings.StringTable.DecodeString(-626830689 ^ -626788409) + ReceiptPrinting.ReceiptPrinter.ApplyFont(font, PersianCalendarUtils.PersianDateConverter.ConvertDisplayNumber(secondLabel)) + Strings.StringTable.DecodeString(1792294601 >> 1 ^ 896187234);
                html = html + Strings.StringTable.DecodeString(-551701637 ^ -789569175 ^ 267204426) + PersianCalendarUtils.PersianDateConverter.ConvertDisplayNumber(secondValue) + Strings.StringTable.DecodeString(337340639 >> 5 ^ 10518336);
                html += Strings.StringTable.DecodeString(-1094386370 ^ -1094428556);
            }
            else if (firstValue != "" && firstMode == 2)
            {
                html += Strings.StringTable.DecodeString(-626830689 ^ -626788435);
                html = html + Strings.StringTable.DecodeString(1124414456 ^ 1124439712) + ReceiptPrinting.ReceiptPrinter.ApplyFont(font, PersianCalendarUtils.PersianDateConverter.ConvertDisplayNumber(firstLabel)) + Strings.StringTable.DecodeString(-579774131 ^ -579732149);
                html = html + Strings.StringTable.DecodeString(unchecked(891197300 - -508908641) ^ 1399933885) + PersianCalendarUtils.PersianDateConverter.ConvertDisplayNumber(firstValue) + Strings.StringTable.DecodeString(1434207715 ^ 1434247653);
                html += Strings.StringTable.DecodeString(337340639 >> 5 ^ 10518028);
            }
            else if (secondValue != "" && secondMode == 2)
            {
                html += Strings.StringTable.DecodeString(unchecked(891197300 - -508908641) ^ 1400065767);
                html = html + Strings.StringTable.DecodeString(unchecked(1387273218 + -1884171754) ^ -496940224) + ReceiptPrinting.ReceiptPrinter.ApplyFont(font, PersianCalendarUtils.PersianDateConverter.ConvertDisplayNumber(secondLabel)) + Strings.StringTable.DecodeString(352834307 ^ 352810757);
                html = html + Strings.StringTable.DecodeString(unchecked(1288174194 - -1076671219) ^ -1930031859) + PersianCalendarUtils.PersianDateConverter.ConvertDisplayNumber(secondValue) + Strings.StringTable.DecodeString(137152807 ^ 137129249);
                html += Strings.StringTable.DecodeString(473641298 << 5 ^ -2023321846);
            }
            // When neither cell counts, this is still "", so the caller appends nothing and no
            // empty row appears.
            return html;
        }
        /// <summary>
        /// Single-cell counterpart of BuildDoubleRow. Any mode other than 2 returns "" before the
        /// value is examined, and an empty value also yields "", so a hidden or blank field adds no
        /// line.
        /// </summary>
        private static string BuildSingleRow(Font font, string label, string value, int mode)
        {
            if (mode != 2)
            {
                return "";
            }
            string html = "";
            if (value != "")
            {
                html += Strings.StringTable.DecodeString(-272044897 ^ -2061177773 ^ 1793893886);
                html = html + Strings.StringTable.DecodeString(791183004 ^ 791206852) + ReceiptPrinting.ReceiptPrinter.ApplyFont(font, PersianCalendarUtils.PersianDateConverter.ConvertDisplayNumber(label)) + Strings.StringTable.DecodeString(1459599135 ^ 1839768729 ^ 995604352);
                html = html + Strings.StringTable.DecodeString(-1121858985 ^ -1121882353) + PersianCalendarUtils.PersianDateConverter.ConvertDisplayNumber(value) + Strings.StringTable.DecodeString(169608767 ^ 169648697);
                html += Strings.StringTable.DecodeString(-1294557033 ^ -1294596643);
            }
            return html;
        }
      
        /// <summary>
        /// Two-column variant. BuildPageHeader receives headerOption and fills fonts and pageStyle
        /// through out parameters. fonts[3] styles the title, labels and signature names, fonts[1]
        /// the phone text, fonts[2] the address, and fonts[4] is only passed to DescribeFont.
        /// pageStyle is used only by BuildWatermark at the end.
        /// </summary>
        public static string BuildReceiptText(string title, bool headerOption, List<string> labels, List<string> values)
        {
            DisplayInfo display = Utils.DisplayData;
            string pageStyle;
            Font[] fonts;
            StringBuilder html = new StringBuilder();
            html.Append(ReceiptPrinting.ReceiptPrinter.BuildPageHeader(headerOption, out fonts, out pageStyle));
            // fonts[4] is not applied to any text; its description goes between two table
            // fragments ahead of the body rows.
            html.Append(Strings.StringTable.DecodeString(173215339 ^ 173255395) + ReceiptPrinting.ReceiptPrinter.DescribeFont(fonts[4]) + Strings.StringTable.DecodeString(-962317642 ^ -962292144));
            html.Append(Strings.StringTable.DecodeString(unchecked(-180155458 - -1839194641) ^ 1658996989));
            html.Append(Strings.StringTable.DecodeString(-614054626 ^ -614144622) + ReceiptPrinting.ReceiptPrinter.ApplyFont(fonts[3], PersianCalendarUtils.PersianDateConverter.ConvertDisplayNumber(title)) + Strings.StringTable.DecodeString(173215339 ^ 173255277));
            html.Append(Strings.StringTable.DecodeString(-962317642 ^ -962291716));
            // Pairs (0,1), (2,3) and (4,5) are forced to mode 2, so each cell appears whenever its
            // value is non-empty.
            html.Append(BuildDoubleRow(fonts[3], labels[0], values[0], 2, labels[1], values[1], 2));
            html.Append(BuildDoubleRow(fonts[3], labels[2], values[2], 2, labels[3], values[3], 2));
            html.Append(BuildDoubleRow(fonts[3], labels[4], values[4], 2, labels[5], values[5], 2));
            // Index 6 sits alone, and display.FactorDesc decides whether it shows. The empty
            // second cell with mode 0 can never count, so a FactorDesc other than 2 drops this row
            // entirely.
            html.Append(BuildDoubleRow(fonts[3], labels[6], values[6], display.FactorDesc, "", "", 0));
            // Only the second SignDescList entry drives the description and signatures. The
            // description prints only when enabled and non-empty, and one table fragment inside it
            // is replaced by another before its digits are converted.
            if (display.SignDescList[1].DescEnable && display.SignDescList[1].Desc != "") {
                html.Append(Strings.StringTable.DecodeString(1609719594 ^ 1609629676) + PersianCalendarUtils.PersianDateConverter.ConvertDisplayNumber(display.SignDescList[1].Desc.Replace(Strings.StringTable.DecodeString(76456819 >> 5 ^ 2366737), Strings.StringTable.DecodeString(~943498640 ^ -943456733))) + Strings.StringTable.DecodeString(579874084 ^ 579897406));
            }
            // The sign block runs only when SignEnable is set. signLine holds a default fragment
            // unless SignDigitalEnable is set; in that case it is built around
            // AppSettings.AppDirectory. Every layout places it right after Sign1.
            if (display.SignDescList[1].SignEnable)
            {
                string signLine = Strings.StringTable.DecodeString(unchecked(699668087 + -581247348) ^ 118264613);
                if (display.SignDescList[1].SignDigitalEnable)
                {
                    signLine = Strings.StringTable.DecodeString(579874084 ^ 580012906) + AssetManager.Setup.AppSettings.AppDirectory + Strings.StringTable.DecodeString(unchecked(-(-1972509237)) ^ 1972403449);
                }
                // SignCount picks the layout. A count of 1 writes Sign1 with signLine, and 2 adds
                // Sign2 in the same append. Counts of 3 and 4 add a second append carrying Sign3,
                // or Sign3 and Sign4. Any other count emits no signature block even though
                // SignEnable is set. Signature names get ApplyFont but no number conversion.
                if (display.SignDescList[1].SignCount == 1)
                {
                    html.Append(Strings.StringTable.DecodeString(-583195304 ^ -583039904) + ReceiptPrinting.ReceiptPrinter.ApplyFont(fonts[3], display.SignDescList[1].Sign1) + Strings.StringTable.DecodeString(1596598874 ^ 1596624406) + signLine + Strings.StringTable.DecodeString(-356551283 ^ -356657255));
                }
                else if (display.SignDescList[1].SignCount == 2)
                {
                    html.Append(string.Concat(unchecked(new string[]{Strings.StringTable.DecodeString(173215339 ^ 173125459), ReceiptPrinting.ReceiptPrinter.ApplyFont(fonts[3], display.SignDescList[1].Sign1), Strings.StringTable.DecodeString(791183004 ^ 791206608), signLine, Strings.StringTable.DecodeString(-(-403850366) ^ 403761148), ReceiptPrinting.ReceiptPrinter.ApplyFont(fonts[3], display.SignDescList[1].Sign2), Strings.StringTable.DecodeString(-839252993 + 350686745 ^ -488409042)})));
                }
                else if (display.SignDescList[1].SignCount == 3)
                {
                    html.Append(Strings.StringTable.DecodeString(137152807 ^ 137259039) + ReceiptPrinting.ReceiptPrinter.ApplyFont(fonts[3], display.SignDescList[1].Sign1) + Strings.StringTable.DecodeString(~397402373 ^ -397362506) + signLine + Strings.StringTable.DecodeString(1889313092 ^ 1889403590) + ReceiptPrinting.ReceiptPrinter.ApplyFont(fonts[3], display.SignDescList[1].Sign2) + Strings.StringTable.DecodeString(unchecked(-(-1942761455)) ^ 1942898137));
                    html.Append(Strings.StringTable.DecodeString(289490046 ^ 289662278) + ReceiptPrinting.ReceiptPrinter.ApplyFont(fonts[3], display.SignDescList[1].Sign3) + Strings.StringTable.DecodeString(~943498640 ^ -943587645));
                }
                else if (display.SignDescList[1].SignCount == 4)
                {
                    html.Append(Strings.StringTable.DecodeString(-1171746805 ^ -1171640013) + ReceiptPrinting.ReceiptPrinter.ApplyFont(fonts[3], display.SignDescList[1].Sign1) + Strings.StringTable.DecodeString(-1294557033 ^ -1294596901) + signLine + Strings.StringTable.DecodeString(466087154 << 5 ^ 2029993410) + ReceiptPrinting.ReceiptPrinter.ApplyFont(fonts[3], display.SignDescList[1].Sign2) + Strings.StringTable.DecodeString(-1284915298 << 1 ^ 1724978442));
                    html.Append(Strings.StringTable.DecodeString(137152807 ^ 137259039) + ReceiptPrinting.ReceiptPrinter.ApplyFont(fonts[3], display.SignDescList[1].Sign3) + Strings.StringTable.DecodeString(169608767 ^ 169779317) + ReceiptPrinting.ReceiptPrinter.ApplyFont(fonts[3], display.SignDescList[1].Sign4) + Strings.StringTable.DecodeString(473641298 << 5 ^ -2023473034));
                }
            }
            // Appended in every case, after whichever sign branch ran or when none did.
            html.Append(Strings.StringTable.DecodeString(289490046 ^ 289530138));
            // A value of 3 is the only setting of Tel or Address that prints the contact line.
            // Example: Tel 3 with Address 0 writes just the number-converted phone text in
            // fonts[1] plus its trailing fragment.
            if (display.Tel == 3 || display.Address == 3)
            {
                string contactLine = "";
                if (display.Tel == 3)
                    contactLine = contactLine + ReceiptPrinting.ReceiptPrinter.ApplyFont(fonts[1], PersianCalendarUtils.PersianDateConverter.ConvertDisplayNumber(display.TelText)) + Strings.StringTable.DecodeString(unchecked(585738238 - -902280689) ^ 1488058787);
                // The address text skips ConvertDisplayNumber, unlike the phone, so its digits
                // stay as stored; it uses fonts[2].
                if (display.Address == 3)
                    contactLine = contactLine + ReceiptPrinting.ReceiptPrinter.ApplyFont(fonts[2], display.AddressText) + Strings.StringTable.DecodeString(-192258647 ^ -192218651);
                html.Append(Strings.StringTable.DecodeString(-1121858985 ^ -1121882321));
                html.Append(Strings.StringTable.DecodeString(~397402373 ^ -397361828) + contactLine + Strings.StringTable.DecodeString(-1121858985 ^ -1121882543));
                html.Append(Strings.StringTable.DecodeString(-489308932 ^ -489351018));
            }
            // The watermark needs the pageStyle returned by BuildPageHeader, so the header call
            // has to come first.
            html.Append(ReceiptPrinting.ReceiptPrinter.BuildWatermark(pageStyle));
            html.Append(Strings.StringTable.DecodeString(-901723481 ^ -1102574671 ^ 1946698296));
            return html.ToString();
        }
        /// <summary>
        /// Same body as BuildReceiptText, but the header comes from BuildFishHeader, which supplies
        /// fonts and pageStyle, and each pair gets its own row. After the contact block it can add
        /// the time and date, then reuses pageStyle around a footer taken from
        /// AppSettings.FooterText.
        /// </summary>
        public static string BuildReceiptWithDate(string title, bool headerOption, List<string> labels, List<string> values)
        {
            DisplayInfo display = Utils.DisplayData;
            string pageStyle = "";
            Font[] fonts = new Font[5];
            StringBuilder html = new StringBuilder();
            html.Append(ReceiptPrinting.ReceiptPrinter.BuildFishHeader(out fonts, out pageStyle));
            html.Append(Strings.StringTable.DecodeString(~943498640 ^ -943456537) + ReceiptPrinting.ReceiptPrinter.DescribeFont(fonts[4]) + Strings.StringTable.DecodeString(-423195050 ^ -423220560));
            html.Append(Strings.StringTable.DecodeString(1359509604 ^ 1359535446));
            html.Append(Strings.StringTable.DecodeString(581421361 ^ 1910435273 ^ 1400603484) + ReceiptPrinting.ReceiptPrinter.ApplyFont(fonts[3], PersianCalendarUtils.PersianDateConverter.ConvertDisplayNumber(title)) + Strings.StringTable.DecodeString(541631300 ^ 541591362));
            html.Append(Strings.StringTable.DecodeString(unchecked(1492175623 + -1634997742) ^ -142864301));
            // Indexes 0 to 5 are forced to mode 2, so each gets its own row when its value is
            // non-empty; blank values leave no row.
            html.Append(BuildSingleRow(fonts[3], labels[0], values[0], 2));
            html.Append(BuildSingleRow(fonts[3], labels[1], values[1], 2));
            html.Append(BuildSingleRow(fonts[3], labels[2], values[2], 2));
            html.Append(BuildSingleRow(fonts[3], labels[3], values[3], 2));
            html.Append(BuildSingleRow(fonts[3], labels[4], values[4], 2));
            html.Append(BuildSingleRow(fonts[3], labels[5], values[5], 2));
            // As in the two-column layout, display.FactorDesc alone decides whether index 6 is
            // printed.
            html.Append(BuildSingleRow(fonts[3], labels[6], values[6], display.FactorDesc));
            // The description needs both DescEnable and a non-empty Desc, and it gets the same
            // fragment replacement and digit conversion before it is wrapped.
            if (display.SignDescList[1].DescEnable && display.SignDescList[1].Desc != "") {
                html.Append(Strings.StringTable.DecodeString(1009080496 >> 6 ^ 15872700) + PersianCalendarUtils.PersianDateConverter.ConvertDisplayNumber(display.SignDescList[1].Desc.Replace(Strings.StringTable.DecodeString(-171134637 >> 4 ^ -10706145), Strings.StringTable.DecodeString(unchecked(-(-1942761455)) ^ 1942784931))) + Strings.StringTable.DecodeString(541631300 ^ 541591134));
            }
            if (display.SignDescList[1].SignEnable)
            {
                string signLine = Strings.StringTable.DecodeString(unchecked(585738238 - -902280689) ^ 1488141257);
                if (display.SignDescList[1].SignDigitalEnable)
                {
                    signLine = Strings.StringTable.DecodeString(1889313092 ^ 1889453834) + AssetManager.Setup.AppSettings.AppDirectory + Strings.StringTable.DecodeString(337340639 >> 5 ^ 10665354);
                }
                // Counts 1 to 4 give the same arrangements as in the two-column builder, with
                // Sign3 and Sign4 on a second append; other counts emit nothing here.
                if (display.SignDescList[1].SignCount == 1)
                {
                    html.Append(string.Concat(unchecked(new string[]{Strings.StringTable.DecodeString(1579497810 ^ 1579651330), ReceiptPrinting.ReceiptPrinter.ApplyFont(fonts[3], display.SignDescList[1].Sign1), Strings.StringTable.DecodeString(-51370709 + 551176686 ^ 499829589), signLine, Strings.StringTable.DecodeString(1288174194 - -1076671219 ^ -1930034103)})));
                }
                else if (display.SignDescList[1].SignCount == 2)
                {
                    html.Append(Strings.StringTable.DecodeString(132748262 ^ 132856758) + ReceiptPrinting.ReceiptPrinter.ApplyFont(fonts[3], display.SignDescList[1].Sign1) + Strings.StringTable.DecodeString(-1094386370 ^ -1094428302) + signLine + Strings.StringTable.DecodeString(1290300243 ^ -443054186 ^ -1451407777) + ReceiptPrinting.ReceiptPrinter.ApplyFont(fonts[3], display.SignDescList[1].Sign2) + Strings.StringTable.DecodeString(unchecked(-(-1942761455)) ^ 1942898137));
                }
                else if (display.SignDescList[1].SignCount == 3)
                {
                    html.Append(Strings.StringTable.DecodeString(-590824335 ^ -392376689 ^ 878107310) + ReceiptPrinting.ReceiptPrinter.ApplyFont(fonts[3], display.SignDescList[1].Sign1) + Strings.StringTable.DecodeString(1085373796 << 3 ^ 93015916) + signLine + Strings.StringTable.DecodeString(-1866401310 ^ -1866312840) + ReceiptPrinting.ReceiptPrinter.ApplyFont(fonts[3], display.SignDescList[1].Sign2) + Strings.StringTable.DecodeString(unchecked(-51370709 + 551176686) ^ 499647791));
                    html.Append(Strings.StringTable.DecodeString(791183004 ^ 791336652) + ReceiptPrinting.ReceiptPrinter.ApplyFont(fonts[3], display.SignDescList[1].Sign3) + Strings.StringTable.DecodeString(-1121858985 ^ -1121754733));
                }
                else if (display.SignDescList[1].SignCount == 4)
                {
                    html.Append(string.Concat(unchecked(new string[]{Strings.StringTable.DecodeString(-891517596 + 1937254322 ^ 1045824838), ReceiptPrinting.ReceiptPrinter.ApplyFont(fonts[3], display.SignDescList[1].Sign1), Strings.StringTable.DecodeString(-2014044926 - -1100866322 ^ -913136552), signLine, Strings.StringTable.DecodeString(-1570727199 ^ -1570623365), ReceiptPrinting.ReceiptPrinter.ApplyFont(fonts[3], display.SignDescList[1].Sign2), Strings.StringTable.DecodeString(977485017 - 871004001 ^ 106606414)})));
                    html.Append(string.Concat(unchecked(new string[]{Strings.StringTable.DecodeString(-51370709 + 551176686 ^ 499697481), ReceiptPrinting.ReceiptPrinter.ApplyFont(fonts[3], display.SignDescList[1].Sign3), Strings.StringTable.DecodeString(-1284915298 << 1 ^ 1725026910), ReceiptPrinting.ReceiptPrinter.ApplyFont(fonts[3], display.SignDescList[1].Sign4), Strings.StringTable.DecodeString(-2014044926 - -1100866322 ^ -913282526)})));
                }
            }
            // Closes the signature area whether or not any sign branch ran.
            html.Append(Strings.StringTable.DecodeString(~-1828856363 ^ 1828882254));
            // The phone is number-converted and set in fonts[1]; the address is kept raw and set
            // in fonts[2]. Either one alone is enough to emit the three contact appends.
            if (display.Tel == 3 || display.Address == 3) {
                string contactLine = "";
                if (display.Tel == 3)
                    contactLine = contactLine + ReceiptPrinting.ReceiptPrinter.ApplyFont(fonts[1], PersianCalendarUtils.PersianDateConverter.ConvertDisplayNumber(display.TelText)) + Strings.StringTable.DecodeString(-626830689 ^ -626788653);
                if (display.Address == 3)
                    contactLine = contactLine + ReceiptPrinting.ReceiptPrinter.ApplyFont(fonts[2], display.AddressText) + Strings.StringTable.DecodeString(173215339 ^ 173255207);
                html.Append(Strings.StringTable.DecodeString(1009080496 >> 6 ^ 15740954));
                html.Append(Strings.StringTable.DecodeString(76456819 >> 5 ^ 2414269) + contactLine + Strings.StringTable.DecodeString(-398828429 ^ -398788491));
                html.Append(Strings.StringTable.DecodeString(-399512616 ^ -399552590));
            }
            // A PrintDate of 2 is the only value that adds the time and date block, and pageStyle
            // is placed at the start of that block.
            if (display.PrintDate == 2) {
                html.Append(Strings.StringTable.DecodeString(-399512616 ^ -399555142) + pageStyle + Strings.StringTable.DecodeString(~943498640 ^ -943458305));
                html.Append(Strings.StringTable.DecodeString(1933115974 << 2 ^ -857430850));
                // The time comes from DateTime.Now, formatted with a format string from the table.
                // The date comes from FormatDisplayDate over DateTime.Today. Both then pass
                // through ConvertDisplayNumber.
                html.Append(Strings.StringTable.DecodeString(-356551283 ^ -356525133) + PersianCalendarUtils.PersianDateConverter.ConvertDisplayNumber(DateTime.Now.ToString(Strings.StringTable.DecodeString(-1134397713 ^ -1134374221))) + Strings.StringTable.DecodeString(1085373796 << 3 ^ 93013348) + PersianCalendarUtils.PersianDateConverter.ConvertDisplayNumber(PersianCalendarUtils.PersianDateConverter.FormatDisplayDate(DateTime.Today)));
                html.Append(Strings.StringTable.DecodeString(unchecked(146843819 + -728684587) ^ -581872762));
            }
            // pageStyle is inserted here whatever PrintDate is, opening the footer section.
            html.Append(Strings.StringTable.DecodeString(473641298 << 5 ^ -2023324638) + pageStyle + Strings.StringTable.DecodeString(579874084 ^ 579895814));
            html.Append(Strings.StringTable.DecodeString(169608767 ^ 169648909));
            // The footer text from AppSettings is inserted as stored, with no font or number
            // conversion.
            html.Append(Strings.StringTable.DecodeString(1609719594 ^ 1609757324) + AssetManager.Setup.AppSettings.FooterText + Strings.StringTable.DecodeString(173215339 ^ 173255941));
            html.Append(Strings.StringTable.DecodeString(~-1282548979 ^ 1282572728));
            html.Append(Strings.StringTable.DecodeString(unchecked(317989594 + -1406599977) ^ -1088570667));
            html.Append(Strings.StringTable.DecodeString(-1866401310 ^ -1866433844));
            // Only the assembled string is returned; printing the receipt is left to the caller.
            return html.ToString();
        }
    }
}

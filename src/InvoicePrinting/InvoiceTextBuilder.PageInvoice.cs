/*
 * Builds one invoice page as a single string by appending fragments from Strings.StringTable to a
 * StringBuilder, in page order: header, title, number and date, party line, a column header row,
 * one line per item row, an optional summary row, totals, footer, notes, signatures, contact
 * details and the watermark. The display settings object decides which columns and lines appear.
 * The same show-or-skip tests are written out three times: for the width counts, for the header
 * row and for each item row. Those copies must stay in step or the item cells stop lining up with
 * their header entries. BuildCompactHeader must run first, because it supplies the fonts and the
 * watermark text that every later step uses.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using ValdaLor.Code;
using PersianCalendarUtils;
using ReceiptPrinting;

namespace InvoicePrinting
{
    internal partial class InvoiceTextBuilder : ReceiptPrinter
    {
        /// <summary>
        /// Returns the complete page string. The title may be replaced before use. Columns fix the
        /// order of header entries and of cells within each row. Values is read by position from
        /// index 0 up to 15, and also index 16 when captions has more than 16 entries. Captions is
        /// read at 2, 5 and 15. Footer is appended unchanged. Every row needs at least as many
        /// cells as rows[0], and columns needs at least that many entries.
        /// </summary>
        public static string BuildFactorText(string title, List<string> columns, List<string[]> rows, bool isA4, List<string> captions, List<string> values, string footer)
        {
            // Replaces a set of known titles with display titles. Any of the three strings in this
            // first test gives the same replacement. Each later branch maps one string to one
            // string, and a title that matches none of them passes through unchanged. The replaced
            // title is what gets printed and what the signature layout test further down checks,
            // so this mapping must run before both.
            if (title == Strings.StringTable.DecodeString(-2040180474 >> 6 ^ -31874616)
                || title == Strings.StringTable.DecodeString(unchecked(727012082 + 441164427) ^ 1168283809)
                || title == Strings.StringTable.DecodeString(unchecked(58573088 + 1872746633) ^ 1931474863))
            {
                title = Strings.StringTable.DecodeString(~422466134 ^ -422329363);
            }
            else if (title == Strings.StringTable.DecodeString(-659741945 ^ -659779477))
            {
                title = Strings.StringTable.DecodeString(-949906021 ^ -949748795);
            }
            else if (title == Strings.StringTable.DecodeString(unchecked(-2014044926 - -1100866322) ^ -913067022))
            {
                title = Strings.StringTable.DecodeString(-1280663071 ^ -1280782441);
            }
            else if (title == Strings.StringTable.DecodeString(-777286612 ^ -777371754))
            {
                title = Strings.StringTable.DecodeString(unchecked(-2014044926 - -1100866322) ^ -913281398);
            }
            else if (title == Strings.StringTable.DecodeString(1459599135 ^ 1839768729 ^ 995458468))
            {
                title = Strings.StringTable.DecodeString(unchecked(977485017 - 871004001) ^ 106605500);
            }
            // This holds a reference to the shared display settings. Later checks read some of
            // these settings through this local and some through ValdaLor.Code.Utils.DisplayData
            // directly, so both must stay the same object for the column arithmetic to agree.
            var display = ValdaLor.Code.Utils.DisplayData;
            // Both locals are overwritten through the out arguments of BuildCompactHeader, so the
            // values set here are never read. Indices 1 to 4 of the returned font array are read
            // later, so the header builder must return at least five fonts.
            string watermark = "";
            Font[] fonts = new Font[5];
            StringBuilder html = new StringBuilder();
            // The header fragment comes first and also supplies the fonts and watermark. Every
            // ApplyFont call below depends on this call having already run.
            html.Append(InvoiceTextBuilder.BuildCompactHeader(isA4, out fonts, out watermark));
            // fonts[4] is the font used for item cells, and it is described here once near the top
            // of the page. fonts[3] is used for captions and summary text throughout the rest of
            // the page.
            html.Append(Strings.StringTable.DecodeString(1938386198 ^ 1938490352) + InvoiceTextBuilder.DescribeFont(fonts[4]) + Strings.StringTable.DecodeString(unchecked(-(-403850366)) ^ 403890328));
            html.Append(Strings.StringTable.DecodeString(unchecked(-545646621 - 1229049632) ^ -1774573093));
            html.Append(Strings.StringTable.DecodeString(-1016157032 ^ -1016198742));
            // The title as replaced above is converted for display and set in the caption font.
            html.Append(Strings.StringTable.DecodeString(1434207715 ^ 1434330313) + InvoiceTextBuilder.ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(title)) + Strings.StringTable.DecodeString(-583195304 ^ -583171746));
            html.Append(Strings.StringTable.DecodeString(173215339 ^ 173255457));
            html.Append(Strings.StringTable.DecodeString(-526662689 ^ -526686483));
            // numberSpan and dateSpan share one line. When both are shown they split it 5 plus 6
            // equals 11. When FactorNumber is not 2, the date takes all 11. When FactorDate is not
            // 2, the number takes all 11. If both settings are not 2, both counts become 11, but
            // neither part is appended.
            int numberSpan = 5;
            int dateSpan = 6;
            if (display.FactorNumber != 2)
            {
                dateSpan = 11;
            }
            if (display.FactorDate != 2)
            {
                numberSpan = 11;
            }
            // The number part prints a fixed caption followed by values[0]. Its span count is
            // inserted into the fragment, so the value must be settled before this line.
            if (display.FactorNumber == 2)
            {
                html.Append(string.Concat(new string[] { Strings.StringTable.DecodeString(unchecked(1288174194 - -1076671219) ^ -1929982973), numberSpan.ToString(), Strings.StringTable.DecodeString(~-637625197 ^ 637733928), InvoiceTextBuilder.ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(Strings.StringTable.DecodeString(891197300 - -508908641 ^ 1399948387))), PersianDateConverter.ConvertDisplayNumber(values[0]), Strings.StringTable.DecodeString(137152807 ^ 137129249) }));
            }
            // The date part follows the same pattern, using values[1] and dateSpan.
            if (display.FactorDate == 2)
            {
                html.Append(Strings.StringTable.DecodeString(1579497810 ^ 1579636788) + dateSpan.ToString() + Strings.StringTable.DecodeString(-441597961 ^ -441462605) + InvoiceTextBuilder.ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(Strings.StringTable.DecodeString(1145250158 ^ 1145130660))) + PersianDateConverter.ConvertDisplayNumber(values[1]) + Strings.StringTable.DecodeString(-579774131 ^ -579732149));
            }
            html.Append(Strings.StringTable.DecodeString(-171134637 >> 4 ^ -10719649));
            // The party caption has a default. Another caption is used only when captions[2]
            // equals one particular table string; any other text in captions[2] keeps the default.
            string partyCaption = Strings.StringTable.DecodeString(-949906021 ^ -949749183);
            if (captions[2] == Strings.StringTable.DecodeString(-332239393 << 6 ^ 211504780))
            {
                partyCaption = Strings.StringTable.DecodeString(-1914266493 ^ -1914375313);
            }
            html.Append(Strings.StringTable.DecodeString(1874250152 >> 4 ^ 117164456));
            // values[2] goes through two Replace calls before the display conversion, so the
            // listed substrings are swapped out of the party text before it is printed.
            html.Append(Strings.StringTable.DecodeString(-549369530 ^ -549242554) + InvoiceTextBuilder.ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(partyCaption)) + PersianDateConverter.ConvertDisplayNumber(values[2].Replace(Strings.StringTable.DecodeString(-261490813 ^ -261601591), Strings.StringTable.DecodeString(unchecked(1492175623 + -1634997742) ^ -142686839)).Replace(Strings.StringTable.DecodeString(-171134637 >> 4 ^ -10651103), Strings.StringTable.DecodeString(-659741945 ^ -659598433))) + Strings.StringTable.DecodeString(-1294557033 ^ -1294596975));
            html.Append(Strings.StringTable.DecodeString(unchecked(1288174194 - -1076671219) ^ -1930164177));
            // descriptionSpan starts at 1 and gains one for each column that will not be written.
            // The width of a skipped column moves to the description column, so the total width
            // stays the same. Example: FactorRow is 3, FactorUnit is 3, and every other test below
            // leaves the count alone. The result is 1 + 1 + 1 = 3.
            int descriptionSpan = 1;
            if (display.FactorRow != 2)
            {
                descriptionSpan++;
            }
            if (display.FactorProductCode != 2)
            {
                descriptionSpan++;
            }
            if (display.FactorCount != 2)
            {
                descriptionSpan++;
            }
            if (display.FactorUnit != 2)
            {
                descriptionSpan++;
            }
            if (display.FactorAmountFi != 2)
            {
                descriptionSpan++;
            }
            // && binds tighter than ||, so this reads: FactorStartTime is not 2, or
            // IsSpecialDayCode holds for both values[11] and values[14]. It is the exact negation
            // of the test that writes the start time header entry and row cells. The width is
            // counted only when that column is skipped.
            if (display.FactorStartTime != 2 || PersianDateConverter.IsSpecialDayCode(values[11]) && PersianDateConverter.IsSpecialDayCode(values[14]))
            {
                descriptionSpan++;
            }
            // This is the negation of the test on the TaxText column, so the service column's slot
            // goes to the description width whenever that column is not written.
            if (display.FactorServiceFi != 2 || PersianDateConverter.IsSpecialDayCode(values[14]))
            {
                descriptionSpan++;
            }
            // FactorA4 or FactorA5 is chosen by isA4, and its value of 5, 6 or 7 selects which
            // pair of extra columns this page can carry. Each mode adds 2 when its pair is
            // skipped, because two column entries depend on that one setting. A mode value outside
            // 5 to 7 adds nothing here.
            if ((isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 5) || (!isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 5))
            {
                if (display.FactorEndTime != 2 || PersianDateConverter.IsSpecialDayCode(values[11]))
                {
                    descriptionSpan += 2;
                }
            }
            else if ((isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 6) || (!isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 6))
            {
                // Mode 6 works the same way as mode 5, but uses DiscountUnit instead of
                // FactorEndTime.
                if (display.DiscountUnit != 2 || PersianDateConverter.IsSpecialDayCode(values[11]))
                {
                    descriptionSpan += 2;
                }
            }
            else if ((isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 7) || (!isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 7))
            {
                // Mode 7 uses ShopPrice. Like modes 5 and 6, it also skips the pair when
                // IsSpecialDayCode holds for values[11].
                if (display.ShopPrice != 2 || PersianDateConverter.IsSpecialDayCode(values[11]))
                {
                    descriptionSpan += 2;
                }
            }
            // The header row is written in the order given by columns. A column name that matches
            // none of the tests below writes nothing, and there is no error.
            html.Append(Strings.StringTable.DecodeString(unchecked(1358607290 + 1891933152) ^ -1044387160));
            foreach (var column in columns)
            {
                // A header entry that depends on a setting is written only when that setting is 2.
                // Its width was already counted into descriptionSpan when the setting is not 2.
                if (column == Strings.StringTable.DecodeString(-1280663071 ^ -1280665179))
                {
                    if (display.FactorRow == 2)
                    {
                        html.Append(Strings.StringTable.DecodeString(1528483028 << 6 ^ -961456322) + InvoiceTextBuilder.ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(Strings.StringTable.DecodeString(-1914266493 ^ -1914377183))) + Strings.StringTable.DecodeString(unchecked(-2014044926 - -1100866322) ^ -913136622));
                    }
                }
                else if (column == Strings.StringTable.DecodeString(-1294557033 ^ -1294559033))
                {
                    if (display.FactorProductCode == 2)
                    {
                        html.Append(Strings.StringTable.DecodeString(unchecked(-51370709 + 551176686) ^ 499649891) + InvoiceTextBuilder.ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(Strings.StringTable.DecodeString(337340639 >> 5 ^ 10660842))) + Strings.StringTable.DecodeString(-1094386370 ^ -1094428360));
                    }
                }
                else if (column == Strings.StringTable.DecodeString(-1716330617 ^ -1716328541) || column == Strings.StringTable.DecodeString(~-637625197 ^ 637731290) || column == Strings.StringTable.DecodeString(541631300 ^ 541766468) || column == Strings.StringTable.DecodeString(unchecked(585738238 - -902280689) ^ 1488021175))
                {
                    html.Append(Strings.StringTable.DecodeString(137152807 ^ 137275457) + descriptionSpan.ToString() + Strings.StringTable.DecodeString(unchecked(-2014044926 - -1100866322) ^ -913284404) + InvoiceTextBuilder.ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(Strings.StringTable.DecodeString(-272044897 ^ -2061177773 ^ 1794011140))) + Strings.StringTable.DecodeString(-332239393 << 6 ^ 211538886));
                }
                else if (column == Strings.StringTable.DecodeString(-2040180474 >> 6 ^ -31871706) || column == Strings.StringTable.DecodeString(-949906021 ^ -949899547))
                {
                    if (display.FactorCount == 2)
                    {
                        html.Append(Strings.StringTable.DecodeString(173215339 ^ 173108381) + InvoiceTextBuilder.ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(Strings.StringTable.DecodeString(~1174663199 ^ -1174503676))) + Strings.StringTable.DecodeString(1453859353 ^ 1453884959));
                    }
                }
                else if (column == Strings.StringTable.DecodeString(unchecked(1288174194 - -1076671219) ^ -1930128107))
                {
                    if (display.FactorUnit == 2)
                    {
                        html.Append(Strings.StringTable.DecodeString(-261490813 ^ -261384843) + InvoiceTextBuilder.ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(Strings.StringTable.DecodeString(791183004 ^ 791285352))) + Strings.StringTable.DecodeString(1111396599 ^ 1111373041));
                    }
                }
                else if (column == Strings.StringTable.DecodeString(1085373796 << 3 ^ 93049692))
                {
                    if (display.FactorAmountFi == 2)
                    {
                        html.Append(Strings.StringTable.DecodeString(-1121858985 ^ -1121736543) + InvoiceTextBuilder.ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(Strings.StringTable.DecodeString(unchecked(-(-403850366)) ^ 403715454))) + Strings.StringTable.DecodeString(1579497810 ^ 1579523412));
                    }
                }
                else if (column == Strings.StringTable.DecodeString(466087154 << 5 ^ 2029889158))
                {
                    // The start time entry is written when FactorStartTime is 2 and at least one
                    // of values[11] and values[14] fails IsSpecialDayCode. This is the exact
                    // complement of the width test above.
                    if (display.FactorStartTime == 2 && (!PersianDateConverter.IsSpecialDayCode(values[11]) || !PersianDateConverter.IsSpecialDayCode(values[14])))
                    {
                        html.Append(Strings.StringTable.DecodeString(unchecked(317989594 + -1406599977) ^ -1088455353) + InvoiceTextBuilder.ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(Strings.StringTable.DecodeString(-1866401310 ^ -1866299142))) + Strings.StringTable.DecodeString(-901723481 ^ -1102574671 ^ 1946707216));
                    }
                }
                else
                {
                    // In mode 5, either of these two names is the first of the pair. It is skipped
                    // when FactorEndTime is not 2 or values[11] passes IsSpecialDayCode. continue
                    // then moves to the next column without running the remaining tests. In other
                    // modes, the name drops through to the tests below.
                    if (column == Strings.StringTable.DecodeString(-1158572094 ^ -1158566118) || column == Strings.StringTable.DecodeString(95996887 ^ -978285244 ^ -1073185527))
                    {
                        if ((isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 5) || (!isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 5))
                        {
                            if (display.FactorEndTime != 2 || PersianDateConverter.IsSpecialDayCode(values[11]))
                            {
                                continue;
                            }
                            html.Append(Strings.StringTable.DecodeString(-1294557033 ^ -1294679455) + InvoiceTextBuilder.ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(Strings.StringTable.DecodeString(-1570727199 ^ -1570575405))) + Strings.StringTable.DecodeString(1596598874 ^ 1596624476));
                            continue;
                        }
                    }
                    // In mode 6, this name is the first of the pair and is written only when
                    // DiscountUnit is 2 and values[11] fails IsSpecialDayCode.
                    if (column == Strings.StringTable.DecodeString(unchecked(-2014044926 - -1100866322) ^ -913164154))
                    {
                        if ((isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 6) || (!isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 6))
                        {
                            if (display.DiscountUnit != 2 || PersianDateConverter.IsSpecialDayCode(values[11]))
                            {
                                continue;
                            }
                            html.Append(Strings.StringTable.DecodeString(965402119 ^ 965262577) + InvoiceTextBuilder.ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(Strings.StringTable.DecodeString(262291357 ^ 262164187))) + Strings.StringTable.DecodeString(-949906021 ^ -949931619));
                            continue;
                        }
                    }
                    // In mode 7, this name is the first of the pair and follows the same rule,
                    // using ShopPrice.
                    if (column == Strings.StringTable.DecodeString(1157187321 ^ 1157201491))
                    {
                        if ((isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 7) || (!isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 7))
                        {
                            if (display.ShopPrice != 2 || PersianDateConverter.IsSpecialDayCode(values[11]))
                            {
                                continue;
                            }
                            html.Append(Strings.StringTable.DecodeString(-160822471 ^ -160929329) + InvoiceTextBuilder.ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(Strings.StringTable.DecodeString(-583195304 ^ -583052228))) + Strings.StringTable.DecodeString(-659741945 ^ -659716351));
                            continue;
                        }
                    }
                    // This column is the second of the pair in every mode. Its text and its
                    // condition come from whichever of modes 5, 6 or 7 is active. In any other
                    // mode it is never written.
                    if (column == Strings.StringTable.DecodeString(-1286694778 ^ -1286692768))
                    {
                        if ((isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 5) || (!isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 5))
                        {
                            if (display.FactorEndTime == 2 && !PersianDateConverter.IsSpecialDayCode(values[11]))
                            {
                                html.Append(Strings.StringTable.DecodeString(579874084 ^ 580014034) + InvoiceTextBuilder.ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(Strings.StringTable.DecodeString(169608767 ^ 169768771))) + Strings.StringTable.DecodeString(unchecked(-2014044926 - -1100866322) ^ -913136622));
                            }
                        }
                        else if ((isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 6) || (!isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 6))
                        {
                            if (display.DiscountUnit == 2 && !PersianDateConverter.IsSpecialDayCode(values[11]))
                            {
                                html.Append(Strings.StringTable.DecodeString(352834307 ^ 352694773) + InvoiceTextBuilder.ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(Strings.StringTable.DecodeString(-160822471 ^ -160925115))) + Strings.StringTable.DecodeString(30674122 ^ 758958238 ^ 753426514));
                            }
                        }
                        else if ((isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 7) || (!isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 7))
                        {
                            if (display.ShopPrice == 2 && !PersianDateConverter.IsSpecialDayCode(values[11]))
                            {
                                html.Append(Strings.StringTable.DecodeString(-332239393 << 6 ^ 211359030) + InvoiceTextBuilder.ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(Strings.StringTable.DecodeString(-921886733 ^ 138276125 ^ -1053654126))) + Strings.StringTable.DecodeString(~943498640 ^ -943456663));
                            }
                        }
                    }
                    else if (column == ValdaLor.Code.Utils.DisplayData.TaxText)
                    {
                        if (display.FactorServiceFi == 2 && !PersianDateConverter.IsSpecialDayCode(values[14]))
                        {
                            html.Append(Strings.StringTable.DecodeString(-551701637 ^ -789569175 ^ 267383012) + InvoiceTextBuilder.ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(column)) + Strings.StringTable.DecodeString(312966088 ^ 312991694));
                        }
                    }
                    else if (column == Strings.StringTable.DecodeString(-1914266493 ^ -1914264183) + ValdaLor.Controls.CurrencyLabel.Currency + Strings.StringTable.DecodeString(-399512616 ^ -399516588))
                    {
                        html.Append(Strings.StringTable.DecodeString(1874250152 >> 4 ^ 116985452) + InvoiceTextBuilder.ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(Strings.StringTable.DecodeString(-614054626 ^ -614189898) + ValdaLor.Controls.CurrencyLabel.Currency + Strings.StringTable.DecodeString(581421361 ^ 1910435273 ^ 1400443764))) + Strings.StringTable.DecodeString(1914569522 ^ 1914611508));
                    }
                }
            }
            // Closes the header row and opens the body that holds the item rows.
            html.Append(Strings.StringTable.DecodeString(unchecked(-180155458 - -1839194641) ^ 1658996869));
            html.Append(Strings.StringTable.DecodeString(-1716330617 ^ -1716470625));
            // With an empty rows list nothing is written here. The loop bound rows[0].Length is
            // then never read, so an empty list is safe at this point.
            for (int rowIndex = 0; rowIndex < rows.Count; rowIndex++)
            {
                html.Append(Strings.StringTable.DecodeString(~-637625197 ^ 637650526));
                // The number of cells per row comes from the first row. A longer row has its extra
                // cells ignored. A shorter row, or a columns list shorter than rows[0], throws
                // IndexOutOfRangeException or ArgumentOutOfRangeException.
                for (int columnIndex = 0; columnIndex < rows[0].Length; columnIndex++)
                {
                    // Each cell follows the same test as its header entry, so the row cells and
                    // the header line up. Cells use fonts[4] instead of the caption font.
                    if (columns[columnIndex] == Strings.StringTable.DecodeString(-261490813 ^ -261500985))
                    {
                        if (display.FactorRow == 2)
                        {
                            html.Append(Strings.StringTable.DecodeString(-1406327102 ^ -1781117245 ^ 972626389) + InvoiceTextBuilder.ApplyFont(fonts[4], PersianDateConverter.ConvertDisplayNumber(rows[rowIndex][columnIndex])) + Strings.StringTable.DecodeString(137152807 ^ 137129249));
                        }
                    }
                    else if (columns[columnIndex] == Strings.StringTable.DecodeString(-626830689 ^ -626824497))
                    {
                        if (display.FactorProductCode == 2)
                        {
                            html.Append(Strings.StringTable.DecodeString(-949906021 ^ -949750089) + InvoiceTextBuilder.ApplyFont(fonts[4], PersianDateConverter.ConvertDisplayNumber(rows[rowIndex][columnIndex])) + Strings.StringTable.DecodeString(~422466134 ^ -422508113));
                        }
                    }
                    else if (columns[columnIndex] == Strings.StringTable.DecodeString(110300923 - -662660890 ^ 772951601) || columns[columnIndex] == Strings.StringTable.DecodeString(1792294601 >> 1 ^ 896040402) || columns[columnIndex] == Strings.StringTable.DecodeString(-(1965180882) ^ -1965053906) || columns[columnIndex] == Strings.StringTable.DecodeString(262291357 ^ 262276293))
                    {
                        // The description cell takes the same descriptionSpan as its header entry,
                        // so a row spreads over the columns that were left out.
                        html.Append(Strings.StringTable.DecodeString(-1158572094 ^ -1158416732) + descriptionSpan.ToString() + Strings.StringTable.DecodeString(560960591 << 4 ^ 385562360) + InvoiceTextBuilder.ApplyFont(fonts[4], PersianDateConverter.ConvertDisplayNumber(rows[rowIndex][columnIndex])) + Strings.StringTable.DecodeString(unchecked(-180155458 - -1839194641) ^ 1658997193));
                    }
                    else if (columns[columnIndex] == Strings.StringTable.DecodeString(unchecked(1492175623 + -1634997742) ^ -142832261) || columns[columnIndex] == Strings.StringTable.DecodeString(-1284915298 << 1 ^ 1725121602))
                    {
                        if (display.FactorCount == 2)
                        {
                            html.Append(Strings.StringTable.DecodeString(1434207715 ^ 1434330831) + InvoiceTextBuilder.ApplyFont(fonts[4], PersianDateConverter.ConvertDisplayNumber(rows[rowIndex][columnIndex])) + Strings.StringTable.DecodeString(unchecked(-180155458 - -1839194641) ^ 1658997193));
                        }
                    }
                    else if (columns[columnIndex] == Strings.StringTable.DecodeString(791183004 ^ 791168748))
                    {
                        if (display.FactorUnit == 2)
                        {
                            html.Append(Strings.StringTable.DecodeString(-1016612450 ^ -1016735054) + InvoiceTextBuilder.ApplyFont(fonts[4], PersianDateConverter.ConvertDisplayNumber(rows[rowIndex][columnIndex])) + Strings.StringTable.DecodeString(-398828429 ^ -398788491));
                        }
                    }
                    else if (columns[columnIndex] == Strings.StringTable.DecodeString(-1284915298 << 1 ^ 1725122368))
                    {
                        if (display.FactorAmountFi == 2)
                        {
                            html.Append(Strings.StringTable.DecodeString(-1121858985 ^ -1121736325) + InvoiceTextBuilder.ApplyFont(fonts[4], PersianDateConverter.ConvertDisplayNumber(rows[rowIndex][columnIndex])) + Strings.StringTable.DecodeString(1792294601 >> 1 ^ 896187234));
                        }
                    }
                    else if (columns[columnIndex] == Strings.StringTable.DecodeString(unchecked(-51370709 + 551176686) ^ 499800031))
                    {
                        // This start time cell test must match the header test at the same column,
                        // including the && and || grouping. If it did not, the cell would move
                        // left or right under the headers.
                        if (display.FactorStartTime == 2 && (!PersianDateConverter.IsSpecialDayCode(values[11]) || !PersianDateConverter.IsSpecialDayCode(values[14])))
                        {
                            html.Append(Strings.StringTable.DecodeString(-551701637 ^ -789569175 ^ 267383102) + InvoiceTextBuilder.ApplyFont(fonts[4], PersianDateConverter.ConvertDisplayNumber(rows[rowIndex][columnIndex])) + Strings.StringTable.DecodeString(1453859353 ^ 1453884959));
                        }
                    }
                    else
                    {
                        // Mode 5 handles the first of the pair the same way as the header loop.
                        // continue skips the remaining name tests for this cell only.
                        if (columns[columnIndex] == Strings.StringTable.DecodeString(137152807 ^ 137163263) || columns[columnIndex] == Strings.StringTable.DecodeString(unchecked(-994267515 + -1483941098) ^ 1816769025))
                        {
                            if ((isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 5) || (!isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 5))
                            {
                                if (display.FactorEndTime != 2 || PersianDateConverter.IsSpecialDayCode(values[11]))
                                {
                                    continue;
                                }
                                html.Append(Strings.StringTable.DecodeString(-659741945 ^ -659603413) + InvoiceTextBuilder.ApplyFont(fonts[4], PersianDateConverter.ConvertDisplayNumber(rows[rowIndex][columnIndex])) + Strings.StringTable.DecodeString(541631300 ^ 541591362));
                                continue;
                            }
                        }
                        if (columns[columnIndex] == Strings.StringTable.DecodeString(337340639 >> 5 ^ 10544084))
                        {
                            if ((isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 6) || (!isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 6))
                            {
                                if (display.DiscountUnit != 2 || PersianDateConverter.IsSpecialDayCode(values[11]))
                                {
                                    continue;
                                }
                                html.Append(Strings.StringTable.DecodeString(560960591 << 4 ^ 385558492) + InvoiceTextBuilder.ApplyFont(fonts[4], PersianDateConverter.ConvertDisplayNumber(rows[rowIndex][columnIndex])) + Strings.StringTable.DecodeString(unchecked(317989594 + -1406599977) ^ -1088570441));
                                continue;
                            }
                        }
                        if (columns[columnIndex] == Strings.StringTable.DecodeString(732496814 ^ 1577874985 ^ 1973767469))
                        {
                            if ((isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 7) || (!isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 7))
                            {
                                if (display.ShopPrice != 2 || PersianDateConverter.IsSpecialDayCode(values[11]))
                                {
                                    continue;
                                }
                                html.Append(Strings.StringTable.DecodeString(-171134637 >> 4 ^ -10573767) + InvoiceTextBuilder.ApplyFont(fonts[4], PersianDateConverter.ConvertDisplayNumber(rows[rowIndex][columnIndex])) + Strings.StringTable.DecodeString(~943498640 ^ -943456663));
                                continue;
                            }
                        }
                        // For this second-of-pair column, the active mode chooses which setting
                        // decides whether the cell is written, just as in the header loop.
                        if (columns[columnIndex] == Strings.StringTable.DecodeString(-1016157032 ^ -1016163202))
                        {
                            if ((isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 5) || (!isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 5))
                            {
                                if (display.FactorEndTime == 2 && !PersianDateConverter.IsSpecialDayCode(values[11]))
                                {
                                    html.Append(Strings.StringTable.DecodeString(-489308932 ^ -489168944) + InvoiceTextBuilder.ApplyFont(fonts[4], PersianDateConverter.ConvertDisplayNumber(rows[rowIndex][columnIndex])) + Strings.StringTable.DecodeString(1874250152 >> 4 ^ 117164188));
                                }
                            }
                            else if ((isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 6) || (!isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 6))
                            {
                                if (display.DiscountUnit == 2 && !PersianDateConverter.IsSpecialDayCode(values[11]))
                                {
                                    html.Append(Strings.StringTable.DecodeString(1604813102 ^ 1604706818) + InvoiceTextBuilder.ApplyFont(fonts[4], PersianDateConverter.ConvertDisplayNumber(rows[rowIndex][columnIndex])) + Strings.StringTable.DecodeString(unchecked(-(-1547328372)) ^ 1547370354));
                                }
                            }
                            else if ((isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 7) || (!isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 7))
                            {
                                if (display.ShopPrice == 2 && !PersianDateConverter.IsSpecialDayCode(values[11]))
                                {
                                    html.Append(Strings.StringTable.DecodeString(30674122 ^ 758958238 ^ 753575800) + InvoiceTextBuilder.ApplyFont(fonts[4], PersianDateConverter.ConvertDisplayNumber(rows[rowIndex][columnIndex])) + Strings.StringTable.DecodeString(unchecked(891197300 - -508908641) ^ 1400066003));
                                }
                            }
                        }
                        else if (columns[columnIndex] == ValdaLor.Code.Utils.DisplayData.TaxText)
                        {
                            if (display.FactorServiceFi == 2 && !PersianDateConverter.IsSpecialDayCode(values[14]))
                            {
                                html.Append(Strings.StringTable.DecodeString(-1570727199 ^ -1570571827) + InvoiceTextBuilder.ApplyFont(fonts[4], PersianDateConverter.ConvertDisplayNumber(rows[rowIndex][columnIndex])) + Strings.StringTable.DecodeString(-341752350 ^ -341712412));
                            }
                        }
                        else if (columns[columnIndex] == Strings.StringTable.DecodeString(-1914266493 ^ -1914264183) + ValdaLor.Controls.CurrencyLabel.Currency + Strings.StringTable.DecodeString(335220256 >> 3 ^ 41899592))
                        {
                            html.Append(Strings.StringTable.DecodeString(-1134397713 ^ -1134553661) + InvoiceTextBuilder.ApplyFont(fonts[4], PersianDateConverter.ConvertDisplayNumber(rows[rowIndex][columnIndex])) + Strings.StringTable.DecodeString(unchecked(891197300 - -508908641) ^ 1400066003));
                        }
                    }
                }
                // Closes the current item row before the next row begins.
                html.Append(Strings.StringTable.DecodeString(1106517094 ^ 1106557228));
            }
            // The summary row is written when at least one of its parts will show. Those parts
            // are: values[4] or values[5] failing IsSpecialDayCode; duration with count shown and
            // values[9] failing it; the service part; or the active mode's own column. If none of
            // these hold, the whole summary block is skipped.
            var hasSummary = false;
            if (!PersianDateConverter.IsSpecialDayCode(values[4]))
            {
                hasSummary = true;
            }
            if (!PersianDateConverter.IsSpecialDayCode(values[5]))
            {
                hasSummary = true;
            }
            // The duration figure in values[9] needs both FactorCount and FactorDuration to be 2,
            // because it is printed in place of the count column.
            if ((display.FactorCount == 2) && (display.FactorDuration == 2) && (!PersianDateConverter.IsSpecialDayCode(values[9])))
            {
                hasSummary = true;
            }
            if (display.FactorServiceFi == 2 && !PersianDateConverter.IsSpecialDayCode(values[14]))
            {
                hasSummary = true;
            }
            if ((isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 5) || (!isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 5))
            {
                if (display.FactorEndTime == 2 && !PersianDateConverter.IsSpecialDayCode(values[11]))
                {
                    hasSummary = true;
                }
            }
            else if ((isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 6) || (!isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 6))
            {
                if (display.DiscountUnit == 2 && !PersianDateConverter.IsSpecialDayCode(values[11]))
                {
                    hasSummary = true;
                }
            }
            else if ((isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 7) || (!isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 7))
            {
                if (display.ShopPrice == 2 && !PersianDateConverter.IsSpecialDayCode(values[11]))
                {
                    hasSummary = true;
                }
            }
            if (hasSummary)
            {
                // summarySpan is the width of the leading summary caption. It starts at 3 and
                // grows to cover the columns that will not get a summary part of their own.
                // Example: mode 5, FactorCount is 3, FactorStartTime is 3, and the service part
                // and end time part both show. The count is 3 + 3 = 6, then 7 for the start time.
                // Nothing is added for the service or end time parts.
                int summarySpan = 3;
                // Without a duration part, the caption takes over the count side of the row. It
                // adds 3 in mode 5, or 4 in mode 6 or 7.
                if ((display.FactorCount != 2) || (display.FactorDuration != 2) || PersianDateConverter.IsSpecialDayCode(values[9]))
                {
                    if ((isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 5) || (!isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 5))
                    {
                        summarySpan += 3;
                    }
                    else if ((isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 6) || (!isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 6))
                    {
                        summarySpan += 4;
                    }
                    else if ((isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 7) || (!isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 7))
                    {
                        summarySpan += 4;
                    }
                }
                else
                {
                    // With a duration part, the caption adds one for each of FactorUnit and
                    // FactorAmountFi that is not 2. In mode 6 or 7 it adds one more when the
                    // mode's column is skipped. The filler fragments written after the duration
                    // cover the widths of the columns that are shown.
                    if (display.FactorUnit != 2)
                    {
                        summarySpan++;
                    }
                    if (display.FactorAmountFi != 2)
                    {
                        summarySpan++;
                    }
                    if ((isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 6) || (!isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 6))
                    {
                        if (display.DiscountUnit != 2 || PersianDateConverter.IsSpecialDayCode(values[11]))
                        {
                            summarySpan++;
                        }
                    }
                    else if ((isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 7) || (!isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 7))
                    {
                        if (display.ShopPrice != 2 || PersianDateConverter.IsSpecialDayCode(values[11]))
                        {
                            summarySpan++;
                        }
                    }
                }
                // These two tests are the same negations used for descriptionSpan. Start time and
                // service widths move to the caption when their parts are not written below.
                if (display.FactorStartTime != 2 || PersianDateConverter.IsSpecialDayCode(values[11]) && PersianDateConverter.IsSpecialDayCode(values[14]))
                {
                    summarySpan++;
                }
                if (display.FactorServiceFi != 2 || PersianDateConverter.IsSpecialDayCode(values[14]))
                {
                    summarySpan++;
                }
                // Mode 5 adds 2 for a skipped pair, because it writes two parts, values[11] and
                // values[13]. Modes 6 and 7 write only one part, values[13], so they add 1.
                if ((isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 5) || (!isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 5))
                {
                    if (display.FactorEndTime != 2 || PersianDateConverter.IsSpecialDayCode(values[11]))
                    {
                        summarySpan += 2;
                    }
                }
                else if ((isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 6) || (!isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 6))
                {
                    if (display.DiscountUnit != 2 || PersianDateConverter.IsSpecialDayCode(values[11]))
                    {
                        summarySpan++;
                    }
                }
                else if ((isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 7) || (!isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 7))
                {
                    if (display.ShopPrice != 2 || PersianDateConverter.IsSpecialDayCode(values[11]))
                    {
                        summarySpan++;
                    }
                }
                html.Append(Strings.StringTable.DecodeString(1528483028 << 6 ^ -961310670));
                // The caption text uses fonts[3] and is not passed through either display
                // converter.
                html.Append(Strings.StringTable.DecodeString(unchecked(110300923 - -662660890) ^ 772806515) + summarySpan.ToString() + Strings.StringTable.DecodeString(819603054 << 1 ^ 1639329284) + InvoiceTextBuilder.ApplyFont(fonts[3], Strings.StringTable.DecodeString(~422466134 ^ -422322193)) + Strings.StringTable.DecodeString(-489308932 ^ -489350918));
                // This uses the same condition as the hasSummary test for values[9]. The duration
                // goes into the count position, followed by a filler fragment.
                if (display.FactorCount == 2 && display.FactorDuration == 2 && !PersianDateConverter.IsSpecialDayCode(values[9]))
                {
                    html.Append(Strings.StringTable.DecodeString(518325835 ^ -1933334378 ^ -1843082197) + InvoiceTextBuilder.ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayDateSeparator(values[9])) + Strings.StringTable.DecodeString(-2040180474 >> 6 ^ -31903422));
                    // In mode 5 the filler depends on how many of FactorUnit and FactorAmountFi
                    // are 2: both picks the first fragment, one picks the second, and neither adds
                    // nothing.
                    if ((isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 5) || (!isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 5))
                    {
                        if (display.FactorUnit == 2 && display.FactorAmountFi == 2)
                        {
                            html.Append(Strings.StringTable.DecodeString(-1016612450 ^ -1016735024));
                        }
                        else if (display.FactorUnit == 2 || display.FactorAmountFi == 2)
                        {
                            html.Append(Strings.StringTable.DecodeString(-1716330617 ^ -1716470763));
                        }
                    }
                    else if ((isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 6) || (!isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 6))
                    {
                        // Mode 6 counts three columns: unit, amount, and DiscountUnit, which
                        // counts only while values[11] fails IsSpecialDayCode. All three give the
                        // first filler, any two give the second, and one gives the third. Example:
                        // unit 2, amount 2 and DiscountUnit 3 fail the first test, match the
                        // second, and write the middle fragment.
                        if (display.FactorUnit == 2 && display.FactorAmountFi == 2 && display.DiscountUnit == 2 && !PersianDateConverter.IsSpecialDayCode(values[11]))
                        {
                            html.Append(Strings.StringTable.DecodeString(-1134397713 ^ -1134553775));
                        }
                        else if (display.FactorUnit == 2 && display.FactorAmountFi == 2 || (display.FactorUnit == 2 && display.DiscountUnit == 2 && !PersianDateConverter.IsSpecialDayCode(values[11])) || (display.FactorAmountFi == 2 && display.DiscountUnit == 2 && !PersianDateConverter.IsSpecialDayCode(values[11])))
                        {
                            html.Append(Strings.StringTable.DecodeString(-949906021 ^ -949750059));
                        }
                        else if (display.FactorUnit == 2 || display.FactorAmountFi == 2 || display.DiscountUnit == 2)
                        {
                            // This last test counts DiscountUnit without the values[11] condition.
                            // So DiscountUnit equal to 2 on its own still writes the smallest
                            // filler, even when values[11] passes IsSpecialDayCode.
                            html.Append(Strings.StringTable.DecodeString(unchecked(1492175623 + -1634997742) ^ -142682485));
                        }
                    }
                    else if ((isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 7) || (!isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 7))
                    {
                        // Mode 7 uses the same three-level filler choice as mode 6, with ShopPrice
                        // in place of DiscountUnit.
                        if (display.FactorUnit == 2 && display.FactorAmountFi == 2 && display.ShopPrice == 2 && !PersianDateConverter.IsSpecialDayCode(values[11]))
                        {
                            html.Append(Strings.StringTable.DecodeString(541631300 ^ 541769978));
                        }
                        else if ((display.FactorUnit == 2 && display.FactorAmountFi == 2) || (display.FactorUnit == 2 && display.ShopPrice == 2 && !PersianDateConverter.IsSpecialDayCode(values[11])) || (display.FactorAmountFi == 2 && display.ShopPrice == 2 && !PersianDateConverter.IsSpecialDayCode(values[11])))
                        {
                            html.Append(Strings.StringTable.DecodeString(unchecked(585738238 - -902280689) ^ 1488141985));
                        }
                        else if (display.FactorUnit == 2 || display.FactorAmountFi == 2 || display.ShopPrice == 2)
                        {
                            html.Append(Strings.StringTable.DecodeString(1609719594 ^ 1609579704));
                        }
                    }
                }
                // The start time part prints values[10] under the same test used for the start
                // time header entry.
                if (display.FactorStartTime == 2)
                {
                    if (!PersianDateConverter.IsSpecialDayCode(values[11]) || !PersianDateConverter.IsSpecialDayCode(values[14]))
                    {
                        html.Append(Strings.StringTable.DecodeString(173215339 ^ 173108381) + InvoiceTextBuilder.ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayDateSeparator(values[10])) + Strings.StringTable.DecodeString(312966088 ^ 312991694));
                    }
                }
                // Mode 5 writes two parts, values[11] and then values[13]. This matches the two
                // widths the pair takes up, and the 2 that summarySpan adds when the pair is
                // skipped.
                if ((isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 5) || (!isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 5))
                {
                    if (display.FactorEndTime == 2 && !PersianDateConverter.IsSpecialDayCode(values[11]))
                    {
                        html.Append(Strings.StringTable.DecodeString(-1286694778 ^ -1286800784) + InvoiceTextBuilder.ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayDateSeparator(values[11])) + Strings.StringTable.DecodeString(1106517094 ^ 1106557024));
                        html.Append(Strings.StringTable.DecodeString(1359509604 ^ 1359616658) + InvoiceTextBuilder.ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayDateSeparator(values[13])) + Strings.StringTable.DecodeString(560960591 << 4 ^ 385474806));
                    }
                }
                else if ((isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 6) || (!isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 6))
                {
                    // Modes 6 and 7 write a single part from values[13]. This matches the 1 added
                    // to summarySpan when their column is skipped.
                    if (display.DiscountUnit == 2 && !PersianDateConverter.IsSpecialDayCode(values[11]))
                    {
                        html.Append(Strings.StringTable.DecodeString(473641298 << 5 ^ -2023470922) + InvoiceTextBuilder.ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayDateSeparator(values[13])) + Strings.StringTable.DecodeString(unchecked(-(-1547328372)) ^ 1547370354));
                    }
                }
                else if ((isA4 && ValdaLor.Code.Utils.DisplayData.FactorA4 == 7) || (!isA4 && ValdaLor.Code.Utils.DisplayData.FactorA5 == 7))
                {
                    if (display.ShopPrice == 2 && !PersianDateConverter.IsSpecialDayCode(values[11]))
                    {
                        html.Append(Strings.StringTable.DecodeString(unchecked(146843819 + -728684587) ^ -581717386) + InvoiceTextBuilder.ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayDateSeparator(values[13])) + Strings.StringTable.DecodeString(1528483028 << 6 ^ -961310458));
                    }
                }
                // The service part prints values[14] under the same condition as the TaxText
                // column.
                if (display.FactorServiceFi == 2 && !PersianDateConverter.IsSpecialDayCode(values[14]))
                {
                    html.Append(Strings.StringTable.DecodeString(30674122 ^ 758958238 ^ 753575586) + InvoiceTextBuilder.ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayDateSeparator(values[14])) + Strings.StringTable.DecodeString(unchecked(-(-1547328372)) ^ 1547370354));
                }
                // The summary row always ends with values[3] once the block is written, then
                // closes the row.
                html.Append(Strings.StringTable.DecodeString(1111396599 ^ 1111290369) + InvoiceTextBuilder.ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayDateSeparator(values[3])) + Strings.StringTable.DecodeString(289490046 ^ 289529976));
                html.Append(Strings.StringTable.DecodeString(-399512616 ^ -399552878));
            }
            // values[4] gets its own line, with a caption made by putting the currency label
            // between two table strings. It is skipped when IsSpecialDayCode holds for it.
            if (!PersianDateConverter.IsSpecialDayCode(values[4]))
            {
                html.Append(Strings.StringTable.DecodeString(146843819 + -728684587 ^ -581721392) + InvoiceTextBuilder.ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayDateSeparator(Strings.StringTable.DecodeString(unchecked(1358607290 + 1891933152) ^ -1044562790) + ValdaLor.Controls.CurrencyLabel.Currency + Strings.StringTable.DecodeString(1387273218 + -1884171754 ^ -496903788))) + Strings.StringTable.DecodeString(1528483028 << 6 ^ -961457780) + PersianDateConverter.ConvertDisplayDateSeparator(values[4]) + Strings.StringTable.DecodeString(312966088 ^ 312991442));
            }
            // values[5] is labelled with captions[5] rather than a fixed caption. captions must
            // therefore have at least six entries whenever this line is written.
            if (!PersianDateConverter.IsSpecialDayCode(values[5]))
            {
                html.Append(Strings.StringTable.DecodeString(unchecked(-(-1972509237)) ^ 1972398181) + InvoiceTextBuilder.ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayDateSeparator(captions[5])) + Strings.StringTable.DecodeString(1157187321 ^ 1157309045) + PersianDateConverter.ConvertDisplayDateSeparator(values[5]) + Strings.StringTable.DecodeString(1897361388 ^ 1897384694));
            }
            // The line for values[6] has no condition. Its currency-labelled caption and its value
            // are both set in the caption font.
            html.Append(Strings.StringTable.DecodeString(1596598874 ^ 1596477092) + InvoiceTextBuilder.ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(Strings.StringTable.DecodeString(unchecked(-938734202 + 1162224) ^ -937444754) + ValdaLor.Controls.CurrencyLabel.Currency + Strings.StringTable.DecodeString(-526662689 ^ -526650285))) + Strings.StringTable.DecodeString(1111396599 ^ 1111291317) + InvoiceTextBuilder.ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(values[6])) + Strings.StringTable.DecodeString(262291357 ^ 262314631));
            // The values[12] line needs ShowYourProfit to be 2 and values[12] to fail
            // IsSpecialDayCode.
            if (display.ShowYourProfit == 2 && !PersianDateConverter.IsSpecialDayCode(values[12]))
            {
                html.Append(Strings.StringTable.DecodeString(-423195050 ^ -423298042) + InvoiceTextBuilder.ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayDateSeparator(Strings.StringTable.DecodeString(791183004 ^ 791285166) + ValdaLor.Controls.CurrencyLabel.Currency + Strings.StringTable.DecodeString(1359509604 ^ 1359499240))) + Strings.StringTable.DecodeString(unchecked(-2014044926 - -1100866322) ^ -913283944) + InvoiceTextBuilder.ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(values[12])) + Strings.StringTable.DecodeString(-539979906 >> 1 ^ -269950299));
            }
            // The footer is appended as given, with no font or conversion. It sits between the
            // totals and the notes below.
            html.Append(footer);
            // The captions length is the guard for reading values[16]. With 16 or fewer captions
            // the debtor line is never built, whatever FactorDebtor is set to.
            if (captions.Count > 16 && display.FactorDebtor == 2)
            {
                html.Append(Strings.StringTable.DecodeString(289490046 ^ 289611904) + InvoiceTextBuilder.ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(Strings.StringTable.DecodeString(-626830689 ^ -626974231))) + Strings.StringTable.DecodeString(791183004 ^ 791288798) + InvoiceTextBuilder.ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(values[16])) + Strings.StringTable.DecodeString(unchecked(317989594 + -1406599977) ^ -1088570709));
            }
            // The note in values[8] is written only when FactorDesc is 2 and the note is not
            // empty. One substring is replaced before display.
            if (display.FactorDesc == 2 && values[8] != "")
            {
                html.Append(Strings.StringTable.DecodeString(560960591 << 4 ^ 385562450) + InvoiceTextBuilder.ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(Strings.StringTable.DecodeString(-590824335 ^ -392376689 ^ 878053060))) + Strings.StringTable.DecodeString(-545646621 - 1229049632 ^ -1774690167) + PersianDateConverter.ConvertDisplayNumber(values[8].Replace(Strings.StringTable.DecodeString(-1286694778 ^ -1286672244), Strings.StringTable.DecodeString(-(1149491805) ^ -1149468177))) + Strings.StringTable.DecodeString(-2040180474 >> 6 ^ -31903650));
            }
            // Entry 1 of SignDescList supplies both this page's extra text and its signature
            // settings. The list must have at least two entries, or this line throws.
            if (display.SignDescList[1].DescEnable && display.SignDescList[1].Desc != "")
            {
                html.Append(Strings.StringTable.DecodeString(-515668498 ^ -515770804) + PersianDateConverter.ConvertDisplayNumber(display.SignDescList[1].Desc.Replace(Strings.StringTable.DecodeString(unchecked(-(-1547328372)) ^ 1547318142), Strings.StringTable.DecodeString(-160561836 ^ -160521960))) + Strings.StringTable.DecodeString(-626830689 ^ -626788475));
            }
            // This line depends on TpUID being 2 and values[15] being non-empty. It prints
            // captions[15] beside a fixed table string, so captions needs at least 16 entries when
            // the condition holds.
            if (display.TpUID == 2 && values[15] != "")
            {
                html.Append(Strings.StringTable.DecodeString(-539979906 >> 1 ^ -269863907) + InvoiceTextBuilder.ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(captions[15])) + Strings.StringTable.DecodeString(541631300 ^ 541625102) + PersianDateConverter.ConvertDisplayNumber(Strings.StringTable.DecodeString(-868877993 ^ -868774641)) + Strings.StringTable.DecodeString(-332239393 << 6 ^ 211538650));
            }
            if (display.SignDescList[1].SignEnable)
            {
                // The image text has a fixed default. When SignDigitalEnable is set, it is built
                // from AppSettings.AppDirectory between two table strings.
                string signatureImage = Strings.StringTable.DecodeString(-1914266493 ^ -1914373467);
                if (display.SignDescList[1].SignDigitalEnable)
                {
                    signatureImage = Strings.StringTable.DecodeString(unchecked(891197300 - -508908641) ^ 1399950747) + AssetManager.Setup.AppSettings.AppDirectory + Strings.StringTable.DecodeString(-1716330617 ^ -1716471477);
                }
                // The title as replaced at the top chooses between two layouts. In this one the
                // image follows Sign1 for every count. Counts 3 and 4 add a second line for Sign3
                // and Sign4.
                if (title.Contains(Strings.StringTable.DecodeString(-1121858985 ^ -1121941523)))
                {
                    if (display.SignDescList[1].SignCount == 1)
                    {
                        html.Append(Strings.StringTable.DecodeString(-1406327102 ^ -1781117245 ^ 972627067) + InvoiceTextBuilder.ApplyFont(fonts[3], display.SignDescList[1].Sign1) + Strings.StringTable.DecodeString(819603054 << 1 ^ 1639245968) + signatureImage + Strings.StringTable.DecodeString(unchecked(110300923 - -662660890) ^ 772801393));
                    }
                    else if (display.SignDescList[1].SignCount == 2)
                    {
                        html.Append(Strings.StringTable.DecodeString(491680501 >> 1 ^ 245714176) + InvoiceTextBuilder.ApplyFont(fonts[3], display.SignDescList[1].Sign1) + Strings.StringTable.DecodeString(unchecked(891197300 - -508908641) ^ 1400065945) + signatureImage + Strings.StringTable.DecodeString(1453859353 ^ 1454003365) + InvoiceTextBuilder.ApplyFont(fonts[3], display.SignDescList[1].Sign2) + Strings.StringTable.DecodeString(-659741945 ^ -659601103));
                    }
                    else if (display.SignDescList[1].SignCount == 3)
                    {
                        html.Append(Strings.StringTable.DecodeString(~422466134 ^ -422323757) + InvoiceTextBuilder.ApplyFont(fonts[3], display.SignDescList[1].Sign1) + Strings.StringTable.DecodeString(-1570727199 ^ -1570750803) + signatureImage + Strings.StringTable.DecodeString(unchecked(-51370709 + 551176686) ^ 499653029) + InvoiceTextBuilder.ApplyFont(fonts[3], display.SignDescList[1].Sign2) + Strings.StringTable.DecodeString(541631300 ^ 541772146));
                        html.Append(Strings.StringTable.DecodeString(518325835 ^ -1933334378 ^ -1843078489) + InvoiceTextBuilder.ApplyFont(fonts[3], display.SignDescList[1].Sign3) + Strings.StringTable.DecodeString(~-1282548979 ^ 1282429730));
                    }
                    else if (display.SignDescList[1].SignCount == 4)
                    {
                        html.Append(Strings.StringTable.DecodeString(1229722085 ^ 1229874591) + InvoiceTextBuilder.ApplyFont(fonts[3], display.SignDescList[1].Sign1) + Strings.StringTable.DecodeString(-1690723218 ^ -1690748894) + signatureImage + Strings.StringTable.DecodeString(-549369530 ^ -549240838) + InvoiceTextBuilder.ApplyFont(fonts[3], display.SignDescList[1].Sign2) + Strings.StringTable.DecodeString(1157187321 ^ 1157311695));
                        html.Append(Strings.StringTable.DecodeString(-579774131 ^ -579654345) + InvoiceTextBuilder.ApplyFont(fonts[3], display.SignDescList[1].Sign3) + Strings.StringTable.DecodeString(~-637625197 ^ 637737524) + InvoiceTextBuilder.ApplyFont(fonts[3], display.SignDescList[1].Sign4) + Strings.StringTable.DecodeString(1459599135 ^ 1839768729 ^ 995457456));
                    }
                }
                else if (display.SignDescList[1].SignCount == 1)
                {
                    html.Append(Strings.StringTable.DecodeString(-583195304 ^ -583053022) + InvoiceTextBuilder.ApplyFont(fonts[3], display.SignDescList[1].Sign1) + Strings.StringTable.DecodeString(-1016157032 ^ -1016198956) + signatureImage + Strings.StringTable.DecodeString(unchecked(-2014044926 - -1100866322) ^ -913279632));
                }
                else if (display.SignDescList[1].SignCount == 2)
                {
                    html.Append(Strings.StringTable.DecodeString(337340639 >> 5 ^ 10661692) + InvoiceTextBuilder.ApplyFont(fonts[3], display.SignDescList[1].Sign1) + Strings.StringTable.DecodeString(-1690723218 ^ -1690573514) + InvoiceTextBuilder.ApplyFont(fonts[3], display.SignDescList[1].Sign2) + Strings.StringTable.DecodeString(-171134637 >> 4 ^ -10719399) + signatureImage + Strings.StringTable.DecodeString(-272044897 ^ -2061177773 ^ 1793893846));
                }
                else if (display.SignDescList[1].SignCount == 3)
                {
                    html.Append(Strings.StringTable.DecodeString(1492175623 + -1634997742 ^ -142687901) + InvoiceTextBuilder.ApplyFont(fonts[3], display.SignDescList[1].Sign1) + Strings.StringTable.DecodeString(58573088 + 1872746633 ^ 1931469041) + InvoiceTextBuilder.ApplyFont(fonts[3], display.SignDescList[1].Sign2) + Strings.StringTable.DecodeString(1686002491 << 5 ^ -1882471636) + signatureImage + Strings.StringTable.DecodeString(1792294601 >> 1 ^ 896187006));
                    html.Append(Strings.StringTable.DecodeString(-551701637 ^ -789569175 ^ 267380328) + InvoiceTextBuilder.ApplyFont(fonts[3], display.SignDescList[1].Sign3) + Strings.StringTable.DecodeString(-777286612 ^ -777389060));
                }
                else if (display.SignDescList[1].SignCount == 4)
                {
                    html.Append(Strings.StringTable.DecodeString(76456819 >> 5 ^ 2490721) + InvoiceTextBuilder.ApplyFont(fonts[3], display.SignDescList[1].Sign1) + Strings.StringTable.DecodeString(-1094386370 ^ -1094286234) + InvoiceTextBuilder.ApplyFont(fonts[3], display.SignDescList[1].Sign2) + Strings.StringTable.DecodeString(819603054 << 1 ^ 1639245968) + signatureImage + Strings.StringTable.DecodeString(1528483028 << 6 ^ -961310694));
                    html.Append(Strings.StringTable.DecodeString(unchecked(682772262 - -1880977524) ^ -1731345440) + InvoiceTextBuilder.ApplyFont(fonts[3], display.SignDescList[1].Sign3) + Strings.StringTable.DecodeString(-1866401310 ^ -1866301254) + InvoiceTextBuilder.ApplyFont(fonts[3], display.SignDescList[1].Sign4) + Strings.StringTable.DecodeString(317989594 + -1406599977 ^ -1088457337));
                }
            }
            // This closing fragment is written whether or not signatures were added, so the
            // contact block and watermark always follow it.
            html.Append(Strings.StringTable.DecodeString(-901723481 ^ -1102574671 ^ 1946707058));
            // This contact block tests for 3, unlike the column settings, which test for 2. If
            // either Tel or Address is 3, a single block holds whichever parts are enabled.
            if (display.Tel == 3 || display.Address == 3)
            {
                string contactText = "";
                if (display.Tel == 3)
                {
                    // The phone text uses fonts[1] and goes through ConvertDisplayNumber. The
                    // address below uses fonts[2] and is not converted.
                    contactText = contactText + InvoiceTextBuilder.ApplyFont(fonts[1], PersianDateConverter.ConvertDisplayNumber(display.TelText)) + Strings.StringTable.DecodeString(unchecked(-(-403850366)) ^ 403890226);
                }
                if (display.Address == 3)
                {
                    contactText = contactText + InvoiceTextBuilder.ApplyFont(fonts[2], display.AddressText) + Strings.StringTable.DecodeString(unchecked(-839252993 + 350686745) ^ -488524204);
                }
                html.Append(Strings.StringTable.DecodeString(878511540 ^ 878551244));
                // The contact text is wrapped between its opening and closing fragments. If only
                // one setting is 3, the block holds just that part.
                html.Append(Strings.StringTable.DecodeString(-160822471 ^ -160930177) + contactText + Strings.StringTable.DecodeString(unchecked(-281949869 - -130952267) ^ -151039592));
                html.Append(Strings.StringTable.DecodeString(-272044897 ^ -2061177773 ^ 1793893542));
            }
            // The watermark text comes from the BuildCompactHeader call at the top. It goes in
            // just before the final closing fragment.
            html.Append(InvoiceTextBuilder.BuildWatermark(watermark));
            html.Append(Strings.StringTable.DecodeString(-1280663071 ^ -1280695601));
            return html.ToString();
        }
    }
}

/*
 * Builds the complete text of a thermal receipt as one string. It appends fixed StringTable
 * fragments and values wrapped with ApplyFont in a fixed order: header and width settings, invoice
 * code, optional number and date lines, a row of column titles, one row per item, an optional
 * totals block, summary lines, signature rows, contact details, print time and footer. Almost
 * every part is added only when an integer flag on the DisplayData configuration equals 2 (3 for
 * telephone and address), and is left out when IsSpecialDayCode returns true for the related style
 * entry. The header row, the item rows and the totals block must produce matching columns, so the
 * same flag tests are repeated in each section and again in the counters index and totalCount; a
 * visibility rule changed in one place must be changed in all of them. The title, value, info and
 * style lists are read purely by position.
 */
namespace InvoicePrinting
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Text;
    using AssetManager.Setup;
    using PersianCalendarUtils;
    using ReceiptPrinting;
    using Strings;

    internal partial class InvoiceTextBuilder : ReceiptPrinter {

        /// <summary>
        /// Returns the receipt text. code is the invoice code. title lists column titles in column
        /// order. value holds one string array per item, aligned with title by position. info and
        /// style are paired slot lists, where info[k] and style[k] are appended together for the
        /// same line, for k from 0 to 17. taxMoney is copied into the output unchanged. Which slots
        /// are read depends on the configuration flags: info[2], info[6], style[2], style[4],
        /// style[5] and style[6] are read on every call, so both lists always need at least seven
        /// entries.
        /// </summary>
        public static string BuildReceiptText(string code, List<string> title, List<string[]> value, List<String> info, List<String> style,String taxMoney) {
// The configuration object is captured once here, and its flags drive every visibility decision
// below. FactorRoll, however, is read again through ValdaLor.Code.Utils.DisplayData at each test
// rather than through config.
ValdaLor.Code.DisplayInfo config = ValdaLor.Code.Utils.DisplayData;

            // int.Parse throws FormatException when FishWidth is not an integer string, so an
            // invalid width setting stops the build before any text is produced.
            int fWidth = int.Parse(config.FishWidth); 
            
            // The width is reduced by (4 - 1) * 2 = 6, so a configured width of 80 is used below
            // as 74. The reduced value also feeds the digital signature size near the end, so
            // changing this offset shifts both.
            fWidth = fWidth - ((4 - 1) * 2);
            
            
            String size;

            Font[] fonts = new Font[5];

            StringBuilder sb = new StringBuilder();

            // BuildFishHeader assigns both fonts and size through out parameters, so the array
            // created just above is replaced by whatever the header step supplies. The code below
            // reads fonts[1] to fonts[4]: fonts[3] is used for titles, labels and totals, fonts[4]
            // for item cells, and fonts[1] and fonts[2] for telephone and address. size is reused
            // by the print-date and closing fragments.
            sb.Append(BuildFishHeader(out fonts, out size));

            // Emits the reduced width together with the description that DescribeFontWithIndex
            // returns for the item font at that width, ahead of any cell content that uses
            // fonts[4].
            sb.Append(StringTable.DecodeString(1111396599 ^ 1111374971) + fWidth + StringTable.DecodeString(unchecked(699668087 + -581247348) ^ 118380975) + DescribeFontWithIndex(fonts[4], fWidth) + StringTable.DecodeString(-1284915298 << 1 ^ 1725160410));

            sb.Append(StringTable.DecodeString(unchecked(-839252993 + 350686745) ^ -488523990));

            // The invoice code is passed through ConvertDisplayNumber before being wrapped in the
            // title font. The unconverted code is used again at the signature step, where its
            // content selects the signature layout.
            sb.Append(StringTable.DecodeString(518325835 ^ -1933334378 ^ -1843122393) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(code)) + StringTable.DecodeString(-1406327102 ^ -1781117245 ^ 972803079));

            sb.Append(StringTable.DecodeString(unchecked(2062025080 - -809349347) ^ -1423632623));

            sb.Append(StringTable.DecodeString(337340639 >> 5 ^ 10518132));
            
            // Invoice-number line, added only when FactorNumber is 2. info[0] is wrapped in the
            // title font and style[0] follows as converted text without a font wrapper. The date
            // line (slot 1) and the always-printed slot 2 line repeat this label-then-value
            // pattern.
            if (config.FactorNumber == 2)
            {
                sb.Append(StringTable.DecodeString(-659741945 ^ -659716555));
                // info[0] and style[0] are read only inside this branch, so they may be absent
                // when FactorNumber is not 2.
                sb.Append(StringTable.DecodeString(-515668498 ^ -515831846) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(info[0])) + PersianDateConverter.ConvertDisplayNumber(style[0]) + StringTable.DecodeString(593800358 ^ 593758368));

                sb.Append(StringTable.DecodeString(-868877993 ^ -868918243));
            }

            // Date line from slot 1, added only when FactorDate is 2. It uses the same layout as
            // the number line, and slot 1 is read only when the flag is set.
            if (config.FactorDate == 2)
            {
                sb.Append(StringTable.DecodeString(-526662689 ^ -526686483));
                sb.Append(StringTable.DecodeString(unchecked(-839252993 + 350686745 ^ -488402900)) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(info[1])) + PersianDateConverter.ConvertDisplayNumber(style[1]) + StringTable.DecodeString(-(-1972509237) ^ 1972551219));
   
                sb.Append(StringTable.DecodeString(~422466134 ^ -422508317));
            }

            sb.Append(StringTable.DecodeString(1157187321 ^ 1157227443));
            sb.Append(StringTable.DecodeString(878511540 ^ 878551174));
            // Slot 2 is printed unconditionally, so info[2] and style[2] must always exist. It
            // sits between fixed fragments that are also appended every time.
            sb.Append(StringTable.DecodeString(-526662689 ^ -526827029) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(info[2])) + PersianDateConverter.ConvertDisplayNumber(style[2]) + StringTable.DecodeString(-539979906 >> 1 ^ -269950023));
            sb.Append(StringTable.DecodeString(819603054 << 1 ^ 1639246230));

            // index starts at 1 and gains one for every optional column that the header and item
            // rows leave out, so it equals one plus the number of hidden columns. It is written
            // into the always-present cell matched by three title strings. Example: FactorRow 2,
            // FactorProductCode 1, FactorCount 2 and FactorUnit 1 give 1 + 1 + 1 = 3 before the
            // FactorRoll tests. Each test here is the exact negation of the test that prints the
            // matching column.
            int index = 1;
           
            if (config.FactorRow != 2)
            {
                index += 1;
            }
            if (config.FactorProductCode != 2)
            {
                index += 1;
            }
            if (config.FactorCount != 2)
            {
                index += 1;
            }
            if (config.FactorUnit != 2)
            {
                index += 1;
            }

            // The two FactorRoll-specific columns are counted with the negated conditions of the
            // branches that print them. A FactorRoll value other than 2, 3 or 4 adds nothing here,
            // and it also prints neither column below.
            if (ValdaLor.Code.Utils.DisplayData.FactorRoll==2)
            {
                if (config.FactorAmountFi != 2)
                {
                    // && binds tighter than ||, so this reads FactorStartTime != 2 || (style[11]
                    // and style[14] both pass IsSpecialDayCode). With FactorAmountFi not 2, that
                    // means the whole combined amount column is hidden, because neither of its
                    // parts will be printed.
                    if (config.FactorStartTime != 2 || PersianDateConverter.IsSpecialDayCode(style[11]) && PersianDateConverter.IsSpecialDayCode(style[14]))
                    {
                        index += 1;
                    }
                }

                // The FactorRoll 2 second column is printed only when FactorEndTime is 2 and
                // style[11] does not pass IsSpecialDayCode, so it is counted as hidden when either
                // part of that test fails.
                if (config.FactorEndTime != 2 || PersianDateConverter.IsSpecialDayCode(style[11]))
                {
                    index += 1;
                }
            }
            else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 3)
            {
                // For FactorRoll 3, DiscountUnit with style[11] takes the role of the second part
                // of the amount column. The column is hidden when FactorAmountFi is not 2 and that
                // discount part is also off.
                if (config.FactorAmountFi != 2)
                {
                    if (config.DiscountUnit != 2 || PersianDateConverter.IsSpecialDayCode(style[11]))
                    {
                        index += 1;
                    }
                }

                // The FactorRoll 3 second column has two parts, start time and discount. It is
                // counted as hidden only when both parts are off, which matches the header branch
                // that prints it when either part applies.
                if ((config.FactorStartTime != 2 || PersianDateConverter.IsSpecialDayCode(style[11]) && PersianDateConverter.IsSpecialDayCode(style[14])) &&
                    (config.DiscountUnit != 2 || PersianDateConverter.IsSpecialDayCode(style[11])))
                {
                    index += 1;
                }
            }
            else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 4)
            {
                // FactorRoll 4 repeats the FactorRoll 3 rules with ShopPrice in place of
                // DiscountUnit. The nested ifs at 122 and 125 together form the same conjunction
                // used at 106.
                if (config.FactorAmountFi != 2)
                {
                    if (config.ShopPrice != 2 || PersianDateConverter.IsSpecialDayCode(style[11]))
                    {
                        index += 1;
                    }
                }

                if (config.FactorStartTime != 2 ||
                    PersianDateConverter.IsSpecialDayCode(style[11]) && PersianDateConverter.IsSpecialDayCode(style[14]))
                {
                    if (config.ShopPrice != 2 || PersianDateConverter.IsSpecialDayCode(style[11]))
                    {
                        index += 1;
                    }
                }
            }

            // Header row: each title, in order, produces at most one cell, and titles that match
            // none of the branches below add nothing. Column positions of the item rows follow the
            // same title order, so reordering title changes both rows together.
            sb.Append(StringTable.DecodeString(unchecked(1288174194 - -1076671219) ^ -1930164137));
            foreach (string s in title)
            {
                if (s == StringTable.DecodeString(-1158572094 ^ -1158564666))
                {
                    // Row-number column, shown only when FactorRow is 2. The same flag decides the
                    // matching item cell and whether index counted it as hidden.
                    if (config.FactorRow == 2)
                        sb.Append(StringTable.DecodeString(unchecked(727012082 + 441164427) ^ 1168280537) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(s)) + StringTable.DecodeString(-2040180474 >> 6 ^ -31903422));
                }
                else if (s == StringTable.DecodeString(132748262 ^ 132753714))
                {
                    // Product-code column, shown only when FactorProductCode is 2, mirrored by the
                    // item branch at 304.
                    if (config.FactorProductCode == 2)
                        sb.Append(StringTable.DecodeString(560960591 << 4 ^ 385563152) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(s)) + StringTable.DecodeString(unchecked(-938734202 + 1162224) ^ -937595536));
                }
                else if (s == StringTable.DecodeString(-1881702989 ^ -1881717365) || s == StringTable.DecodeString(-341752350 ^ -341624066) || s == StringTable.DecodeString(-659741945 ^ -659608661))
                {
                     // Any of these three titles always gets a cell. It is the only header cell
                     // that embeds index between its fragments, and the item rows embed the same
                     // number at 311, so both rows carry the same hidden-column count.
                     sb.Append(StringTable.DecodeString(unchecked(891197300 - -508908641) ^ 1399950003) + index + StringTable.DecodeString(-1131156318 ^ -1131310188) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(s)) + StringTable.DecodeString(~943498640 ^ -943456663));
                }
                else if (s == StringTable.DecodeString(-2005005037 << 6 ^ 528710818))
                {
                    // Count column, shown only when FactorCount is 2. The same flag also takes
                    // part in the totals decisions through FactorDuration and style[9].
                    if (config.FactorCount == 2)
                        sb.Append(StringTable.DecodeString(1933115974 << 2 ^ -857314764) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(s)) + StringTable.DecodeString(965402119 ^ 965376513));
                }
                else if (s == StringTable.DecodeString(-341752350 ^ -341738094))
                {
                    // Unit column, shown only when FactorUnit is 2. totalCount counts it as hidden
                    // only in the branch where the duration total is printed.
                    if (config.FactorUnit == 2)
                        sb.Append(StringTable.DecodeString(-551701637 ^ -789569175 ^ 267383102) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(s)) + StringTable.DecodeString(unchecked(-180155458 - -1839194641) ^ 1658997193));
                }
                else if (s == StringTable.DecodeString(541631300 ^ 541628824))
                {
                    // Combined amount column. When printed, the cell holds s if FactorAmountFi is
                    // 2, then a separator only if both parts apply, then a second StringTable
                    // title if its own condition holds. Example for FactorRoll 2: FactorAmountFi 2
                    // and FactorStartTime 1 give a cell with s alone. FactorAmountFi 1,
                    // FactorStartTime 2 and style[11] not passing IsSpecialDayCode give only the
                    // second title.
                    if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 2)
                    {
                        if (config.FactorAmountFi == 2 || config.FactorStartTime == 2 &&
                            (!PersianDateConverter.IsSpecialDayCode(style[11]) || !PersianDateConverter.IsSpecialDayCode(style[14])))
                        {
                            sb.Append(StringTable.DecodeString(-901723481 ^ -1102574671 ^ 1946853946));
                            if (config.FactorAmountFi == 2) sb.Append(ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(s)));
                            if (config.FactorAmountFi == 2 && config.FactorStartTime == 2 &&
                                (!PersianDateConverter.IsSpecialDayCode(style[11]) || !PersianDateConverter.IsSpecialDayCode(style[14])))
                                sb.Append(StringTable.DecodeString(unchecked(-994267515 + -1483941098) ^ 1816735191));
                            if (config.FactorStartTime == 2 &&
                                (!PersianDateConverter.IsSpecialDayCode(style[11]) || !PersianDateConverter.IsSpecialDayCode(style[14])))
                            {
                                // The second title is a StringTable constant rather than an entry
                                // of title, so it appears whenever its condition holds, regardless
                                // of which titles were passed in.
                                sb.Append(ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(StringTable.DecodeString(-921886733 ^ 138276125 ^ -1053766760))));
                            }
                            sb.Append(StringTable.DecodeString(-1131156318 ^ -1131198300));
                        }
                    }
                    else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 3)
                    {
                        // FactorRoll 3 builds the same two-part cell, with DiscountUnit and
                        // style[11] deciding the second part instead of the start-time test.
                        if (config.FactorAmountFi == 2 || config.DiscountUnit == 2 && !PersianDateConverter.IsSpecialDayCode(style[11]))
                        {
                            sb.Append(StringTable.DecodeString(-1280663071 ^ -1280785715));
                            if (config.FactorAmountFi == 2) sb.Append(ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(s)));
                            if (config.FactorAmountFi == 2 && config.DiscountUnit == 2 && !PersianDateConverter.IsSpecialDayCode(style[11]))
                                sb.Append(StringTable.DecodeString(unchecked(-(-403850366)) ^ 403890226));
                            if (config.DiscountUnit == 2 && !PersianDateConverter.IsSpecialDayCode(style[11]))
                                sb.Append(ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(StringTable.DecodeString(unchecked(-839252993 + 350686745) ^ -488559936))));
                            sb.Append(StringTable.DecodeString(unchecked(-(-1547328372)) ^ 1547370354));
                        }
                    }
                    else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 4)
                    {
                        // FactorRoll 4 builds the same two-part cell, with ShopPrice and style[11]
                        // deciding the second part.
                        if (config.FactorAmountFi == 2 || config.ShopPrice == 2 && !PersianDateConverter.IsSpecialDayCode(style[11]))
                        {
                            sb.Append(StringTable.DecodeString(unchecked(58573088 + 1872746633) ^ 1931475589));
                            if (config.FactorAmountFi == 2) sb.Append(ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(s)));
                            if (config.FactorAmountFi == 2 && config.ShopPrice == 2 && !PersianDateConverter.IsSpecialDayCode(style[11]))
                                sb.Append(StringTable.DecodeString(unchecked(-839252993 + 350686745) ^ -488524204));
                            if (config.ShopPrice == 2 && !PersianDateConverter.IsSpecialDayCode(style[11]))
                                sb.Append(ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(StringTable.DecodeString(1604813102 ^ 1604837560))));
                            sb.Append(StringTable.DecodeString(-1131156318 ^ -1131198300));
                        }
                    }
                }
                else if (s == StringTable.DecodeString(-901723481 ^ -1102574671 ^ 1946745294) && ValdaLor.Code.Utils.DisplayData.FactorRoll == 2)
                {
                    if (config.FactorEndTime == 2 && !PersianDateConverter.IsSpecialDayCode(style[11]))
                    {
                        sb.Append(StringTable.DecodeString(-583195304 ^ -583055756));
                        sb.Append(ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(s)));
                        sb.Append(StringTable.DecodeString(unchecked(146843819 + -728684587) ^ -581864244));
                        sb.Append(ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(StringTable.DecodeString(541631300 ^ 541628500))));
                        sb.Append(StringTable.DecodeString(-272044897 ^ -2061177773 ^ 1793893578));
                    }
                }
                else if (s == StringTable.DecodeString(791183004 ^ 791168602))
                {
                    // Second column for FactorRoll 3 and 4. It is shown when the start-time part
                    // or the DiscountUnit (or ShopPrice) part applies, with s printed for the
                    // start part, a separator only when both apply, and a StringTable title for
                    // the other part. FactorRoll 2 prints nothing for this title.
                    if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 3)
                    {
                        if (config.FactorStartTime == 2 &&
                            (!PersianDateConverter.IsSpecialDayCode(style[11]) || !PersianDateConverter.IsSpecialDayCode(style[14])) ||
                            config.DiscountUnit == 2 && !PersianDateConverter.IsSpecialDayCode(style[11]))
                        {
                            sb.Append(StringTable.DecodeString(unchecked(-2014044926 - -1100866322) ^ -913284296));

                            if (config.FactorStartTime == 2 &&
                                (!PersianDateConverter.IsSpecialDayCode(style[11]) || !PersianDateConverter.IsSpecialDayCode(style[14])))
                            {
                                sb.Append(ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(s)));
                            }

                            if (config.FactorStartTime == 2 &&
                                (!PersianDateConverter.IsSpecialDayCode(style[11]) || !PersianDateConverter.IsSpecialDayCode(style[14])) &&
                                config.DiscountUnit == 2 && !PersianDateConverter.IsSpecialDayCode(style[11]))
                            {
                                sb.Append(StringTable.DecodeString(~943498640 ^ -943456733));
                            }

                            if (config.DiscountUnit == 2 && !PersianDateConverter.IsSpecialDayCode(style[11]))
                                sb.Append(ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(StringTable.DecodeString(1085373796 << 3 ^ 93048880))));
                            sb.Append(StringTable.DecodeString(-489308932 ^ -489350918));
                        }
                    }
                    else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 4)
                    {
                        if (config.FactorStartTime == 2 &&
                            (!PersianDateConverter.IsSpecialDayCode(style[11]) || !PersianDateConverter.IsSpecialDayCode(style[14])) ||
                            config.ShopPrice == 2 && !PersianDateConverter.IsSpecialDayCode(style[11]))
                        {
                            sb.Append(StringTable.DecodeString(262291357 ^ 262167729));
                            if (config.FactorStartTime == 2 &&
                                (!PersianDateConverter.IsSpecialDayCode(style[11]) || !PersianDateConverter.IsSpecialDayCode(style[14])))
                            {
                                sb.Append(ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(s)));
                            }

                            if (config.FactorStartTime == 2 &&
                                (!PersianDateConverter.IsSpecialDayCode(style[11]) || !PersianDateConverter.IsSpecialDayCode(style[14])) &&
                                config.ShopPrice == 2 && !PersianDateConverter.IsSpecialDayCode(style[11]))
                            {
                                sb.Append(StringTable.DecodeString(132748262 ^ 132724650));
                            }

                            if (config.ShopPrice == 2 && !PersianDateConverter.IsSpecialDayCode(style[11]))
                                sb.Append(ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(StringTable.DecodeString(-1284915298 << 1 ^ 1725121580))));
                            sb.Append(StringTable.DecodeString(-1171746805 ^ -1171770355));
                        }
                    }
                }
                else if (s == StringTable.DecodeString(581421361 ^ 1910435273 ^ 1400446934))
                {
                    // This column is always printed. When FactorServiceFi is 2 and style[14] does
                    // not pass IsSpecialDayCode, the configured TaxText and a separator come
                    // before s in the same cell. The item rows and the totals block repeat this
                    // two-part layout.
                    sb.Append(StringTable.DecodeString(262291357 ^ 262167729));
                    if (config.FactorServiceFi == 2 && !PersianDateConverter.IsSpecialDayCode(style[14]))
                    {
                        sb.Append(ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(ValdaLor.Code.Utils.DisplayData.TaxText)));
                        sb.Append(StringTable.DecodeString(unchecked(-2014044926 - -1100866322) ^ -913136552));
                    }

                    sb.Append(ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(s)));

                    sb.Append(StringTable.DecodeString(473641298 << 5 ^ -2023322042));
                }
            }

            sb.Append(StringTable.DecodeString(-261490813 ^ -261532983));

            
            // One item row per entry of value. The inner loop uses the length of value[0] for
            // every row and reads title[j] at the same position, so every row and title must hold
            // at least that many entries. An empty value list produces no rows and never touches
            // value[0].
            for (int i = 0; i < value.Count; i++)
            {
                sb.Append(StringTable.DecodeString(-1294557033 ^ -1294596699));

                for (int j = 0; j < value[0].Length; j++)
                {
                    // The branches mirror the header loop in order and condition, but use the item
                    // font fonts[4] and take the cell text from value[i][j] instead of the title.
                    if (title[j] == StringTable.DecodeString(84961653 ^ 84953713))
                    {
                        if (config.FactorRow == 2)
                        {
                            sb.Append(StringTable.DecodeString(84961653 ^ 85068377) + ApplyFont(fonts[4], PersianDateConverter.ConvertDisplayNumber(value[i][j])) + StringTable.DecodeString(unchecked(13206268 + 1402590479) ^ 1415838733));
                        }
                    }
                    else if (title[j] == StringTable.DecodeString(-1121858985 ^ -1121849213))
                    {
                        if (config.FactorProductCode == 2)
                        {
                            sb.Append(StringTable.DecodeString(-1121858985 ^ -1121736325) + ApplyFont(fonts[4], PersianDateConverter.ConvertDisplayNumber(value[i][j])) + StringTable.DecodeString(~397402373 ^ -397362436));
                        }
                    }
                    else if (title[j] == StringTable.DecodeString(unchecked(1288174194 - -1076671219) ^ -1930128035) || title[j] == StringTable.DecodeString(-1131156318 ^ -1131310146) || title[j] == StringTable.DecodeString(337340639 >> 5 ^ 10671082))
                    {
                        // Always-present item cell that embeds index, keeping each item row
                        // aligned with the header cell built at 147.
                        sb.Append(StringTable.DecodeString(-614054626 ^ -614194056) + index + StringTable.DecodeString(1579497810 ^ 1579523442) + ApplyFont(fonts[4], PersianDateConverter.ConvertDisplayNumber(value[i][j])) + StringTable.DecodeString(-489308932 ^ -489350918));
                    }
                    else if (title[j] == StringTable.DecodeString(-261006555 ^ -261004473))
                    {
                        if (config.FactorCount == 2)
                        {
                            sb.Append(StringTable.DecodeString(~-637625197 ^ 637730880) + ApplyFont(fonts[4], PersianDateConverter.ConvertDisplayNumber(value[i][j])) + StringTable.DecodeString(289490046 ^ 289529976));
                        }
                    }
                    else if (title[j] == StringTable.DecodeString(-921886733 ^ 138276125 ^ -1053767010))
                    {
                        if (config.FactorUnit == 2)
                        {
                            sb.Append(StringTable.DecodeString(-1351549043 ^ -1351443295) + ApplyFont(fonts[4], PersianDateConverter.ConvertDisplayNumber(value[i][j])) + StringTable.DecodeString(~-637625197 ^ 637650794));
                        }
                    }
                    else if (title[j] == StringTable.DecodeString(137152807 ^ 137163771))
                    {
                        // The combined amount cell reads its second part at an offset from j that
                        // depends on FactorRoll: j + 3 for 2, j + 1 for 3 and j + 2 for 4. Those
                        // positions must exist in every row. They are read here whether or not
                        // their own titles also produce cells.
                        if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 2)
                        {
                            if (config.FactorAmountFi == 2 ||
                                config.FactorStartTime == 2 &&
                                (!PersianDateConverter.IsSpecialDayCode(style[11]) || !PersianDateConverter.IsSpecialDayCode(style[14])))
                            {
                                sb.Append(StringTable.DecodeString(unchecked(1358607290 + 1891933152) ^ -1044566858));
                                if (config.FactorAmountFi == 2)
                                    sb.Append(ApplyFont(fonts[4], PersianDateConverter.ConvertDisplayNumber(value[i][j])));
                                if (config.FactorAmountFi == 2 && config.FactorStartTime == 2 &&
                                    (!PersianDateConverter.IsSpecialDayCode(style[11]) || !PersianDateConverter.IsSpecialDayCode(style[14])))
                                    sb.Append(StringTable.DecodeString(312966088 ^ 312991620));
                                if (config.FactorStartTime == 2 &&
                                    (!PersianDateConverter.IsSpecialDayCode(style[11]) || !PersianDateConverter.IsSpecialDayCode(style[14])))
                                {
                                    // Example: with the amount title at j = 5 under FactorRoll 2,
                                    // the cell joins value[i][5] and value[i][8] when both parts
                                    // apply.
                                    sb.Append(ApplyFont(fonts[4], PersianDateConverter.ConvertDisplayNumber(value[i][j + 3])));
                                }

                                sb.Append(StringTable.DecodeString(-1286694778 ^ -1286718336));
                            }
                        }
                        else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 3)
                        {
                            if (config.FactorAmountFi == 2 ||
                               config.DiscountUnit == 2 && !PersianDateConverter.IsSpecialDayCode(style[11]))
                            {
                                sb.Append(StringTable.DecodeString(-160561836 ^ -160668040));
                                if (config.FactorAmountFi == 2)
                                    sb.Append(ApplyFont(fonts[4], PersianDateConverter.ConvertDisplayNumber(value[i][j])));
                                if (config.FactorAmountFi == 2 && config.DiscountUnit == 2 && !PersianDateConverter.IsSpecialDayCode(style[11]))
                                    sb.Append(StringTable.DecodeString(791183004 ^ 791206608));
                                if (config.DiscountUnit == 2 && !PersianDateConverter.IsSpecialDayCode(style[11]))
                                    sb.Append(ApplyFont(fonts[4], PersianDateConverter.ConvertDisplayNumber(value[i][j + 1])));

                                sb.Append(StringTable.DecodeString(unchecked(110300923 - -662660890) ^ 772985363));
                            }
                        }
                        else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 4)
                        {
                            if (config.FactorAmountFi == 2 ||
                                config.ShopPrice == 2 && !PersianDateConverter.IsSpecialDayCode(style[11]))
                            {
                                sb.Append(StringTable.DecodeString(unchecked(110300923 - -662660890) ^ 772805945));
                                if (config.FactorAmountFi == 2)
                                    sb.Append(ApplyFont(fonts[4], PersianDateConverter.ConvertDisplayNumber(value[i][j])));
                                if (config.FactorAmountFi == 2 && config.ShopPrice == 2 && !PersianDateConverter.IsSpecialDayCode(style[11]))
                                    sb.Append(StringTable.DecodeString(1111396599 ^ 1111372987));
                                if (config.ShopPrice == 2 && !PersianDateConverter.IsSpecialDayCode(style[11]))
                                    sb.Append(ApplyFont(fonts[4], PersianDateConverter.ConvertDisplayNumber(value[i][j + 2])));

                                sb.Append(StringTable.DecodeString(-777286612 ^ -777312214));
                            }

                        }
                    }
                    else if (title[j] == StringTable.DecodeString(unchecked(-(1965180882)) ^ -1965195018) && ValdaLor.Code.Utils.DisplayData.FactorRoll == 2)
                    {
                        // Second FactorRoll 2 cell, printed under the same test as its header at
                        // 208. It joins value[i][j] and value[i][j + 1] with a separator fragment.
                        if (config.FactorEndTime == 2 && !PersianDateConverter.IsSpecialDayCode(style[11]))
                        {
                            sb.Append(StringTable.DecodeString(-590824335 ^ -392376689 ^ 878055890));
                            sb.Append(ApplyFont(fonts[4], PersianDateConverter.ConvertDisplayNumber(value[i][j])));
                            sb.Append(StringTable.DecodeString(1579497810 ^ 1579523358));
                            sb.Append(ApplyFont(fonts[4], PersianDateConverter.ConvertDisplayNumber(value[i][j + 1])));
                            sb.Append(StringTable.DecodeString(unchecked(-(-1942761455)) ^ 1942785001));
                        }
                    }
                    else if (title[j] == StringTable.DecodeString(unchecked(-839252993 + 350686745) ^ -488559906))
                    {
                        // For FactorRoll 3 and 4, this cell joins value[i][j] for the start part
                        // and value[i][j + 2] for the DiscountUnit or ShopPrice part. The
                        // separator is added only when both parts apply.
                        if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 3)
                        {
                            if (config.FactorStartTime == 2 &&
                                (!PersianDateConverter.IsSpecialDayCode(style[11]) || !PersianDateConverter.IsSpecialDayCode(style[14])) ||
                                config.DiscountUnit == 2 && !PersianDateConverter.IsSpecialDayCode(style[11]))
                            {
                                sb.Append(StringTable.DecodeString(~422466134 ^ -422326651));
                                if (config.FactorStartTime == 2 &&
                                    (!PersianDateConverter.IsSpecialDayCode(style[11]) || !PersianDateConverter.IsSpecialDayCode(style[14])))
                                {
                                    sb.Append(ApplyFont(fonts[4], PersianDateConverter.ConvertDisplayNumber(value[i][j])));
                                }

                                if (config.FactorStartTime == 2 &&
                                    (!PersianDateConverter.IsSpecialDayCode(style[11]) || !PersianDateConverter.IsSpecialDayCode(style[14])) &&
                                    config.DiscountUnit == 2 && !PersianDateConverter.IsSpecialDayCode(style[11]))
                                {
                                    sb.Append(StringTable.DecodeString(-1690723218 ^ -1690748894));
                                }

                                if (config.DiscountUnit == 2 && !PersianDateConverter.IsSpecialDayCode(style[11]))
                                    sb.Append(ApplyFont(fonts[4], PersianDateConverter.ConvertDisplayNumber(value[i][j + 2])));
                                sb.Append(StringTable.DecodeString(unchecked(-938734202 + 1162224) ^ -937595536));
                            }
                        }
                        else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 4)
                        {
                            if (config.FactorStartTime == 2 &&
                                (!PersianDateConverter.IsSpecialDayCode(style[11]) || !PersianDateConverter.IsSpecialDayCode(style[14])) ||
                                config.ShopPrice == 2 && !PersianDateConverter.IsSpecialDayCode(style[11]))
                            {
                                sb.Append(StringTable.DecodeString(~422466134 ^ -422326651));
                                if (config.FactorStartTime == 2 &&
                                    (!PersianDateConverter.IsSpecialDayCode(style[11]) || !PersianDateConverter.IsSpecialDayCode(style[14])))
                                {
                                    sb.Append(ApplyFont(fonts[4], PersianDateConverter.ConvertDisplayNumber(value[i][j])));
                                }

                                if (config.FactorStartTime == 2 &&
                                    (!PersianDateConverter.IsSpecialDayCode(style[11]) || !PersianDateConverter.IsSpecialDayCode(style[14])) &&
                                    config.ShopPrice == 2 && !PersianDateConverter.IsSpecialDayCode(style[11]))
                                {
                                    sb.Append(StringTable.DecodeString(-614054626 ^ -614014638));
                                }

                                if (config.ShopPrice == 2 && !PersianDateConverter.IsSpecialDayCode(style[11]))
                                    sb.Append(ApplyFont(fonts[4], PersianDateConverter.ConvertDisplayNumber(value[i][j + 2])));
                                sb.Append(StringTable.DecodeString(335220256 >> 3 ^ 41928130));
                            }
                        }
                    }
                    else if (title[j] == StringTable.DecodeString(1124414456 ^ 1124403414))
                    {
                        // Mirrors the always-printed header column. When FactorServiceFi is 2 and
                        // style[14] does not pass IsSpecialDayCode, value[i][j - 1] is placed
                        // before value[i][j]. Under those flags this title must not be in column
                        // 0, otherwise the index is -1 and the array access throws.
                        sb.Append(StringTable.DecodeString(-160561836 ^ -160668040));
                        if (config.FactorServiceFi == 2 && !PersianDateConverter.IsSpecialDayCode(style[14]))
                        {
                            sb.Append(ApplyFont(fonts[4], PersianDateConverter.ConvertDisplayNumber(value[i][j - 1])));
                            sb.Append(StringTable.DecodeString(unchecked(-(-1547328372)) ^ 1547370296));
                        }

                        sb.Append(ApplyFont(fonts[4], PersianDateConverter.ConvertDisplayNumber(value[i][j])));

                        sb.Append(StringTable.DecodeString(unchecked(-51370709 + 551176686) ^ 499829535));
                    }
                }

                sb.Append(StringTable.DecodeString(-2040180474 >> 6 ^ -31903730));
            }
            
            // tax becomes true when at least one summary value will be printed: style[4],
            // style[5], the style[9] duration value, the style[14] service value, or the
            // FactorRoll-specific style[11] value. When none applies, the whole totals block from
            // 509 on is skipped.
            var tax = false;
            if (!PersianDateConverter.IsSpecialDayCode(style[4]))
            {
                tax = true;
            }

            if (!PersianDateConverter.IsSpecialDayCode(style[5]))
            {
                tax = true;
            }

            if (config.FactorCount == 2 && config.FactorDuration == 2 && !PersianDateConverter.IsSpecialDayCode(style[9]))
            {
                tax = true;
            }

            if (config.FactorServiceFi == 2 && !PersianDateConverter.IsSpecialDayCode(style[14]))
            {
                tax = true;
            }

            if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 2)
            {
                if (config.FactorEndTime == 2 && !PersianDateConverter.IsSpecialDayCode(style[11]))
                {
                    tax = true;
                }
            }
            else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 3)
            {
                if (config.DiscountUnit == 2 && !PersianDateConverter.IsSpecialDayCode(style[11]))
                {
                    tax = true;
                }
            }
            else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 4)
            {
                if (config.ShopPrice == 2 && !PersianDateConverter.IsSpecialDayCode(style[11]))
                {
                    tax = true;
                }
            }

            if (tax)
            {
                // totalCount starts at 3 and grows with hidden columns. It is written next to the
                // info[3] label when the totals row opens at 619.
                var totalCount = 3;
                // When the duration total is not printed, two are added at once and the FactorRoll
                // tests follow. Example: FactorRoll 2, FactorCount 1, FactorStartTime 1, and
                // FactorEndTime 2 with style[11] not passing give 3 + 2 + 1 = 6.
                if (config.FactorCount != 2 || config.FactorDuration != 2 || PersianDateConverter.IsSpecialDayCode(style[9]))
                {
                    totalCount += 2;
                    if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 2)
                    {
                        if (config.FactorStartTime != 2 ||
                            PersianDateConverter.IsSpecialDayCode(style[11]) && PersianDateConverter.IsSpecialDayCode(style[14]))
                        {
                            totalCount++;
                        }

                        if (config.FactorEndTime != 2 || PersianDateConverter.IsSpecialDayCode(style[11]))
                        {
                            totalCount++;
                        }
                    }
                    else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 3)
                    {
                        // For FactorRoll 3, one is added when FactorAmountFi is 2, DiscountUnit is
                        // 2, or style[11] does not pass IsSpecialDayCode. The next test adds one
                        // when both the start part and the discount part are off.
                        if (config.FactorAmountFi == 2 || config.DiscountUnit == 2 || !PersianDateConverter.IsSpecialDayCode(style[11]))
                        {
                            totalCount++;
                        }

                        if ((config.FactorStartTime != 2 ||
                             PersianDateConverter.IsSpecialDayCode(style[11]) && PersianDateConverter.IsSpecialDayCode(style[14])) &&
                            (config.DiscountUnit != 2 || PersianDateConverter.IsSpecialDayCode(style[11])))
                        {
                            totalCount++;
                        }
                    }
                    else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 4)
                    {
                        // For FactorRoll 4, one is added when FactorAmountFi is 2, ShopPrice is 2,
                        // or style[11] does not pass. The next test adds one when both the start
                        // part and the ShopPrice part are off.
                        if (config.FactorAmountFi == 2 || config.ShopPrice == 2 || !PersianDateConverter.IsSpecialDayCode(style[11]))
                        {
                            totalCount++;
                        }

                        if ((config.FactorStartTime != 2 ||
                             PersianDateConverter.IsSpecialDayCode(style[11]) && PersianDateConverter.IsSpecialDayCode(style[14])) &&
                            (config.ShopPrice != 2 || PersianDateConverter.IsSpecialDayCode(style[11])))
                        {
                            totalCount++;
                        }
                    }
                }
                else
                {
                    // When the duration total is printed, totalCount uses the same FactorRoll
                    // rules as index, counts a hidden unit column, and does not count the
                    // row-number, product-code or count columns. Example: FactorUnit 1, FactorRoll
                    // 2, FactorAmountFi 2, FactorEndTime 2 and style[11] not passing give 3 + 1 =
                    // 4.
                    if (config.FactorUnit != 2)
                    {
                        totalCount += 1;
                    }

                    if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 2)
                    {
                        if (config.FactorAmountFi != 2)
                        {
                            if (config.FactorStartTime != 2 ||
                                PersianDateConverter.IsSpecialDayCode(style[11]) && PersianDateConverter.IsSpecialDayCode(style[14]))
                            {
                                totalCount += 1;
                            }
                        }

                        if (config.FactorEndTime != 2 || PersianDateConverter.IsSpecialDayCode(style[11]))
                        {
                            totalCount += 1;
                        }
                    }
                    else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 3)
                    {
                        if (config.FactorAmountFi != 2)
                        {
                            if (config.DiscountUnit != 2 || PersianDateConverter.IsSpecialDayCode(style[11]))
                            {
                                totalCount += 1;
                            }
                        }

                        if ((config.FactorStartTime != 2 ||
                            PersianDateConverter.IsSpecialDayCode(style[11]) && PersianDateConverter.IsSpecialDayCode(style[14])) &&
                            (config.DiscountUnit != 2 || PersianDateConverter.IsSpecialDayCode(style[11])))
                        {
                            totalCount += 1;
                        }
                    }
                    else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 4)
                    {
                        if (config.FactorAmountFi != 2)
                        {
                            if (config.ShopPrice != 2 || PersianDateConverter.IsSpecialDayCode(style[11]))
                            {
                                totalCount += 1;
                            }
                        }

                        if (config.FactorStartTime != 2 ||
                            PersianDateConverter.IsSpecialDayCode(style[11]) && PersianDateConverter.IsSpecialDayCode(style[14]))
                        {
                            if (config.ShopPrice != 2 || PersianDateConverter.IsSpecialDayCode(style[11]))
                            {
                                totalCount += 1;
                            }
                        }
                    }
                }

                sb.Append(StringTable.DecodeString(-1406327102 ^ -1781117245 ^ 972803379));
                // Opens the totals row with totalCount and the info[3] label. Unlike most labels,
                // info[3] goes to ApplyFont without passing through ConvertDisplayNumber.
                sb.Append(StringTable.DecodeString(289490046 ^ 289613080) + totalCount + StringTable.DecodeString(30674122 ^ 758958238 ^ 753580898) +
                          ApplyFont(fonts[3], info[3]) + StringTable.DecodeString(unchecked(585738238 - -902280689) ^ 1488058857));

                // Duration total, shown under the same test that set tax at 477. style[9] goes
                // through ConvertDisplayDateSeparator, then one trailing fragment is chosen by
                // which of the neighbouring flags are 2. For FactorRoll 3 and 4, the first
                // fragment needs FactorUnit, FactorAmountFi and DiscountUnit (or ShopPrice) all at
                // 2, the second needs any of them, and none at 2 adds nothing.
                if (config.FactorCount == 2 && config.FactorDuration == 2 && !PersianDateConverter.IsSpecialDayCode(style[9]))
                {
                    sb.Append(StringTable.DecodeString(312966088 ^ 312809700) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayDateSeparator(style[9])) + StringTable.DecodeString(-441597961 ^ -441639951));

                    // For FactorRoll 2, the choice depends on FactorUnit, FactorAmountFi and
                    // whether the start part is off. Unit and amount at 2 with the start part off
                    // pick the first fragment, otherwise unit at 2 picks the second, otherwise
                    // amount at 2 with the start part off picks the third, and any other
                    // combination adds nothing.
                    if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 2)
                    {
                        if (config.FactorUnit == 2 && config.FactorAmountFi == 2 &&
                            (config.FactorStartTime != 2 ||
                             PersianDateConverter.IsSpecialDayCode(style[11]) && PersianDateConverter.IsSpecialDayCode(style[14])))
                        {
                            sb.Append(StringTable.DecodeString(unchecked(-(-1942761455)) ^ 1942900923));
                        }
                        else if (config.FactorUnit == 2)
                        {
                            sb.Append(StringTable.DecodeString(-1016612450 ^ -1016740346));
                        }
                        else if (config.FactorAmountFi == 2 && (config.FactorStartTime != 2 ||
                                                                PersianDateConverter.IsSpecialDayCode(style[11]) &&
                                                                PersianDateConverter.IsSpecialDayCode(style[14])))
                        {
                            sb.Append(StringTable.DecodeString(593800358 ^ 593941310));
                        }
                    }
                    else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 3)
                    {
                        if (config.FactorUnit == 2 && config.FactorAmountFi == 2 && config.DiscountUnit == 2)
                        {
                            sb.Append(StringTable.DecodeString(-489308932 ^ -489176152));
                        }
                        else if (config.FactorUnit == 2 || config.FactorAmountFi == 2 || config.DiscountUnit == 2)
                        {
                            sb.Append(StringTable.DecodeString(unchecked(682772262 - -1880977524) ^ -1731344382));
                        }
                    }
                    else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 4)
                    {
                        if (config.FactorUnit == 2 && config.FactorAmountFi == 2 && config.ShopPrice == 2)
                        {
                            sb.Append(StringTable.DecodeString(965402119 ^ 965255507));
                        }
                        else if (config.FactorUnit == 2 || config.FactorAmountFi == 2 || config.ShopPrice == 2)
                        {
                            sb.Append(StringTable.DecodeString(335220256 >> 3 ^ 41754204));
                        }
                    }
                }

                // FactorRoll 2 totals: style[10] when the start part applies and style[13] when
                // the end part applies. Each is placed in its own cell through
                // ConvertDisplayDateSeparator.
                if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 2)
                {
                    if (config.FactorStartTime == 2)
                    {
                        if (!PersianDateConverter.IsSpecialDayCode(style[11]) || !PersianDateConverter.IsSpecialDayCode(style[14]))
                        {
                            sb.Append(StringTable.DecodeString(unchecked(-839252993 + 350686745) ^ -488410828) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayDateSeparator(style[10])) + StringTable.DecodeString(-949906021 ^ -949931619));
                        }
                    }

                    if (config.FactorEndTime == 2 && !PersianDateConverter.IsSpecialDayCode(style[11]))
                    {
                        sb.Append(StringTable.DecodeString(-949906021 ^ -949750089) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayDateSeparator(style[13])) + StringTable.DecodeString(1874250152 >> 4 ^ 117164188));
                    }
                }
                else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 3)
                {
                    // For FactorRoll 3, style[10] and style[13] share one cell, with a separator
                    // only when both apply, matching the item cell built at 397. Here both values
                    // go through ConvertDisplayNumber instead of ConvertDisplayDateSeparator.
                    if (config.FactorStartTime == 2 &&
                        (!PersianDateConverter.IsSpecialDayCode(style[11]) || !PersianDateConverter.IsSpecialDayCode(style[14])) ||
                        config.DiscountUnit == 2 && !PersianDateConverter.IsSpecialDayCode(style[11]))
                    {
                        sb.Append(StringTable.DecodeString(76456819 >> 5 ^ 2496055));
                        if (config.FactorStartTime == 2 &&
                            (!PersianDateConverter.IsSpecialDayCode(style[11]) || !PersianDateConverter.IsSpecialDayCode(style[14])))
                            sb.Append(ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(style[10])));
                        if (config.FactorStartTime == 2 &&
                            (!PersianDateConverter.IsSpecialDayCode(style[11]) || !PersianDateConverter.IsSpecialDayCode(style[14])) &&
                            config.DiscountUnit == 2 && !PersianDateConverter.IsSpecialDayCode(style[11]))
                            sb.Append(StringTable.DecodeString(76456819 >> 5 ^ 2412887));
                        if (config.DiscountUnit == 2 && !PersianDateConverter.IsSpecialDayCode(style[11]))
                            sb.Append(ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(style[13])));
                        sb.Append(StringTable.DecodeString(unchecked(-839252993 + 350686745) ^ -488524258));
                    }
                }
                else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 4)
                {
                    // FactorRoll 4 builds the same shared cell with ShopPrice in place of
                    // DiscountUnit.
                    if (config.FactorStartTime == 2 &&
                        (!PersianDateConverter.IsSpecialDayCode(style[11]) || !PersianDateConverter.IsSpecialDayCode(style[14])) ||
                        config.ShopPrice == 2 && !PersianDateConverter.IsSpecialDayCode(style[11]))
                    {
                        sb.Append(StringTable.DecodeString(466087154 << 5 ^ 2030042476));
                        if (config.FactorStartTime == 2 &&
                            (!PersianDateConverter.IsSpecialDayCode(style[11]) || !PersianDateConverter.IsSpecialDayCode(style[14])))
                            sb.Append(ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(style[10])));
                        if (config.FactorStartTime == 2 &&
                            (!PersianDateConverter.IsSpecialDayCode(style[11]) || !PersianDateConverter.IsSpecialDayCode(style[14])) &&
                            config.ShopPrice == 2 && !PersianDateConverter.IsSpecialDayCode(style[11]))
                            sb.Append(StringTable.DecodeString(518325835 ^ -1933334378 ^ -1843000687));
                        if (config.ShopPrice == 2 && !PersianDateConverter.IsSpecialDayCode(style[11]))
                            sb.Append(ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(style[13])));
                        sb.Append(StringTable.DecodeString(-332239393 << 6 ^ 211538886));
                    }
                }

                // The last totals cell always contains style[3]. It is preceded by style[14] and a
                // separator when the service value is shown, matching the always-printed column of
                // the header and item rows.
                sb.Append(StringTable.DecodeString(-949906021 ^ -949750089));

                if (config.FactorServiceFi == 2 && !PersianDateConverter.IsSpecialDayCode(style[14]))
                {
                    sb.Append(ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(style[14])));
                    sb.Append(StringTable.DecodeString(466087154 << 5 ^ 2029861388));
                }

                sb.Append(ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(style[3])));
                sb.Append(StringTable.DecodeString(-489308932 ^ -489350918));
                sb.Append(StringTable.DecodeString(289490046 ^ 289530164));
            }

            // The slot 4 and slot 5 lines each appear only when their style value does not pass
            // IsSpecialDayCode, which are the same tests that can set tax. Label and value both go
            // through ConvertDisplayDateSeparator, and only the label is wrapped in a font.
            if (!PersianDateConverter.IsSpecialDayCode(style[4]))
            {
                sb.Append(StringTable.DecodeString(unchecked(146843819 + -728684587) ^ -581741864) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayDateSeparator(info[4])) + StringTable.DecodeString(732496814 ^ 1577874985 ^ 1973941709) + PersianDateConverter.ConvertDisplayDateSeparator(style[4]) +
                          StringTable.DecodeString(-1881702989 ^ -1881679703));
            }

            if (!PersianDateConverter.IsSpecialDayCode(style[5]))
            {
                sb.Append(StringTable.DecodeString(unchecked(682772262 - -1880977524) ^ -1731381822) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayDateSeparator(info[5])) + StringTable.DecodeString(518325835 ^ -1933334378 ^ -1843122537) + PersianDateConverter.ConvertDisplayDateSeparator(style[5]) +
                          StringTable.DecodeString(-1881702989 ^ -1881679703));
            }

            // Slot 6 line is always printed, with both label and value in the title font, so
            // info[6] and style[6] must always be supplied.
            sb.Append(StringTable.DecodeString(1874250152 >> 4 ^ 117042688) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(info[6])) + StringTable.DecodeString(-398828429 ^ -398926791)
                      + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(style[6])) + StringTable.DecodeString(-160561836 ^ -160522162));

            // Slot 7 line, added only when FactorAmountLetter is 2. The value is appended after
            // conversion without a font wrapper.
            if (config.FactorAmountLetter == 2)
            {
                sb.Append(StringTable.DecodeString(-171134637 >> 4 ^ -10597943) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(info[7])) + StringTable.DecodeString(1914569522 ^ 1914579832) + PersianDateConverter.ConvertDisplayNumber(style[7]) +
                          StringTable.DecodeString(1938386198 ^ 1938409484));
            }

            // Slot 12 line, shown when ShowYourProfit is 2 and style[12] does not pass
            // IsSpecialDayCode. Because of short-circuit &&, style[12] is read only when the flag
            // is 2. The label uses ConvertDisplayDateSeparator and the value ConvertDisplayNumber.
            if (config.ShowYourProfit == 2 && !PersianDateConverter.IsSpecialDayCode(style[12]))
            {
                sb.Append(StringTable.DecodeString(1528483028 << 6 ^ -961431720) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayDateSeparator(info[12])) + StringTable.DecodeString(1111396599 ^ 1111232701) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(style[12])) +
                          StringTable.DecodeString(~422466134 ^ -422508365));
            }

            // taxMoney is inserted exactly as given, with no conversion or font, between the
            // profit line and the debtor lines.
            sb.Append(taxMoney);

            // Slots 16 and 17 are read only when info has more than 16 entries. The combined
            // branch also reads info[17] and style[17], so with FactorDebtor and
            // FactorDebtorLetter both at 2 the lists need at least 18 entries. With only
            // FactorDebtorLetter at 2, the slot 16 values are reused in the letter layout.
            if (info.Count > 16)
            {
                if (config.FactorDebtor == 2)
                {
                    sb.Append(StringTable.DecodeString(~-1282548979 ^ 1282451436) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(info[16])) +
                              StringTable.DecodeString(1009080496 >> 6 ^ 15864944) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(style[16])) +
                              StringTable.DecodeString(1897361388 ^ 1897384694));
                }

                if (config.FactorDebtor == 2 && config.FactorDebtorLetter == 2)
                {
                    sb.Append(StringTable.DecodeString(-1914266493 ^ -1914429857) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(info[17])) +
                              StringTable.DecodeString(1897361388 ^ 1897351078) + PersianDateConverter.ConvertDisplayNumber(style[17]) +
                              StringTable.DecodeString(1359509604 ^ 1359535486));
                }
                else if (config.FactorDebtorLetter == 2)
                {
                    sb.Append(StringTable.DecodeString(1792294601 >> 1 ^ 896048568) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(info[16])) +
                              StringTable.DecodeString(965402119 ^ 965408333) + PersianDateConverter.ConvertDisplayNumber(style[16]) +
                              StringTable.DecodeString(84961653 ^ 84986991));
                }
            }

            // Description line from slot 8, only when FactorDesc is 2 and style[8] is not empty.
            // Before printing, every occurrence of one StringTable substring in style[8] is
            // replaced by another.
            if (config.FactorDesc == 2 && style[8] != "")
            {
                sb.Append(StringTable.DecodeString(1009080496 >> 6 ^ 15865346) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(info[8])) + StringTable.DecodeString(unchecked(146843819 + -728684587) ^ -581830454) +
                          PersianDateConverter.ConvertDisplayNumber(style[8].Replace(StringTable.DecodeString(1686002491 << 5 ^ -1882517654), StringTable.DecodeString(-399512616 ^ -399552620))) +
                          StringTable.DecodeString(-1866401310 ^ -1866441480));
            }
            // The entry at index 1 of SignDescList supplies the receipt description and every
            // signature setting below, so the list must hold at least two entries. Desc gets the
            // same kind of substring replacement as style[8] but no font wrapper.
            if (config.SignDescList[1].DescEnable && config.SignDescList[1].Desc != "")
            {
                sb.Append(StringTable.DecodeString(unchecked(-281949869 - -130952267) ^ -151161090) + PersianDateConverter.ConvertDisplayNumber(config.SignDescList[1].Desc.Replace(StringTable.DecodeString(-777286612 ^ -777264090), StringTable.DecodeString(-2063578126 ^ -1732068669 ^ 499275133))) +
                          StringTable.DecodeString(-1716330617 ^ -1716356451));
            }

            // Slot 15 line, only when TpUID is 2 and style[15] is not empty. Short-circuit &&
            // means style[15] is never read when the flag is off.
            if (config.TpUID == 2 && style[15] != "")
            {
                sb.Append(StringTable.DecodeString(1124414456 ^ 1124577432) + ApplyFont(fonts[3], PersianDateConverter.ConvertDisplayNumber(info[15])) + StringTable.DecodeString(84961653 ^ 84951359) + PersianDateConverter.ConvertDisplayNumber(style[15]) +
                          StringTable.DecodeString(unchecked(-51370709 + 551176686) ^ 499829251));
            }

            // Signature area, only when SignEnable is set. desc starts as a fixed StringTable
            // fragment and, with SignDigitalEnable, is rebuilt from fWidth * 0.4 and
            // AppSettings.AppDirectory. The product is a double formatted by the current culture,
            // so a width of 74 yields 29.6 written with that culture's decimal separator.
            if (config.SignDescList[1].SignEnable)
            {
                string desc = StringTable.DecodeString(-590824335 ^ -392376689 ^ 878056664);
                if (config.SignDescList[1].SignDigitalEnable)
                {
                    desc = StringTable.DecodeString(1874250152 >> 4 ^ 117042462) + (fWidth * 0.4) + StringTable.DecodeString(732496814 ^ 1577874985 ^ 1973941305) + AppSettings.AppDirectory
                         + StringTable.DecodeString(unchecked(727012082 + 441164427) ^ 1168282545);
                }
                // Whether the unconverted invoice code contains a StringTable substring selects
                // one of two layouts for SignCount 1 to 4; any other SignCount prints no signature
                // row. In this layout desc follows Sign1, while in the else layout it follows the
                // last name on the first row: Sign1 for a count of 1, Sign2 otherwise.
                if (code.Contains(StringTable.DecodeString(1111396599 ^ 1111291401)))
                {
                    if (config.SignDescList[1].SignCount == 1)
                    {
                        sb.Append(StringTable.DecodeString(-659741945 ^ -659578741) + ApplyFont(fonts[3], config.SignDescList[1].Sign1)
                                  + StringTable.DecodeString(unchecked(-839252993 + 350686745) ^ -488524204)
                                  + desc + StringTable.DecodeString(1145250158 ^ 1145152830));
                    }
                    else if (config.SignDescList[1].SignCount == 2)
                    {
                        sb.Append(StringTable.DecodeString(-171134637 >> 4 ^ -10598247) + ApplyFont(fonts[3], config.SignDescList[1].Sign1)
                                  + StringTable.DecodeString(1106517094 ^ 1106556970)
                                  + desc + StringTable.DecodeString(1528483028 << 6 ^ -961433434)
                                  + ApplyFont(fonts[3], config.SignDescList[1].Sign2)
                                  + StringTable.DecodeString(1290300243 ^ -443054186 ^ -1451391245));
                    }
                    else if (config.SignDescList[1].SignCount == 3)
                    {
                        sb.Append(StringTable.DecodeString(-192258647 ^ -192356827) + ApplyFont(fonts[3], config.SignDescList[1].Sign1)
                                  + StringTable.DecodeString(-1213667299 ^ -1213707183)
                                  + desc + StringTable.DecodeString(1874250152 >> 4 ^ 117041468)
                                  + ApplyFont(fonts[3], config.SignDescList[1].Sign2)
                                  + StringTable.DecodeString(878511540 ^ 878669698));
                        // Counts of 3 and 4 add a second row holding the remaining signature
                        // names. Only the first row carries desc, and the else layout does the
                        // same at 876 and 884.
                        sb.Append(StringTable.DecodeString(-332239393 << 6 ^ 211416140) + ApplyFont(fonts[3], config.SignDescList[1].Sign3)
                                  + StringTable.DecodeString(-356551283 ^ -356650187));
                    }
                    else if (config.SignDescList[1].SignCount == 4)
                    {
                        sb.Append(StringTable.DecodeString(unchecked(977485017 - 871004001) ^ 106579700) + ApplyFont(fonts[3], config.SignDescList[1].Sign1)
                                  + StringTable.DecodeString(-160561836 ^ -160521960)
                                  + desc + StringTable.DecodeString(unchecked(13206268 + 1402590479) ^ 1415699885)
                                  + ApplyFont(fonts[3], config.SignDescList[1].Sign2)
                                  + StringTable.DecodeString(289490046 ^ 289615432));
                        sb.Append(StringTable.DecodeString(unchecked(-839252993 + 350686745) ^ -488402540) + ApplyFont(fonts[3], config.SignDescList[1].Sign3)
                                  + StringTable.DecodeString(unchecked(-839252993 + 350686745) ^ -488400346)
                                  + ApplyFont(fonts[3], config.SignDescList[1].Sign4)
                                  + StringTable.DecodeString(1453859353 ^ 1454000175));
                    }
                }
                else
                {
                    if (config.SignDescList[1].SignCount == 1)
                    {
                        sb.Append(StringTable.DecodeString(1933115974 << 2 ^ -857306476) + ApplyFont(fonts[3], config.SignDescList[1].Sign1)
                                  + StringTable.DecodeString(-1286694778 ^ -1286718262)
                                  + desc + StringTable.DecodeString(-614054626 ^ -614153906));
                    }
                    else if (config.SignDescList[1].SignCount == 2)
                    {
                        sb.Append(StringTable.DecodeString(-590824335 ^ -392376689 ^ 878113138) + ApplyFont(fonts[3], config.SignDescList[1].Sign1)
                                  + StringTable.DecodeString(unchecked(891197300 - -508908641) ^ 1399940075)
                                  + ApplyFont(fonts[3], config.SignDescList[1].Sign2)
                                  + StringTable.DecodeString(-626830689 ^ -626788653)
                                  + desc + StringTable.DecodeString(169608767 ^ 169648933));
                    }
                    else if (config.SignDescList[1].SignCount == 3)
                    {
                        sb.Append(StringTable.DecodeString(unchecked(1492175623 + -1634997742) ^ -142723435) + ApplyFont(fonts[3], config.SignDescList[1].Sign1)
                                  + StringTable.DecodeString(76456819 >> 5 ^ 2555173)
                                  + ApplyFont(fonts[3], config.SignDescList[1].Sign2)
                                  + StringTable.DecodeString(878511540 ^ 878551544)
                                  + desc + StringTable.DecodeString(579874084 ^ 579897406));
                        sb.Append(StringTable.DecodeString(unchecked(-891517596 + 1937254322) ^ 1045835418) + ApplyFont(fonts[3], config.SignDescList[1].Sign3)
                                  + StringTable.DecodeString(262291357 ^ 262191397));
                    }
                    else if (config.SignDescList[1].SignCount == 4)
                    {
                        sb.Append(StringTable.DecodeString(unchecked(58573088 + 1872746633) ^ 1931418149) + ApplyFont(fonts[3], config.SignDescList[1].Sign1) + StringTable.DecodeString(unchecked(682772262 - -1880977524) ^ -1731379292)
                                  + ApplyFont(fonts[3], config.SignDescList[1].Sign2) + StringTable.DecodeString(518325835 ^ -1933334378 ^ -1843000687)
                                  + desc + StringTable.DecodeString(-1570727199 ^ -1570750469));
                        sb.Append(StringTable.DecodeString(1085373796 << 3 ^ 92891308) + ApplyFont(fonts[3], config.SignDescList[1].Sign3) + StringTable.DecodeString(unchecked(699668087 + -581247348) ^ 118259005)
                                  + ApplyFont(fonts[3], config.SignDescList[1].Sign4) + StringTable.DecodeString(-2063578126 ^ -1732068669 ^ 499161863));
                    }
                }
            }

            sb.Append(StringTable.DecodeString(-921886733 ^ 138276125 ^ -1053796470));

            // Contact block, added when Tel or Address equals 3. The telephone text uses fonts[1]
            // and passes through ConvertDisplayNumber, the address uses fonts[2] unconverted, and
            // each is followed by its own fragment. When both flags are 3, the telephone comes
            // first inside the same wrapper.
            if (config.Tel == 3 || config.Address == 3)
            {
                string addInfo = "";
                if (config.Tel == 3)
                {
                    addInfo += ApplyFont(fonts[1], PersianDateConverter.ConvertDisplayNumber(config.TelText)) + StringTable.DecodeString(unchecked(727012082 + 441164427) ^ 1168134449);
                }

                if (config.Address == 3)
                {
                    addInfo += ApplyFont(fonts[2], config.AddressText) + StringTable.DecodeString(-614054626 ^ -614014638);
                }
                sb.Append(StringTable.DecodeString(169608767 ^ 169648967));
                sb.Append(StringTable.DecodeString(unchecked(1492175623 + -1634997742) ^ -142682017) + addInfo + StringTable.DecodeString(~422466134 ^ -422508113));
                sb.Append(StringTable.DecodeString(unchecked(699668087 + -581247348) ^ 118378857));
            }

            if (config.PrintDate == 2)
            {
                // Print-time line, only when PrintDate is 2. The color fragment defaults to one
                // StringTable string and is switched to another when PrintDateColor is 1, and size
                // from BuildFishHeader is inserted with it.
                string color = StringTable.DecodeString(95996887 ^ -978285244 ^ -1073158535);
                if (config.PrintDateColor == 1)
                {
                    color = StringTable.DecodeString(-1881702989 ^ -1881678657);
                }
                sb.Append(StringTable.DecodeString(732496814 ^ 1577874985 ^ 1973803373) + color + StringTable.DecodeString(1528483028 << 6 ^ -961308556) + size + StringTable.DecodeString(unchecked(-51370709 + 551176686) ^ 499827337));
                sb.Append(StringTable.DecodeString(unchecked(585738238 - -902280689) ^ 1488056393));
                // The time comes from DateTime.Now formatted with a StringTable pattern, and the
                // date from FormatDisplayDate applied to DateTime.Today. The clock is read
                // separately for each, and both results pass through ConvertDisplayNumber.
                sb.Append(StringTable.DecodeString(1229722085 ^ 1229766619) +
                          PersianDateConverter.ConvertDisplayNumber(System.DateTime.Now.ToString(StringTable.DecodeString(1938386198 ^ 1938409802))) + StringTable.DecodeString(-583195304 ^ -583169252) +
                          PersianDateConverter.ConvertDisplayNumber(PersianDateConverter.FormatDisplayDate(System.DateTime.Today)));
                sb.Append(StringTable.DecodeString(unchecked(110300923 - -662660890) ^ 772994323));
            }

            // The closing fragments are always appended: size again, then AppSettings.FooterText
            // without conversion, then the final fixed fragments that end the receipt text.
            sb.Append(StringTable.DecodeString(-549369530 ^ -549329116) + size + StringTable.DecodeString(518325835 ^ -1933334378 ^ -1843002881));
            sb.Append(StringTable.DecodeString(132748262 ^ 132724436));
            sb.Append(StringTable.DecodeString(1124414456 ^ 1124441694) + AppSettings.FooterText + StringTable.DecodeString(-539979906 >> 1 ^ -269949743));
            sb.Append(StringTable.DecodeString(1933115974 << 2 ^ -857428910));
            sb.Append(StringTable.DecodeString(1914569522 ^ 1914611286));
            sb.Append(StringTable.DecodeString(-1881702989 ^ -1881669987));
            return sb.ToString();
        }
    }
}

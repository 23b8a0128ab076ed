/*
 * Builds one printable invoice page as a single string, in A4 or A5 layout. It does this by
 * appending text fragments fetched from StringTable around the caller's values.
 * ReceiptPrinter.BuildPageHeader runs first and supplies the opening text, the fonts and a logo
 * string. A fixed sequence then follows: title, number and date rows, a column header row driven
 * by tabel, one body row per matris entry, a summary block from sell and listLabel, totals,
 * descriptions, signatures, contact details and a closing watermark. Almost every optional part is
 * gated by a Utils.DisplayData field equal to 2 (3 for telephone and address), and the header row
 * and body rows apply the same tests to each column title.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using ValdaLor.Code;
using AssetManager.Setup;
using PersianCalendarUtils;
using ReceiptPrinting;
using Strings;


namespace InvoicePrinting
{


    partial class InvoiceTextBuilder : ReceiptPrinting.ReceiptPrinter
    {


        /// <summary>
        /// Returns the whole page text. tabel holds column titles in the same order as the cells of
        /// each matris row. sell holds values and listLabel their captions, and both are read by
        /// position. sell needs at least 15 entries and listLabel at least 7, because sell[2],
        /// sell[4], sell[5], sell[6], sell[11], sell[14], listLabel[2] and listLabel[6] are read on
        /// every call; shorter lists throw ArgumentOutOfRangeException. a4 decides whether FactorA4
        /// or FactorA5 supplies the layout mode. debtor is appended verbatim after the totals.
        /// </summary>
        public static string BuildReceipt(string title, List<string> tabel, List<string[]> matris, bool a4, List<string> listLabel, List<string> sell, string debtor)
        {
            // Di caches Utils.DisplayData. Most visibility flags are read through Di, while the
            // layout-mode tests below read FactorA4 and FactorA5 through Utils.DisplayData
            // directly.
            ValdaLor.Code.DisplayInfo Di = Utils.DisplayData;

            string LogoStrHtml = "";

            // After BuildPageHeader fills this array, the method reads index 1 for the telephone
            // text, 2 for the address, 3 for titles and captions, and 4 for table body cells and
            // the font description written just below.
            Font[] FtHtml = new Font[5];
            StringBuilder header = new StringBuilder();
            // This call must come first. It writes the opening text and fills FtHtml and
            // LogoStrHtml through out parameters, and every later step and the final watermark
            // depend on those values.
            header.Append(ReceiptPrinter.BuildPageHeader(a4, out FtHtml, out LogoStrHtml));

            // Header htm file
            header.Append(StringTable.DecodeString(560960591 << 4 ^ 385474680) + ReceiptPrinter.DescribeFont(FtHtml[4]) + StringTable.DecodeString(819603054 << 1 ^ 1639245882));
            header.Append(StringTable.DecodeString(-1121858985 ^ -1121735857));
            header.Append(StringTable.DecodeString(-2040180474 >> 6 ^ -31903626));
            // The title goes through ConvertDisplayNumber before the heading font is applied, so
            // any digits in it appear in display form like every other value on the page.
            header.Append(StringTable.DecodeString(169608767 ^ 169764629) + ReceiptPrinter.FormatWithFont(FtHtml[3], PersianDateConverter.ConvertDisplayNumber(title)) + StringTable.DecodeString(-777286612 ^ -777312214));
            header.Append(StringTable.DecodeString(1914569522 ^ 1914611320));
            header.Append(StringTable.DecodeString(-1171746805 ^ -1171770055));

            // SignCnt is written into the invoice-number row and SignCnt2 into the date row. When
            // both rows are shown they get 5 and 6. When one row is hidden, the visible row takes
            // 11, the sum of the two. For example, with FactorDate not 2 the number row is written
            // with 11 and no date row appears; with FactorNumber not 2 the date row is written
            // with 11.
            int SignCnt = 5;
            int SignCnt2 = 6;
            if (Di.FactorNumber != 2)
            {
                SignCnt2 = 11;
            }
            if (Di.FactorDate != 2)
            {
                SignCnt = 11;
            }

            // Factor No And Factor Date
            if (Di.FactorNumber == 2)
            {
                // Invoice-number row: the listLabel[0] caption in font 3 is followed by sell[0]
                // without a font wrapper, and SignCnt sits inside the opening fragment.
                header.Append(StringTable.DecodeString(-399512616 ^ -399668546) + SignCnt.ToString() + StringTable.DecodeString(491680501 >> 1 ^ 245717246) + ReceiptPrinter.FormatWithFont(FtHtml[3], PersianDateConverter.ConvertDisplayNumber(listLabel[0])) + PersianDateConverter.ConvertDisplayNumber(sell[0]) + StringTable.DecodeString(1889313092 ^ 1889273154));
            }

            if (Di.FactorDate == 2)
            {
                // Date row, built like the number row from listLabel[1] and sell[1], carrying
                // SignCnt2.
                header.Append(StringTable.DecodeString(76456819 >> 5 ^ 2495613) + SignCnt2.ToString() + StringTable.DecodeString(~-637625197 ^ 637731560) + ReceiptPrinter.FormatWithFont(FtHtml[3], PersianDateConverter.ConvertDisplayNumber(listLabel[1])) + PersianDateConverter.ConvertDisplayNumber(sell[1]) + StringTable.DecodeString(unchecked(1288174194 - -1076671219) ^ -1930163869));
            }

            header.Append(StringTable.DecodeString(-1016157032 ^ -1016198702));
            header.Append(StringTable.DecodeString(-777286612 ^ -777311970));
            // The listLabel[2]/sell[2] row has no settings test and appears on every invoice.
            header.Append(StringTable.DecodeString(1359509604 ^ 1359616438) + ReceiptPrinter.FormatWithFont(FtHtml[3], PersianDateConverter.ConvertDisplayNumber(listLabel[2])) + PersianDateConverter.ConvertDisplayNumber(sell[2]) + StringTable.DecodeString(-526662689 ^ -526686247));
            header.Append(StringTable.DecodeString(1009080496 >> 6 ^ 15740968));

            // i1 is the count written into the description column, both in the header row and in
            // every body row. It starts at 1, gains one for each single optional column that will
            // be left out, and gains two when the mode-dependent group is left out. Example:
            // FactorRow and FactorUnit not 2, every other flag 2, no special codes, mode 2 with
            // FactorEndTime 2. Then i1 = 1 + 1 + 1 = 3.
            int i1 = 1;
            if (Di.FactorRow != 2)
            {
                i1++;
            }
            if (Di.FactorProductCode != 2)
            {
                i1++;
            }
            if (Di.FactorCount != 2)
            {
                i1++;
            }
            if (Di.FactorUnit != 2)
            {
                i1++;
            }
            if (Di.FactorAmountFi != 2)
            {
                i1++;
            }
            // The start-time column ("مدت زمان") is left out when FactorStartTime is not 2, or
            // when IsSpecialDayCode is true for both sell[11] and sell[14]. This is the exact
            // negation of the test that writes that column in the header and body, so the count
            // matches the cells actually omitted.
            if (Di.FactorStartTime != 2 || (PersianDateConverter.IsSpecialDayCode(sell[11]) && PersianDateConverter.IsSpecialDayCode(sell[14])))
            {
                i1++;
            }
            // The service column is counted as omitted under the negation of the test that writes
            // the TaxText column: FactorServiceFi not 2, or sell[14] special.
            if (Di.FactorServiceFi != 2 || PersianDateConverter.IsSpecialDayCode(sell[14]))
            {
                i1++;
            }
            // The layout mode is FactorA4 on A4 pages and FactorA5 otherwise. Modes 2, 3 and 4
            // each tie a column group to a different flag (FactorEndTime, DiscountUnit,
            // ShopPrice). Only the branch for the active mode can add two, and any other mode
            // value adds nothing here.
            if ((a4 && Utils.DisplayData.FactorA4 == 2) || (!a4 && Utils.DisplayData.FactorA5 == 2))
            {
                if (Di.FactorEndTime != 2 || PersianDateConverter.IsSpecialDayCode(sell[11]))
                {
                    i1 = i1 + 2;
                }
            }
            else if ((a4 && Utils.DisplayData.FactorA4 == 3) || (!a4 && Utils.DisplayData.FactorA5 == 3))
            {
                if (Di.DiscountUnit != 2 || PersianDateConverter.IsSpecialDayCode(sell[11]))
                {
                    i1 = i1 + 2;
                }
            }
            else if ((a4 && Utils.DisplayData.FactorA4 == 4) || (!a4 && Utils.DisplayData.FactorA5 == 4))
            {
                if (Di.ShopPrice != 2 || PersianDateConverter.IsSpecialDayCode(sell[11]))
                {
                    i1 = i1 + 2;
                }
            }

            header.Append(StringTable.DecodeString(262291357 ^ 262314671));

            // Each title is compared against fixed names, decoded names, DisplayData.TaxText and a
            // currency title. A title that matches no branch writes no cell. Each visible cell
            // carries the title in font 3.
            foreach (string ColTitle in tabel)
            {
                // The "ردیف" column appears only when FactorRow is 2, matching the increment of i1
                // when it is not.
                if (ColTitle == "ردیف")
                {
                    if (Di.FactorRow == 2)
                        header.Append(StringTable.DecodeString(1157187321 ^ 1157309639) + ReceiptPrinter.FormatWithFont(FtHtml[3], PersianDateConverter.ConvertDisplayNumber(ColTitle)) + StringTable.DecodeString(-261490813 ^ -261532795));
                }
                else if (ColTitle == "کد کالا")
                {
                    if (Di.FactorProductCode == 2)
                        header.Append(StringTable.DecodeString(unchecked(-(1965180882)) ^ -1965041068) + ReceiptPrinter.FormatWithFont(FtHtml[3], PersianDateConverter.ConvertDisplayNumber(ColTitle)) + StringTable.DecodeString(unchecked(-2014044926 - -1100866322) ^ -913136622));
                }
                else if (ColTitle == "شرح کالا/خدمات" || ColTitle == "شرح آزمون" || ColTitle == "شرح فعالیت" || ColTitle == "شرح محصول")
                {
                    // Any of the four description titles is always written. It carries i1, so its
                    // count grows by one for every optional column omitted from the row.
                    header.Append(StringTable.DecodeString(-1094386370 ^ -1094280104) + i1.ToString() + StringTable.DecodeString(unchecked(-(-1942761455)) ^ 1942900023) + ReceiptPrinter.FormatWithFont(FtHtml[3], PersianDateConverter.ConvertDisplayNumber(ColTitle)) + StringTable.DecodeString(-2040180474 >> 6 ^ -31903422));
                }
                else if (ColTitle == StringTable.DecodeString(-1158572094 ^ -1158565984) || ColTitle == StringTable.DecodeString(unchecked(-2014044926 - -1100866322) ^ -913163414))
                {
                    if (Di.FactorCount == 2)
                        header.Append(StringTable.DecodeString(1229722085 ^ 1229878035) + ReceiptPrinter.FormatWithFont(FtHtml[3], PersianDateConverter.ConvertDisplayNumber(ColTitle)) + StringTable.DecodeString(unchecked(891197300 - -508908641) ^ 1400066003));
                }
                else if (ColTitle == "کالا برای هر تعداد")
                {
                    if (Di.FactorUnit == 2)
                        header.Append(StringTable.DecodeString(unchecked(-2014044926 - -1100866322) ^ -913284382) + ReceiptPrinter.FormatWithFont(FtHtml[3], PersianDateConverter.ConvertDisplayNumber(ColTitle)) + StringTable.DecodeString(560960591 << 4 ^ 385474806));
                }
                else if (ColTitle == StringTable.DecodeString(1792294601 >> 1 ^ 896149272))
                {
                    if (Di.FactorAmountFi == 2)
                        header.Append(StringTable.DecodeString(unchecked(891197300 - -508908641) ^ 1399949603) + ReceiptPrinter.FormatWithFont(FtHtml[3], PersianDateConverter.ConvertDisplayNumber(ColTitle)) + StringTable.DecodeString(1111396599 ^ 1111373041));
                }
                else if (ColTitle == "مدت زمان")
                {
                    if (Di.FactorStartTime == 2 && (!PersianDateConverter.IsSpecialDayCode(sell[11]) || !PersianDateConverter.IsSpecialDayCode(sell[14])))
                        header.Append(StringTable.DecodeString(-949906021 ^ -949749907) + ReceiptPrinter.FormatWithFont(FtHtml[3], PersianDateConverter.ConvertDisplayNumber(ColTitle)) + StringTable.DecodeString(unchecked(1358607290 + 1891933152) ^ -1044386916));
                }
                else
                {
                    // Inside this else, the checks are separate ifs rather than one else-if chain.
                    // A title that matches but whose mode is not active falls through to the next
                    // check. A title that is written or skipped in its own mode uses continue to
                    // move on to the next title.
                    if (ColTitle == StringTable.DecodeString(-1406327102 ^ -1781117245 ^ 972771545) || ColTitle == StringTable.DecodeString(-341752350 ^ -341737864))
                    {
                        if ((a4 && Utils.DisplayData.FactorA4 == 2) || (!a4 && Utils.DisplayData.FactorA5 == 2))
                        {
                            // In mode 2 these titles are dropped when FactorEndTime is not 2 or
                            // sell[11] is special. That is the same case in which i1 was raised by
                            // two.
                            if (Di.FactorEndTime != 2 || PersianDateConverter.IsSpecialDayCode(sell[11]))
                                continue;

                            header.Append(StringTable.DecodeString(-626830689 ^ -626970519) + ReceiptPrinter.FormatWithFont(FtHtml[3], PersianDateConverter.ConvertDisplayNumber(ColTitle)) + StringTable.DecodeString(1897361388 ^ 1897384938));
                            continue;
                        }
                    }
                    // "تخفیف" belongs to mode 3 and is governed by DiscountUnit together with
                    // sell[11].
                    if (ColTitle == "تخفیف")
                    {
                        if ((a4 && Utils.DisplayData.FactorA4 == 3) || (!a4 && Utils.DisplayData.FactorA5 == 3))
                        {
                            if (Di.DiscountUnit != 2 || PersianDateConverter.IsSpecialDayCode(sell[11]))
                                continue;

                            header.Append(StringTable.DecodeString(1009080496 >> 6 ^ 15923092) + ReceiptPrinter.FormatWithFont(FtHtml[3], PersianDateConverter.ConvertDisplayNumber(ColTitle)) + StringTable.DecodeString(-626830689 ^ -626788711));
                            continue;
                        }
                    }
                    // "قیمت مصوب (ریال)" belongs to mode 4 and is governed by ShopPrice together
                    // with sell[11].
                    if (ColTitle == "قیمت مصوب (ریال)")
                    {
                        if ((a4 && Utils.DisplayData.FactorA4 == 4) || (!a4 && Utils.DisplayData.FactorA5 == 4))
                        {
                            if (Di.ShopPrice != 2 || PersianDateConverter.IsSpecialDayCode(sell[11]))
                                continue;

                            header.Append(StringTable.DecodeString(-1570727199 ^ -1570572265) + ReceiptPrinter.FormatWithFont(FtHtml[3], PersianDateConverter.ConvertDisplayNumber(ColTitle)) + StringTable.DecodeString(819603054 << 1 ^ 1639246042));
                            continue;
                        }
                    }
                    // This title is shared by all three modes. In mode 2 it follows FactorEndTime,
                    // in mode 3 DiscountUnit, in mode 4 ShopPrice, and every case also requires
                    // sell[11] not to be special. Under any other mode value it is not written.
                    if (ColTitle == StringTable.DecodeString(819603054 << 1 ^ 1639216186))
                    {
                        if ((a4 && Utils.DisplayData.FactorA4 == 2) || (!a4 && Utils.DisplayData.FactorA5 == 2))
                        {
                            if (Di.FactorEndTime == 2 && !PersianDateConverter.IsSpecialDayCode(sell[11]))
                                header.Append(StringTable.DecodeString(unchecked(-891517596 + 1937254322) ^ 1045876704) + ReceiptPrinter.FormatWithFont(FtHtml[3], PersianDateConverter.ConvertDisplayNumber(ColTitle)) + StringTable.DecodeString(1459599135 ^ 1839768729 ^ 995604352));
                        }
                        else if ((a4 && Utils.DisplayData.FactorA4 == 3) || (!a4 && Utils.DisplayData.FactorA5 == 3))
                        {
                            if (Di.DiscountUnit == 2 && !PersianDateConverter.IsSpecialDayCode(sell[11]))
                                header.Append(StringTable.DecodeString(1686002491 << 5 ^ -1882651242) + ReceiptPrinter.FormatWithFont(FtHtml[3], PersianDateConverter.ConvertDisplayNumber(ColTitle)) + StringTable.DecodeString(-962317642 ^ -962292048));
                        }
                        else if ((a4 && Utils.DisplayData.FactorA4 == 4) || (!a4 && Utils.DisplayData.FactorA5 == 4))
                        {
                            if (Di.ShopPrice == 2 && !PersianDateConverter.IsSpecialDayCode(sell[11]))
                                header.Append(StringTable.DecodeString(1933115974 << 2 ^ -857314322) + ReceiptPrinter.FormatWithFont(FtHtml[3], PersianDateConverter.ConvertDisplayNumber(ColTitle)) + StringTable.DecodeString(541631300 ^ 541591362));
                        }
                    }
                    else if (ColTitle == Utils.DisplayData.TaxText)
                    {
                        // The tax column title comes from DisplayData.TaxText rather than a fixed
                        // name. It is shown when FactorServiceFi is 2 and sell[14] is not special.
                        if (Di.FactorServiceFi == 2 && !PersianDateConverter.IsSpecialDayCode(sell[14]))
                            header.Append(StringTable.DecodeString(335220256 >> 3 ^ 41747250) + ReceiptPrinter.FormatWithFont(FtHtml[3], PersianDateConverter.ConvertDisplayNumber(ColTitle)) + StringTable.DecodeString(unchecked(-545646621 - 1229049632) ^ -1774654267));
                    }
                    else if (ColTitle == StringTable.DecodeString(-1094386370 ^ -1094400972) + ValdaLor.Controls.CurrencyLabel.Currency + StringTable.DecodeString(-659741945 ^ -659745653))
                    {
                        // The total-column title is built from a decoded prefix, the current
                        // CurrencyLabel.Currency and a decoded suffix, so it matches only a title
                        // written with the same currency. When it matches, it is always shown.
                        header.Append(StringTable.DecodeString(-1121858985 ^ -1121736543) + ReceiptPrinter.FormatWithFont(FtHtml[3], PersianDateConverter.ConvertDisplayNumber(ColTitle)) + StringTable.DecodeString(-423195050 ^ -423220656));
                    }
                }
            }

            header.Append(StringTable.DecodeString(-579774131 ^ -579732473));
            header.Append(StringTable.DecodeString(1938386198 ^ 1938492942));
            // One body row per matris entry. The inner loop runs to matris[0].Length, so every row
            // needs at least as many cells as the first row, and tabel needs a title at each of
            // those indexes, or indexing throws. An empty matris writes no rows and never reads
            // matris[0].
            for (int mat_rowCnt = 0; mat_rowCnt < matris.Count; mat_rowCnt++)
            {
                header.Append(StringTable.DecodeString(-1351549043 ^ -1351591233));

                // Cell j uses tabel[j] as its title, so the branch taken and its visibility test
                // are the same as for the header cell of that title. This keeps body cells under
                // the header cells. Values are converted with ConvertDisplayNumber and set in font
                // 4.
                for (int mat_CloumnCnt = 0; mat_CloumnCnt < matris[0].Length; mat_CloumnCnt++)
                {
                    if (tabel[mat_CloumnCnt] == "ردیف")
                    {
                        if (Di.FactorRow == 2)
                            header.Append(StringTable.DecodeString(1686002491 << 5 ^ -1882651572) + ReceiptPrinter.FormatWithFont(FtHtml[4], PersianDateConverter.ConvertDisplayNumber(matris[mat_rowCnt][mat_CloumnCnt])) + StringTable.DecodeString(132748262 ^ 132724704));
                    }
                    else if (tabel[mat_CloumnCnt] == "کد کالا")
                    {
                        if (Di.FactorProductCode == 2)
                            header.Append(StringTable.DecodeString(unchecked(-180155458 - -1839194641) ^ 1658883811) + ReceiptPrinter.FormatWithFont(FtHtml[4], PersianDateConverter.ConvertDisplayNumber(matris[mat_rowCnt][mat_CloumnCnt])) + StringTable.DecodeString(1434207715 ^ 1434247653));
                    }
                    else if (tabel[mat_CloumnCnt] == "شرح کالا/خدمات" || tabel[mat_CloumnCnt] == "شرح آزمون" || tabel[mat_CloumnCnt] == "شرح فعالیت" || tabel[mat_CloumnCnt] == "شرح محصول")
                    {
                        // The description cell repeats the same i1 used in the header, so body and
                        // header describe the description column identically.
                        header.Append(StringTable.DecodeString(unchecked(-938734202 + 1162224) ^ -937449456) + i1.ToString() + StringTable.DecodeString(30674122 ^ 758958238 ^ 753426548) + ReceiptPrinter.FormatWithFont(FtHtml[4], PersianDateConverter.ConvertDisplayNumber(matris[mat_rowCnt][mat_CloumnCnt])) + StringTable.DecodeString(1604813102 ^ 1604789544));
                    }
                    else if (tabel[mat_CloumnCnt] == StringTable.DecodeString(unchecked(-938734202 + 1162224) ^ -937561836) || tabel[mat_CloumnCnt] == StringTable.DecodeString(unchecked(-281949869 - -130952267) ^ -151007520))
                    {
                        if (Di.FactorCount == 2)
                            header.Append(StringTable.DecodeString(1609719594 ^ 1609579526) + ReceiptPrinter.FormatWithFont(FtHtml[4], PersianDateConverter.ConvertDisplayNumber(matris[mat_rowCnt][mat_CloumnCnt])) + StringTable.DecodeString(1596598874 ^ 1596624476));
                    }
                    else if (tabel[mat_CloumnCnt] == "کالا برای هر تعداد")
                    {
                        if (Di.FactorUnit == 2)
                            header.Append(StringTable.DecodeString(unchecked(891197300 - -508908641) ^ 1399949561) + ReceiptPrinter.FormatWithFont(FtHtml[4], PersianDateConverter.ConvertDisplayNumber(matris[mat_rowCnt][mat_CloumnCnt])) + StringTable.DecodeString(878511540 ^ 878551474));
                    }
                    else if (tabel[mat_CloumnCnt] == StringTable.DecodeString(-261006555 ^ -261004455))
                    {
                        if (Di.FactorAmountFi == 2)
                            header.Append(StringTable.DecodeString(1579497810 ^ 1579637374) + ReceiptPrinter.FormatWithFont(FtHtml[4], PersianDateConverter.ConvertDisplayNumber(matris[mat_rowCnt][mat_CloumnCnt])) + StringTable.DecodeString(30674122 ^ 758958238 ^ 753426514));
                    }
                    else if (tabel[mat_CloumnCnt] == "مدت زمان")
                    {
                        if (Di.FactorStartTime == 2 && (!PersianDateConverter.IsSpecialDayCode(sell[11]) || !PersianDateConverter.IsSpecialDayCode(sell[14])))
                            header.Append(StringTable.DecodeString(1453859353 ^ 1453998389) + ReceiptPrinter.FormatWithFont(FtHtml[4], PersianDateConverter.ConvertDisplayNumber(matris[mat_rowCnt][mat_CloumnCnt])) + StringTable.DecodeString(-579774131 ^ -579732149));
                    }
                    else
                    {
                        // This branch repeats the header's fall-through and continue structure.
                        // Each cell is written or skipped under exactly the mode and flag test
                        // applied to its column title.
                        if (tabel[mat_CloumnCnt] == StringTable.DecodeString(unchecked(1358607290 + 1891933152) ^ -1044416702) || tabel[mat_CloumnCnt] == StringTable.DecodeString(unchecked(-545646621 - 1229049632) ^ -1774685351))
                        {
                            if ((a4 && Utils.DisplayData.FactorA4 == 2) || (!a4 && Utils.DisplayData.FactorA5 == 2))
                            {
                                if (Di.FactorEndTime != 2 || PersianDateConverter.IsSpecialDayCode(sell[11]))
                                    continue;

                                header.Append(StringTable.DecodeString(1897361388 ^ 1897204928) + ReceiptPrinter.FormatWithFont(FtHtml[4], PersianDateConverter.ConvertDisplayNumber(matris[mat_rowCnt][mat_CloumnCnt])) + StringTable.DecodeString(unchecked(317989594 + -1406599977) ^ -1088570441));
                                continue;
                            }
                        }
                        if (tabel[mat_CloumnCnt] == "تخفیف")
                        {
                            if ((a4 && Utils.DisplayData.FactorA4 == 3) || (!a4 && Utils.DisplayData.FactorA5 == 3))
                            {
                                if (Di.DiscountUnit != 2 || PersianDateConverter.IsSpecialDayCode(sell[11]))
                                    continue;

                                header.Append(StringTable.DecodeString(unchecked(317989594 + -1406599977) ^ -1088455523) + ReceiptPrinter.FormatWithFont(FtHtml[4], PersianDateConverter.ConvertDisplayNumber(matris[mat_rowCnt][mat_CloumnCnt])) + StringTable.DecodeString(unchecked(-545646621 - 1229049632) ^ -1774654267));
                                continue;
                            }
                        }
                        if (tabel[mat_CloumnCnt] == "قیمت مصوب (ریال)")
                        {
                            if ((a4 && Utils.DisplayData.FactorA4 == 4) || (!a4 && Utils.DisplayData.FactorA5 == 4))
                            {
                                if (Di.ShopPrice != 2 || PersianDateConverter.IsSpecialDayCode(sell[11]))
                                    continue;

                                header.Append(StringTable.DecodeString(1604813102 ^ 1604706818) + ReceiptPrinter.FormatWithFont(FtHtml[4], PersianDateConverter.ConvertDisplayNumber(matris[mat_rowCnt][mat_CloumnCnt])) + StringTable.DecodeString(1874250152 >> 4 ^ 117164188));
                                continue;
                            }
                        }
                        // Cell of the title shared by the three modes. It is written only for the
                        // active mode's flag with sell[11] not special, as in the header row.
                        if (tabel[mat_CloumnCnt] == StringTable.DecodeString(173215339 ^ 173225613))
                        {
                            if ((a4 && Utils.DisplayData.FactorA4 == 2) || (!a4 && Utils.DisplayData.FactorA5 == 2))
                            {
                                if (Di.FactorEndTime == 2 && !PersianDateConverter.IsSpecialDayCode(sell[11]))
                                    header.Append(StringTable.DecodeString(1897361388 ^ 1897204928) + ReceiptPrinter.FormatWithFont(FtHtml[4], PersianDateConverter.ConvertDisplayNumber(matris[mat_rowCnt][mat_CloumnCnt])) + StringTable.DecodeString(-1213667299 ^ -1213707237));
                            }
                            else if ((a4 && Utils.DisplayData.FactorA4 == 3) || (!a4 && Utils.DisplayData.FactorA5 == 3))
                            {
                                if (Di.DiscountUnit == 2 && !PersianDateConverter.IsSpecialDayCode(sell[11]))
                                    header.Append(StringTable.DecodeString(-868877993 ^ -868771205) + ReceiptPrinter.FormatWithFont(FtHtml[4], PersianDateConverter.ConvertDisplayNumber(matris[mat_rowCnt][mat_CloumnCnt])) + StringTable.DecodeString(95996887 ^ -978285244 ^ -1073159531));
                            }
                            else if ((a4 && Utils.DisplayData.FactorA4 == 4) || (!a4 && Utils.DisplayData.FactorA5 == 4))
                            {
                                if (Di.ShopPrice == 2 && !PersianDateConverter.IsSpecialDayCode(sell[11]))
                                    header.Append(StringTable.DecodeString(1528483028 << 6 ^ -961456596) + ReceiptPrinter.FormatWithFont(FtHtml[4], PersianDateConverter.ConvertDisplayNumber(matris[mat_rowCnt][mat_CloumnCnt])) + StringTable.DecodeString(-261006555 ^ -260964573));
                            }
                        }
                        else if (tabel[mat_CloumnCnt] == Utils.DisplayData.TaxText)
                        {
                            if (Di.FactorServiceFi == 2 && !PersianDateConverter.IsSpecialDayCode(sell[14]))
                                header.Append(StringTable.DecodeString(unchecked(110300923 - -662660890) ^ 772805945) + ReceiptPrinter.FormatWithFont(FtHtml[4], PersianDateConverter.ConvertDisplayNumber(matris[mat_rowCnt][mat_CloumnCnt])) + StringTable.DecodeString(76456819 >> 5 ^ 2412829));
                        }
                        else if (tabel[mat_CloumnCnt] == StringTable.DecodeString(137152807 ^ 137162797) + ValdaLor.Controls.CurrencyLabel.Currency + StringTable.DecodeString(1914569522 ^ 1914582206))
                        {
                            header.Append(StringTable.DecodeString(1604813102 ^ 1604706818) + ReceiptPrinter.FormatWithFont(FtHtml[4], PersianDateConverter.ConvertDisplayNumber(matris[mat_rowCnt][mat_CloumnCnt])) + StringTable.DecodeString(337340639 >> 5 ^ 10518336));
                        }
                    }
                }
                // Closes the current body row. This happens even when every optional cell in it
                // was skipped.
                header.Append(StringTable.DecodeString(-1351549043 ^ -1351591225));
            }

            // The summary block below is written only when at least one source has content:
            // sell[4] or sell[5] not special, the duration value sell[9] with FactorCount and
            // FactorDuration both 2, the service value sell[14], or sell[11] under the active
            // mode's flag.
            bool haveSellerInfo = false;
            if (!PersianDateConverter.IsSpecialDayCode(sell[4]))
                haveSellerInfo = true;

            if (!PersianDateConverter.IsSpecialDayCode(sell[5]))
                haveSellerInfo = true;
            if (Di.FactorCount == 2 && Di.FactorDuration == 2 && !PersianDateConverter.IsSpecialDayCode(sell[9]))
                haveSellerInfo = true;

            if (Di.FactorServiceFi == 2 && !PersianDateConverter.IsSpecialDayCode(sell[14]))
                haveSellerInfo = true;

            if ((a4 && Utils.DisplayData.FactorA4 == 2) || (!a4 && Utils.DisplayData.FactorA5 == 2))
            {
                if (Di.FactorEndTime == 2 && !PersianDateConverter.IsSpecialDayCode(sell[11]))
                    haveSellerInfo = true;
            }
            else if ((a4 && Utils.DisplayData.FactorA4 == 3) || (!a4 && Utils.DisplayData.FactorA5 == 3))
            {
                if (Di.DiscountUnit == 2 && !PersianDateConverter.IsSpecialDayCode(sell[11]))
                    haveSellerInfo = true;
            }
            else if ((a4 && Utils.DisplayData.FactorA4 == 4) || (!a4 && Utils.DisplayData.FactorA5 == 4))
            {
                if (Di.ShopPrice == 2 && !PersianDateConverter.IsSpecialDayCode(sell[11]))
                    haveSellerInfo = true;
            }

            if (haveSellerInfo)
            {
                // seCnt is the count written into the listLabel[3] caption cell. It starts at 3.
                // When the duration row is absent, it adds 3 in mode 2 and 4 in modes 3 and 4.
                // Otherwise it adds one for each hidden unit or amount column and one for a hidden
                // mode 3 or 4 column. Example: duration present, FactorUnit not 2, FactorAmountFi
                // 2, mode 3 with DiscountUnit not 2, and start time and service shown. That gives
                // 3 + 1 + 1 = 5, and the next steps add one more for the discount, giving 6.
                int seCnt = 3;
                if (Di.FactorCount != 2 || Di.FactorDuration != 2 || PersianDateConverter.IsSpecialDayCode(sell[9]))
                {
                    if ((a4 && Utils.DisplayData.FactorA4 == 2) || (!a4 && Utils.DisplayData.FactorA5 == 2))
                    {
                        seCnt = seCnt + 3;
                    }
                    else if ((a4 && Utils.DisplayData.FactorA4 == 3) || (!a4 && Utils.DisplayData.FactorA5 == 3))
                    {
                        seCnt = seCnt + 4;
                    }
                    else if ((a4 && Utils.DisplayData.FactorA4 == 4) || (!a4 && Utils.DisplayData.FactorA5 == 4))
                    {
                        seCnt = seCnt + 4;
                    }
                }
                else
                {
                    if (Di.FactorUnit != 2)
                    {
                        seCnt++;
                    }
                    if (Di.FactorAmountFi != 2)
                    {
                        seCnt++;
                    }
                    if ((a4 && Utils.DisplayData.FactorA4 == 3) || (!a4 && Utils.DisplayData.FactorA5 == 3))
                    {
                        if (Di.DiscountUnit != 2 || PersianDateConverter.IsSpecialDayCode(sell[11]))
                        {
                            seCnt++;
                        }

                    }
                    else if ((a4 && Utils.DisplayData.FactorA4 == 4) || (!a4 && Utils.DisplayData.FactorA5 == 4))
                    {
                        if (Di.ShopPrice != 2 || PersianDateConverter.IsSpecialDayCode(sell[11]))
                        {
                            seCnt++;
                        }
                    }
                }

                // These additions apply whether or not the duration row is present. They add one
                // for a hidden start-time column and one for a hidden service column. For the mode
                // group they add two in mode 2 and one in modes 3 and 4, using the same
                // hidden-column tests as i1.
                if (Di.FactorStartTime != 2 || (PersianDateConverter.IsSpecialDayCode(sell[11]) && PersianDateConverter.IsSpecialDayCode(sell[14])))
                {
                    seCnt++;
                }
                if (Di.FactorServiceFi != 2 || PersianDateConverter.IsSpecialDayCode(sell[14]))
                {
                    seCnt++;
                }
                if ((a4 && Utils.DisplayData.FactorA4 == 2) || (!a4 && Utils.DisplayData.FactorA5 == 2))
                {
                    if (Di.FactorEndTime != 2 || PersianDateConverter.IsSpecialDayCode(sell[11]))
                    {
                        seCnt = seCnt + 2;
                    }
                }
                else if ((a4 && Utils.DisplayData.FactorA4 == 3) || (!a4 && Utils.DisplayData.FactorA5 == 3))
                {
                    if (Di.DiscountUnit != 2 || PersianDateConverter.IsSpecialDayCode(sell[11]))
                    {
                        seCnt++;
                    }

                }
                else if ((a4 && Utils.DisplayData.FactorA4 == 4) || (!a4 && Utils.DisplayData.FactorA5 == 4))
                {
                    if (Di.ShopPrice != 2 || PersianDateConverter.IsSpecialDayCode(sell[11]))
                    {
                        seCnt++;
                    }
                }
                header.Append(StringTable.DecodeString(~1174663199 ^ -1174623534));
                // listLabel[3] is written without ConvertDisplayNumber, unlike most captions, and
                // opens the summary block with seCnt in its fragment.
                header.Append(StringTable.DecodeString(-515668498 ^ -515775352) + seCnt.ToString() + StringTable.DecodeString(1290300243 ^ -443054186 ^ -1451389411) + ReceiptPrinter.FormatWithFont(FtHtml[3], listLabel[3]) + StringTable.DecodeString(1124414456 ^ 1124440062));
                // The duration row prints sell[9], then one decoded filler chosen by how many
                // neighbouring columns are visible. In mode 2 only unit and amount count: one
                // filler when both show, another when only one shows. In modes 3 and 4 the mode
                // column also counts, giving three fillers for all three, any two, or any one
                // visible. When none is visible, no filler is added.
                if (Di.FactorCount == 2 && Di.FactorDuration == 2 && !PersianDateConverter.IsSpecialDayCode(sell[9]))
                {
                    header.Append(StringTable.DecodeString(-868877993 ^ -868770911) + ReceiptPrinter.FormatWithFont(FtHtml[3], PersianDateConverter.ConvertDisplayDateSeparator(sell[9])) + StringTable.DecodeString(-777286612 ^ -777312214));

                    if ((a4 && Utils.DisplayData.FactorA4 == 2) || (!a4 && Utils.DisplayData.FactorA5 == 2))
                    {
                        if (Di.FactorUnit == 2 && Di.FactorAmountFi == 2)
                        {
                            header.Append(StringTable.DecodeString(unchecked(-281949869 - -130952267) ^ -151152944));
                        }
                        else if (Di.FactorUnit == 2 || Di.FactorAmountFi == 2)
                        {
                            header.Append(StringTable.DecodeString(-901723481 ^ -1102574671 ^ 1946854020));
                        }
                    }
                    else if ((a4 && Utils.DisplayData.FactorA4 == 3) || (!a4 && Utils.DisplayData.FactorA5 == 3))
                    {
                        if (Di.FactorUnit == 2 && Di.FactorAmountFi == 2 && Di.DiscountUnit == 2 && !PersianDateConverter.IsSpecialDayCode(sell[11]))
                        {
                            header.Append(StringTable.DecodeString(unchecked(977485017 - 871004001) ^ 106604230));
                        }
                        else if ((Di.FactorUnit == 2 && Di.FactorAmountFi == 2) || (Di.FactorUnit == 2 && Di.DiscountUnit == 2 && !PersianDateConverter.IsSpecialDayCode(sell[11])) || (Di.FactorAmountFi == 2 && Di.DiscountUnit == 2 && !PersianDateConverter.IsSpecialDayCode(sell[11])))
                        {
                            header.Append(StringTable.DecodeString(289490046 ^ 289613616));
                        }
                        else if (Di.FactorUnit == 2 || Di.FactorAmountFi == 2 || (Di.DiscountUnit == 2 && !PersianDateConverter.IsSpecialDayCode(sell[11])))
                        {
                            header.Append(StringTable.DecodeString(1604813102 ^ 1604707004));
                        }
                    }
                    else if ((a4 && Utils.DisplayData.FactorA4 == 4) || (!a4 && Utils.DisplayData.FactorA5 == 4))
                    {
                        if (Di.FactorUnit == 2 && Di.FactorAmountFi == 2 && Di.ShopPrice == 2 && !PersianDateConverter.IsSpecialDayCode(sell[11]))
                        {
                            header.Append(StringTable.DecodeString(1897361388 ^ 1897204818));
                        }
                        else if ((Di.FactorUnit == 2 && Di.FactorAmountFi == 2) || (Di.FactorUnit == 2 && Di.ShopPrice == 2 && !PersianDateConverter.IsSpecialDayCode(sell[11])) || (Di.FactorAmountFi == 2 && Di.ShopPrice == 2 && !PersianDateConverter.IsSpecialDayCode(sell[11])))
                        {
                            header.Append(StringTable.DecodeString(262291357 ^ 262167763));
                        }
                        else if (Di.FactorUnit == 2 || Di.FactorAmountFi == 2 || (Di.ShopPrice == 2 && !PersianDateConverter.IsSpecialDayCode(sell[11])))
                        {
                            header.Append(StringTable.DecodeString(-1284915298 << 1 ^ 1724980398));
                        }
                    }
                }

                // The start-time row shows sell[10], but its condition tests sell[11] and
                // sell[14]. It is the same condition that keeps the start-time column in the
                // table.
                if (Di.FactorStartTime == 2)
                {
                    if (!PersianDateConverter.IsSpecialDayCode(sell[11]) || !PersianDateConverter.IsSpecialDayCode(sell[14]))
                    {
                        header.Append(StringTable.DecodeString(unchecked(-(1149491805)) ^ -1149352107) + ReceiptPrinter.FormatWithFont(FtHtml[3], PersianDateConverter.ConvertDisplayDateSeparator(sell[10])) + StringTable.DecodeString(-272044897 ^ -2061177773 ^ 1793893578));
                    }
                }

                // Mode 2 writes two rows, sell[11] and then sell[13]. Modes 3 and 4 write only
                // sell[13]. In each mode the decision depends on the mode's flag and on sell[11]
                // not being special; sell[13] is never tested.
                if ((a4 && Utils.DisplayData.FactorA4 == 2) || (!a4 && Utils.DisplayData.FactorA5 == 2))
                {
                    if (Di.FactorEndTime == 2 && !PersianDateConverter.IsSpecialDayCode(sell[11]))
                    {
                        header.Append(StringTable.DecodeString(unchecked(-(-1547328372)) ^ 1547188610) + ReceiptPrinter.FormatWithFont(FtHtml[3], PersianDateConverter.ConvertDisplayDateSeparator(sell[11])) + StringTable.DecodeString(-398828429 ^ -398788491));
                        header.Append(StringTable.DecodeString(unchecked(1492175623 + -1634997742) ^ -142682129) + ReceiptPrinter.FormatWithFont(FtHtml[3], PersianDateConverter.ConvertDisplayDateSeparator(sell[13])) + StringTable.DecodeString(169608767 ^ 169648697));
                    }
                }
                else if ((a4 && Utils.DisplayData.FactorA4 == 3) || (!a4 && Utils.DisplayData.FactorA5 == 3))
                {
                    if (Di.DiscountUnit == 2 && !PersianDateConverter.IsSpecialDayCode(sell[11]))
                    {
                        header.Append(StringTable.DecodeString(-1213667299 ^ -1213560085) + ReceiptPrinter.FormatWithFont(FtHtml[3], PersianDateConverter.ConvertDisplayDateSeparator(sell[13])) + StringTable.DecodeString(-626830689 ^ -626788711));
                    }
                }
                else if ((a4 && Utils.DisplayData.FactorA4 == 4) || (!a4 && Utils.DisplayData.FactorA5 == 4))
                {
                    if (Di.ShopPrice == 2 && !PersianDateConverter.IsSpecialDayCode(sell[11]))
                    {
                        header.Append(StringTable.DecodeString(30674122 ^ 758958238 ^ 753575586) + ReceiptPrinter.FormatWithFont(FtHtml[3], PersianDateConverter.ConvertDisplayDateSeparator(sell[13])) + StringTable.DecodeString(-1284915298 << 1 ^ 1725160250));
                    }
                }

                // The service row shows sell[14] under the same test as the TaxText column.
                if (Di.FactorServiceFi == 2 && !PersianDateConverter.IsSpecialDayCode(sell[14]))
                {
                    header.Append(StringTable.DecodeString(-398828429 ^ -398967163) + ReceiptPrinter.FormatWithFont(FtHtml[3], PersianDateConverter.ConvertDisplayDateSeparator(sell[14])) + StringTable.DecodeString(unchecked(317989594 + -1406599977) ^ -1088570441));
                }

                // sell[3] and the closing fragment end the summary block. Both are written
                // whenever haveSellerInfo is true, whatever optional rows preceded them.
                header.Append(StringTable.DecodeString(-272044897 ^ -2061177773 ^ 1794007610) + ReceiptPrinter.FormatWithFont(FtHtml[3], PersianDateConverter.ConvertDisplayDateSeparator(sell[3])) + StringTable.DecodeString(unchecked(-(-1547328372)) ^ 1547370354));
                header.Append(StringTable.DecodeString(unchecked(-180155458 - -1839194641) ^ 1658996869));
            }

            // These two rows repeat the sell[4] and sell[5] tests that fed haveSellerInfo. They
            // sit outside that block and are written on their own condition.
            if (!PersianDateConverter.IsSpecialDayCode(sell[4]))
            {
                header.Append(StringTable.DecodeString(unchecked(2136631616 + -969479547) ^ 1167275975) + ReceiptPrinter.FormatWithFont(FtHtml[3], PersianDateConverter.ConvertDisplayDateSeparator(listLabel[4])) + StringTable.DecodeString(132748262 ^ 132904810) + PersianDateConverter.ConvertDisplayDateSeparator(sell[4]) + StringTable.DecodeString(-868877993 ^ -868918195));
            }
            if (!PersianDateConverter.IsSpecialDayCode(sell[5]))
            {
                header.Append(StringTable.DecodeString(132748262 ^ 132904932) + ReceiptPrinter.FormatWithFont(FtHtml[3], PersianDateConverter.ConvertDisplayDateSeparator(listLabel[5])) + StringTable.DecodeString(84961653 ^ 85069305) + PersianDateConverter.ConvertDisplayDateSeparator(sell[5]) + StringTable.DecodeString(unchecked(-(1965180882)) ^ -1965220556));
            }

            // The listLabel[6]/sell[6] row has no condition and appears on every invoice, with
            // both caption and value in font 3.
            header.Append(StringTable.DecodeString(560960591 << 4 ^ 385556494) + ReceiptPrinter.FormatWithFont(FtHtml[3], PersianDateConverter.ConvertDisplayNumber(listLabel[6])) + StringTable.DecodeString(-171134637 >> 4 ^ -10572201) + ReceiptPrinter.FormatWithFont(FtHtml[3], PersianDateConverter.ConvertDisplayNumber(sell[6])) + StringTable.DecodeString(unchecked(1387273218 + -1884171754) ^ -496940286));

            // The amount-in-letters row puts sell[7] after its caption without a font wrapper,
            // unlike sell[6] above.
            if (Di.FactorAmountLetter == 2)
            {
                header.Append(StringTable.DecodeString(-1121858985 ^ -1121734855) + ReceiptPrinter.FormatWithFont(FtHtml[3], PersianDateConverter.ConvertDisplayNumber(listLabel[7])) + StringTable.DecodeString(unchecked(146843819 + -728684587) ^ -581830454) + PersianDateConverter.ConvertDisplayNumber(sell[7]) + StringTable.DecodeString(-272044897 ^ -2061177773 ^ 1793893846));
            }

            // The profit row needs ShowYourProfit equal to 2 and sell[12] not special. Its caption
            // uses ConvertDisplayDateSeparator and its value ConvertDisplayNumber.
            if (Di.ShowYourProfit == 2 && !PersianDateConverter.IsSpecialDayCode(sell[12]))
            {
                header.Append(StringTable.DecodeString(-526662689 ^ -526800931) + ReceiptPrinter.FormatWithFont(FtHtml[3], PersianDateConverter.ConvertDisplayDateSeparator(listLabel[12])) + StringTable.DecodeString(335220256 >> 3 ^ 41747784) + ReceiptPrinter.FormatWithFont(FtHtml[3], PersianDateConverter.ConvertDisplayNumber(sell[12])) + StringTable.DecodeString(337340639 >> 5 ^ 10518108));
            }

            // debtor is inserted exactly as passed, with no conversion or font, between the totals
            // and the debtor rows. An empty string adds nothing.
            header.Append(debtor);

            // The debtor rows read index 16 and beyond, so this part runs only when listLabel has
            // more than 16 entries; sell is read at the same indexes. With FactorDebtor and
            // FactorDebtorLetter both 2, the amount row from index 16 is followed by the letters
            // row from index 17. With only FactorDebtorLetter 2, index 16 is shown in the letters
            // layout instead.
            if (listLabel.Count > 16)
            {
                if (Di.FactorDebtor == 2)
                {
                    header.Append(StringTable.DecodeString(-659741945 ^ -659601415) + ReceiptPrinter.FormatWithFont(FtHtml[3], PersianDateConverter.ConvertDisplayNumber(listLabel[16])) + StringTable.DecodeString(-583195304 ^ -583057382) + ReceiptPrinter.FormatWithFont(FtHtml[3], PersianDateConverter.ConvertDisplayNumber(sell[16])) + StringTable.DecodeString(~422466134 ^ -422508365));
                }
                if (Di.FactorDebtor == 2 && Di.FactorDebtorLetter == 2)
                {
                    header.Append(StringTable.DecodeString(-171134637 >> 4 ^ -10572165) + ReceiptPrinter.FormatWithFont(FtHtml[3], PersianDateConverter.ConvertDisplayNumber(listLabel[17])) + StringTable.DecodeString(unchecked(-(-1547328372)) ^ 1547334462) + PersianDateConverter.ConvertDisplayNumber(sell[17]) + StringTable.DecodeString(-1716330617 ^ -1716356451));
                }
                else if (Di.FactorDebtorLetter == 2)
                {
                    header.Append(StringTable.DecodeString(-1280663071 ^ -1280785265) + ReceiptPrinter.FormatWithFont(FtHtml[3], PersianDateConverter.ConvertDisplayNumber(listLabel[16])) + StringTable.DecodeString(-356551283 ^ -356557369) + PersianDateConverter.ConvertDisplayNumber(sell[16]) + StringTable.DecodeString(~-637625197 ^ 637650550));
                }
            }

            // The description row needs FactorDesc 2 and a non-empty sell[8]. Before display,
            // every occurrence of one decoded fragment in the text is replaced by another.
            if (Di.FactorDesc == 2 && sell[8] != "")
            {
                header.Append(StringTable.DecodeString(-1121858985 ^ -1121734683) + ReceiptPrinter.FormatWithFont(FtHtml[3], PersianDateConverter.ConvertDisplayNumber(listLabel[8])) + StringTable.DecodeString(unchecked(-281949869 - -130952267) ^ -151003692) + PersianDateConverter.ConvertDisplayNumber(sell[8].Replace(StringTable.DecodeString(unchecked(-180155458 - -1839194641) ^ 1659012549), StringTable.DecodeString(1085373796 << 3 ^ 93015916))) + StringTable.DecodeString(1453859353 ^ 1453885187));
            }
            // Entry 1 of SignDescList holds the free description and the signature settings used
            // on this page. Its description gets the same kind of fragment replacement before it
            // is written.
            if (Di.SignDescList[1].DescEnable && Di.SignDescList[1].Desc != "")
            {
                header.Append(StringTable.DecodeString(-192258647 ^ -192399333) + PersianDateConverter.ConvertDisplayNumber(Di.SignDescList[1].Desc.Replace(StringTable.DecodeString(-1121858985 ^ -1121869219), StringTable.DecodeString(-1121858985 ^ -1121882597))) + StringTable.DecodeString(1145250158 ^ 1145275508));
            }

            // The sell[15] row appears only when TpUID is 2 and the value is non-empty; sell[15]
            // is read only on this path.
            if (Di.TpUID == 2 && sell[15] != "")
            {
                header.Append(StringTable.DecodeString(-868877993 ^ -868770587) + ReceiptPrinter.FormatWithFont(FtHtml[3], PersianDateConverter.ConvertDisplayNumber(listLabel[15])) + StringTable.DecodeString(169608767 ^ 169619061) + PersianDateConverter.ConvertDisplayNumber(sell[15]) + StringTable.DecodeString(-2040180474 >> 6 ^ -31903650));
            }

            if (Di.SignDescList[1].SignEnable)
            {
                // Setut is the content placed beside the signatures. When SignDigitalEnable is
                // set, it is replaced by text built around AppSettings.AppDirectory.
                string Setut = StringTable.DecodeString(1609719594 ^ 1609578764);
                if (Di.SignDescList[1].SignDigitalEnable)
                {
                    Setut = StringTable.DecodeString(1145250158 ^ 1145128736) + AppSettings.AppDirectory + StringTable.DecodeString(-2005005037 << 6 ^ 528556556);
                }
                // The layout depends on whether the title contains a decoded marker. In this
                // layout Setut follows Sign1. In the other layout it follows Sign2, or Sign1 when
                // only one signature exists. Counts 3 and 4 add a second line holding Sign3 and
                // Sign4. A SignCount outside 1 to 4 writes no signature line in either layout.
                if (title.Contains(StringTable.DecodeString(unchecked(682772262 - -1880977524) ^ -1731341980)))
                {
                    if (Di.SignDescList[1].SignCount == 1)
                    {
                        header.Append(StringTable.DecodeString(-1280663071 ^ -1280784661) + ReceiptPrinter.FormatWithFont(FtHtml[3], Di.SignDescList[1].Sign1) + StringTable.DecodeString(unchecked(-994267515 + -1483941098) ^ 1816735191) + Setut + StringTable.DecodeString(-551701637 ^ -789569175 ^ 267384284));
                    }
                    else if (Di.SignDescList[1].SignCount == 2)
                    {
                        header.Append(StringTable.DecodeString(541631300 ^ 541770830) + ReceiptPrinter.FormatWithFont(FtHtml[3], Di.SignDescList[1].Sign1) + StringTable.DecodeString(-515668498 ^ -515694174) + Setut + StringTable.DecodeString(-1134397713 ^ -1134551093) + ReceiptPrinter.FormatWithFont(FtHtml[3], Di.SignDescList[1].Sign2) + StringTable.DecodeString(unchecked(-(1965180882)) ^ -1965043176));
                    }
                    else if (Di.SignDescList[1].SignCount == 3)
                    {
                        header.Append(StringTable.DecodeString(-1351549043 ^ -1351444345) + ReceiptPrinter.FormatWithFont(FtHtml[3], Di.SignDescList[1].Sign1) + StringTable.DecodeString(-2063578126 ^ -1732068669 ^ 499275133) + Setut + StringTable.DecodeString(-949906021 ^ -949748545) + ReceiptPrinter.FormatWithFont(FtHtml[3], Di.SignDescList[1].Sign2) + StringTable.DecodeString(unchecked(-(1149491805)) ^ -1149349995));
                        header.Append(StringTable.DecodeString(unchecked(-994267515 + -1483941098) ^ 1816915601) + ReceiptPrinter.FormatWithFont(FtHtml[3], Di.SignDescList[1].Sign3) + StringTable.DecodeString(unchecked(-994267515 + -1483941098) ^ 1816912869));
                    }
                    else if (Di.SignDescList[1].SignCount == 4)
                    {
                        header.Append(StringTable.DecodeString(unchecked(699668087 + -581247348) ^ 118264329) + ReceiptPrinter.FormatWithFont(FtHtml[3], Di.SignDescList[1].Sign1) + StringTable.DecodeString(1792294601 >> 1 ^ 896187176) + Setut + StringTable.DecodeString(473641298 << 5 ^ -2023472284) + ReceiptPrinter.FormatWithFont(FtHtml[3], Di.SignDescList[1].Sign2) + StringTable.DecodeString(unchecked(-2014044926 - -1100866322) ^ -913282526));
                        header.Append(StringTable.DecodeString(-341752350 ^ -341630232) + ReceiptPrinter.FormatWithFont(FtHtml[3], Di.SignDescList[1].Sign3) + StringTable.DecodeString(-659741945 ^ -659599613) + ReceiptPrinter.FormatWithFont(FtHtml[3], Di.SignDescList[1].Sign4) + StringTable.DecodeString(-583195304 ^ -583053458));
                    }
                }
                else
                {
                    // Alternative layout: the first line lists Sign1 and Sign2 before Setut.
                    // Counts 3 and 4 again use a second line.
                    if (Di.SignDescList[1].SignCount == 1)
                    {
                        header.Append(StringTable.DecodeString(-1866401310 ^ -1866293528) + ReceiptPrinter.FormatWithFont(FtHtml[3], Di.SignDescList[1].Sign1) + StringTable.DecodeString(-1171746805 ^ -1171770297) + Setut + StringTable.DecodeString(1453859353 ^ 1453999575));
                    }
                    else if (Di.SignDescList[1].SignCount == 2)
                    {
                        header.Append(StringTable.DecodeString(~1174663199 ^ -1174509334) + ReceiptPrinter.FormatWithFont(FtHtml[3], Di.SignDescList[1].Sign1) + StringTable.DecodeString(-261490813 ^ -261383289) + ReceiptPrinter.FormatWithFont(FtHtml[3], Di.SignDescList[1].Sign2) + StringTable.DecodeString(518325835 ^ -1933334378 ^ -1843000687) + Setut + StringTable.DecodeString(-399512616 ^ -399552830));
                    }
                    else if (Di.SignDescList[1].SignCount == 3)
                    {
                        header.Append(StringTable.DecodeString(-2040180474 >> 6 ^ -31722930) + ReceiptPrinter.FormatWithFont(FtHtml[3], Di.SignDescList[1].Sign1) + StringTable.DecodeString(-2005005037 << 6 ^ 528558276) + ReceiptPrinter.FormatWithFont(FtHtml[3], Di.SignDescList[1].Sign2) + StringTable.DecodeString(-1690723218 ^ -1690748894) + Setut + StringTable.DecodeString(-1351549043 ^ -1351591273));
                        header.Append(StringTable.DecodeString(-160822471 ^ -160928717) + ReceiptPrinter.FormatWithFont(FtHtml[3], Di.SignDescList[1].Sign3) + StringTable.DecodeString(~-1828856363 ^ 1828735060));
                    }
                    else if (Di.SignDescList[1].SignCount == 4)
                    {
                        header.Append(StringTable.DecodeString(unchecked(727012082 + 441164427) ^ 1168282231) + ReceiptPrinter.FormatWithFont(FtHtml[3], Di.SignDescList[1].Sign1) + StringTable.DecodeString(579874084 ^ 580010272) + ReceiptPrinter.FormatWithFont(FtHtml[3], Di.SignDescList[1].Sign2) + StringTable.DecodeString(-1134397713 ^ -1134374237) + Setut + StringTable.DecodeString(-579774131 ^ -579732393));
                        header.Append(StringTable.DecodeString(-261006555 ^ -260883409) + ReceiptPrinter.FormatWithFont(FtHtml[3], Di.SignDescList[1].Sign3) + StringTable.DecodeString(unchecked(317989594 + -1406599977) ^ -1088457803) + ReceiptPrinter.FormatWithFont(FtHtml[3], Di.SignDescList[1].Sign4) + StringTable.DecodeString(~397402373 ^ -397249332));
                    }
                }
            }

            // A contact row is added only when Tel or Address equals 3. The telephone text uses
            // font 1 and number conversion, and the address uses font 2 as given. Each part is
            // followed by its own decoded separator, and both share one row.
            header.Append(StringTable.DecodeString(-160822471 ^ -160780707));
            if ((Di.Tel == 3) || (Di.Address == 3))
            {
                string tel = "";
                if (Di.Tel == 3)
                {
                    tel += ReceiptPrinter.FormatWithFont(FtHtml[1], PersianDateConverter.ConvertDisplayNumber(Di.TelText));
                    tel += StringTable.DecodeString(-949906021 ^ -949931561);
                }
                if (Di.Address == 3)
                {
                    tel += ReceiptPrinter.FormatWithFont(FtHtml[2], Di.AddressText);
                    tel += StringTable.DecodeString(unchecked(-51370709 + 551176686) ^ 499829589);
                }
                header.Append(StringTable.DecodeString(-583195304 ^ -583172064));
                header.Append(StringTable.DecodeString(-332239393 << 6 ^ 211360390) + tel + StringTable.DecodeString(unchecked(317989594 + -1406599977) ^ -1088570441));
                header.Append(StringTable.DecodeString(unchecked(317989594 + -1406599977) ^ -1088570405));
            }

            // BuildWatermark receives the logo string produced by BuildPageHeader at the start.
            // The final fragment closes the page, and the accumulated text is returned as is.
            header.Append(ReceiptPrinter.BuildWatermark(LogoStrHtml));
            header.Append(StringTable.DecodeString(1145250158 ^ 1145283136));

            return header.ToString();
        }
    }
}

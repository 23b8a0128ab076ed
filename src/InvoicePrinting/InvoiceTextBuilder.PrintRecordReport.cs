/*
 * Builds one record's report as a single string. It reads the line rows for the given ID with a
 * query chosen by ReportType, works out derived figures for each row, and sums them. It then reads
 * the record-level totals with a second query. Rows become string arrays that line up with a
 * 13-entry title list, and the sums and totals fill a 15-entry summary list. The output is put
 * together in a StringBuilder from decoded fragments: a header, one block per row, an optional
 * summary block and closing lines. Which cells appear depends on the shared
 * ValdaLor.Code.Utils.DisplayData settings, mostly on whether a flag equals 2, and on
 * PersianDateConverter.IsSpecialDayCode checks of summary entries; the header and body loops
 * repeat the same conditions so their cells stay aligned.
 */
using System;
using InvoiceFigures;
using PersianCalendarUtils;
using ReceiptPrinting;
using InvoicePrinting;
using Persistence;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Strings;

namespace InvoicePrinting
{
    partial class InvoiceTextBuilder : ReceiptPrinter
    {
        /// <summary>
        /// Returns the assembled report text for record ID. ReportType picks the row query and the
        /// prefix used for the totals columns; the code handles only the values 1, 2, 3 and 19. The
        /// method reads everything through the shared DatabaseHelper.Connection and the global
        /// display settings, so its output depends on their state at the time of the call.
        /// </summary>
        public static string BuildPrintRecordReport(int ID, int ReportType)
        {
            // Column titles in display order. The position of a title in this list is also the
            // index of its cell in every row array, and the header and body loops match cells to
            // titles through this list.
            List<string> colTitle = new List<string>();
            // One string array per database row. Each array has exactly colTitle.Count entries, so
            // the index j that walks a row also indexes colTitle.
            List<string[]> data = new List<string[]>();
            // Summary values are read later by fixed index (3 to 6 and 9 to 14), so the order of
            // the Add calls below must not change.
            List<string> dataSummary = new List<string>();
            // Thirteen titles are added. Entry 11 is DisplayData.TaxText, and entry 12 is the
            // currency name from CurrencyLabel.Currency wrapped between two decoded fragments;
            // every other entry is a decoded constant.
            colTitle.Add(StringTable.DecodeString(-1121858985 ^ -1121848813));
            colTitle.Add(StringTable.DecodeString(1596598874 ^ 1596592650));
            colTitle.Add(StringTable.DecodeString(-1866401310 ^ -1866415674));
            colTitle.Add(StringTable.DecodeString(732496814 ^ 1577874985 ^ 1973767653));
            colTitle.Add(StringTable.DecodeString(unchecked(-281949869 - -130952267) ^ -151007762));
            colTitle.Add(StringTable.DecodeString(~-1828856363 ^ 1828854358));
            colTitle.Add(StringTable.DecodeString(-1131156318 ^ -1131162576));
            colTitle.Add(StringTable.DecodeString(unchecked(-839252993 + 350686745) ^ -488559950));
            colTitle.Add(StringTable.DecodeString(1229722085 ^ 1229728035));
            colTitle.Add(StringTable.DecodeString(~943498640 ^ -943496521));
            colTitle.Add(StringTable.DecodeString(-160561836 ^ -160547406));
            colTitle.Add(ValdaLor.Code.Utils.DisplayData.TaxText);
            colTitle.Add(StringTable.DecodeString(unchecked(891197300 - -508908641) ^ 1400099551) + ValdaLor.Controls.CurrencyLabel.Currency + StringTable.DecodeString(-489308932 ^ -489321616));

            // DoNameQuery holds the row query first and is reused for the totals query at 167.
            // CurrenyShow is a prefix that goes into the totals query and into the names of the
            // three columns read at 170-172.
            string DoNameQuery = "";
            string CurrenyShow = "";
            // Each supported ReportType pairs its own row query, with ID appended as a number,
            // with its own prefix. Any other ReportType leaves both strings empty.
            if (ReportType == 1)
            {
                DoNameQuery = StringTable.DecodeString(518325835 ^ -1933334378 ^ -1843124387) + ID;
                CurrenyShow = StringTable.DecodeString(1229722085 ^ 1229806687);
            }
            else if (ReportType == 2)
            {
                DoNameQuery = StringTable.DecodeString(-626830689 ^ -626925737) + ID;
                CurrenyShow = StringTable.DecodeString(-1716330617 ^ -1716285001);
            }
            else if (ReportType == 3)
            {
                DoNameQuery = StringTable.DecodeString(-1016612450 ^ -1016779898) + ID;
                CurrenyShow = StringTable.DecodeString(unchecked(-545646621 - 1229049632) ^ -1774642989);
            }
            else if (ReportType == 19)
            {
                DoNameQuery = StringTable.DecodeString(-261490813 ^ -261398037) + ID;
                CurrenyShow = StringTable.DecodeString(137152807 ^ 137201317);
            }
            // Rows read from the first query are collected in full before any formatting starts,
            // because the formatting loop below needs them by index.
            List<ReportRow> xlist = new List<ReportRow>();
            // This reader is closed at 113, before the totals command is run on the same
            // connection.
            OleDbDataReader dr = new OleDbCommand(DoNameQuery, DatabaseHelper.Connection).ExecuteReader();
            while (dr.Read())
            {
                ReportRow doLookupSPDList = new ReportRow();
                // Every numeric column must hold text that int.Parse or double.Parse accepts under
                // the current culture. A DBNull value turns into an empty string through ToString,
                // and the parse then throws a FormatException.
                doLookupSPDList.Index = int.Parse(dr[StringTable.DecodeString(-868877993 ^ -868896045)].ToString());
                // For ReportType 19 the description comes from a different column than for the
                // other types; the rest of the row is read the same way.
                if (ReportType == 19)
                {
                    doLookupSPDList.Description = dr[StringTable.DecodeString(-1570727199 ^ -1570713221)].ToString();
                }
                else
                {
                    doLookupSPDList.Description = dr[StringTable.DecodeString(-614054626 ^ -614146090)].ToString();
                }
                doLookupSPDList.Category = dr[StringTable.DecodeString(-526662689 ^ -526678005)].ToString();
                doLookupSPDList.Subcategory = dr[StringTable.DecodeString(-1351549043 ^ -1351568327)].ToString();
                // Only Code and Title are trimmed; the other text columns keep any spaces they
                // hold.
                doLookupSPDList.Code = dr[StringTable.DecodeString(unchecked(1288174194 - -1076671219) ^ -1929987815)].ToString().Trim();
                doLookupSPDList.Title = dr[StringTable.DecodeString(819603054 << 1 ^ 1639372326)].ToString().Trim();
                // Remark is composed from the five text fields that were just read, so all five
                // must be set before this call. Remark is the text shown in cell 2.
                doLookupSPDList.Remark = ItemNameBuilder.BuildItemName(doLookupSPDList.Description, doLookupSPDList.Subcategory, doLookupSPDList.Category, doLookupSPDList.Code, doLookupSPDList.Title);
                doLookupSPDList.Owner = dr[StringTable.DecodeString(unchecked(-(-1972509237)) ^ 1972523469)].ToString();
                // Amount, Budget, Tax and Quantity are the four numbers read from the row; every
                // other figure in the row is derived from them.
                doLookupSPDList.Amount = double.Parse(dr[StringTable.DecodeString(1229722085 ^ 1229884145)].ToString());
                doLookupSPDList.Budget = double.Parse(dr[StringTable.DecodeString(581421361 ^ 1910435273 ^ 1400618952)].ToString());
                doLookupSPDList.Tax = double.Parse(dr[StringTable.DecodeString(-539979906 >> 1 ^ -269820693)].ToString());
                doLookupSPDList.Quantity = double.Parse(dr[StringTable.DecodeString(-1881702989 ^ -1881807163)].ToString());
                // Worked example: Amount 4 and Budget 25 give Rate 100. With Tax 10, Weight is 100
                // - 10 = 90. With Quantity 9, Volume is 90 + 9 = 99.
                doLookupSPDList.Rate = doLookupSPDList.Amount * doLookupSPDList.Budget;
                doLookupSPDList.Weight = doLookupSPDList.Rate - doLookupSPDList.Tax;
                doLookupSPDList.Volume = (doLookupSPDList.Rate - doLookupSPDList.Tax) + doLookupSPDList.Quantity;

                // Both are percentages. Discount is Tax as a share of Rate: 10 * 100 / 100 = 10.
                // UnitPrice is Quantity as a share of Weight: 9 * 100 / 90 = 10. These two values
                // are used only for the Notes and Reference suffixes below.
                doLookupSPDList.Discount = (doLookupSPDList.Tax * 100) / doLookupSPDList.Rate;
                doLookupSPDList.UnitPrice = (doLookupSPDList.Quantity * 100) / doLookupSPDList.Weight;
                doLookupSPDList.Total = 0;
                doLookupSPDList.Balance = 0;
                // Total and Balance stay 0 unless Amount is positive, which keeps the division
                // away from a zero or negative Amount. With the example figures, Total = 10 / 4 =
                // 2.5 and Balance = 25 - 2.5 = 22.5.
                if (doLookupSPDList.Amount > 0)
                {
                    doLookupSPDList.Total = doLookupSPDList.Tax / doLookupSPDList.Amount;
                    doLookupSPDList.Balance = doLookupSPDList.Budget - doLookupSPDList.Total;
                }

                // Notes and Reference default to empty strings, so the suffixes added to cells 6,
                // 9 and 11 add nothing unless ShowPercent equals 2.
                doLookupSPDList.Notes = "";
                doLookupSPDList.Reference = "";
                // When ShowPercent equals 2, a positive Tax adds the formatted Discount percentage
                // between two decoded fragments, and a positive Quantity adds UnitPrice the same
                // way. A zero or negative value leaves its suffix empty.
                if (ValdaLor.Code.Utils.DisplayData.ShowPercent == 2)
                {
                    if (doLookupSPDList.Tax > 0)
                    {
                        doLookupSPDList.Notes = StringTable.DecodeString(-341752350 ^ -341741388) + ValdaLor.Code.Utils.ToNumberString(doLookupSPDList.Discount, false) + StringTable.DecodeString(-2005005037 << 6 ^ 528707998);
                    }
                    if (doLookupSPDList.Quantity > 0)
                    {
                        doLookupSPDList.Reference = StringTable.DecodeString(unchecked(-(-1942761455)) ^ 1942756025) + ValdaLor.Code.Utils.ToNumberString(doLookupSPDList.UnitPrice, false) + StringTable.DecodeString(1359509604 ^ 1359498554);
                    }
                }
                xlist.Add(doLookupSPDList);
            }
            // Running sums cover all rows. totalNOU sums Amount, totalTotalFi sums Rate,
            // totalTotalDis sums Tax, totalTotalSumFiDis sums Weight, totalTotalFiPlusVatFi sums
            // Quantity and totalTotalSumFi sums Volume.
            dr.Close();
            double totalNOU = 0;
            double totalTotalFi = 0;
            double totalTotalSumFi = 0;
            double totalTotalSumFiDis = 0;
            double totalTotalDis = 0;
            double totalTotalFiPlusVatFi = 0;
            // These three variables test whether every row has the same Owner text. The first
            // row's Owner is stored as the reference, and any later row that differs clears
            // IsSameCurrency.
            bool IsSameCurrency = true;
            bool IsSameCurrencyFirst = true;
            string IsSameCurrencyValue = "";
            for (int i = 0; i < xlist.Count; i++)
            {
                // Cell map for each row: 0 is the 1-based position, 1 Index, 2 Remark, 3 Amount, 4
                // Owner, 5 Budget, 6 Total, 7 Balance, 8 Rate, 9 Tax, 10 Weight, 11 Quantity and
                // 12 Volume. Numbers go through ToNumberString; Amount is formatted with false as
                // the second argument and the other figures with true.
                string[] temp = new string[colTitle.Count];
                temp[0] = (i + 1).ToString();
                temp[1] = xlist[i].Index.ToString();
                temp[2] = xlist[i].Remark;
                temp[3] = ValdaLor.Code.Utils.ToNumberString(xlist[i].Amount, false);
                temp[4] = xlist[i].Owner;
                temp[5] = ValdaLor.Code.Utils.ToNumberString(xlist[i].Budget, true);
                // The Notes suffix is added to both cell 6 and cell 9, so the Discount percentage
                // appears beside both Total and Tax.
                temp[6] = ValdaLor.Code.Utils.ToNumberString((xlist[i].Total), true) + xlist[i].Notes;
                temp[7] = ValdaLor.Code.Utils.ToNumberString((xlist[i].Balance), true);
                temp[8] = ValdaLor.Code.Utils.ToNumberString(xlist[i].Rate, true);
                temp[9] = ValdaLor.Code.Utils.ToNumberString(xlist[i].Tax, true) + xlist[i].Notes;
                temp[10] = ValdaLor.Code.Utils.ToNumberString(xlist[i].Weight, true);
                temp[11] = ValdaLor.Code.Utils.ToNumberString(xlist[i].Quantity, true) + xlist[i].Reference;
                temp[12] = ValdaLor.Code.Utils.ToNumberString(xlist[i].Volume, true);
                // Each sum matches one row field. They later fill summary slots 9, 10, 11, 13, 14
                // and 3.
                totalNOU += xlist[i].Amount;
                totalTotalFi += xlist[i].Rate;
                totalTotalDis += xlist[i].Tax;
                totalTotalSumFiDis += xlist[i].Weight;
                totalTotalFiPlusVatFi += xlist[i].Quantity;
                totalTotalSumFi += xlist[i].Volume;
                if (IsSameCurrencyFirst)
                {
                    IsSameCurrencyValue = xlist[i].Owner;
                    IsSameCurrencyFirst = false;
                }
                // With no rows, this loop never runs and IsSameCurrency stays true. With a single
                // row, that row's Owner is compared only with itself.
                if (IsSameCurrencyValue != xlist[i].Owner)
                {
                    IsSameCurrency = false;
                }
                // The loop copies temp into newCol one element at a time, with counter always
                // equal to j, so each stored row holds the same values as temp.
                int counter = 0;
                string[] newCol = new string[colTitle.Count];
                for (int j = 0; j < colTitle.Count; j++)
                {
                    newCol[counter] = temp[j];
                    counter++;
                }
                data.Add(newCol);
            }
            // If rows differ in Owner, the summed Amount is set to zero, so summary slot 9 shows a
            // formatted zero instead of a sum across different Owner values.
            if (IsSameCurrency == false)
            {
                totalNOU = 0;
            }
            // The totals query places CurrenyShow in four spots and ends with ID. The three
            // columns read next are named CurrenyShow plus a decoded suffix, so the prefix chosen
            // at 40-58 must match the columns this query returns.
            DoNameQuery = StringTable.DecodeString(1145250158 ^ 1145158368) + CurrenyShow + StringTable.DecodeString(-551701637 ^ -789569175 ^ 267323826) + CurrenyShow + StringTable.DecodeString(1914569522 ^ 1914478180) + CurrenyShow + StringTable.DecodeString(1933115974 << 2 ^ -857303922) + CurrenyShow + StringTable.DecodeString(1938386198 ^ 1938551014) + ID;
            dr = new OleDbCommand(DoNameQuery, DatabaseHelper.Connection).ExecuteReader();
            // The return value of Read is not checked; the code expects the totals query to return
            // at least one row for this ID and reads only the first.
            dr.Read();
            double TotalMD = double.Parse(dr[CurrenyShow + StringTable.DecodeString(~1174663199 ^ -1174503726)].ToString());
            double TotalAmount = double.Parse(dr[CurrenyShow + StringTable.DecodeString(965402119 ^ 965231609)].ToString());
            double TotalCharge = double.Parse(dr[CurrenyShow + StringTable.DecodeString(1874250152 >> 4 ^ 117043858)].ToString());
            // Worked example: TotalMD 20, TotalAmount 30 and TotalCharge 110 give TotalMDAmount =
            // 110 + 20 - 30 = 100.
            double TotalMDAmount = TotalCharge + TotalMD - TotalAmount;
            dr.Close();
            string IS0 = "";
            string IS1 = "";

            // The percentage suffixes IS0 and IS1 are built only when ShowPercent equals 2;
            // otherwise both stay empty and summary slots 4 and 5 hold just the numbers.
            if (ValdaLor.Code.Utils.DisplayData.ShowPercent == 2)
            {
                double IS0Per = 0;
                // IS0 is built only for a nonzero TotalMD. With the example figures, IS0Per = 20 *
                // 100 / 100 = 20.
                if (TotalMD != 0)
                {
                    IS0Per = (TotalMD * 100) / TotalMDAmount;
                    IS0 = StringTable.DecodeString(1609719594 ^ 1609722492) + ValdaLor.Code.Utils.ToNumberString(IS0Per, false) + StringTable.DecodeString(1792294601 >> 1 ^ 896150074);
                }

                double IS1Per = 0;
                // IS1 is built only for a nonzero TotalAmount, and its divisor removes TotalMD
                // again. With the example figures, IS1Per = 30 * 100 / (100 - 20) = 37.5.
                if (TotalAmount != 0)
                {
                    IS1Per = (TotalAmount * 100) / (TotalMDAmount - TotalMD);
                    IS1 = StringTable.DecodeString(262291357 ^ 262277835) + ValdaLor.Code.Utils.ToNumberString(IS1Per, false) + StringTable.DecodeString(-549369530 ^ -549356520);
                }
            }
            //summary
            dataSummary.Add("");
            dataSummary.Add("");
            dataSummary.Add("");
            // Summary slots: 0-2 are empty, 3 is the sum of Volume, 4 is TotalMD with IS0, 5 is
            // TotalAmount with IS1, 6 is TotalCharge, 7-8 are empty, 9 is the sum of Amount (or
            // zero), 10 is the sum of Rate, 11 is the sum of Tax, 12 is the Tax sum plus TotalMD,
            // 13 is the sum of Weight and 14 is the sum of Quantity.
            dataSummary.Add(ValdaLor.Code.Utils.ToNumberString(totalTotalSumFi, true));
            dataSummary.Add(ValdaLor.Code.Utils.ToNumberString(TotalMD, true) + IS0);
            dataSummary.Add(ValdaLor.Code.Utils.ToNumberString(TotalAmount, true) + IS1);
            dataSummary.Add(ValdaLor.Code.Utils.ToNumberString(TotalCharge, true));
            dataSummary.Add("");
            dataSummary.Add("");
            dataSummary.Add(ValdaLor.Code.Utils.ToNumberString(totalNOU, false));
            dataSummary.Add(ValdaLor.Code.Utils.ToNumberString(totalTotalFi, true));
            dataSummary.Add(ValdaLor.Code.Utils.ToNumberString(totalTotalDis, true));
            dataSummary.Add(ValdaLor.Code.Utils.ToNumberString(totalTotalDis + TotalMD, true));
            dataSummary.Add(ValdaLor.Code.Utils.ToNumberString(totalTotalSumFiDis, true));
            dataSummary.Add(ValdaLor.Code.Utils.ToNumberString(totalTotalFiPlusVatFi, true));
            // The output starts with a decoded fragment, and every later piece is appended in a
            // fixed order.
            StringBuilder html = new StringBuilder();
            html.Append(StringTable.DecodeString(unchecked(891197300 - -508908641) ^ 1399944643));
            // di refers to the same settings object as ValdaLor.Code.Utils.DisplayData; the code
            // below reads the flags through both names.
            ValdaLor.Code.DisplayInfo di = ValdaLor.Code.Utils.DisplayData;
            // CountCell starts at 1 and grows each time a test below is true. Each test is the
            // negation of a condition under which the loops below write a header or body cell.
            // Example: with every flag equal to 2 and FactorA4 equal to 1, it stays 1; with
            // FactorRow and FactorUnit not equal to 2, it becomes 3.
            int CountCell = 1;
            if (di.FactorRow != 2)
            {
                CountCell += 1;
            }
            if (di.FactorProductCode != 2)
            {
                CountCell += 1;
            }
            if (di.FactorCount != 2)
            {
                CountCell += 1;
            }
            if (di.FactorUnit != 2)
            {
                CountCell += 1;
            }
            if (di.FactorAmountFi != 2)
            {
                CountCell += 1;
            }
            // This test is the exact negation of the condition at 311 and 443: the cell counts
            // here when FactorStartTime is not 2, or when IsSpecialDayCode is true for both slot
            // 11 and slot 14.
            if ((di.FactorStartTime != 2) || (PersianDateConverter.IsSpecialDayCode(dataSummary[11]) && PersianDateConverter.IsSpecialDayCode(dataSummary[14])))
            {
                CountCell += 1;
            }
            if ((di.FactorServiceFi != 2) || PersianDateConverter.IsSpecialDayCode(dataSummary[14]))
            {
                CountCell += 1;
            }
            // FactorA4 values come in pairs, 2/5, 3/6 and 4/7. Each pair selects which flag
            // governs a group of two titles, and that group adds 2 to CountCell when its cells are
            // left out. Any other FactorA4 value adds nothing here.
            if ((ValdaLor.Code.Utils.DisplayData.FactorA4 == 2) || (ValdaLor.Code.Utils.DisplayData.FactorA4 == 5))
            {
                if ((di.FactorEndTime != 2) || PersianDateConverter.IsSpecialDayCode(dataSummary[11]))
                {
                    CountCell += 2;
                }
            }
            else if ((ValdaLor.Code.Utils.DisplayData.FactorA4 == 3) || (ValdaLor.Code.Utils.DisplayData.FactorA4 == 6))
            {
                if ((di.DiscountUnit != 2) || PersianDateConverter.IsSpecialDayCode(dataSummary[11]))
                {
                    CountCell += 2;
                }
            }
            else if ((ValdaLor.Code.Utils.DisplayData.FactorA4 == 4) || (ValdaLor.Code.Utils.DisplayData.FactorA4 == 7))
            {
                if ((di.ShopPrice != 2) || PersianDateConverter.IsSpecialDayCode(dataSummary[11]))
                {
                    CountCell += 2;
                }
            }
            // The header is written by walking colTitle in order. A title is appended only when
            // its branch condition holds, so a hidden column leaves no cell at all.
            html.Append(StringTable.DecodeString(-441597961 ^ -441640251));
            foreach (string col in colTitle)
            {
                // Each branch compares the title with a decoded constant, so a title that matches
                // no branch produces no header cell.
                if (col == StringTable.DecodeString(-160561836 ^ -160547568))
                {
                    if (di.FactorRow == 2)
                    {
                        html.Append(StringTable.DecodeString(491680501 >> 1 ^ 245712862) + PersianDateConverter.ConvertDisplayNumber(col) + StringTable.DecodeString(137152807 ^ 137129249));
                    }
                }
                else if (col == StringTable.DecodeString(-777286612 ^ -777276292))
                {
                    if (di.FactorProductCode == 2)
                    {
                        html.Append(StringTable.DecodeString(-2063578126 ^ -1732068669 ^ 499158993) + PersianDateConverter.ConvertDisplayNumber(col) + StringTable.DecodeString(-192258647 ^ -192218705));
                    }
                }
                else if ((col == StringTable.DecodeString(-1213667299 ^ -1213673415)) ||
                    (col == StringTable.DecodeString(-1881702989 ^ -1881858299)) ||
                    (col == StringTable.DecodeString(-1016612450 ^ -1016747618)) ||
                    (col == StringTable.DecodeString(1604813102 ^ 1604827766)))
                {
                    // These four titles are always written, and each cell carries the current
                    // CountCell between decoded fragments.
                    html.Append(StringTable.DecodeString(unchecked(682772262 - -1880977524) ^ -1731340548) + CountCell.ToString() + StringTable.DecodeString(unchecked(1288174194 - -1076671219) ^ -1929981357) + PersianDateConverter.ConvertDisplayNumber(col) + StringTable.DecodeString(-261490813 ^ -261532795));
                }
                else if ((col == StringTable.DecodeString(-551701637 ^ -789569175 ^ 267233904)) ||
                    (col == StringTable.DecodeString(unchecked(-938734202 + 1162224) ^ -937561592)))
                {
                    if (di.FactorCount == 2)
                    {
                        html.Append(StringTable.DecodeString(1897361388 ^ 1897204928) + PersianDateConverter.ConvertDisplayNumber(col) + StringTable.DecodeString(1933115974 << 2 ^ -857428706));
                    }
                }
                else if (col == StringTable.DecodeString(1938386198 ^ 1938380134))
                {
                    if (di.FactorUnit == 2)
                    {
                        html.Append(StringTable.DecodeString(1889313092 ^ 1889452648) + PersianDateConverter.ConvertDisplayNumber(col) + StringTable.DecodeString(1157187321 ^ 1157227263));
                    }
                }
                else if (col == StringTable.DecodeString(unchecked(682772262 - -1880977524) ^ -1731227674))
                {
                    if (di.FactorAmountFi == 2)
                    {
                        html.Append(StringTable.DecodeString(unchecked(-891517596 + 1937254322) ^ 1045876282) + PersianDateConverter.ConvertDisplayNumber(col) + StringTable.DecodeString(169608767 ^ 169648697));
                    }
                }
                else if (col == StringTable.DecodeString(-614054626 ^ -614040104))
                {
                    // Written only when FactorStartTime equals 2 and IsSpecialDayCode is false for
                    // slot 11 or slot 14; this matches the count rule at 234 and the body check at
                    // 443.
                    if ((di.FactorStartTime == 2) && (!PersianDateConverter.IsSpecialDayCode(dataSummary[11]) || !PersianDateConverter.IsSpecialDayCode(dataSummary[14])))
                    {
                        html.Append(StringTable.DecodeString(~-1282548979 ^ 1282426846) + PersianDateConverter.ConvertDisplayNumber(col) + StringTable.DecodeString(-2063578126 ^ -1732068669 ^ 499275063));
                    }
                }
                else
                {
                    // When FactorA4 is 2 or 5, these titles are handled here and continue skips
                    // the tests below; FactorEndTime not equal to 2, or IsSpecialDayCode true for
                    // slot 11, hides them. With any other FactorA4 the title falls through to the
                    // tests below.
                    if ((col == StringTable.DecodeString(-1690723218 ^ -1690721098)) ||
                        (col == StringTable.DecodeString(-551701637 ^ -789569175 ^ 267233672)))
                    {
                        if ((ValdaLor.Code.Utils.DisplayData.FactorA4 == 2) || (ValdaLor.Code.Utils.DisplayData.FactorA4 == 5))
                        {
                            if ((di.FactorEndTime != 2) || PersianDateConverter.IsSpecialDayCode(dataSummary[11]))
                            {
                                continue;
                            }
                            html.Append(StringTable.DecodeString(-2005005037 << 6 ^ 528558060) + PersianDateConverter.ConvertDisplayNumber(col) + StringTable.DecodeString(-949906021 ^ -949931619));
                            continue;
                        }
                    }
                    // The same pattern for FactorA4 3 or 6, where the cell depends on DiscountUnit
                    // and slot 11.
                    if (col == StringTable.DecodeString(1157187321 ^ 1157201515))
                    {
                        if ((ValdaLor.Code.Utils.DisplayData.FactorA4 == 3) || (ValdaLor.Code.Utils.DisplayData.FactorA4 == 6))
                        {
                            if ((di.DiscountUnit != 2) || PersianDateConverter.IsSpecialDayCode(dataSummary[11]))
                            {
                                continue;
                            }
                            html.Append(StringTable.DecodeString(unchecked(-994267515 + -1483941098) ^ 1816914615) + PersianDateConverter.ConvertDisplayNumber(col) + StringTable.DecodeString(-1406327102 ^ -1781117245 ^ 972803079));
                            continue;
                        }
                    }
                    // The same pattern for FactorA4 4 or 7, where the cell depends on ShopPrice
                    // and slot 11.
                    if (col == StringTable.DecodeString(337340639 >> 5 ^ 10544108))
                    {
                        if ((ValdaLor.Code.Utils.DisplayData.FactorA4 == 4) || (ValdaLor.Code.Utils.DisplayData.FactorA4 == 7))
                        {
                            if ((di.ShopPrice != 2) || PersianDateConverter.IsSpecialDayCode(dataSummary[11]))
                            {
                                continue;
                            }
                            html.Append(StringTable.DecodeString(-921886733 ^ 138276125 ^ -1053650494) + PersianDateConverter.ConvertDisplayNumber(col) + StringTable.DecodeString(30674122 ^ 758958238 ^ 753426514));
                            continue;
                        }
                    }
                    // For this title, FactorA4 chooses the governing flag: 2/5 uses FactorEndTime,
                    // 3/6 uses DiscountUnit and 4/7 uses ShopPrice, each also requiring
                    // IsSpecialDayCode to be false for slot 11. Any other FactorA4 writes nothing.
                    if (col == StringTable.DecodeString(1604813102 ^ 1604827592))
                    {
                        if ((ValdaLor.Code.Utils.DisplayData.FactorA4 == 2) || (ValdaLor.Code.Utils.DisplayData.FactorA4 == 5))
                        {
                            if ((di.FactorEndTime == 2) && !PersianDateConverter.IsSpecialDayCode(dataSummary[11]))
                            {
                                html.Append(StringTable.DecodeString(732496814 ^ 1577874985 ^ 1973884587) + PersianDateConverter.ConvertDisplayNumber(col) + StringTable.DecodeString(137152807 ^ 137129249));
                            }
                        }
                        else if ((ValdaLor.Code.Utils.DisplayData.FactorA4 == 3) || (ValdaLor.Code.Utils.DisplayData.FactorA4 == 6))
                        {
                            if ((di.DiscountUnit == 2) && !PersianDateConverter.IsSpecialDayCode(dataSummary[11]))
                            {
                                html.Append(StringTable.DecodeString(791183004 ^ 791289264) + PersianDateConverter.ConvertDisplayNumber(col) + StringTable.DecodeString(84961653 ^ 84987251));
                            }
                        }
                        else if ((ValdaLor.Code.Utils.DisplayData.FactorA4 == 4) || (ValdaLor.Code.Utils.DisplayData.FactorA4 == 7))
                        {
                            if ((di.ShopPrice == 2) && !PersianDateConverter.IsSpecialDayCode(dataSummary[11]))
                            {
                                html.Append(StringTable.DecodeString(132748262 ^ 132903114) + PersianDateConverter.ConvertDisplayNumber(col) + StringTable.DecodeString(-160822471 ^ -160780481));
                            }
                        }
                    }
                    else if (col == ValdaLor.Code.Utils.DisplayData.TaxText)
                    {
                        // The TaxText column is written only when FactorServiceFi equals 2 and
                        // IsSpecialDayCode is false for slot 14.
                        if (di.FactorServiceFi == 2 && !PersianDateConverter.IsSpecialDayCode(dataSummary[14]))
                        {
                            html.Append(StringTable.DecodeString(unchecked(58573088 + 1872746633) ^ 1931475589) + PersianDateConverter.ConvertDisplayNumber(col) + StringTable.DecodeString(30674122 ^ 758958238 ^ 753426514));
                        }
                    }
                    else if (col == StringTable.DecodeString(-614054626 ^ -614040556) + ValdaLor.Controls.CurrencyLabel.Currency + StringTable.DecodeString(1874250152 >> 4 ^ 117136150))
                    {
                        // The title tested here is built like the last colTitle entry, from
                        // decoded fragments around CurrencyLabel.Currency, and when it matches it
                        // is always written.
                        html.Append(StringTable.DecodeString(1434207715 ^ 1434330831) + PersianDateConverter.ConvertDisplayNumber(col) + StringTable.DecodeString(-1284915298 << 1 ^ 1725160250));
                    }
                }
            }
            // The header is closed, then each data row becomes one block that opens at 395 and
            // closes at 524.
            html.Append(StringTable.DecodeString(-489308932 ^ -489350730));
            for (int i = 0; i < data.Count; i++)
            {
                html.Append(StringTable.DecodeString(732496814 ^ 1577874985 ^ 1973801141));
                // The row length comes from data[0]. Every row has colTitle.Count cells, so j is
                // valid in both data[i] and colTitle, and data[0] is touched only after the outer
                // loop has confirmed there is a row.
                for (int j = 0; j < data[0].Length; j++)
                {
                    if (colTitle[j] == StringTable.DecodeString(unchecked(110300923 - -662660890) ^ 772951633))
                    {
                        if (di.FactorRow == 2)
                        {
                            html.Append(StringTable.DecodeString(76456819 >> 5 ^ 2496055) + PersianDateConverter.ConvertDisplayNumber(data[i][j]) + StringTable.DecodeString(-1286694778 ^ -1286718336));
                        }
                    }
                    else if (colTitle[j] == StringTable.DecodeString(-539979906 >> 1 ^ -269975569))
                    {
                        if (di.FactorProductCode == 2)
                        {
                            html.Append(StringTable.DecodeString(-921886733 ^ 138276125 ^ -1053650494) + PersianDateConverter.ConvertDisplayNumber(data[i][j]) + StringTable.DecodeString(-1016612450 ^ -1016652392));
                        }
                    }
                    else if ((colTitle[j] == StringTable.DecodeString(~-637625197 ^ 637623112)) ||
                    (colTitle[j] == StringTable.DecodeString(1157187321 ^ 1157309519)) ||
                    (colTitle[j] == StringTable.DecodeString(-261490813 ^ -261363837)) ||
                    (colTitle[j] == StringTable.DecodeString(-1016612450 ^ -1016626490)))
                    {
                        // The four always-present body cells carry CountCell, just as their header
                        // cells do at 285.
                        html.Append(StringTable.DecodeString(~-1282548979 ^ 1282426260) + CountCell.ToString() + StringTable.DecodeString(1009080496 >> 6 ^ 15741250) + PersianDateConverter.ConvertDisplayNumber(data[i][j]) + StringTable.DecodeString(~-1282548979 ^ 1282572532));
                    }
                    else if ((colTitle[j] == StringTable.DecodeString(-332239393 << 6 ^ 211505058)) ||
                    (colTitle[j] == StringTable.DecodeString(335220256 >> 3 ^ 41900730)))
                    {
                        if (di.FactorCount == 2)
                        {
                            html.Append(StringTable.DecodeString(-2040180474 >> 6 ^ -31721880) + PersianDateConverter.ConvertDisplayNumber(data[i][j]) + StringTable.DecodeString(1889313092 ^ 1889273154));
                        }
                    }
                    else if (colTitle[j] == StringTable.DecodeString(1889313092 ^ 1889311028))
                    {
                        if (di.FactorUnit == 2)
                        {
                            html.Append(StringTable.DecodeString(unchecked(-(-403850366)) ^ 403711826) + PersianDateConverter.ConvertDisplayNumber(data[i][j]) + StringTable.DecodeString(1604813102 ^ 1604789544));
                        }
                    }
                    else if (colTitle[j] == StringTable.DecodeString(unchecked(2136631616 + -969479547) ^ 1167158201))
                    {
                        if (di.FactorAmountFi == 2) 
                        {
                            html.Append(StringTable.DecodeString(1009080496 >> 6 ^ 15922766) + PersianDateConverter.ConvertDisplayNumber(data[i][j]) + StringTable.DecodeString(-614054626 ^ -614014696));
                        }
                    }
                    else if (colTitle[j] == StringTable.DecodeString(-962317642 ^ -962327952))
                    {
                        // This uses the same condition as the header at 311, so a body cell
                        // appears exactly when its header cell does.
                        if ((di.FactorStartTime == 2) && (!PersianDateConverter.IsSpecialDayCode(dataSummary[11]) || !PersianDateConverter.IsSpecialDayCode(dataSummary[14])))
                        {
                            html.Append(StringTable.DecodeString(~-384261936 ^ 384121859) + PersianDateConverter.ConvertDisplayNumber(data[i][j]) + StringTable.DecodeString(unchecked(-281949869 - -130952267) ^ -151039592));
                        }
                    }
                    else
                    {
                        // The FactorA4 groups repeat the header logic at 318-388. continue ends
                        // the handling of this cell once its group has decided, so it cannot also
                        // match a later test.
                        if ((colTitle[j] == StringTable.DecodeString(473641298 << 5 ^ -2023353704)) ||
                        (colTitle[j] == StringTable.DecodeString(-356551283 ^ -356561385)))
                        {
                            if ((ValdaLor.Code.Utils.DisplayData.FactorA4 == 2) || (ValdaLor.Code.Utils.DisplayData.FactorA4 == 5))
                            {
                                if ((di.FactorEndTime != 2) || PersianDateConverter.IsSpecialDayCode(dataSummary[11]))
                                {
                                    continue;
                                }
                                html.Append(StringTable.DecodeString(-777286612 ^ -777392384) + PersianDateConverter.ConvertDisplayNumber(data[i][j]) + StringTable.DecodeString(-341752350 ^ -341712412));
                                continue;
                            }
                        }
                        if (colTitle[j] == StringTable.DecodeString(-261490813 ^ -261501167))
                        {
                            if ((ValdaLor.Code.Utils.DisplayData.FactorA4 == 3) || (ValdaLor.Code.Utils.DisplayData.FactorA4 == 6))
                            {
                                if (di.DiscountUnit != 2 || PersianDateConverter.IsSpecialDayCode(dataSummary[11]))
                                {
                                    continue;
                                }
                                html.Append(StringTable.DecodeString(-1284915298 << 1 ^ 1724980240) + PersianDateConverter.ConvertDisplayNumber(data[i][j]) + StringTable.DecodeString(541631300 ^ 541591362));
                                continue;
                            }
                        }
                        if (colTitle[j] == StringTable.DecodeString(312966088 ^ 312951650))
                        {
                            if ((ValdaLor.Code.Utils.DisplayData.FactorA4 == 4) || (ValdaLor.Code.Utils.DisplayData.FactorA4 == 7))
                            {
                                if ((di.ShopPrice != 2) || PersianDateConverter.IsSpecialDayCode(dataSummary[11]))
                                {
                                    continue;
                                }
                                html.Append(StringTable.DecodeString(-1121858985 ^ -1121736325) + PersianDateConverter.ConvertDisplayNumber(data[i][j]) + StringTable.DecodeString(791183004 ^ 791206554));
                                continue;
                            }
                        }
                        // The body cell uses the same FactorA4 dispatch as the header at 355-376,
                        // so the two stay aligned.
                        if (colTitle[j] == StringTable.DecodeString(unchecked(-(-403850366)) ^ 403864728))
                        {
                            if ((ValdaLor.Code.Utils.DisplayData.FactorA4 == 2) || (ValdaLor.Code.Utils.DisplayData.FactorA4 == 5))
                            {
                                if ((di.FactorEndTime == 2) && !PersianDateConverter.IsSpecialDayCode(dataSummary[11]))
                                {
                                    html.Append(StringTable.DecodeString(unchecked(1492175623 + -1634997742) ^ -142682571) + PersianDateConverter.ConvertDisplayNumber(data[i][j]) + StringTable.DecodeString(-261490813 ^ -261532795));
                                }
                            }
                            else if ((ValdaLor.Code.Utils.DisplayData.FactorA4 == 3) || (ValdaLor.Code.Utils.DisplayData.FactorA4 == 6))
                            {
                                if ((di.DiscountUnit == 2) && !PersianDateConverter.IsSpecialDayCode(dataSummary[11]))
                                {
                                    html.Append(StringTable.DecodeString(1933115974 << 2 ^ -857314764) + PersianDateConverter.ConvertDisplayNumber(data[i][j]) + StringTable.DecodeString(-515668498 ^ -515694104));
                                }
                            }
                            else if ((ValdaLor.Code.Utils.DisplayData.FactorA4 == 4) || (ValdaLor.Code.Utils.DisplayData.FactorA4 == 7))
                            {
                                if ((di.ShopPrice == 2) && !PersianDateConverter.IsSpecialDayCode(dataSummary[11]))
                                {
                                    html.Append(StringTable.DecodeString(unchecked(682772262 - -1880977524) ^ -1731341130) + PersianDateConverter.ConvertDisplayNumber(data[i][j]) + StringTable.DecodeString(137152807 ^ 137129249));
                                }
                            }
                        }
                        else if (colTitle[j] == ValdaLor.Code.Utils.DisplayData.TaxText)
                        {
                            if (di.FactorServiceFi == 2 && !PersianDateConverter.IsSpecialDayCode(dataSummary[14]))
                            {
                                html.Append(StringTable.DecodeString(352834307 ^ 352694319) + PersianDateConverter.ConvertDisplayNumber(data[i][j]) + StringTable.DecodeString(593800358 ^ 593758368));
                            }
                        }
                        else if (colTitle[j] == StringTable.DecodeString(-1134397713 ^ -1134407707) + ValdaLor.Controls.CurrencyLabel.Currency + StringTable.DecodeString(1359509604 ^ 1359499240))
                        {
                            html.Append(StringTable.DecodeString(unchecked(891197300 - -508908641) ^ 1399949561) + PersianDateConverter.ConvertDisplayNumber(data[i][j]) + StringTable.DecodeString(-398828429 ^ -398788491));
                        }
                    }
                }
                html.Append(StringTable.DecodeString(~-1282548979 ^ 1282572728));
            }
            // The summary block is written if any tested slot would be visible: slot 4 or 5 not
            // special, the Amount total under FactorCount and FactorDuration, the Quantity total
            // under FactorServiceFi, or slot 11 under the flag selected by FactorA4.
            bool chanceToSummary = false;
            if (!PersianDateConverter.IsSpecialDayCode(dataSummary[4]))
            {
                chanceToSummary = true;
            }
            if (!PersianDateConverter.IsSpecialDayCode(dataSummary[5]))
            {
                chanceToSummary = true;
            }
            if ((di.FactorCount == 2) && (di.FactorDuration == 2) && !PersianDateConverter.IsSpecialDayCode(dataSummary[9]))
            {
                chanceToSummary = true;
            }
            if (di.FactorServiceFi == 2 && !PersianDateConverter.IsSpecialDayCode(dataSummary[14]))
            {
                chanceToSummary = true;
            }
            if ((ValdaLor.Code.Utils.DisplayData.FactorA4 == 2) || (ValdaLor.Code.Utils.DisplayData.FactorA4 == 5))
            {
                if (di.FactorEndTime == 2 && !PersianDateConverter.IsSpecialDayCode(dataSummary[11]))
                {
                    chanceToSummary = true;
                }
            }
            else if ((ValdaLor.Code.Utils.DisplayData.FactorA4 == 3) || (ValdaLor.Code.Utils.DisplayData.FactorA4 == 6))
            {
                if (di.DiscountUnit == 2 && !PersianDateConverter.IsSpecialDayCode(dataSummary[11]))
                {
                    chanceToSummary = true;
                }
            }
            else if ((ValdaLor.Code.Utils.DisplayData.FactorA4 == 4) || (ValdaLor.Code.Utils.DisplayData.FactorA4 == 7))
            {
                if (di.ShopPrice == 2 && !PersianDateConverter.IsSpecialDayCode(dataSummary[11]))
                {
                    chanceToSummary = true;
                }
            }
            // ColSpan starts at 3 and is inserted at 637 between decoded fragments. Example: with
            // FactorCount not 2 and FactorA4 equal to 2, it becomes 6; if FactorEndTime is also
            // not 2, the test at 615 adds 2 more, giving 8.
            if (chanceToSummary)
            {
                int ColSpan = 3;
                // When the Amount total is hidden, the FactorA4 pair decides the increase: 3 for
                // 2/5 and 4 for 3/6 or 4/7. When it is shown, one is added for each of FactorUnit
                // and FactorAmountFi not equal to 2, and for the flag selected by FactorA4 when it
                // is off or slot 11 is special.
                if ((di.FactorCount != 2) || (di.FactorDuration != 2) || PersianDateConverter.IsSpecialDayCode(dataSummary[9]))
                {
                    if ((ValdaLor.Code.Utils.DisplayData.FactorA4 == 2) || (ValdaLor.Code.Utils.DisplayData.FactorA4 == 5))
                    {
                        ColSpan += 3;
                    }
                    else if ((ValdaLor.Code.Utils.DisplayData.FactorA4 == 3) || (ValdaLor.Code.Utils.DisplayData.FactorA4 == 6))
                    {
                        ColSpan += 4;
                    }
                    else if ((ValdaLor.Code.Utils.DisplayData.FactorA4 == 4) || (ValdaLor.Code.Utils.DisplayData.FactorA4 == 7))
                    {
                        ColSpan += 4;
                    }
                }
                else
                {
                    if (di.FactorUnit != 2)
                    {
                        ColSpan += 1;
                    }
                    if (di.FactorAmountFi != 2)
                    {
                        ColSpan += 1;
                    }
                    if ((ValdaLor.Code.Utils.DisplayData.FactorA4 == 3) || (ValdaLor.Code.Utils.DisplayData.FactorA4 == 6))
                    {
                        if ((di.DiscountUnit != 2) || PersianDateConverter.IsSpecialDayCode(dataSummary[11]))
                        {
                            ColSpan += 1;
                        }
                    }
                    else if ((ValdaLor.Code.Utils.DisplayData.FactorA4 == 4) || (ValdaLor.Code.Utils.DisplayData.FactorA4 == 7))
                    {
                        if ((di.ShopPrice != 2) || PersianDateConverter.IsSpecialDayCode(dataSummary[11]))
                        {
                            ColSpan += 1;
                        }
                    }
                }
                // These increases repeat the hide conditions used for CountCell at 234 and 238:
                // ColSpan grows by one for each of those cells that is absent.
                if ((di.FactorStartTime != 2) || (PersianDateConverter.IsSpecialDayCode(dataSummary[11]) && PersianDateConverter.IsSpecialDayCode(dataSummary[14])))
                {
                    ColSpan += 1;
                }
                if (di.FactorServiceFi != 2 || PersianDateConverter.IsSpecialDayCode(dataSummary[14]))
                {
                    ColSpan += 1;
                }
                // Under FactorA4 2/5 a hidden pair adds 2, while under 3/6 and 4/7 it adds 1,
                // unlike CountCell, which adds 2 for all three pairs.
                if ((ValdaLor.Code.Utils.DisplayData.FactorA4 == 2) || (ValdaLor.Code.Utils.DisplayData.FactorA4 == 5))
                {
                    if ((di.FactorEndTime != 2) || PersianDateConverter.IsSpecialDayCode(dataSummary[11]))
                    {
                        ColSpan += 2;
                    }
                }
                else if ((ValdaLor.Code.Utils.DisplayData.FactorA4 == 3) || (ValdaLor.Code.Utils.DisplayData.FactorA4 == 6))
                {
                    if ((di.DiscountUnit != 2) || PersianDateConverter.IsSpecialDayCode(dataSummary[11]))
                    {
                        ColSpan += 1;
                    }
                }
                else if ((ValdaLor.Code.Utils.DisplayData.FactorA4 == 4) || (ValdaLor.Code.Utils.DisplayData.FactorA4 == 7))
                {
                    if ((di.ShopPrice != 2) || PersianDateConverter.IsSpecialDayCode(dataSummary[11]))
                    {
                        ColSpan += 1;
                    }
                }
                // The summary block opens, and the ColSpan value goes into its first cell.
                html.Append(StringTable.DecodeString(312966088 ^ 312991482));
                html.Append(StringTable.DecodeString(-180155458 - -1839194641 ^ 1658883241) + ColSpan.ToString() + StringTable.DecodeString(-891517596 + 1937254322 ^ 1045836730));
                // Slot 9, the Amount total or zero, is written only when FactorCount and
                // FactorDuration both equal 2 and the slot is not special. An extra fragment is
                // then picked by how many of FactorUnit, FactorAmountFi and the flag selected by
                // FactorA4 equal 2.
                if ((di.FactorCount == 2) && (di.FactorDuration == 2) && !PersianDateConverter.IsSpecialDayCode(dataSummary[9]))
                {
                    html.Append(StringTable.DecodeString(1145250158 ^ 1145127490) + PersianDateConverter.ConvertDisplayDateSeparator(dataSummary[9]) + StringTable.DecodeString(unchecked(977485017 - 871004001) ^ 106455422));
                    // For FactorA4 2/5 only FactorUnit and FactorAmountFi count: both together
                    // pick one fragment and either alone picks another. For 3/6 and 4/7, all
                    // three, any two or any one of the flags pick three different fragments. When
                    // none equals 2, nothing is appended.
                    if ((ValdaLor.Code.Utils.DisplayData.FactorA4 == 2) || (ValdaLor.Code.Utils.DisplayData.FactorA4 == 5))
                    {
                        if ((di.FactorUnit == 2) && (di.FactorAmountFi == 2))
                        {
                            html.Append(StringTable.DecodeString(-272044897 ^ -2061177773 ^ 1794015128));
                        }
                        else if ((di.FactorUnit == 2) || (di.FactorAmountFi == 2))
                        {
                            html.Append(StringTable.DecodeString(-192258647 ^ -192404943));
                        }
                    }
                    else if ((ValdaLor.Code.Utils.DisplayData.FactorA4 == 3) || (ValdaLor.Code.Utils.DisplayData.FactorA4 == 6))
                    {
                        if ((di.FactorUnit == 2) && (di.FactorAmountFi == 2) && (di.DiscountUnit == 2) && !PersianDateConverter.IsSpecialDayCode(dataSummary[11]))
                        {
                            html.Append(StringTable.DecodeString(-272044897 ^ -2061177773 ^ 1794014984));
                        }
                        else if ((di.FactorUnit == 2) && (di.FactorAmountFi == 2) || ((di.FactorUnit == 2) && (di.DiscountUnit == 2) && !PersianDateConverter.IsSpecialDayCode(dataSummary[11])) || ((di.FactorAmountFi == 2) && (di.DiscountUnit == 2) && !PersianDateConverter.IsSpecialDayCode(dataSummary[11])))
                        {
                            html.Append(StringTable.DecodeString(1528483028 << 6 ^ -961459628));
                        }
                        else if ((di.FactorUnit == 2) || (di.FactorAmountFi == 2) || (di.DiscountUnit == 2))
                        {
                            html.Append(StringTable.DecodeString(1453859353 ^ 1454005633));
                        }
                    }
                    else if ((ValdaLor.Code.Utils.DisplayData.FactorA4 == 4) || (ValdaLor.Code.Utils.DisplayData.FactorA4 == 7))
                    {
                        if ((di.FactorUnit == 2) && (di.FactorAmountFi == 2) && (di.ShopPrice == 2) && !PersianDateConverter.IsSpecialDayCode(dataSummary[11]))
                        {
                            html.Append(StringTable.DecodeString(unchecked(-(1965180882)) ^ -1965045782));
                        }
                        else if ((di.FactorUnit == 2) && (di.FactorAmountFi == 2) || ((di.FactorUnit == 2) && (di.ShopPrice == 2) && !PersianDateConverter.IsSpecialDayCode(dataSummary[11])) || ((di.FactorAmountFi == 2) && (di.ShopPrice == 2) && !PersianDateConverter.IsSpecialDayCode(dataSummary[11])))
                        {
                            html.Append(StringTable.DecodeString(579874084 ^ 580014704));
                        }
                        else if ((di.FactorUnit == 2) || (di.FactorAmountFi == 2) || (di.ShopPrice == 2))
                        {
                            html.Append(StringTable.DecodeString(1106517094 ^ 1106666494));
                        }
                    }
                }
                // Slot 10, the Rate total, is written under the same condition as the header at
                // 311.
                if (di.FactorStartTime == 2)
                {
                    if (!PersianDateConverter.IsSpecialDayCode(dataSummary[11]) || !PersianDateConverter.IsSpecialDayCode(dataSummary[14]))
                    {
                        html.Append(StringTable.DecodeString(-1351549043 ^ -1351443295) + PersianDateConverter.ConvertDisplayDateSeparator(dataSummary[10]) + StringTable.DecodeString(-1016612450 ^ -1016652392));
                    }
                }

                // For FactorA4 2/5, slot 11 (the Tax total) and slot 13 (the Weight total) are
                // both written. For 3/6 and 4/7, only slot 13 is written, gated by DiscountUnit or
                // ShopPrice together with slot 11.
                if ((ValdaLor.Code.Utils.DisplayData.FactorA4 == 2) || (ValdaLor.Code.Utils.DisplayData.FactorA4 == 5))
                {
                    if ((di.FactorEndTime == 2) && !PersianDateConverter.IsSpecialDayCode(dataSummary[11]))
                    {
                        html.Append(StringTable.DecodeString(491680501 >> 1 ^ 245717590) + PersianDateConverter.ConvertDisplayDateSeparator(dataSummary[11]) + StringTable.DecodeString(262291357 ^ 262314907));
                        html.Append(StringTable.DecodeString(352834307 ^ 352694319) + PersianDateConverter.ConvertDisplayDateSeparator(dataSummary[13]) + StringTable.DecodeString(-489308932 ^ -489350918));
                    }
                }
                else if ((ValdaLor.Code.Utils.DisplayData.FactorA4 == 3) || (ValdaLor.Code.Utils.DisplayData.FactorA4 == 6))
                {
                    if ((di.DiscountUnit == 2) && !PersianDateConverter.IsSpecialDayCode(dataSummary[11]))
                    {
                        html.Append(StringTable.DecodeString(~422466134 ^ -422326651) + PersianDateConverter.ConvertDisplayDateSeparator(dataSummary[13]) + StringTable.DecodeString(1009080496 >> 6 ^ 15741284));
                    }
                }
                else if ((ValdaLor.Code.Utils.DisplayData.FactorA4 == 4) || (ValdaLor.Code.Utils.DisplayData.FactorA4 == 7))
                {
                    if ((di.ShopPrice == 2) && !PersianDateConverter.IsSpecialDayCode(dataSummary[11]))
                    {
                        html.Append(StringTable.DecodeString(unchecked(2062025080 - -809349347) ^ -1423453833) + PersianDateConverter.ConvertDisplayDateSeparator(dataSummary[13]) + StringTable.DecodeString(1889313092 ^ 1889273154));
                    }
                }
                // Slot 14, the Quantity total, follows the same rule as the TaxText column at 381.
                if (di.FactorServiceFi == 2 && !PersianDateConverter.IsSpecialDayCode(dataSummary[14]))
                {
                    html.Append(StringTable.DecodeString(1290300243 ^ -443054186 ^ -1451388951) + PersianDateConverter.ConvertDisplayDateSeparator(dataSummary[14]) + StringTable.DecodeString(unchecked(1387273218 + -1884171754) ^ -496940514));
                }
                // Slot 3, the Volume total, is always written inside the summary block, followed
                // by the block's closing fragment.
                html.Append(StringTable.DecodeString(1938386198 ^ 1938492986) + PersianDateConverter.ConvertDisplayDateSeparator(dataSummary[3]) + StringTable.DecodeString(~-384261936 ^ 384301865));
                html.Append(StringTable.DecodeString(-515668498 ^ -515694428));
            }
            // These closing lines come after the optional block. The TotalMD line is written
            // unless IsSpecialDayCode is true for slot 4, and it includes the currency name.
            if (!PersianDateConverter.IsSpecialDayCode(dataSummary[4]))
            {
                html.Append(StringTable.DecodeString(1359509604 ^ 1359668926) + ValdaLor.Controls.CurrencyLabel.Currency + StringTable.DecodeString(-261490813 ^ -261396239) + PersianDateConverter.ConvertDisplayDateSeparator(dataSummary[4]) + StringTable.DecodeString(337340639 >> 5 ^ 10518108));
            }
            // The TotalAmount line follows the same rule for slot 5 and includes both TaxText and
            // the currency name.
            if (!PersianDateConverter.IsSpecialDayCode(dataSummary[5]))
            {
                html.Append(StringTable.DecodeString(-1406327102 ^ -1781117245 ^ 972622851) + ValdaLor.Code.Utils.DisplayData.TaxText + StringTable.DecodeString(-777286612 ^ -777275014) + ValdaLor.Controls.CurrencyLabel.Currency + StringTable.DecodeString(1157187321 ^ 1157355915) + PersianDateConverter.ConvertDisplayDateSeparator(dataSummary[5]) + StringTable.DecodeString(76456819 >> 5 ^ 2412545));
            }
            // The TotalCharge line from slot 6 is always written, and unlike the other summary
            // values it goes through ConvertDisplayNumber.
            html.Append(StringTable.DecodeString(1686002491 << 5 ^ -1882589050) + ValdaLor.Controls.CurrencyLabel.Currency + StringTable.DecodeString(unchecked(-(-403850366)) ^ 403760196) + PersianDateConverter.ConvertDisplayNumber(dataSummary[6]) + StringTable.DecodeString(1609719594 ^ 1609759280));
            // The final decoded fragment closes the output, and the whole string is returned.
            html.Append(StringTable.DecodeString(-272044897 ^ -2061177773 ^ 1793893800));
            return html.ToString();
        }

    }

}

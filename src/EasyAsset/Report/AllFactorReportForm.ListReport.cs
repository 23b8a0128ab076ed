/*
 * Builds the invoice list report and shows it in the report browser. QueryReport reads the date
 * range, up to three party filters, the sort order and the group-sort condition from
 * BuildGroupSortCondition. It assembles and runs a command, then copies each row into the columns
 * checked in the checklist while summing running totals. It passes the title, headers, rows and an
 * optional totals footer to ReceiptPrinter as the browser's document text. The cols and ReportRows
 * fields are rebuilt on each run and read by the renderer at the end, and the print, preview and
 * page setup handlers act on whatever document the browser last received.
 */
using AssetManager.Setup;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;
using PersianCalendarUtils;
using Persistence;
using ReceiptPrinting;
using Strings;
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Windows.Forms;

namespace EasyAsset.Report
{
    public partial class AllFactorReportForm : LocalForm
    {
        /// <summary>
        /// Builds an extra " and (" condition from the two group-sort level boxes. It returns an
        /// empty string when neither box resolves to a name.
        /// </summary>
        private string BuildGroupSortCondition()
        {
            // The box text may carry a trailing part that starts at a marker, and that part is cut
            // off. Substring(0, position - 1) also drops the character just before the marker.
            // With the marker at index 6, only characters 0 to 4 are kept. A marker at index 0, or
            // no marker at all (-1), leaves the text whole.
            string item = this.groupSortLevel1Box.Text;
            string item2 = this.groupSortLevel2Box.Text;
            int position = item.IndexOf(StringTable.DecodeString(289490046 ^ 289532480));
            if (position > 0)
            {
                item = item.Substring(0, position - 1);
            }
            position = item2.IndexOf(StringTable.DecodeString(1359509604 ^ 1359533658));
            if (position > 0)
            {
                item2 = item2.Substring(0, position - 1);
            }
            // An empty result for a level means that level adds nothing to the condition.
            string names = this.getEntityName(item);
            string names2 = this.getEntityName(item2);
            // When neither level resolves, the caller appends an empty string, so the command is
            // unchanged.
            if (names == "" && names2 == "")
            {
                return "";
            }
            // Worked case: if only the first name "A" resolves and Asc1Detail is false, the result
            // is " and (A and ". The fragments are joined as plain text, so their spacing comes
            // from the names themselves.
            string text = " and (";
            if (names != "")
            {
                text += names;
                // When the detail flag is off, " and " follows the name so the next fragment
                // continues the same condition.
                if (!this.Asc1Detail)
                {
                    text += " and ";
                }
            }
            // "or" is added only when both names resolve, with no spaces of its own around it.
            if (names != "" && names2 != "")
            {
                text += "or";
            }
            if (names2 != "")
            {
                text += names2;
                if (!this.Asc2Detail)
                {
                    text += " and ";
                }
            }
            return text;
        }

        /// <summary>
        /// The print, print preview and page setup handlers act on the document the browser
        /// currently holds.
        /// </summary>
        private void PrintReport(object sender, EventArgs e)
        {
            this.reportBrowser.ShowPrintDialog();
        }

        private void PrintPreviewReport(object sender, EventArgs e)
        {
            this.reportBrowser.ShowPrintPreviewDialog();
        }

        private void ShowPageSetup(object sender, EventArgs e)
        {
            this.reportBrowser.ShowPageSetupDialog();
        }

        private void OnRunReport(object sender, EventArgs e)
        {
            // Index 0 of the report-type box (the invoice list) runs the column-chosen query
            // report; every other index goes to the generated report.
            if (this.ReportTypeBox.SelectedIndex == 0)
            {
                this.QueryReport();
                return;
            }
            this.GenerateReport();
        }

        /// <summary>
        /// Runs the column-chosen list report. It needs at least one checked column and shares its
        /// row layout with the checklist order, so each checklist item must match the field written
        /// into the same slot below.
        /// </summary>
        private void QueryReport()
        {
            // With no checked column it returns before resetting cols and ReportRows and before
            // opening the connection, so the previous report stays on screen.
            if (this.listColumnsChecklist.CheckedItems.Count == 0)
            {
                MessageBoxFa.Show("لطفا فیلد هایی را که مد نظر دارید انتخاب کنید", "توجه", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            // Either picker may be empty, in which case that end of the range is left out of the
            // title. Both values are handed to GetDateCmd as they are.
            DateTime? fromDate = this.StartDatePicker.Value;
            DateTime? toDate = this.EndDatePicker.Value;
            // Fresh lists on every run, so rows from an earlier report never carry over.
            this.cols = new List<string>();
            this.ReportRows = new List<string[]>();
            string subtitleFilter = "";
            string subtitle = "";
            // Index 0 of each party box means no filter. The selected item is cast to
            // FactorRecord, and the empty catch leaves both the filter and its caption empty if
            // the cast or the Id and Title reads throw.
            if (this.PartyGroupBox.SelectedIndex > 0)
            {
                try
                {
                    FactorRecord subtitleMis = (FactorRecord)this.PartyGroupBox.SelectedItem;
                    subtitleFilter = " and subtitle.subtitleID = " + subtitleMis.Id.ToString() + " ";
                    subtitle = "مشخصات طرف حساب : " + subtitleMis.Title;
                }
                catch
                {
                }
            }
            string subtitleFilter2 = "";
            string filterItemSubtitle = "";
            if (this.PartyBox.SelectedIndex > 0)
            {
                try
                {
                    FactorRecord subtitleMis2 = (FactorRecord)this.PartyBox.SelectedItem;
                    subtitleFilter2 = " and subtitle.subtitleID = " + subtitleMis2.Id.ToString() + " ";
                    filterItemSubtitle = " طرف حساب دوم : " + subtitleMis2.Title;
                }
                catch
                {
                }
            }
            string subtitleFilter3 = "";
            string filterItemSubtitle2 = "";
            if (this.ThirdPartyBox.SelectedIndex > 0)
            {
                try
                {
                    FactorRecord subtitleMis3 = (FactorRecord)this.ThirdPartyBox.SelectedItem;
                    subtitleFilter3 = " and subtitle.subtitleID = " + subtitleMis3.Id.ToString() + " ";
                    filterItemSubtitle2 = " طرف حساب سوم : " + subtitleMis3.Title;
                }
                catch
                {
                }
            }
            // The title is the factor title followed by whichever party captions were set. For
            // example, with only the second box chosen, it reads the factor title plus " طرف حساب
            // دوم : " and that party's title.
            string title = this.GetFactorTitle() + subtitle + filterItemSubtitle + filterItemSubtitle2;
            if (fromDate.HasValue)
            {
                // Dates are formatted for display and then turned into Persian digits before
                // joining the title.
                title = title + " از تاریخ " + PersianDateConverter.ToPersianDigits(PersianDateConverter.FormatDisplayDate(fromDate.Value));
            }
            if (toDate.HasValue)
            {
                title = title + " تا تاریخ " + PersianDateConverter.ToPersianDigits(PersianDateConverter.FormatDisplayDate(toDate.Value));
            }
            // Only index 1 of the view box selects the compact view. Every other index, including
            // -1, keeps the full view.
            bool fullView = true;
            if (this.ViewModeBox.SelectedIndex == 1)
            {
                fullView = false;
            }
            // Headers are collected in checklist order, the same order in which the row loop fills
            // selected, so each header lines up with its cell.
            foreach (object checkedItem in this.listColumnsChecklist.CheckedItems)
            {
                this.cols.Add(checkedItem.ToString());
            }
            // The connection is opened before the reader is created and closed after the loop
            // through DatabaseHelper.Connection.
            Utils.OpenConnection();
            // The command is joined from fixed fragments, the order clause and the three party
            // filters. The group-sort condition is appended last.
            string cmd = StringTable.DecodeString(84961653 ^ 85205601) + this.getOrderBy() + StringTable.DecodeString(unchecked(2136631616 + -969479547) ^ 1167399165) + subtitleFilter + subtitleFilter2 + subtitleFilter3 + StringTable.DecodeString(732496814 ^ 1577874985 ^ 1973501641) + this.BuildGroupSortCondition();
            // For Factor, Asset and Taxpayer, the command is replaced by one built around
            // GetFactorSuffix instead of the order clause. The filters and condition keep the same
            // places.
            if (AppSettings.SelectedSoftware == Constants.Softwares.Factor || AppSettings.SelectedSoftware == Constants.Softwares.Asset || AppSettings.SelectedSoftware == Constants.Softwares.Taxpayer)
            {
                cmd = StringTable.DecodeString(-171134637 >> 4 ^ -10977279) + this.GetFactorSuffix() + StringTable.DecodeString(1938386198 ^ 1938630190) + subtitleFilter + subtitleFilter2 + subtitleFilter3 + StringTable.DecodeString(-399512616 ^ -399794026) + this.BuildGroupSortCondition();
            }
            OleDbDataReader dataReader = Utils.GetDateCmd(cmd, StringTable.DecodeString(~943498640 ^ -943255241), fromDate, toDate).ExecuteReader();
            // Eight running totals are kept. total8 is added only in the extended layout tested
            // below.
            double total7 = 0.0;
            double total4 = 0.0;
            double total6 = 0.0;
            double total5 = 0.0;
            double total8 = 0.0;
            double total1 = 0.0;
            double total2 = 0.0;
            double total3 = 0.0;
            int rowNumber = 0;
            while (dataReader.Read())
            {
                rowNumber++;
                int index = 0;
                // values is sized to the whole checklist, and slot i holds the field for checklist
                // item i. Slot 0 is the 1-based row number. The fixed fields fill 19 slots and the
                // extended layout two more, so the checklist needs at least 19 or 21 items. Any
                // extra slots stay null.
                string[] values = new string[this.listColumnsChecklist.Items.Count];
                values[index++] = rowNumber.ToString();
                values[index++] = dataReader[StringTable.DecodeString(1609719594 ^ 1609963198)].ToString();
                // Date columns go through DateTime.Parse with the current culture. This slot keeps
                // date and time, the one below keeps only the date, and the next uses the fixed
                // date-time format.
                values[index++] = PersianDateConverter.FormatDisplayDateTime(DateTime.Parse(dataReader[StringTable.DecodeString(-398828429 ^ -398584043)].ToString()));
                values[index++] = dataReader[StringTable.DecodeString(-962317642 ^ -962561742)].ToString();
                values[index++] = dataReader[StringTable.DecodeString(unchecked(146843819 + -728684587) ^ -581592302)].ToString();
                values[index++] = dataReader[StringTable.DecodeString(~1174663199 ^ -1174911876)].ToString();
                values[index++] = dataReader[StringTable.DecodeString(466087154 << 5 ^ 2029856622)].ToString();
                values[index++] = dataReader[StringTable.DecodeString(unchecked(2062025080 - -809349347) ^ -1423499869)].ToString();
                values[index++] = dataReader[StringTable.DecodeString(84961653 ^ 85055519)].ToString();
                values[index++] = PersianDateConverter.FormatDisplayDate(DateTime.Parse(dataReader[StringTable.DecodeString(-590824335 ^ -392376689 ^ 877672870)].ToString()));
                values[index++] = PersianDateConverter.FormatDateTimeFixed(DateTime.Parse(dataReader[StringTable.DecodeString(173215339 ^ 173491653)].ToString()));
                values[index++] = dataReader[StringTable.DecodeString(unchecked(146843819 + -728684587) ^ -581592242)].ToString();
                // Amount fields are parsed with double.Parse and then formatted by ToNumberString.
                // An empty or non-numeric value throws and ends the loop.
                values[index++] = Utils.ToNumberString(double.Parse(dataReader[StringTable.DecodeString(unchecked(1387273218 + -1884171754) ^ -496654908)].ToString()), true);
                values[index++] = Utils.ToNumberString(double.Parse(dataReader[StringTable.DecodeString(1686002491 << 5 ^ -1882248034)].ToString()), true);
                values[index++] = Utils.ToNumberString(double.Parse(dataReader[StringTable.DecodeString(352834307 ^ 352558885)].ToString()), true);
                values[index++] = Utils.ToNumberString(double.Parse(dataReader[StringTable.DecodeString(-1914266493 ^ -1914515257)].ToString()), true);
                values[index++] = Utils.ToNumberString(double.Parse(dataReader[StringTable.DecodeString(491680501 >> 1 ^ 245593390)].ToString()), true);
                values[index++] = Utils.ToNumberString(double.Parse(dataReader[StringTable.DecodeString(~943498640 ^ -943254011)].ToString()), true);
                values[index++] = Utils.ToNumberString(double.Parse(dataReader[StringTable.DecodeString(-659741945 ^ -659984527)].ToString()), true);
                // Extended layout: any software other than Factor, Taxpayer or Asset, and a doc
                // type other than PreSellFactor. The same test is repeated for total8 and for the
                // footer, and all three must agree or slots and totals will not line up.
                if (AppSettings.SelectedSoftware != Constants.Softwares.Factor && AppSettings.SelectedSoftware != Constants.Softwares.Taxpayer && AppSettings.SelectedSoftware != Constants.Softwares.Asset && this.docType != DocTypes.PreSellFactor)
                {
                    string kind = dataReader[StringTable.DecodeString(1889313092 ^ 1889069760)].ToString();
                    int state = int.Parse(dataReader[StringTable.DecodeString(1459599135 ^ 1839768729 ^ 995319552)].ToString());
                    double amount = double.Parse(dataReader[StringTable.DecodeString(-921886733 ^ 138276125 ^ -1053508020)].ToString());
                    double compareAmount = double.Parse(dataReader[StringTable.DecodeString(1579497810 ^ 1579250980)].ToString());
                    int mode = int.Parse(dataReader[StringTable.DecodeString(-515668498 ^ -515389100)].ToString());
                    string label = dataReader[StringTable.DecodeString(~1174663199 ^ -1174912204)].ToString();
                    // A row gets the computed status text when the state is positive or when the
                    // other column matches the fixed value; otherwise the cell gets what
                    // ResolveAggregateExpression gives for another column and the kind, which is
                    // an SQL expression, a column name or an empty string, not a caption.
                    if (state > 0 || dataReader[StringTable.DecodeString(1596598874 ^ 1596876456)].ToString() == StringTable.DecodeString(173215339 ^ 173216483))
                    {
                        values[index++] = this.FormatStatusText(state, amount, compareAmount, mode, label, kind);
                    }
                    else
                    {
                        values[index++] = this.ResolveAggregateExpression(dataReader[StringTable.DecodeString(-583195304 ^ -583439958)].ToString(), kind);
                    }
                    // The amount is always the last slot of the extended layout, after the status
                    // cell.
                    values[index++] = Utils.ToNumberString(amount, true);
                }
                // Only checked slots are copied, in order. If items 0, 2 and 5 are checked,
                // selected is [values[0], values[2], values[5]] and its length equals cols.Count.
                int selectedIndex = 0;
                string[] selected = new string[this.cols.Count];
                for (int i = 0; i < this.listColumnsChecklist.Items.Count; i++)
                {
                    if (this.listColumnsChecklist.GetItemChecked(i))
                    {
                        selected[selectedIndex] = values[i];
                        selectedIndex++;
                    }
                }
                this.ReportRows.Add(selected);
                // Totals are summed from every row whatever columns are checked. The checklist
                // only decides which totals reach the footer.
                total7 += double.Parse(dataReader[StringTable.DecodeString(-423195050 ^ -423443936)].ToString());
                total4 += double.Parse(dataReader[StringTable.DecodeString(173215339 ^ 173490735)].ToString());
                total5 += double.Parse(dataReader[StringTable.DecodeString(-341752350 ^ -341505610)].ToString());
                total6 += double.Parse(dataReader[StringTable.DecodeString(132748262 ^ 133029772)].ToString());
                total1 += double.Parse(dataReader[StringTable.DecodeString(-399512616 ^ -399794172)].ToString());
                total2 += double.Parse(dataReader[StringTable.DecodeString(unchecked(-51370709 + 551176686) ^ 500049127)].ToString());
                total3 += double.Parse(dataReader[StringTable.DecodeString(473641298 << 5 ^ -2023594394)].ToString());
                if (AppSettings.SelectedSoftware != Constants.Softwares.Factor && AppSettings.SelectedSoftware != Constants.Softwares.Taxpayer && AppSettings.SelectedSoftware != Constants.Softwares.Asset && this.docType != DocTypes.PreSellFactor)
                {
                    total8 += double.Parse(dataReader[StringTable.DecodeString(-261006555 ^ -260761721)].ToString());
                }
            }
            // The reader and connection are closed before the document is built, so rendering does
            // not hold the database open.
            dataReader.Close();
            DatabaseHelper.Connection.Close();
            if (AppSettings.SelectedSoftware != Constants.Softwares.Factor && AppSettings.SelectedSoftware != Constants.Softwares.Taxpayer && AppSettings.SelectedSoftware != Constants.Softwares.Asset && this.docType != DocTypes.PreSellFactor)
            {
                // The footer has a label slot plus nine value slots. Slot k pairs with checklist
                // item Count - 10 + k, so slot 1 is item Count - 9 and slot 9 is the last item.
                string[] fullTotals = new string[10]
                {
                    "جمع کل : ",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    ""
                };
                // Records whether any of the seven amount totals was placed in the footer, which
                // decides slot 8 below.
                bool noAmounts = true;
                if (this.listColumnsChecklist.GetItemChecked(this.listColumnsChecklist.Items.Count - 9))
                {
                    fullTotals[1] = Utils.ToNumberString(total1, true);
                    noAmounts = false;
                }
                if (this.listColumnsChecklist.GetItemChecked(this.listColumnsChecklist.Items.Count - 8))
                {
                    fullTotals[2] = Utils.ToNumberString(total2, true);
                    noAmounts = false;
                }
                if (this.listColumnsChecklist.GetItemChecked(this.listColumnsChecklist.Items.Count - 7))
                {
                    fullTotals[3] = Utils.ToNumberString(total3, true);
                    noAmounts = false;
                }
                if (this.listColumnsChecklist.GetItemChecked(this.listColumnsChecklist.Items.Count - 6))
                {
                    fullTotals[4] = Utils.ToNumberString(total4, true);
                    noAmounts = false;
                }
                if (this.listColumnsChecklist.GetItemChecked(this.listColumnsChecklist.Items.Count - 5))
                {
                    fullTotals[5] = Utils.ToNumberString(total5, true);
                    noAmounts = false;
                }
                if (this.listColumnsChecklist.GetItemChecked(this.listColumnsChecklist.Items.Count - 4))
                {
                    fullTotals[6] = Utils.ToNumberString(total6, true);
                    noAmounts = false;
                }
                if (this.listColumnsChecklist.GetItemChecked(this.listColumnsChecklist.Items.Count - 3))
                {
                    fullTotals[7] = Utils.ToNumberString(total7, true);
                    noAmounts = false;
                }
                // Slot 8 stays blank when no amount total is shown and is "0" otherwise. Slot 9
                // shows total8 in both cases when its column is checked.
                if (noAmounts)
                {
                    if (this.listColumnsChecklist.GetItemChecked(this.listColumnsChecklist.Items.Count - 2))
                    {
                        fullTotals[8] = "";
                    }
                    if (this.listColumnsChecklist.GetItemChecked(this.listColumnsChecklist.Items.Count - 1))
                    {
                        fullTotals[9] = Utils.ToNumberString(total8, true);
                    }
                }
                else
                {
                    if (this.listColumnsChecklist.GetItemChecked(this.listColumnsChecklist.Items.Count - 2))
                    {
                        fullTotals[8] = "0";
                    }
                    if (this.listColumnsChecklist.GetItemChecked(this.listColumnsChecklist.Items.Count - 1))
                    {
                        fullTotals[9] = Utils.ToNumberString(total8, true);
                    }
                }
                // When every value slot is empty, the footer is replaced by null, so the renderer
                // gets no footer instead of a row of blanks.
                if (fullTotals[1] == "" && fullTotals[2] == "" && fullTotals[3] == "" && fullTotals[4] == "" && fullTotals[5] == "" && fullTotals[6] == "" && fullTotals[7] == "" && fullTotals[8] == "" && fullTotals[9] == "")
                {
                    fullTotals = null;
                }
                this.reportBrowser.Refresh();
                // Calling Refresh before setting the document text, then returning, keeps the
                // short layout below from also running.
                this.reportBrowser.DocumentText = ReceiptPrinter.BuildItemTableWithFooter(title, this.cols, this.ReportRows, fullTotals, fullView, null);
                return;
            }
            // Short layout: a label plus seven value slots, where slot k pairs with checklist item
            // Count - 8 + k. Slot 1 is item Count - 7 and shows total1, and slot 7 is the last
            // item and shows total7.
            string[] totals = new string[8]
            {
                "جمع کل : ",
                "",
                "",
                "",
                "",
                "",
                "",
                ""
            };
            if (this.listColumnsChecklist.GetItemChecked(this.listColumnsChecklist.Items.Count - 7))
            {
                totals[1] = Utils.ToNumberString(total1, true);
            }
            if (this.listColumnsChecklist.GetItemChecked(this.listColumnsChecklist.Items.Count - 6))
            {
                totals[2] = Utils.ToNumberString(total2, true);
            }
            if (this.listColumnsChecklist.GetItemChecked(this.listColumnsChecklist.Items.Count - 5))
            {
                totals[3] = Utils.ToNumberString(total3, true);
            }
            if (this.listColumnsChecklist.GetItemChecked(this.listColumnsChecklist.Items.Count - 4))
            {
                totals[4] = Utils.ToNumberString(total4, true);
            }
            if (this.listColumnsChecklist.GetItemChecked(this.listColumnsChecklist.Items.Count - 3))
            {
                totals[5] = Utils.ToNumberString(total5, true);
            }
            if (this.listColumnsChecklist.GetItemChecked(this.listColumnsChecklist.Items.Count - 2))
            {
                totals[6] = Utils.ToNumberString(total6, true);
            }
            if (this.listColumnsChecklist.GetItemChecked(this.listColumnsChecklist.Items.Count - 1))
            {
                totals[7] = Utils.ToNumberString(total7, true);
            }
            // The same rule applies: with no checked amount column, the footer is passed as null.
            if (totals[1] == "" && totals[2] == "" && totals[3] == "" && totals[4] == "" && totals[5] == "" && totals[6] == "" && totals[7] == "")
            {
                totals = null;
            }
            this.reportBrowser.Refresh();
            this.reportBrowser.DocumentText = ReceiptPrinter.BuildItemTableWithFooter(title, this.cols, this.ReportRows, totals, fullView, null);
        }

        /// <summary>
        /// Turns a row's state, amounts, mode, label and kind into the status cell text. The state
        /// picks the branch first: 0 for cash or cheque, 1 for a comparison of the two amounts,
        /// above 1 for the accounting text, and a negative state gives an empty string.
        /// </summary>
        private string FormatStatusText(int state, double amount, double compareAmount, int mode, string label, string kind)
        {
            // State 0 returns the cheque text when kind is "3" or "5" and the cash text for any
            // other kind, including an empty one.
            if (state == 0)
            {
                if (kind == "3" || kind == "5")
                {
                    return "چک";
                }
                return "نقدی";
            }
            if (state == 1)
            {
                // The amounts are compared exactly with ==, so 1000.0 and 1000.0 match but any
                // difference in the stored value takes the unequal branch below.
                if (amount == compareAmount)
                {
                    // For equal amounts, mode -1, mode 0 and positive modes each get their own
                    // text. Modes below -1 fall through to the last return in this block.
                    if (mode == -1)
                    {
                        return StringTable.DecodeString(unchecked(317989594 + -1406599977) ^ -1088515913);
                    }
                    if (mode == 0)
                    {
                        return StringTable.DecodeString(-1351549043 ^ -1351306523);
                    }
                    if (mode > 0)
                    {
                        // For a positive mode the row's label is placed between two fixed
                        // fragments.
                        return StringTable.DecodeString(unchecked(13206268 + 1402590479) ^ 1416041871) + label + StringTable.DecodeString(-399512616 ^ -399516588);
                    }
                    return StringTable.DecodeString(541631300 ^ 541821164);
                }
                // Unequal amounts in state 1 always give this one text, whatever the mode.
                return StringTable.DecodeString(1453859353 ^ 1454141325);
            }
            // Any state above 1 gives the accounting text, regardless of amounts or kind.
            if (state > 1)
            {
                return "حسابداری";
            }
            // Reached only for negative states, since every value of 0 or more returns above.
            return "";
        }
    }
}

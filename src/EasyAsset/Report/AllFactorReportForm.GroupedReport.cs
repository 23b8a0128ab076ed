/*
 * Builds a grouped report from the form's filter controls and shows it in reportBrowser. The
 * checked column names go into cols, and the combo and text box choices become optional SQL select
 * fragments and title text. Each record from the OleDb query becomes a FactorReportRow, and only
 * the checked columns of each one are copied into ReportRows. Sums over all rows feed a footer
 * whose shape depends on whether every row shares one Account value. ResolveAggregateExpression
 * separately turns a pair of localized choices into an SQL expression string.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;
using System.Collections.Generic;
using Persistence;
using PersianCalendarUtils;
using ReceiptPrinting;

namespace EasyAsset.Report
{
    public partial class AllFactorReportForm : LocalForm
    {

        #region Methods

        /// <summary>
        /// Matches type and text against localized strings from Lang.EasyAssistant, so the caller
        /// must pass the displayed texts and not keys. Returns an SQL expression or a column name,
        /// or an empty string when type matches none of the four choices.
        /// </summary>
        private string ResolveAggregateExpression(string type, string text)
        {
            if (type == Lang.EasyAssistant.Get("EasyAsset_Multi"))
            {
                // Under the Multi type, the Range and Average texts both give a null-safe sum of
                // DG.CP, and any other text gives a row count of DG.Code.
                if (text == Lang.EasyAssistant.Get("EasyAsset_Range") || text == Lang.EasyAssistant.Get("EasyAsset_Average"))
                {
                    return "SUM(iif(DG.CP is not null,DG.CP,0))";
                }
                else
                {
                    return "count(DG.Code)";
                }
            }
            else if(type == Lang.EasyAssistant.Get("EasyAsset_Next"))
            {
                return "NextCheck";
            }
            else if (type == Lang.EasyAssistant.Get("EasyAsset_OldCost"))
            {
                return "SGJ";
            }
            else if (type == Lang.EasyAssistant.Get("EasyAsset_Cost"))
            {
                return "YJZJE";
            }
            return "";
        }

        /// <summary>
        /// Validates the column selection, then builds the title and SQL, reads the rows, projects
        /// the checked columns, adds totals and writes the result into reportBrowser. It replaces
        /// the contents of cols and ReportRows on every run that gets past the empty-selection
        /// check.
        /// </summary>
        private void GenerateReport()
        {
            List<FactorReportRow> list = new List<FactorReportRow>();

            int itemCheck = groupedColumnsChecklist.CheckedItems.Count;
            // With nothing checked there are no columns to show, so it reports this and leaves
            // cols, ReportRows and the browser as they were.
            if (itemCheck == 0)
            {
                MessageBoxFa.Show(Lang.EasyAssistant.Get("EasyAsset_SelectItem"), Lang.EasyAssistant.Get("MsgBox_Information"), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }

            DateTime? start = StartDatePicker.Value;
            DateTime? end = EndDatePicker.Value;
            // cols is filled with the header texts further down. ReportRows holds one projected
            // row per record.
            cols = new List<string>();
            ReportRows = new List<string[]>();
            string sqlSort = "";
            string sortColumnName = "";
            // Index 0 of each filter combo stands for no choice, so only later entries add a
            // fragment. A failed cast leaves both the SQL fragment and its title part empty.
            if (PartyGroupBox.SelectedIndex > 0)
            {
                try
                {
                    FactorRecord item = (FactorRecord)PartyGroupBox.SelectedItem;
                    sqlSort = " DG." + item.Id.ToString() + ",";
                    sortColumnName = " " + item.Title;
                }
                catch { }
            }

            // Same pattern as the sort box: a selected entry adds " DG.<Id>," to the select list
            // and " <Title>" to the report title.
            string sqlCategory = "";
            string dataCategoryName = "";
            if (PartyBox.SelectedIndex > 0)
            {
                try
                {
                    FactorRecord item = (FactorRecord)PartyBox.SelectedItem;
                    sqlCategory = " DG." + item.Id.ToString() + ",";
                    dataCategoryName = " " + item.Title;
                }
                catch { }
            }

            // The third combo's fragment goes last in the select list, after the flag and item
            // fragments.
            string sqlSub = "";
            string dataCategorySubName = "";
            if (ThirdPartyBox.SelectedIndex > 0)
            {
                try
                {
                    FactorRecord item = (FactorRecord)ThirdPartyBox.SelectedItem;
                    sqlSub = " DG." + item.Id.ToString() + ",";
                    dataCategorySubName = " " + item.Title;
                }
                catch { }
            }

            string sqlFlag = "";
            string dataStatusName = "";
            string flagName = "";
            // The person and document filters are ignored when report type 3 is selected. The
            // document box supplies the flag column only when the person box also has a choice;
            // otherwise the person box supplies the column.
            if (ReportTypeBox.SelectedIndex != 3 && PersonBox.SelectedIndex > 0)
            {
                if (PersonDocumentBox.SelectedIndex > 0)
                {
                    try
                    {
                        ComboItem item = (ComboItem)PersonDocumentBox.SelectedItem;
                        sqlFlag = " DG." + item.Value.ToString() + ",";
                        flagName = " " + item.Text;
                    }
                    catch { }
                    // This is a separate try block, so the person name can still reach the title
                    // even if reading the document item failed.
                    try
                    {
                        ComboItem item = (ComboItem)PersonBox.SelectedItem;
                        dataStatusName = " " + item.Text;
                    }
                    catch { }
                }
                else
                {
                    try
                    {
                        ComboItem item = (ComboItem)PersonBox.SelectedItem;
                        sqlFlag = " DG." + item.Value.ToString() + ",";
                        dataStatusName = " " + item.Text;
                    }
                    catch { }
                }
            }

            string dataItemCode = "";
            string dataItemName = "";
            // FilterByBox picks the item source: 0 uses the product combo, 1 uses the description
            // combo, and any other index uses the keyword text as a constant SQL string field.
            if (FilterByBox.SelectedIndex == 0)
            {
                if (ProductFilterBox.SelectedIndex > 0)
                {
                    try
                    {
                        FactorRecord item = (FactorRecord)ProductFilterBox.SelectedItem;
                        dataItemCode = " DG." + item.Id.ToString() + ",";
                        dataItemName = " " + item.Title;
                    }
                    catch { }
                }
            }
            else if (FilterByBox.SelectedIndex == 1)
            {
                if (DescriptionFilterBox.SelectedIndex > 0)
                {
                    try
                    {
                        ComboItem item = (ComboItem)DescriptionFilterBox.SelectedItem;
                        dataItemCode = " DG." + item.Value.ToString() + ",";
                        dataItemName = " " + item.Text;
                    }
                    catch { }
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(KeywordTextBox.Text))
                {
                    dataItemName = " " + Lang.EasyAssistant.Get("EasyAsset_Custom") + " " + KeywordTextBox.Text.Trim();
                    // Single quotes are doubled so the text stays one SQL literal. For example,
                    // O'Neil becomes 'O''Neil', and the trailing comma matches the other
                    // fragments.
                    dataItemCode = " '" + KeywordTextBox.Text.Trim().Replace("'", "''") + "',";
                }
            }

            // With no item filter selected, report type 2 groups by a flag count and type 3 adds
            // a constant empty field. Like every optional field, each ends with a comma, and
            // the last comma of the select list is trimmed below.
            if (dataItemCode == "")
            {
                if (ReportTypeBox.SelectedIndex == 2)
                {
                    dataItemCode = " count(DG.IsFlag),";
                } else if (ReportTypeBox.SelectedIndex == 3)
                {
                    dataItemCode = " iif(1 = 1,'',NULL),";
                }
            }

            // Each title piece starts with a space or is empty, so unused filters add nothing to
            // the title.
            string reportTitle = GetFactorTitle() + sortColumnName + dataCategoryName + dataStatusName + flagName + dataItemName + dataCategorySubName;

            // The date bounds appear in the title as Persian-digit text. The same values also go
            // to GetDateCmd as parameters.
            if (start != null)
            {
                reportTitle += " and DG.BuyDate >= " + PersianDateConverter.ToPersianDigits(PersianDateConverter.FormatDisplayDate(start.Value));
            }
            if (end != null)
            {
                reportTitle += " and DG.BuyDate <= " + PersianDateConverter.ToPersianDigits(PersianDateConverter.FormatDisplayDate(end.Value));
            }

            // isAdd is true for every view mode except index 1 and is passed unchanged to
            // BuildItemTableWithFooter.
            bool isAdd = true;
            if (ViewModeBox.SelectedIndex == 1)
            {
                isAdd = false;
            }

            // CheckedItems follows checklist order, so cols lines up with the rowFactor arrays
            // built later.
            foreach (object item in groupedColumnsChecklist.CheckedItems)
            {
                cols.Add(item.ToString());
            }

            Utils.OpenConnection();
            // The reader maps fields by position, so the select list that GetFactorGroupName
            // returns must yield at least 27 columns in the order read below; the optional
            // fragments appended after it only add fields past that point.
            OleDbDataReader dr = Utils.GetDateCmd("Select " + (GetFactorGroupName() + ", " + sqlSort + sqlCategory + sqlFlag + dataItemCode + sqlSub).TrimEnd(' ', ',') + " from " + BuildGroupSortCondition(), "buydate", start, end).ExecuteReader();
            while (dr.Read())
            {
                FactorReportRow result = new FactorReportRow();
                result.Owner = dr[0].ToString();
                result.Status = dr[1].ToString();
                result.Region = dr[2].ToString();
                result.Branch = dr[3].ToString();
                result.Source = dr[4].ToString();
                result.Reference = StringTools.AddHiddenChar(dr[5].ToString());
                result.Currency = StringTools.AddHiddenChar(dr[6].ToString());
                result.Account = dr[7].ToString();
                result.Unit = dr[8].ToString();
                // Numeric and date fields pass through ToString and Parse. A NULL field becomes an
                // empty string and makes Parse throw, so columns 9 to 19 must hold values for
                // every returned row.
                result.OpeningValue = double.Parse(dr[9].ToString());
                result.ClosingValue = double.Parse(dr[10].ToString());
                result.AverageValue = double.Parse(dr[11].ToString());
                result.Variance = double.Parse(dr[12].ToString());
                result.MinimumValue = double.Parse(dr[13].ToString());
                result.MaximumValue = double.Parse(dr[14].ToString());
                result.OldCost = double.Parse(dr[15].ToString());
                result.Weight = double.Parse(dr[16].ToString());
                result.StartDate = DateTime.Parse(dr[17].ToString());
                result.EndDate = DateTime.Parse(dr[18].ToString());
                result.ReportDate = DateTime.Parse(dr[19].ToString());
                result.FactorCode = dr[20].ToString();
                result.FactorName = dr[21].ToString();
                result.Category = dr[22].ToString();
                result.Remark = dr[23].ToString();
                result.Comment = dr[24].ToString();
                result.Tag = dr[25].ToString();
                result.Version = dr[26].ToString();

                list.Add(result);
            }
            // The reader and the shared connection are closed before any formatting, so the rest
            // of the method works only on the in-memory list.
            dr.Close();
            DatabaseHelper.Connection.Close();

            double numTotal = 0;
            double costOldTotal = 0;
            double salesPriceTotal = 0;
            double residualValueTotal = 0;
            double costTotal = 0;
            // isCompany stays true only while every row's Account equals the first row's Account.
            // An empty list leaves it true but keeps numTotal at 0.
            bool isCompany = true;
            bool isFirst = true;
            string company = "";
            for (int i = 0; i < list.Count; i++)
            {
                int j = 0;
                // The row is sized to the full column list but filled with 28 fixed entries; the
                // order here must match the order of items in groupedColumnsChecklist, because the
                // loop below picks values by checklist index.
                string[] row = new string[groupedColumnsChecklist.Items.Count];
                // Entry 0 is a 1-based running number, not a database value.
                row[j++] = (i + 1).ToString();
                row[j++] = list[i].Version;
                row[j++] = PersianDateConverter.FormatDisplayDateTime(list[i].StartDate);
                row[j++] = list[i].Remark;
                row[j++] = list[i].FactorCode;
                row[j++] = list[i].FactorName;
                row[j++] = list[i].Unit;
                row[j++] = list[i].Tag;
                row[j++] = list[i].Category;
                row[j++] = PersianDateConverter.FormatDisplayDate(list[i].ReportDate);
                row[j++] = PersianDateConverter.FormatDateTimeFixed(list[i].EndDate);
                row[j++] = list[i].Owner;
                row[j++] = list[i].Status;
                row[j++] = list[i].Region;
                row[j++] = list[i].Branch;
                row[j++] = list[i].Source;
                row[j++] = list[i].Reference;
                row[j++] = list[i].Currency;
                row[j++] = list[i].Comment;
                row[j++] = Utils.ToNumberString(list[i].OpeningValue, false);
                row[j++] = list[i].Account;
                row[j++] = Utils.ToNumberString(list[i].ClosingValue, true);
                row[j++] = Utils.ToNumberString(list[i].AverageValue, true);
                row[j++] = Utils.ToNumberString(list[i].Variance, true);
                row[j++] = Utils.ToNumberString(list[i].OldCost, true);
                row[j++] = Utils.ToNumberString(list[i].MinimumValue, true);
                row[j++] = Utils.ToNumberString(list[i].MaximumValue, true);
                row[j++] = Utils.ToNumberString(list[i].Weight, true);
                int k = 0;
                string[] rowFactor = new string[cols.Count];
                // Keeps only the checked columns, in checklist order, so each rowFactor lines up
                // with the headers collected in cols.
                for (int n = 0; n < groupedColumnsChecklist.Items.Count; n++)
                {
                    if (groupedColumnsChecklist.GetItemChecked(n))
                    {
                        rowFactor[k] = row[n];
                        k++;
                    }
                }
                ReportRows.Add(rowFactor);

                // Five running sums over all rows, checked or not: OpeningValue, OldCost,
                // MinimumValue, MaximumValue and Weight.
                numTotal += list[i].OpeningValue;
                costOldTotal += list[i].OldCost;
                salesPriceTotal += list[i].MinimumValue;
                residualValueTotal += list[i].MaximumValue;
                costTotal += list[i].Weight;
                // The first row sets the reference Account. Every later row is compared with it.
                if (isFirst)
                {
                    company = list[i].Account;
                    isFirst = false;
                }
                if (company != list[i].Account)
                {
                    isCompany = false;
                }
            }

            // A ten-cell footer with count, Account and per-unit averages is built only when all
            // rows share one Account and the OpeningValue sum is positive. The positive sum also
            // keeps the divisions below from dividing by zero.
            if(isCompany && numTotal > 0)
            {
                string[] rowTotal = new string[] { Lang.EasyAssistant.Get("EasyAsset_Total"), "", "", "", "", "", "", "", "", "" };
                // Footer cells are tied to the last nine checklist positions, counted from the end
                // of the list. Each cell is filled only when that item is checked and more than
                // one column is checked in total.
                if (groupedColumnsChecklist.GetItemChecked(groupedColumnsChecklist.Items.Count - 9) && itemCheck > 1)
                {
                    rowTotal[1] = Utils.ToNumberString(numTotal, false);
                }
                if (groupedColumnsChecklist.GetItemChecked(groupedColumnsChecklist.Items.Count - 8) && itemCheck > 1)
                {
                    rowTotal[2] = company;
                }
                if (groupedColumnsChecklist.GetItemChecked(groupedColumnsChecklist.Items.Count - 7) && itemCheck > 1)
                {
                    // This cell holds an average per opening unit. For example, costOldTotal 100
                    // over numTotal 4 shows 25.
                    rowTotal[3] = Utils.ToNumberString(costOldTotal / numTotal, true);
                }
                if (groupedColumnsChecklist.GetItemChecked(groupedColumnsChecklist.Items.Count - 6) && itemCheck > 1)
                {
                    rowTotal[4] = Utils.ToNumberString(salesPriceTotal / numTotal, true);
                }
                if (groupedColumnsChecklist.GetItemChecked(groupedColumnsChecklist.Items.Count - 5) && itemCheck > 1)
                {
                    rowTotal[5] = Utils.ToNumberString(costTotal / numTotal, true);
                }
                if (groupedColumnsChecklist.GetItemChecked(groupedColumnsChecklist.Items.Count - 4) && itemCheck > 1)
                {
                    rowTotal[6] = Utils.ToNumberString(costOldTotal, true);
                }
                if (groupedColumnsChecklist.GetItemChecked(groupedColumnsChecklist.Items.Count - 3) && itemCheck > 1)
                {
                    rowTotal[7] = Utils.ToNumberString(salesPriceTotal, true);
                }
                if (groupedColumnsChecklist.GetItemChecked(groupedColumnsChecklist.Items.Count - 2) && itemCheck > 1)
                {
                    rowTotal[8] = Utils.ToNumberString(residualValueTotal, true);
                }
                if (groupedColumnsChecklist.GetItemChecked(groupedColumnsChecklist.Items.Count - 1) && itemCheck > 1)
                {
                    rowTotal[9] = Utils.ToNumberString(costTotal, true);
                }
                // When none of the plain sums are shown, the first cell gets the EasyAsset_Numer
                // label instead of the total label.
                if(rowTotal[1] == "" && rowTotal[6] == "" && rowTotal[7] == "" && rowTotal[8] == "" && rowTotal[9] == "")
                {
                    rowTotal[0] = Lang.EasyAssistant.Get("EasyAsset_Numer");
                }
                // If no numeric cell is filled, the footer is dropped. A footer holding only the
                // Account text is not shown.
                if(rowTotal[1] == "" && rowTotal[3] == "" && rowTotal[4] == "" && rowTotal[5] == "" && rowTotal[6] == "" && rowTotal[7] == "" && rowTotal[8] == "" && rowTotal[9] == "")
                {
                    rowTotal = null;
                }
                reportBrowser.Refresh();
                reportBrowser.DocumentText = ReceiptPrinter.BuildItemTableWithFooter(reportTitle, cols, ReportRows, rowTotal, isAdd, null);
            }
            else
            {
                // Mixed accounts, an empty result or a non-positive opening sum give a five-cell
                // footer with only the four plain sums, tied to the last four checklist positions.
                string[] rowTotal = new string[] { Lang.EasyAssistant.Get("EasyAsset_Total"), "", "", "", "" };
                if (groupedColumnsChecklist.GetItemChecked(groupedColumnsChecklist.Items.Count - 4) && itemCheck > 1)
                {
                    rowTotal[1] = Utils.ToNumberString(costOldTotal, true);
                }
                if (groupedColumnsChecklist.GetItemChecked(groupedColumnsChecklist.Items.Count - 3) && itemCheck > 1)
                {
                    rowTotal[2] = Utils.ToNumberString(salesPriceTotal, true);
                }
                if (groupedColumnsChecklist.GetItemChecked(groupedColumnsChecklist.Items.Count - 2) && itemCheck > 1)
                {
                    rowTotal[3] = Utils.ToNumberString(residualValueTotal, true);
                }
                if (groupedColumnsChecklist.GetItemChecked(groupedColumnsChecklist.Items.Count - 1) && itemCheck > 1)
                {
                    rowTotal[4] = Utils.ToNumberString(costTotal, true);
                }
                // The footer is passed as null when none of its four sums is shown.
                if (rowTotal[1] == "" && rowTotal[2] == "" && rowTotal[3] == "" && rowTotal[4] == "")
                {
                    rowTotal = null;
                }
                // The title, headers, projected rows and footer (possibly null) are combined by
                // ReceiptPrinter into the text shown in reportBrowser.
                reportBrowser.Refresh();
                reportBrowser.DocumentText = ReceiptPrinter.BuildItemTableWithFooter(reportTitle, cols, ReportRows, rowTotal, isAdd, null);
            }

        }

        #endregion

    }
}

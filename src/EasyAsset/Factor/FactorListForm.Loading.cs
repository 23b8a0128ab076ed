/*
 * Loads the invoice list for the form's date range and send-status filter, and turns each database
 * row into a ListView row. LoadList reads the Factor table through an OleDb reader and builds each
 * row's cells by matching column header text against known column names. Tax-status cells come
 * from BuildStatusText, which calls BuildDifferenceText, or from GetTypeText, depending on TaxCode
 * and ModelConverted. A running sum, the row count and the toolbar state are refreshed after the
 * reader and connection are closed, and any search text is then applied again.
 */
using System;

namespace EasyAsset.Factor
{
    /// <summary>
    /// فاکتور ها
    /// </summary>
    public partial class FactorListForm : ValdaLor.Forms.LocalForm
    {
        #region Helpers
        /// <summary>
        /// Rebuilds the list from scratch. The view is hidden while rows are added and shown again
        /// near the end, and both the ListView and listItems are emptied first, so reloading never
        /// duplicates rows.
        /// </summary>
        private void LoadList()
        {
            FactorListView.Visible = false;
            var t1 = fromDatePicker.Value;
            var t2 = endDateTimePicker.Value;

            FactorListView.Items.Clear();
            listItems.Clear();


            // Selector index 1 and 2 choose the not-sent or sent DocLocal fragment. Any other
            // index leaves it empty, so the query adds no fragment of its own after DocLocal.
            string LocalSelector = string.Empty;
            if (sendStatusComboBox.SelectedIndex == 1)
            {    
                LocalSelector = AppStaticExpressions.NotSent;
            }
            else
                if (sendStatusComboBox.SelectedIndex == 2)
            {             
                LocalSelector = AppStaticExpressions.Sent;
            }

            // TotalAmount is reset here and then summed row by row, so it always matches the rows
            // loaded by this call.
            TotalAmount = 0;

            

            ValdaLor.Code.Utils.OpenConnection();
            
            // The WHERE clause comes from ApplyTemplateReplacements by default. The date bounds t1
            // and t2 are not part of this string; GetDateCmd applies them to Factor.DocDate below.
            string SelectQuery = "SELECT * FROM Factor WHERE " + ApplyTemplateReplacements() + " AND DocLocal " + LocalSelector + " " + BuildSortExpression();
            
            // For the Factor, Asset and Taxpayer software types the WHERE fragment comes from
            // ApplyPreSellReplacements instead. The DocLocal selector and sort expression are
            // appended the same way in both cases.
            if (AssetManager.Setup.AppSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Factor || AssetManager.Setup.AppSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Asset || AssetManager.Setup.AppSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Taxpayer)
            {
                SelectQuery = "SELECT * FROM Factor WHERE " + ApplyPreSellReplacements() + " AND DocLocal " + LocalSelector + " " + BuildSortExpression();
            }
            System.Data.OleDb.OleDbDataReader dr = ValdaLor.Code.Utils.GetDateCmd(SelectQuery, "Factor.DocDate", t1, t2).ExecuteReader();

            while (dr.Read())
            {
                // The percent suffixes stay empty unless ShowPercent is 2, so in every other mode
                // the amount cells show plain numbers.
                string GottenPayPercent = "";
                string ReturnPayPercent = "";
                string TaxPercent = "";
                string DutyPercent = "";

                #region Percent
                if (ValdaLor.Code.Utils.DisplayData.ShowPercent == 2)
                {
                    double GottenPay = double.Parse(dr["GottenPay"].ToString());
                    double ReturnPay = double.Parse(dr["ReturnPay"].ToString());
                    // AllPay adds GottenPay minus ReturnPay back onto FactorSum. Example:
                    // FactorSum 1000, GottenPay 200 and ReturnPay 50 give AllPay 1150, so the
                    // gotten share is 200*100/1150, about 17.39 %.
                    double AllPay = (double.Parse(dr["FactorSum"].ToString()) + (GottenPay - ReturnPay));
                    double percentOne = 0;

                    if (GottenPay != 0)
                    {
                        percentOne = (GottenPay * 100) / AllPay;
                        GottenPayPercent = " (" + ValdaLor.Code.Utils.ToNumberString(percentOne, false) + " %)";
                    }

                    double percentSecond = 0;

                    if (ReturnPay != 0)
                    {
                        // The return share is measured against AllPay minus GottenPay. Continuing
                        // the example, 50*100/(1150-200) = 50*100/950, about 5.26 %.
                        percentSecond = (ReturnPay * 100) / (AllPay - GottenPay);

                        ReturnPayPercent = " (" + ValdaLor.Code.Utils.ToNumberString(percentSecond, false) + " %)";
                    }

                    double TaxSum = double.Parse(dr["TaxSum"].ToString());
                    double DutySum = double.Parse(dr["DutySum"].ToString());
                    // The tax and duty shares follow the same pattern, based on SysTaxSum plus
                    // TaxSum minus DutySum. The duty share uses that base minus TaxSum.
                    double AllTaxDuty = (double.Parse(dr["SysTaxSum"].ToString()) + (TaxSum - DutySum));
                    double percentThree = 0;

                    if (TaxSum != 0)
                    {
                        percentThree = (TaxSum * 100) / AllTaxDuty;

                        TaxPercent = " (" + ValdaLor.Code.Utils.ToNumberString(percentThree, false) + " %)";
                    }

                    
                    double percentFour = 0;

                    if (DutySum != 0)
                    {                        
                        percentFour = (DutySum * 100) / (AllTaxDuty - TaxSum);

                        DutyPercent = " (" + ValdaLor.Code.Utils.ToNumberString(percentFour, false) + " %)";
                    }
                }


                #endregion
                // Index starts at 1, so cells are written from the second array slot on. Slot 0 is
                // left null in the item.
                int Index = 1;

                string[] Items = new string[FactorListView.Columns.Count];

                for (int i = 0; i < FactorListView.Columns.Count; i++)
                {
                    string HeaderText = FactorListView.Columns[i].Text;

                    // Header captions may carry a bracketed suffix. Example: "Buyer (x)" is cut to
                    // "Buyer" so the switch and ResolveColumnKey see only the bare name.
                    if (HeaderText.Contains("("))
                    {
                        int s = HeaderText.IndexOf('(');

                        HeaderText = HeaderText.Substring(0, s).Trim();
                    }

                    string DBCol = ResolveColumnKey(HeaderText);

                    switch (HeaderText)
                    {
                        case AppStaticExpressions.DocNumber:
                        case AppStaticExpressions.CustomerCode:
                        case AppStaticExpressions.Buyer:
                            // A column fills a slot only when a case writes Items[Index++]. A
                            // header that matches no case and neither default comparison leaves
                            // the following cells in the same positions.
                            Items[Index++] = dr[DBCol].ToString();
                            break;

                        case AppStaticExpressions.DocDate:
                            // DocDate is read as a string, parsed with DateTime.Parse and shown in
                            // the Persian calendar format.
                            Items[Index++] = PersianCalendarUtils.PersianDateConverter.FormatDisplayDate(DateTime.Parse(dr[DBCol].ToString()));
                            break;
                        case AppStaticExpressions.FactorSum:
                        case AppStaticExpressions.GottenPay:
                        case AppStaticExpressions.ReturnPay:
                            Items[Index++] = ValdaLor.Code.Utils.ToNumberStringList(double.Parse(dr[DBCol].ToString()), true);
                            break;
                        // These four literal header cases show the formatted amount with one of
                        // the percent suffixes computed above. The suffix is empty unless
                        // ShowPercent is 2.
                        case "مالیات فاکتور":
                            Items[Index++] = ValdaLor.Code.Utils.ToNumberStringList(double.Parse(dr[DBCol].ToString()), true) + TaxPercent;
                            break;
                        case "عوارض فاکتور":
                            Items[Index++] = ValdaLor.Code.Utils.ToNumberStringList(double.Parse(dr[DBCol].ToString()), true) + DutyPercent;
                            break;

                        case "مالیات سیستمی":
                            Items[Index++] = ValdaLor.Code.Utils.ToNumberStringList(double.Parse(dr[DBCol].ToString()), true) + ReturnPayPercent;
                            break;

                        case "عوارض سیستمی":
                            Items[Index++] = ValdaLor.Code.Utils.ToNumberStringList(double.Parse(dr[DBCol].ToString()), true) + GottenPayPercent;
                            break;

                        case AppStaticExpressions.DocDesc:
                            // Line breaks in the description are replaced by spaces so each row
                            // stays on one line.
                            Items[Index++] = dr[DBCol].ToString().Replace(Environment.NewLine, " ");
                            break;

                        case AppStaticExpressions.TaxMemoryNumber:

                            // For the Factor and Taxpayer software types, and for pre-sell
                            // invoices, continue moves straight to the next header without taking
                            // a slot or reading the tax fields.
                            if (AssetManager.Setup.AppSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Factor ||
                                AssetManager.Setup.AppSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Taxpayer ||
                                docType == ValdaLor.Code.DocTypes.PreSellFactor)
                            {
                                continue;
                            }

                            int TaxCode = int.Parse(dr["TaxCode"].ToString());
                            double FactorSum = double.Parse(dr["FactorSum"].ToString());
                            double FactorTax = double.Parse(dr["FactorTax"].ToString());
                            int GDSTax = int.Parse(dr["GDSTax"].ToString());
                            string AmountType = dr["AmountType"].ToString();

                            // BuildStatusText is used when a tax code exists, or when
                            // ModelConverted is "0". Otherwise the ModelConverted text is mapped
                            // by GetTypeText.
                            if (TaxCode > 0 || dr["ModelConverted"].ToString() == "0")
                            {
                                Items[Index++] = BuildStatusText(TaxCode, FactorSum, FactorTax, GDSTax, AmountType);
                            }
                            else
                            {
                                Items[Index++] = GetTypeText(dr["ModelConverted"].ToString());
                            }

                            break;

                        case AppStaticExpressions.TaxId:                           
                            // A slot is used only for these two software types, and a stored
                            // ZeroNumber shows as "0.0". Other software types add nothing for
                            // this column.
                            if (AssetManager.Setup.AppSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AccountingPlus ||
                                AssetManager.Setup.AppSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS)
                            {
                                if (dr[DBCol].ToString() == AppStaticExpressions.ZeroNumber)
                                {

                                    Items[Index++] = "0.0";
                                }
                                else
                                {
                                    Items[Index++] = dr[DBCol].ToString();
                                }
                            }
                            break;

                        default:

                            // Tax header captions depend on DisplayData.TaxText at runtime, so
                            // they are compared here rather than as case labels. Both checks run
                            // independently of each other.
                            string FactorTaxHeader = ValdaLor.Code.Utils.DisplayData.TaxText + AppStaticExpressions.TaxText;
                            string TaxHeader = ValdaLor.Code.Utils.DisplayData.TaxText;


                            if (HeaderText == FactorTaxHeader)
                            {

                                Items[Index++] = ValdaLor.Code.Utils.ToNumberStringList(double.Parse(dr[DBCol].ToString()), true) + DutyPercent;

                            }
                            if (HeaderText == TaxHeader)
                            {

                                Items[Index++] = ValdaLor.Code.Utils.ToNumberStringList(double.Parse(dr[DBCol].ToString()), true) + ReturnPayPercent;

                            }
                            break;
                    }
                }

                var Item = new System.Windows.Forms.ListViewItem(Items);
                // The tag holds the invoice number as an int, so later code can find the record
                // without reading it back from the cell text.
                Item.Tag = (int)dr["DocNumber"];
                // DocPart2 marks the row with image 0. Rows without the flag keep the default
                // image index.
                if ((bool)dr["DocPart2"])
                {
                    Item.ImageIndex = 0;
                }
                // listItems keeps every loaded item next to the ListView's own collection.
                listItems.Add(Item);
                FactorListView.Items.Add(Item);

                // The summary total comes from FactorSum on every row read, whichever columns are
                // shown.
                TotalAmount += double.Parse(dr["FactorSum"].ToString());
            }

            // The reader is closed before the connection. The labels and buttons below are only
            // updated after the data access has finished.
            dr.Close();
            Persistence.DatabaseHelper.Connection.Close();
            this.SummaryLabel.Text = "جمع فاکتورها:" + ValdaLor.Code.Utils.ToNumberStringList(TotalAmount, true) + " " + ValdaLor.Controls.CurrencyLabel.Currency;
            this.CountLabel.Text = this.FactorListView.Items.Count.ToString();
            // Every selection-dependent toolbar button starts disabled after a reload.
            this.DeleteButton.Enabled = this.EditButton.Enabled = this.markButton.Enabled = this.pagePrintButton.Enabled = this.thermalPrintButton.Enabled = false;
            this.additionalDataButton.Enabled = this.officialPrintButton.Enabled = this.reservedActionButton.Enabled = this.duplicateButton.Enabled = false;
            this.sendSmsButton.Enabled = this.deleteSelectedFactorButton.Enabled = this.postPrintButton.Enabled = this.emptyActionButton.Enabled = this.profitReportButton.Enabled = false;
            this.FactorListView.Visible = true;
            // The search button and date label appear only when SearchCount is positive and more
            // rows were loaded than it allows. Example: with SearchCount 500, 620 rows show them
            // and 300 rows hide them.
            if (ValdaLor.Code.Utils.DisplayData.SearchCount > 0 && this.listItems.Count > ValdaLor.Code.Utils.DisplayData.SearchCount)
            {
                this.applySearchButton.Visible = this.dateLabel.Visible = true;
            }
            else
            {
                this.applySearchButton.Visible = this.dateLabel.Visible = false;
            }
            // Existing search text is applied again to the freshly loaded rows, so a reload keeps
            // the user's filter.
            if (!string.IsNullOrEmpty(this.SearchBox.Text))
            {
                ApplyFilter();
            }
            // Columns are auto-sized unless AutoSizeList is 2.
            if (ValdaLor.Code.Utils.DisplayData.AutoSizeList != 2)
            {
                ValdaLor.Classes.ControlTools.ListAutoSizeColumns(FactorListView);
            }
        }

        /// <summary>
        /// Returns an empty string when factorTax equals factorSum. Otherwise it returns a label
        /// plus the absolute difference with the currency. Which label is chosen depends on the
        /// sign of the difference and on whether this is a sell or return invoice.
        /// </summary>
        private string BuildDifferenceText(double factorSum, double factorTax)
        {
            string State = "";


            // Example: factorSum 1000 and factorTax 1200 give diff 200, which shows Increasing for
            // sell or return invoices and Wrong for other types.
            double diff = factorTax - factorSum;

            if (diff > 0)
            {
                if (docType == ValdaLor.Code.DocTypes.SellFactor || docType == ValdaLor.Code.DocTypes.ReturnFactor)
                {
                    State = AppStaticExpressions.Increasing + " (" + ValdaLor.Code.Utils.ToNumberStringList(diff, true) + ValdaLor.Controls.CurrencyLabel.Currency + ")";
                }
                else
                {
                    State = AppStaticExpressions.Wrong + " (" + ValdaLor.Code.Utils.ToNumberStringList(diff, true) + ValdaLor.Controls.CurrencyLabel.Currency + ")";
                }
            }
            else
            if (diff < 0)
            {
                // A negative difference is flipped so the amount is always shown positive.
                // Example: 1000 against 800 shows 200 with Decreasing or Correct.
                diff *= -1;

                if (docType == ValdaLor.Code.DocTypes.SellFactor || docType == ValdaLor.Code.DocTypes.ReturnFactor)
                {
                    State = AppStaticExpressions.Decreasing + " (" + ValdaLor.Code.Utils.ToNumberStringList(diff, true) + ValdaLor.Controls.CurrencyLabel.Currency + ")";
                }
                else
                {
                    State = AppStaticExpressions.Correct + " (" + ValdaLor.Code.Utils.ToNumberStringList(diff, true) + ValdaLor.Controls.CurrencyLabel.Currency + ")";
                }
            }

            return State;
        }

        /// <summary>
        /// Maps the tax fields to a status text. TaxCode 0 chooses by invoice type, 1 and above
        /// compare the two sums, and a negative TaxCode returns an empty string.
        /// </summary>
        private string BuildStatusText(int TaxCode, double FactorSum, double FactorTax, int GDSTax, string AmountType)
        {
            if (TaxCode == 0)
            {
                if (docType == ValdaLor.Code.DocTypes.BuyFactor || docType == ValdaLor.Code.DocTypes.BackFactor)
                {
                    return AppStaticExpressions.FactorSend;
                }
                else
                {
                    return AppStaticExpressions.NotSent;
                }
            }
            else if (TaxCode == 1)
            {

                // With TaxCode 1 and equal sums, GDSTax chooses the text: -1 gives TaxError, 0
                // gives NotSent, a positive value gives ErrorReceiveCode followed by AmountType,
                // and any value below -1 gives NoSentInitialize.
                if (FactorSum == FactorTax)
                {
                    if (GDSTax == -1)
                    {

                        return AppStaticExpressions.TaxError;
                    }
                    else
                        if (GDSTax == 0)
                    {

                        return AppStaticExpressions.NotSent;
                    }
                    else
                        if (GDSTax > 0)
                    {
                        return AppStaticExpressions.ErrorReceiveCode + (" " + AmountType + " ");
                    }
                    else
                    {

                        return AppStaticExpressions.NoSentInitialize;
                    }
                }
                else
                {

                    // Unequal sums show Sent followed by the difference text from
                    // BuildDifferenceText.
                    return AppStaticExpressions.Sent + BuildDifferenceText(FactorSum, FactorTax);
                }
            }
            else
                if (TaxCode > 1)
            {

                // For TaxCode above 1, equal sums mean SentMemory. Unequal sums are shown the same
                // way as for TaxCode 1.
                if (FactorSum == FactorTax)
                {
                    return AppStaticExpressions.SentMemory;
                }
                else
                {

                    return AppStaticExpressions.Sent + BuildDifferenceText(FactorSum, FactorTax);
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Compares the ModelConverted value with four known expressions. For Increasing, buy and
        /// back invoices get DocumentNoSent and other invoice types get DocNoConverted. A value
        /// that matches none of the four gives an empty cell.
        /// </summary>
        private string GetTypeText(string ModelConvertedResult)
        {
            if (ModelConvertedResult == AppStaticExpressions.Increasing)
            {
                if (docType == ValdaLor.Code.DocTypes.BuyFactor || docType == ValdaLor.Code.DocTypes.BackFactor)
                {
                    return AppStaticExpressions.DocumentNoSent;
                }
                else
                {
                    return AppStaticExpressions.DocNoConverted;
                }
            }
            else
                if (ModelConvertedResult == AppStaticExpressions.Wrong)
            {
                return AppStaticExpressions.WrongRecord;
            }
            else
                if (ModelConvertedResult == AppStaticExpressions.Error)
            {
                return AppStaticExpressions.ErrorSent;
            }
            else
                if (ModelConvertedResult == AppStaticExpressions.Sent)
            {
                return AppStaticExpressions.DocumentSent;
            }
            return string.Empty;
        }
        #endregion
    }
}

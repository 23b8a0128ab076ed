/*
 * Runs a quick sale entry form. ResetForm clears the fields and the running totals, gets the next
 * invoice number and fills up to five recent price buttons from the database. ProductButton_Click
 * looks up a sale item by the Tag of the button that was clicked, can check its stock, then either
 * merges it into a matching list row or adds a new row. It then recomputes the quantity and amount
 * labels. The invoiceTotal, totalQuantity and displayedTotal fields are shared by these two
 * methods: one adds to them and the other sets them to zero.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using AssetManager.Setup;
using ValdaLor.Classes;
using ValdaLor.Controls;
using ValdaLor.Code;
using ValdaLor.Forms;
using Persistence;
using Strings;
using InvoiceFigures;

namespace EasyAsset.Factor
{
    public partial class SellAddQuickForm : LocalForm
    {
        /// <summary>
        /// Shows one button for each of the newest price rows of the named price type, up to five,
        /// with each button's Tag set to the row's ProductID.
        /// </summary>
        private void LoadLastPrices()
        {
            #region '最近销售价格'
            // All five buttons are hidden first, so if fewer than five rows come back, the buttons
            // left over stay hidden.
            recentPriceButton1.Enabled = recentPriceButton1.Visible = false;
            recentPriceButton2.Enabled = recentPriceButton2.Visible = false;
            recentPriceButton3.Enabled = recentPriceButton3.Visible = false;
            recentPriceButton4.Enabled = recentPriceButton4.Visible = false;
            recentPriceButton5.Enabled = recentPriceButton5.Visible = false;

            int i = 1;
            // Uses DatabaseHelper.Connection as it is and does not open it, so the caller must
            // open it first. ResetForm does this. Ordering by id descending puts the newest row
            // first.
            OleDbDataReader dr = new OleDbCommand("select top 5 * from tb_PriceSell where pricetypename='零售价' order by id desc", DatabaseHelper.Connection).ExecuteReader();
            while (dr.Read())
            {
                // The counter i links the order of the rows to the buttons, so the first (newest)
                // row fills button 1 and the third row fills button 3.
                switch (i)
                {
                    case 1:
                        recentPriceButton1.Enabled = recentPriceButton1.Visible = true;
                        recentPriceButton1.Tag = dr["ProductID"].ToString();
                        // OriginalPrice is read as text and parsed to a double before formatting,
                        // so a value that is not numeric throws here.
                        recentPriceButton1.Text = "价格(" + Utils.ToNumberStringList(double.Parse(dr["OriginalPrice"].ToString()), true) + " " + CurrencyLabel.Currency;
                        break;
                    case 2:
                        recentPriceButton2.Enabled = recentPriceButton2.Visible = true;
                        recentPriceButton2.Tag = dr["ProductID"].ToString();
                        recentPriceButton2.Text = "价格(" + Utils.ToNumberStringList(double.Parse(dr["OriginalPrice"].ToString()), true) + " " + CurrencyLabel.Currency;
                        break;
                    case 3:
                        recentPriceButton3.Enabled = recentPriceButton3.Visible = true;
                        recentPriceButton3.Tag = dr["ProductID"].ToString();
                        recentPriceButton3.Text = "价格(" + Utils.ToNumberStringList(double.Parse(dr["OriginalPrice"].ToString()), true) + " " + CurrencyLabel.Currency;
                        break;
                    case 4:
                        recentPriceButton4.Enabled = recentPriceButton4.Visible = true;
                        recentPriceButton4.Tag = dr["ProductID"].ToString();
                        recentPriceButton4.Text = "价格(" + Utils.ToNumberStringList(double.Parse(dr["OriginalPrice"].ToString()), true) + " " + CurrencyLabel.Currency;
                        break;
                    case 5:
                        recentPriceButton5.Enabled = recentPriceButton5.Visible = true;
                        recentPriceButton5.Tag = dr["ProductID"].ToString();
                        recentPriceButton5.Text = "价格(" + Utils.ToNumberStringList(double.Parse(dr["OriginalPrice"].ToString()), true) + " " + CurrencyLabel.Currency;
                        break;
                }
                i++;
            }
            // The reader is closed before the caller closes the shared connection.
            dr.Close();
            #endregion
        }

        /// <summary>
        /// The sender's Tag must hold an integer string, like the ProductID Tags set in
        /// LoadLastPrices. The matching entry is taken from sellItems.
        /// </summary>
        private void ProductButton_Click(object sender, EventArgs e)
        {
            ProductFilter filter = new ProductFilter();
            filter.ProductId = int.Parse(((Button)sender).Tag.ToString());
            SellItem item = sellItems.Find(new Predicate<SellItem>(filter.MatchesItem));
            bool addNew, sameProduct;

            // Stock is checked only when the ProductAmountError setting is 2, and only for items
            // whose Stock is above zero. Any exception thrown during the check is ignored and the
            // item is still added.
            if (Utils.DisplayData.ProductAmountError == 2)
            {
                try
                {
                    if (item.Stock > 0)
                    {
                        double quantity = item.Quantity;
                        double available = 0d;
                        // Available stock comes from CalculateStock followed by CalculatedStock
                        // for the two named software types, and from GetStock for all others.
                        if (AppSettings.SelectedSoftware == Constants.Softwares.AccountingPlus || AppSettings.SelectedSoftware == Constants.Softwares.AS)
                        {
                            ItemNameBuilder.CalculateStock(filter.ProductId, 0, 0d);
                            available = ItemNameBuilder.CalculatedStock;
                        }
                        else
                        {
                            available = ItemNameBuilder.GetStock(filter.ProductId);
                        }

                        // For example, with a quantity of 3 and 1 in stock the user is asked to
                        // confirm. Answering No returns before any row or total is changed.
                        if (available < quantity && MessageBoxFa.Show(StringTable.DecodeString(560772) + Utils.ToNumberStringList(available, false, true) + StringTable.DecodeString(560868), StringTable.DecodeString(30810), MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Information) == MBFDialogResult.No)
                        {
                            return;
                        }
                    }
                }
                catch
                {
                }
            }

            // Net unit price after discount. For example, a price of 100 with a discount of 10
            // gives a net of 90.
            double net = item.UnitPrice - item.Discount;

            addNew = true;
            // With merging turned on, the first row that has the same product id in its Tag and
            // the same unit price in column 4 takes in the new quantity, and no new row is added.
            if (mergeRowsCheckBox.Checked)
            {
                for (int i = 0; i < itemsListView.Items.Count; i++)
                {
                    ListViewItem row = itemsListView.Items[i];
                    if (int.Parse(row.Tag.ToString()) == filter.ProductId && double.Parse(row.SubItems[4].Text) == item.UnitPrice)
                    {
                        // Columns 3 and 5 to 8 hold quantity, gross, discount, tax and line total.
                        // Each is parsed, added to and written back as text.
                        row.SubItems[3].Text = (double.Parse(row.SubItems[3].Text) + item.Quantity).ToString();
                        row.SubItems[5].Text = (double.Parse(row.SubItems[5].Text) + item.Quantity * item.UnitPrice).ToString();
                        row.SubItems[6].Text = (double.Parse(row.SubItems[6].Text) + item.Quantity * item.Discount).ToString();
                        row.SubItems[7].Text = (double.Parse(row.SubItems[7].Text) + item.Quantity * net * item.TaxRate / 100d).ToString();
                        row.SubItems[8].Text = (double.Parse(row.SubItems[8].Text) + item.Quantity * (net + net * item.TaxRate / 100d)).ToString();
                        addNew = false;
                        break;
                    }
                }
            }

            if (addNew)
            {
                // Column 0 is left empty here and gets its row number further down. Column 9 is
                // set to an empty string.
                string[] values = new string[itemsListView.Columns.Count];
                values[1] = item.Code2;
                values[2] = item.Name2;
                values[3] = item.Quantity.ToString();
                values[4] = item.UnitPrice.ToString();
                values[5] = (item.Quantity * item.UnitPrice).ToString();
                values[6] = (item.Quantity * item.Discount).ToString();
                // For example, quantity 2, price 100, discount 10 and tax rate 9 give tax
                // 2*90*9/100 = 16.2 and a line total of 2*(90+8.1) = 196.2.
                values[7] = (item.Quantity * net * item.TaxRate / 100d).ToString();
                values[8] = (item.Quantity * (net + net * item.TaxRate / 100d)).ToString();
                values[9] = "";
                ListViewItem newRow = new ListViewItem(values);
                newRow.Tag = filter.ProductId;
                itemsListView.Items.Add(newRow);
            }

            // The running totals grow whether the item was merged or added as a new row.
            invoiceTotal += item.Quantity * (net + net * item.TaxRate / 100d);
            totalQuantity += item.Quantity;

            sameProduct = true;
            // Compares column 2 of every row with the first row. With a single row, sameProduct
            // stays true, so the summed quantity is shown.
            for (int i = 1; i < itemsListView.Items.Count; i++)
            {
                if (itemsListView.Items[i].SubItems[2].Text != itemsListView.Items[0].SubItems[2].Text)
                {
                    sameProduct = false;
                    break;
                }
            }

            if (sameProduct)
            {
                totalQuantityLabel.Text = totalQuantity.ToString();
            }
            else
            {
                // When the rows name different products, a fixed text is shown in place of a
                // summed quantity.
                totalQuantityLabel.Text = StringTable.DecodeString(560940);
            }

            displayedTotal = invoiceTotal;
            totalAmountLabel.Text = Utils.ToNumberStringList(displayedTotal, true) + StringTable.DecodeString(10314) + CurrencyLabel.Currency;
            this.Text = StringTable.DecodeString(560752) + Utils.ToNumberStringList(displayedTotal, true) + StringTable.DecodeString(10314) + CurrencyLabel.Currency;
            // At least one row exists at this point, because a row was either merged or added
            // above.
            itemsListView.Items[itemsListView.Items.Count - 1].EnsureVisible();

            // Rows are numbered again from 1 in column 0, so the numbers stay in sequence after
            // rows are added.
            for (int i = 0; i < itemsListView.Items.Count; i++)
            {
                itemsListView.Items[i].SubItems[0].Text = (i + 1).ToString();
            }

            // Columns are auto-sized unless the AutoSizeList setting is 2.
            if (Utils.DisplayData.AutoSizeList != 2)
            {
                ControlTools.ListAutoSizeColumns(itemsListView);
            }
        }

        /// <summary>
        /// Clears the entry fields, the list and the running totals, then loads the next invoice
        /// number and the recent price buttons.
        /// </summary>
        private void ResetForm()
        {
            factorNumberLabel.Text = StringTable.DecodeString(4660);
            barcodeBox.Text = productCodeBox.Text = productNameBox.Text = quantityBox.Text = "";
            balanceLabel.Text = StringTable.DecodeString(2012);
            De4Xbig3oHx.Text = VvFXb9F8LGF.Text = yoSXbEZyVcL.Text = y3MXEkSNXMQ.Text = totalQuantityLabel.Text = StringTable.DecodeString(2012);
            itemsListView.Items.Clear();
            totalAmountLabel.Text = Utils.ToNumberStringList(0d, true) + StringTable.DecodeString(10314) + CurrencyLabel.Currency;
            this.Text = StringTable.DecodeString(560972);
            descriptionBox.Text = "";
            // Sets to zero the totals that ProductButton_Click adds to, so the next invoice starts
            // from nothing.
            displayedTotal = invoiceTotal = totalQuantity = 0d;
            customerCombo.SelectedIndex = 0;

            // Puts focus on the input box that matches the selected search mode. If no radio
            // button is checked, focus does not move.
            if (searchByCodeRadio.Checked)
            {
                productCodeBox.Focus();
            }
            else if (searchByNameRadio.Checked)
            {
                productNameBox.Focus();
            }
            else if (searchByBarcodeRadio.Checked)
            {
                barcodeBox.Focus();
            }

            // The save, print, row edit and preview actions are disabled as part of the reset.
            saveButton.Enabled = saveAndPrintButton.Enabled = false;
            deleteRowButton.Enabled = editRowButton.Enabled = previewButton.Enabled = clearButton.Enabled = false;

            // GetNextFactorNumber and LoadLastPrices both run while the connection is open, and it
            // is closed only after both have finished. Moving the Close earlier would break
            // LoadLastPrices.
            Utils.OpenConnection();
            newFactorNumber = DatabaseHelper.GetNextFactorNumber(StringTable.DecodeString(561016), StringTable.DecodeString(560736), StringTable.DecodeString(204042), StringTable.DecodeString(204132), Constants.FactorPatterns.Sell);
            LoadLastPrices();
            DatabaseHelper.Connection.Close();

            if (Utils.DisplayData.AutoSizeList != 2)
            {
                ControlTools.ListAutoSizeColumns(itemsListView);
            }
        }

        /// <summary>
        /// Closes the form with a Cancel result.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Handles only the control whose Name matches the decoded name and turns off its default
        /// check. Other controls keep the default handling.
        /// </summary>
        private void ValidatePro_ControlValidating(object sender, ValidateProEventArgs e)
        {
            if (e.Control.Name == StringTable.DecodeString(561036))
            {
                e.PerformDefault = false;
                // Empty text fails first, with its own message, and the method returns so that
                // only one error is reported.
                if (customerCombo.Text == "")
                {
                    e.ErrorString = StringTable.DecodeString(272430);
                    e.ValidateOK = false;
                    return;
                }

                // Typed text that does not select an entry in the list leaves SelectedIndex at -1,
                // which fails with a second message.
                if (customerCombo.SelectedIndex == -1)
                {
                    e.ErrorString = StringTable.DecodeString(272344);
                    e.ValidateOK = false;
                }
            }
        }
    }
}

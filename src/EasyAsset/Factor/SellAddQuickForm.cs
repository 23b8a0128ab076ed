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
using grott8CMIfayie0ij7M;

namespace EasyAsset.Factor
{
    public partial class SellAddQuickForm : LocalForm
    {
        private void LoadLastPrices()
        {
            #region '最近销售价格'
            // All five buttons start hidden and disabled. Those without a matching price row stay
            // that way, so fewer than five rows leave the rest unused.
            NHgXbhGYlUd.Enabled = NHgXbhGYlUd.Visible = false;
            jyqXbgYjGZG.Enabled = jyqXbgYjGZG.Visible = false;
            NZwXb0Qb5YS.Enabled = NZwXb0Qb5YS.Visible = false;
            fO8XbxwMrfO.Enabled = fO8XbxwMrfO.Visible = false;
            PxnXbLGL5gA.Enabled = PxnXbLGL5gA.Visible = false;

            // i numbers the rows read, so row n fills the n-th button. At most five rows come
            // back, so every case is covered.
            int i = 1;
            // This reads the five newest retail-price rows, newest first, by descending id.
            OleDbDataReader dr = new OleDbCommand("select top 5 * from tb_PriceSell where pricetypename='零售价' order by id desc", DatabaseHelper.Connection).ExecuteReader();
            while (dr.Read())
            {
                switch (i)
                {
                    case 1:
                        NHgXbhGYlUd.Enabled = NHgXbhGYlUd.Visible = true;
                        NHgXbhGYlUd.Tag = dr["ProductID"].ToString();
                        NHgXbhGYlUd.Text = "价格(" + Utils.ToNumberStringList(double.Parse(dr["OriginalPrice"].ToString()), true) + " " + CurrencyLabel.Currency;
                        break;
                    case 2:
                        jyqXbgYjGZG.Enabled = jyqXbgYjGZG.Visible = true;
                        jyqXbgYjGZG.Tag = dr["ProductID"].ToString();
                        jyqXbgYjGZG.Text = "价格(" + Utils.ToNumberStringList(double.Parse(dr["OriginalPrice"].ToString()), true) + " " + CurrencyLabel.Currency;
                        break;
                    case 3:
                        NZwXb0Qb5YS.Enabled = NZwXb0Qb5YS.Visible = true;
                        NZwXb0Qb5YS.Tag = dr["ProductID"].ToString();
                        NZwXb0Qb5YS.Text = "价格(" + Utils.ToNumberStringList(double.Parse(dr["OriginalPrice"].ToString()), true) + " " + CurrencyLabel.Currency;
                        break;
                    case 4:
                        fO8XbxwMrfO.Enabled = fO8XbxwMrfO.Visible = true;
                        fO8XbxwMrfO.Tag = dr["ProductID"].ToString();
                        fO8XbxwMrfO.Text = "价格(" + Utils.ToNumberStringList(double.Parse(dr["OriginalPrice"].ToString()), true) + " " + CurrencyLabel.Currency;
                        break;
                    case 5:
                        PxnXbLGL5gA.Enabled = PxnXbLGL5gA.Visible = true;
                        PxnXbLGL5gA.Tag = dr["ProductID"].ToString();
                        PxnXbLGL5gA.Text = "价格(" + Utils.ToNumberStringList(double.Parse(dr["OriginalPrice"].ToString()), true) + " " + CurrencyLabel.Currency;
                        break;
                }
                i++;
            }
            dr.Close();
            #endregion
        }

        private void ProductButton_Click(object sender, EventArgs e)
        {
            ProductFilter filter = new ProductFilter();
            // Each price button carries its product id in Tag, which LoadLastPrices sets from the
            // ProductID column.
            filter.ProductId = int.Parse(((Button)sender).Tag.ToString());
            SellItem item = dQFXosy82MH.Find(new Predicate<SellItem>(filter.MatchesItem));
            bool addNew, sameProduct;

            // The stock check runs only when this display setting equals 2. Any exception inside
            // it is ignored and the item is still added.
            if (Utils.DisplayData.ProductAmountError == 2)
            {
                try
                {
                    if (item.Stock > 0)
                    {
                        double quantity = item.Quantity;
                        double available = 0d;
                        if (AppSettings.SelectedSoftware == Constants.Softwares.AccountingPlus || AppSettings.SelectedSoftware == Constants.Softwares.AS)
                        {
                            // This branch reads the stock through CalculatedStock after
                            // CalculateStock runs, so the two calls must stay in this order.
                            ItemNameBuilder.CalculateStock(filter.ProductId, 0, 0d);
                            available = ItemNameBuilder.CalculatedStock;
                        }
                        else
                        {
                            available = ItemNameBuilder.GetStock(filter.ProductId);
                        }

                        // The user can keep the line despite short stock. Only a No answer stops
                        // the add, and then no totals change.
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

            // The net unit price is used by both the merge branch and the new-row branch, and by
            // the invoice total below.
            double net = item.UnitPrice - item.Discount;

            addNew = true;
            if (yvaXb5QS0tB.Checked)
            {
                for (int i = 0; i < yYjXbKeMtVO.Items.Count; i++)
                {
                    ListViewItem row = yYjXbKeMtVO.Items[i];
                    // A row is merged only when both the product and the unit price match, so the
                    // same product at a new price gets its own row. Column 4 must hold a number
                    // that double.Parse can read back.
                    if (int.Parse(row.Tag.ToString()) == filter.ProductId && double.Parse(row.SubItems[4].Text) == item.UnitPrice)
                    {
                        // Columns 3 and 5 to 8 are running sums, so every click adds this item's
                        // share to what the row already holds.
                        row.SubItems[3].Text = (double.Parse(row.SubItems[3].Text) + item.Quantity).ToString();
                        row.SubItems[5].Text = (double.Parse(row.SubItems[5].Text) + item.Quantity * item.UnitPrice).ToString();
                        row.SubItems[6].Text = (double.Parse(row.SubItems[6].Text) + item.Quantity * item.Discount).ToString();
                        // Tax applies to the price after discount. For example, with price 10,
                        // discount 2, tax rate 9 and quantity 3: net is 8, tax is 3 × 8 × 9 / 100
                        // = 2.16, and the line total is 3 × (8 + 0.72) = 26.16.
                        row.SubItems[7].Text = (double.Parse(row.SubItems[7].Text) + item.Quantity * net * item.TaxRate / 100d).ToString();
                        row.SubItems[8].Text = (double.Parse(row.SubItems[8].Text) + item.Quantity * (net + net * item.TaxRate / 100d)).ToString();
                        addNew = false;
                        break;
                    }
                }
            }

            if (addNew)
            {
                // Index 0 is left empty here because the numbering loop below fills it.
                string[] values = new string[yYjXbKeMtVO.Columns.Count];
                values[1] = item.Code2;
                values[2] = item.Name2;
                values[3] = item.Quantity.ToString();
                values[4] = item.UnitPrice.ToString();
                values[5] = (item.Quantity * item.UnitPrice).ToString();
                values[6] = (item.Quantity * item.Discount).ToString();
                values[7] = (item.Quantity * net * item.TaxRate / 100d).ToString();
                values[8] = (item.Quantity * (net + net * item.TaxRate / 100d)).ToString();
                values[9] = "";
                ListViewItem newRow = new ListViewItem(values);
                // The product id is kept in Tag so the merge loop can find this row later. It is
                // stored as an int and read back with int.Parse.
                newRow.Tag = filter.ProductId;
                yYjXbKeMtVO.Items.Add(newRow);
            }

            // The invoice total and total quantity grow on every add, including merged rows.
            // ResetForm sets the total back to zero.
            CJiXofdKu4b += item.Quantity * (net + net * item.TaxRate / 100d);
            baeXowCtLQx += item.Quantity;

            sameProduct = true;
            // The quantity label shows a sum only while every row has the same column-2 text. With
            // mixed products a fixed text is shown, because summing units of different products
            // means nothing.
            for (int i = 1; i < yYjXbKeMtVO.Items.Count; i++)
            {
                if (yYjXbKeMtVO.Items[i].SubItems[2].Text != yYjXbKeMtVO.Items[0].SubItems[2].Text)
                {
                    sameProduct = false;
                    break;
                }
            }

            if (sameProduct)
            {
                iA7XEmpYjNl.Text = baeXowCtLQx.ToString();
            }
            else
            {
                iA7XEmpYjNl.Text = StringTable.DecodeString(560940);
            }

            KbYXo6UH4sd = CJiXofdKu4b;
            m1XXbnG7Scf.Text = Utils.ToNumberStringList(KbYXo6UH4sd, true) + StringTable.DecodeString(10314) + CurrencyLabel.Currency;
            this.Text = StringTable.DecodeString(560752) + Utils.ToNumberStringList(KbYXo6UH4sd, true) + StringTable.DecodeString(10314) + CurrencyLabel.Currency;
            yYjXbKeMtVO.Items[yYjXbKeMtVO.Items.Count - 1].EnsureVisible();

            // The row numbers in column 0 are rebuilt after every add so they stay 1..n in display
            // order.
            for (int i = 0; i < yYjXbKeMtVO.Items.Count; i++)
            {
                yYjXbKeMtVO.Items[i].SubItems[0].Text = (i + 1).ToString();
            }

            if (Utils.DisplayData.AutoSizeList != 2)
            {
                ControlTools.ListAutoSizeColumns(yYjXbKeMtVO);
            }
        }

        private void ResetForm()
        {
            mwCXbbE7S0o.Text = StringTable.DecodeString(4660);
            x3LXbGtEYA2.Text = OHXXblSl58m.Text = XLGXbjBvk30.Text = ImqXbDFL71H.Text = "";
            rswXbOq2H9n.Text = StringTable.DecodeString(2012);
            De4Xbig3oHx.Text = VvFXb9F8LGF.Text = yoSXbEZyVcL.Text = y3MXEkSNXMQ.Text = iA7XEmpYjNl.Text = StringTable.DecodeString(2012);
            yYjXbKeMtVO.Items.Clear();
            m1XXbnG7Scf.Text = Utils.ToNumberStringList(0d, true) + StringTable.DecodeString(10314) + CurrencyLabel.Currency;
            this.Text = StringTable.DecodeString(560972);
            v3IXbHXNiEB.Text = "";
            KbYXo6UH4sd = CJiXofdKu4b = baeXowCtLQx = 0d;
            cjAXb8XqCGE.SelectedIndex = 0;

            // Focus goes to the input that matches the selected search mode radio button.
            if (afVXbyMYTBM.Checked)
            {
                OHXXblSl58m.Focus();
            }
            else if (ktrXbc2bnkl.Checked)
            {
                XLGXbjBvk30.Focus();
            }
            else if (oJBXbVRbS6O.Checked)
            {
                x3LXbGtEYA2.Focus();
            }

            // Actions that need invoice rows are disabled until items are added again.
            o5fXo06AlnG.Enabled = kLtXoxn19S2.Enabled = false;
            tumXb3vBJpm.Enabled = QbZXozvuhGQ.Enabled = FMxXbXCyFxB.Enabled = KRHXbMybqC7.Enabled = false;

            // The connection is opened once for both the factor-number lookup and LoadLastPrices,
            // and is closed only after both have run.
            Utils.OpenConnection();
            // This fetches a new sales invoice number for the fresh form.
            WNEXoREcUBR = DatabaseHelper.GetNextFactorNumber(StringTable.DecodeString(561016), StringTable.DecodeString(560736), StringTable.DecodeString(204042), StringTable.DecodeString(204132), Constants.FactorPatterns.Sell);
            LoadLastPrices();
            DatabaseHelper.Connection.Close();

            if (Utils.DisplayData.AutoSizeList != 2)
            {
                ControlTools.ListAutoSizeColumns(yYjXbKeMtVO);
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void ValidatePro_ControlValidating(object sender, ValidateProEventArgs e)
        {
            // Only the one named control gets this custom check. The default validation is turned
            // off for it.
            if (e.Control.Name == StringTable.DecodeString(561036))
            {
                e.PerformDefault = false;
                // Empty text and text that is not one of the list entries get different messages,
                // and the empty case is checked first.
                if (cjAXb8XqCGE.Text == "")
                {
                    e.ErrorString = StringTable.DecodeString(272430);
                    e.ValidateOK = false;
                    return;
                }

                if (cjAXb8XqCGE.SelectedIndex == -1)
                {
                    e.ErrorString = StringTable.DecodeString(272344);
                    e.ValidateOK = false;
                }
            }
        }
    }
}

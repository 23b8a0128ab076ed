/*
 * Part of a form class that writes sale records and their lines from the rows of itemsListView,
 * and keeps the amount text boxes in step as the user types. SaveSale always inserts a new header
 * row, while SaveOPSale first looks for a record already tied to documentId and either inserts a
 * header or updates the one it found. Both write only when the selected software is AccountingPlus
 * or AS and DisplayData.AutoStore is 2, and both skip rows whose product has nStore equal to 0.
 * The amount handlers share the quantity, price, total, discount, tax and final amount boxes: each
 * one reads what the others write, so the final amount reflects the other values only after those
 * handlers have run.
 */
using System;
using System.Windows.Forms;
using AssetManager.Setup;
using ValdaLor.Classes;
using static ValdaLor.Code.Utils;
using ValdaLor.Controls;
using ValdaLor.Forms;
using Persistence;
using Strings;
using System.Data.OleDb;

namespace EasyAsset.Factor
{
    /// <summary>
    /// 新增采购退货单
    /// </summary>
    public partial class BackAddForm : LocalForm
    {
        /// <summary>
        /// Writes one header row and then one factorUnit row for each list item whose product has a
        /// nonzero nStore. It returns without writing anything when no product has nStore above 0,
        /// and also when the list is empty. The header number and the line key numbers come from
        /// max() queries, so each value is one more than the largest value already in the table.
        /// </summary>
        private void SaveSale()
        {
            //自动录入销售单
            if (AppSettings.SelectedSoftware == Constants.Softwares.AccountingPlus || AppSettings.SelectedSoftware == Constants.Softwares.AS)
            {
                // Both this check and the software check above must pass; otherwise the method
                // writes nothing.
                if (DisplayData.AutoStore == 2)
                {
                    bool saled = true;
                    for (int i = 0; i < this.itemsListView.Items.Count; i++)
                    {
                        if (this.productEntries.Find(s => s.ID == int.Parse(this.itemsListView.Items[i].Tag.ToString())).nStore > 0) { saled = false; break; }
                    }
                    if (saled) { return; }
                    //销售
                    string ssql = "select max(factorid) from factor where qualityid>0 and ftypeid=" + this.documentId.ToString();
                    DatabaseHelper.ExecuteCommand(ssql);
                    ssql = "select max(numb) from factor";
                    // This cast has no try, so a result that is not an int propagates out of the
                    // method. Numb and code are maxima over the whole table and are copied
                    // unchanged into every line inserted below.
                    int Numb = (int)DatabaseHelper.ExecuteScalarQuery(ssql);
                    ssql = "select max(Code) from factor";
                    string code = (string)DatabaseHelper.ExecuteScalarQuery(ssql);
                    ssql = "select max(pNumber) from factor where ftypeid=20";
                    int pNumber = 1;
                    // If the largest pNumber for ftypeid 20 is 17, the new header gets 18. If the
                    // cast fails, pNumber stays 1.
                    try { pNumber = (int)DatabaseHelper.ExecuteScalarQuery(ssql) + 1; }
                    catch { }
                    string pCode = DatabaseHelper.GetNextFactorNumber(StringTable.DecodeString(599644), StringTable.DecodeString(599670), StringTable.DecodeString(599692), StringTable.DecodeString(599718), Constants.FactorPatterns.OutBack);

                    ssql = StringTable.DecodeString(599748);
                    // OleDb binds parameters by position, not by name, so the order of the
                    // AddWithValue calls below must match the placeholder order in the command
                    // text.
                    OleDbCommand cmd = new OleDbCommand(ssql, DatabaseHelper.Connection);
                    cmd.Parameters.AddWithValue("@Numb", pNumber);
                    cmd.Parameters.AddWithValue("@Code", pCode);
                    // Throws if partyCombo has no selection, because SelectedIndex is then -1.
                    cmd.Parameters.AddWithValue("@CC", partyEntries[partyCombo.SelectedIndex].cClass);
                    cmd.Parameters.AddWithValue("@ii", partyEntries[partyCombo.SelectedIndex].ID);
                    cmd.Parameters.AddWithValue("@dt", datePicker.Value);
                    cmd.Parameters.AddWithValue(StringTable.DecodeString(563962), this.documentId);
                    cmd.Parameters.AddWithValue("@UserID", User.CurrentUser.ID);
                    cmd.ExecuteNonQuery();
                    ssql = "select max(FactorID) from factor";
                    int factorid = 0;
                    // The line keys start from the current table maximum. If the cast fails,
                    // factorid stays 0 and the first line gets key 1.
                    try { factorid = (int)DatabaseHelper.ExecuteScalarQuery(ssql); }
                    catch { }
                    // Each qualifying row takes the next key in turn. With a maximum of 40 and
                    // three rows whose nStore is nonzero, the rows get keys 41, 42 and 43, and
                    // rows with nStore 0 use up no key.
                    for (int i = 0; i < this.itemsListView.Items.Count; i++)
                    {
                        if (this.productEntries.Find(s => s.ID == int.Parse(this.itemsListView.Items[i].Tag.ToString())).nStore != 0)
                        {
                            factorid++;
                            ssql = "insert into factorUnit(FactorID,Numb,UnitID,UnitName,UnitPrice,Number,pCode,Note) values(@FactorID,@Numb,@UnitID,@UnitName,@UnitPrice,@Number,@pCode,@Note)";
                            OleDbCommand cmdCS = new OleDbCommand(ssql, DatabaseHelper.Connection);
                            cmdCS.Parameters.AddWithValue("@FactorID", factorid);
                            cmdCS.Parameters.AddWithValue("@Numb", pNumber);
                            cmdCS.Parameters.AddWithValue("@UnitID", this.itemsListView.Items[i].Tag);
                            cmdCS.Parameters.AddWithValue("@UnitName", this.itemsListView.Items[i].SubItems[1].Text);
                            // double.Parse throws on non-numeric text in column 3. The lines
                            // already inserted stay written, because this method runs no
                            // transaction.
                            cmdCS.Parameters.AddWithValue("@UnitPrice", double.Parse(this.itemsListView.Items[i].SubItems[3].Text));
                            cmdCS.Parameters.AddWithValue("@Number", Numb);
                            cmdCS.Parameters.AddWithValue("@pCode", code);
                            cmdCS.Parameters.AddWithValue("@Note", this.itemsListView.Items[i].SubItems[9].Text);
                            cmdCS.ExecuteNonQuery();
                            // Pauses 10 ms after each inserted line, so five lines add about 50
                            // ms.
                            System.Threading.Thread.Sleep(10);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Variant of SaveSale that reuses the record already linked to documentId. It always runs
        /// a cleanup command for that record. It then either stops, or inserts a new header, or
        /// updates the existing header, and after that writes the lines.
        /// </summary>
        private void SaveOPSale()
        {
            //自动录入销售单
            if (AppSettings.SelectedSoftware == Constants.Softwares.AccountingPlus ||
                AppSettings.SelectedSoftware == Constants.Softwares.AS)
            {
                if (DisplayData.AutoStore == 2)
                {
                    // Unlike SaveSale, the result of this scan is used only after the existing
                    // record has been found and the cleanup command has run.
                    bool noStore = true;
                    for (int i = 0; i < this.itemsListView.Items.Count; i++)
                    {
                        if (this.productEntries.Find(s => s.ID == int.Parse(this.itemsListView.Items[i].Tag.ToString())).nStore >
                            0)
                        {
                            noStore = false;
                            break;
                        }
                    }

                    int FactorID = 0;
                    // Only records with qualityid above 0 count. If there are none, or the cast
                    // fails, FactorID stays 0, which selects the insert branch below.
                    string ssql = "select max(factorid) from factor where qualityid>0 and ftypeid=" +
                                  this.documentId.ToString();
                    try
                    {
                        FactorID = (int)DatabaseHelper.ExecuteScalarQuery(ssql);
                    }
                    catch
                    {
                    }
                    // Runs on every call, including when FactorID is 0, with the id appended
                    // directly to the command text.
                    DatabaseHelper.ExecuteCommand(StringTable.DecodeString(600968) + FactorID.ToString());
                    if (noStore)
                    {
                        // When no row has stock above 0, a second command runs against the same id
                        // and no header or lines are written.
                        DatabaseHelper.ExecuteCommand(StringTable.DecodeString(601068) + FactorID.ToString());
                        return;
                    }


                    //销售
                    ssql = "select max(numb) from factor";
                    int Numb = (int)DatabaseHelper.ExecuteScalarQuery(ssql);
                    ssql = "select max(Code) from factor";
                    string code = (string)DatabaseHelper.ExecuteScalarQuery(ssql);
                    // A FactorID of 0 means no linked record was found, so a new header is
                    // inserted. Otherwise the existing one is updated in place.
                    if (FactorID == 0)
                    {
                        ssql = "select max(pNumber) from factor where ftypeid=20";
                        int pNumber = 1;
                        try
                        {
                            pNumber = (int)DatabaseHelper.ExecuteScalarQuery(ssql) + 1;
                        }
                        catch
                        {
                        }
                        string pCode = DatabaseHelper.GetNextFactorNumber(StringTable.DecodeString(599644),
                            StringTable.DecodeString(599670), StringTable.DecodeString(599692),
                            StringTable.DecodeString(599718), Constants.FactorPatterns.OutBack);

                        ssql = StringTable.DecodeString(599748);
                        OleDbCommand cmd = new OleDbCommand(ssql, DatabaseHelper.Connection);
                        cmd.Parameters.AddWithValue("@Numb", pNumber);
                        cmd.Parameters.AddWithValue("@Code", pCode);
                        cmd.Parameters.AddWithValue("@CC", partyEntries[partyCombo.SelectedIndex].cClass);
                        cmd.Parameters.AddWithValue("@ii", partyEntries[partyCombo.SelectedIndex].ID);
                        cmd.Parameters.AddWithValue("@dt", datePicker.Value);
                        cmd.Parameters.AddWithValue(StringTable.DecodeString(563962), this.documentId);
                        cmd.Parameters.AddWithValue("@UserID", User.CurrentUser.ID);
                        cmd.ExecuteNonQuery();
                        // From here on, FactorID holds the new header number, so every line's Numb
                        // below matches it. For example, 18 when the previous maximum pNumber was
                        // 17.
                        FactorID = pNumber;
                    }
                    else
                    {
                        ssql = StringTable.DecodeString(601156);
                        OleDbCommand cmdUpdate = new OleDbCommand(ssql, DatabaseHelper.Connection);
                        cmdUpdate.Parameters.AddWithValue("@CC", partyEntries[partyCombo.SelectedIndex].cClass);
                        cmdUpdate.Parameters.AddWithValue("@ii", partyEntries[partyCombo.SelectedIndex].ID);
                        cmdUpdate.Parameters.AddWithValue("@dt", datePicker.Value);
                        cmdUpdate.Parameters.AddWithValue(StringTable.DecodeString(601554), descriptionBox.Text);
                        cmdUpdate.Parameters.AddWithValue("@UserID", User.CurrentUser.ID);
                        // FactorID is the last value added, so with positional binding it fills
                        // the last placeholder in the update text.
                        cmdUpdate.Parameters.AddWithValue("@Numb", FactorID);
                        cmdUpdate.ExecuteNonQuery();
                    }

                    ssql = "select max(factorid) from factor";
                    int factorid = 0;
                    try
                    {
                        factorid = (int)DatabaseHelper.ExecuteScalarQuery(ssql);
                    }
                    catch
                    {
                    }

                    // Lines with nStore equal to 0 are skipped; negative nStore still creates a
                    // line. Find returns null for an unknown Tag, so an item missing from
                    // productEntries throws here.
                    for (int i = 0; i < this.itemsListView.Items.Count; i++)
                    {
                        if (this.productEntries.Find(s => s.ID == int.Parse(this.itemsListView.Items[i].Tag.ToString())).nStore !=
                            0)
                        {
                            factorid++;
                            ssql =
                                "insert into factorUnit(FactorID,Numb,UnitID,UnitName,UnitPrice,Number,pCode,Note) values(@FactorID,@Numb,@UnitID,@UnitName,@UnitPrice,@Number,@pCode,@Note)";
                            OleDbCommand cmdCS = new OleDbCommand(ssql, DatabaseHelper.Connection);
                            cmdCS.Parameters.AddWithValue("@FactorID", factorid);
                            cmdCS.Parameters.AddWithValue("@Numb", FactorID);
                            cmdCS.Parameters.AddWithValue("@UnitID", this.itemsListView.Items[i].Tag);
                            cmdCS.Parameters.AddWithValue("@UnitName", this.itemsListView.Items[i].SubItems[1].Text);
                            cmdCS.Parameters.AddWithValue("@UnitPrice",
                                double.Parse(this.itemsListView.Items[i].SubItems[3].Text));
                            cmdCS.Parameters.AddWithValue("@Number", Numb);
                            cmdCS.Parameters.AddWithValue("@pCode", code);
                            // The note here comes from column 8, whereas SaveSale reads column 9.
                            cmdCS.Parameters.AddWithValue("@Note", this.itemsListView.Items[i].SubItems[8].Text);
                            cmdCS.ExecuteNonQuery();
                            System.Threading.Thread.Sleep(10);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Asks for confirmation only when the document was never saved (documentId is 0) and has
        /// at least one line. Choosing No cancels the close.
        /// </summary>
        private void BackAddForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.documentId == 0 && this.itemsListView.Items.Count > 0)
            {
                if (MessageBoxFa.Show("提示：单据尚未保存，确认离开？", "警告",
                        MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Information) ==
                    MBFDialogResult.No)
                { e.Cancel = true; }
            }
        }

        /// <summary>
        /// Recalculates the row amounts. Total = quantity × price, the discount rate is forced to
        /// 6, and the tax is applied to the net amount. Example: 10 × 5 = 50, net 50 − 3 =
        /// 47, at a rate of 9 the tax is 4.23.
        /// </summary>
        private void OnQuantityChanged(object sender, EventArgs e)
        {
            double d = 0;
            // d only receives parse results. The total is written only when both boxes parse;
            // otherwise it keeps its previous text.
            if (double.TryParse(this.quantityBox.Text, out d) && double.TryParse(this.unitPriceBox.Text, out d))
            {
                try { this.totalBox.Text = (double.Parse(this.quantityBox.Text) * double.Parse(this.unitPriceBox.Text)).ToString(); }
                catch { }
            }

            if (double.TryParse(this.quantityBox.Text, out d))
            {
                try
                {
                    // The percent box is set to "6" on every quantity change that parses, whatever
                    // discount amount is computed next.
                    this.discountPercentBox.Text = "6";
                    // Discount = quantity × nSale of the selected product, for example 10 × 0.3 =
                    // 3. With no selection, the index −1 throws and the catch leaves the discount
                    // unchanged, but the percent box has already been set to 6.
                    this.discountBox.Text = (double.Parse(this.quantityBox.Text) * this.productEntries[this.productCombo.SelectedIndex].nSale).ToString();
                }
                catch { }
            }

            // The tax is recomputed only when quantity, rate and discount all parse.
            if (double.TryParse(this.quantityBox.Text, out d) && double.TryParse(this.taxPercentBox.Text, out d) && double.TryParse(this.discountBox.Text, out d))
            {
                try
                {
                    double r = double.Parse(this.taxPercentBox.Text);
                    // unitPriceBox is not checked in the condition above, so bad text there is
                    // absorbed by the catch.
                    double netAmount = double.Parse(this.quantityBox.Text) * double.Parse(this.unitPriceBox.Text) - double.Parse(this.discountBox.Text);

                    this.taxBox.Text = (netAmount * r / 100).ToString();
                }
                catch { }
            }
        }

        /// <summary>
        /// Repeats the first step of OnQuantityChanged on its own. For example, 4 × 2.5 gives a
        /// total of 10; if either box does not parse, the total keeps its text.
        /// </summary>
        private void UpdateTotal(object sender, EventArgs e)
        {
            double d = 0;
            try
            {
                if (double.TryParse(this.quantityBox.Text, out d) && double.TryParse(this.unitPriceBox.Text, out d))
                {
                    this.totalBox.Text = (double.Parse(this.quantityBox.Text) * double.Parse(this.unitPriceBox.Text)).ToString();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Final amount = total − discount + tax. The result is left unchanged unless all
        /// three fields parse.
        /// </summary>
        private void UpdateFinalAmount(object sender, EventArgs e)
        {
            double d = 0;
            if (double.TryParse(this.totalBox.Text, out d) && double.TryParse(this.discountBox.Text,
                    out d) &&
                double.TryParse(this.taxBox.Text, out d))
            {
                try
                {
                    // Example: total 50, discount 3, tax 4.23 gives 50 − 3 + 4.23 = 51.23.
                    this.finalAmountBox.Text = (double.Parse(this.totalBox.Text) -
                                          double.Parse(this.discountBox.Text) +
                                          double.Parse(this.taxBox.Text)).ToString();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Discount = quantity × price × percent / 100. If the percent fails to parse it stays 0.
        /// If quantity or price fails, n stays 0. In either case the discount becomes 0 rather than
        /// keeping its old value.
        /// </summary>
        private void UpdateDiscountFromPercent(object sender, EventArgs e)
        {
            double d = 0, n = 0;
            try
            {
                d = double.Parse(this.discountPercentBox.Text);
                // Only the upper bound is enforced: 120 becomes 100, so 10 × 5 gives a discount of
                // 50, while a negative percent passes through unchanged.
                if (d > 100) d = 100;
                n = double.Parse(this.quantityBox.Text) * double.Parse(this.unitPriceBox.Text);
            }
            catch
            {
            }

            // Example: quantity 10, price 5, percent 6 gives 50 × 6 / 100 = 3.
            this.discountBox.Text = (n * d / 100).ToString();
        }

        /// <summary>
        /// Any column width change re-runs the automatic column sizing on pickListView.
        /// </summary>
        private void lVShow_ColumnWidthChanged(object sender, EventArgs e)
        {
            ControlTools.ListAutoSizeColumns(this.pickListView);
        }

        private void lVShow_SelectedIndexChanged(object sender, EventArgs e)
        {
            // selectButton stays enabled only while at least one row in pickListView is selected.
            if (this.pickListView.SelectedItems.Count > 0)
            {
                this.selectButton.Enabled = true;
            }
            else
            {
                this.selectButton.Enabled = false;
            }
        }

        private void txtDiscountPercent_TextChanged(object sender, EventArgs e)
        {
        }

        private void cbRegular_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Tax = (quantity × price − discount) × rate / 100. Any field that fails to parse
        /// leaves the result at 0 instead of the old value.
        /// </summary>
        private void UpdateTaxFromPercent(object sender, EventArgs e)
        {
            double d = 0, n = 0;
            try
            {
                d = double.Parse(this.taxPercentBox.Text);
                n = double.Parse(this.quantityBox.Text) * double.Parse(this.unitPriceBox.Text) -
                    double.Parse(this.discountBox.Text);
            }
            catch
            {
            }

            // Example: 20 × 2 − 0 = 40 at a rate of 13 gives a tax of 5.2.
            this.taxBox.Text = (n * d / 100).ToString();
        }

        private void lVShow_ItemSelectionChanged(object sender, EventArgs e)
        {
        }

        private void txtTotal_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Releases the components container only on an explicit dispose (disposing is true), then
        /// lets the base form release its own resources last.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

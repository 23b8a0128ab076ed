/*
 * Event handlers for a list of invoices, grouped by the form's docType. ApplyTemplateReplacements
 * builds a localized template string that every add, edit and duplicate dialog receives.
 * UpdateToolbarState turns the toolbar buttons on or off from the current selection, the edition
 * and a lock column. Add, edit, duplicate and delete each check currentAccess first and call
 * LoadList only when something may have changed. OnFactorListKeyDown sends keyboard shortcuts to
 * the same handlers, so a button and its shortcut share one code path.
 */
using System;
using System.Data.Common;
using System.Windows.Forms;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Classes;
using ValdaLor.Forms;
using AssetManager.Setup;
using Persistence;

namespace EasyAsset.Factor
{
    public partial class FactorListForm:LocalForm
    {
        private string ApplyTemplateReplacements()
        {
            // The base string comes from resource key S1047. Each Replace swaps every occurrence
            // of one placeholder, in order. So if the text put in for "_" itself contains "%",
            // that "%" is replaced too in the next step.
            string str = Language.GetString("S1047");
            switch(docType)
            {
                case DocTypes.SellFactor:
                    str = str.Replace("_", Language.GetString("S1134"));
                    str = str.Replace("%", Language.GetString("S1149"));
                    str = str.Replace("@", Language.GetString("S1150"));
                    str = str.Replace("&", Language.GetString("S1151"));
                    break;
                case DocTypes.ReturnFactor:
                    str = str.Replace("_", Language.GetString("S1159"));
                    str = str.Replace("%", Language.GetString("S1165"));
                    str = str.Replace("@", Language.GetString("S1166"));
                    break;
                case DocTypes.BackFactor:
                    str = str.Replace("_", Language.GetString("S1201"));
                    str = str.Replace("%", Language.GetString("S1203"));
                    break;
                // For pre-sales the whole template is rebuilt by ApplyPreSellReplacements. Since
                // docType is still PreSellFactor there, only that method's pre-sale branch runs,
                // filling "_" and "%".
                case DocTypes.PreSellFactor:
                    str = ApplyPreSellReplacements();
                    break;
                // Buy invoices, and any docType not listed here, get the S1047 text with its
                // placeholders left unreplaced.
                case DocTypes.BuyFactor:
                    break;
            }
            return str;
        }

        /// <summary>
        /// Starts again from the S1047 text and switches on docType. Each branch fills fewer
        /// placeholders than the matching branch above, using its own resource keys.
        /// </summary>
        private string ApplyPreSellReplacements()
        {
            string str = Language.GetString("S1047");
            switch(docType)
            {
                case DocTypes.SellFactor:
                    str = str.Replace("_", Language.GetString("S1135"));
                    str = str.Replace("%", Language.GetString("S1154"));
                    break;
                case DocTypes.ReturnFactor:
                    str = str.Replace("_", Language.GetString("S1160"));
                    break;
                case DocTypes.BackFactor:
                    str = str.Replace("_", Language.GetString("S1202"));
                    break;
                case DocTypes.PreSellFactor:
                    str = str.Replace("_", Language.GetString("S1241"));
                    str = str.Replace("%", Language.GetString("S1287"));
                    break;
                case DocTypes.BuyFactor:
                    break;
            }
            return str;
        }

        /// <summary>
        /// Wired as the list's selection-change handler; the sender and event args are not read.
        /// </summary>
        private void UpdateToolbarState(object c, EventArgs e)
        {
            if(FactorListView.SelectedItems.Count > Constants.IntZero)
            {
                // Index of the first column whose header matches one of the two lock texts. It
                // stays -1 when the list has no such column, and then the lock test below is
                // skipped.
                int locked = -1;
                for(int i = 0; i< FactorListView.Columns.Count; i++)
                {
                    if(FactorListView.Columns[i].Text == "قفل" || FactorListView.Columns[i].Text == "قفل شده")
                    {
                        locked = i;
                        break;
                    }
                }
                // With a selection, every button starts enabled, and the later checks only switch
                // some of them back off.
                DeleteButton.Enabled = EditButton.Enabled = markButton.Enabled = pagePrintButton.Enabled = thermalPrintButton.Enabled = true;
                additionalDataButton.Enabled = officialPrintButton.Enabled = reservedActionButton.Enabled = duplicateButton.Enabled = true;
                sendSmsButton.Enabled = deleteSelectedFactorButton.Enabled = postPrintButton.Enabled = emptyActionButton.Enabled = profitReportButton.Enabled = true;
                // In the Factor, Asset and Taxpayer editions and on pre-sales, only the empty
                // action is disabled. The early return also skips the lock test, so locked rows
                // stay editable and deletable there.
                if(AppSettings.SelectedSoftware == Constants.Softwares.Factor || AppSettings.SelectedSoftware == Constants.Softwares.Asset || AppSettings.SelectedSoftware == Constants.Softwares.Taxpayer || docType == DocTypes.PreSellFactor)
                {
                    emptyActionButton.Enabled = false;
                    return;
                }
                // Only the first selected row is checked for the lock flag; a locked invoice's
                // edit, both delete buttons and the empty action button are turned off. The flag
                // counts as set when its text is "1" or "بله".
                if(locked >= 0 && (FactorListView.SelectedItems[0].SubItems[locked].Text == "1" || FactorListView.SelectedItems[0].SubItems[locked].Text == "بله"))
                {
                    DeleteButton.Enabled = EditButton.Enabled = deleteSelectedFactorButton.Enabled = emptyActionButton.Enabled = false;
                    return;
                }
            }
            else
            {
                // With nothing selected, every button that needs a row is disabled, so the button
                // handlers can read SelectedItems[0] without a check.
                DeleteButton.Enabled = EditButton.Enabled = markButton.Enabled = pagePrintButton.Enabled = thermalPrintButton.Enabled = false;
                additionalDataButton.Enabled = officialPrintButton.Enabled = reservedActionButton.Enabled = duplicateButton.Enabled = false;
                sendSmsButton.Enabled = deleteSelectedFactorButton.Enabled = postPrintButton.Enabled = emptyActionButton.Enabled = profitReportButton.Enabled = false;
            }
        }

        private void HandleColumnClick(object c, ColumnClickEventArgs e)
        {
            // The first header click installs the comparer, and later clicks reuse it through
            // UpdateComparer with the new column index. Sort then reorders the items in place.
            if(FactorListView.ListViewItemSorter == null)
                FactorListView.ListViewItemSorter = new ListViewItemComparer(e.Column);
            else
                ((ListViewItemComparer)FactorListView.ListViewItemSorter).UpdateComparer(e.Column);
            FactorListView.Sort();
        }

        private void OnDataRefresh(object c, EventArgs e)
        {
            #region Get Max Record
            // SearchCount caps how many loaded items the filter will handle. For example, with a
            // cap of 500 and 800 items the refresh does nothing, while a cap of 0 means no limit.
            int maxRecords = Utils.DisplayData.SearchCount;
            if(maxRecords > Constants.IntZero && listItems.Count > maxRecords)
                return;
            #endregion
            ApplyFilter();
        }

        private void OnClearSearchClick(object c, EventArgs e)
        {
            // Emptying the box before LoadList means the reload is not narrowed by the old search
            // text.
            SearchBox.Text = "";
            LoadList();
        }

        private void OnAddClick(object c, EventArgs e)
        {
            // HasAccess returns false when the user lacks the Add right, and the handler then
            // stops.
            if(!currentAccess.HasAccess(AccessRules.Add, true))
                return;

            Form frm;
            switch(docType)
            {
                case DocTypes.BuyFactor:
                    // Id 0 is passed with the template. The default branch covers BackFactor and
                    // any other docType.
                    frm = new BuyAddForm(Constants.IntZero, ApplyTemplateReplacements());
                    break;
                case DocTypes.SellFactor:
                    frm = new SellAddForm(Constants.IntZero, ApplyTemplateReplacements());
                    break;
                case DocTypes.ReturnFactor:
                    frm = new ReturnAddForm(Constants.IntZero, ApplyTemplateReplacements());
                    break;
                case DocTypes.PreSellFactor:
                    frm = new PreSellAddForm(Constants.IntZero, ApplyTemplateReplacements());
                    break;
                default:
                    frm = new BackAddForm(Constants.IntZero, ApplyTemplateReplacements());
                    break;
            }
            // The list is reloaded only when the dialog closes with OK; a cancelled dialog leaves
            // it as it was.
            if(frm.ShowDialog() == DialogResult.OK)
                LoadList();
        }

        private void OnEditClick(object c, EventArgs e)
        {
            if(!currentAccess.HasAccess(AccessRules.Edit, true))
                return;

            // The item's Tag holds the invoice id as a boxed int, and only the first selected row
            // is edited. The cast throws if Tag holds another type.
            int factorId = (int)FactorListView.SelectedItems[Constants.IntZero].Tag;

            Form frm;
            switch(docType)
            {
                case DocTypes.BuyFactor:
                    frm = new BuyAddForm(factorId, ApplyTemplateReplacements());
                    break;
                case DocTypes.SellFactor:
                    frm = new SellAddForm(factorId, ApplyTemplateReplacements());
                    break;
                case DocTypes.ReturnFactor:
                    frm = new ReturnAddForm(factorId, ApplyTemplateReplacements());
                    break;
                case DocTypes.PreSellFactor:
                    frm = new PreSellAddForm(factorId, ApplyTemplateReplacements());
                    break;
                default:
                    frm = new BackAddForm(factorId, ApplyTemplateReplacements());
                    break;
            }
            if(frm.ShowDialog() == DialogResult.OK)
                LoadList();
        }

        private void OnDeleteClick(object c, EventArgs e)
        {
            if(!currentAccess.HasAccess(AccessRules.Delete, true))
                return;

            // Nothing is deleted unless the user answers Yes. All selected invoices are then
            // deleted, not just the first one.
            if(MessageBoxFa.Show("آیا مطمئن به حذف فاکتور های انتخاب شده می باشید؟", "پیغام اخطار", MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Information) == MBFDialogResult.Yes)
            {
                // The connection is opened once for the whole loop and closed after the last
                // invoice.
                Utils.OpenConnection();
                for(int i = Constants.IntZero; i < FactorListView.SelectedItems.Count; i++)
                {
                    int id = (int)FactorListView.SelectedItems[i].Tag;
                    // For each invoice, RemoveFactorStock first removes its stock rows; then the
                    // detail rows are deleted before the header row, so detail lines never point
                    // to a header that no longer exists.
                    RemoveFactorStock(id);
                    // Table names are built from DocumentCode. For example, a code of X gives
                    // "XDetails" for lines and "X" for headers, and an id of 12 gives "... where
                    // FactorId = 12".
                    DatabaseHelper.ExecuteCommand("Delete from " + DocumentCode + "Details where FactorId = " + id.ToString());
                    DatabaseHelper.ExecuteCommand("Delete from " + DocumentCode + " where Id = " + id.ToString());
                    #region set Tank
                    // Percent rows exist only outside the Factor edition, and only sell and back
                    // invoices have a percent table.
                    if(AppSettings.SelectedSoftware != Constants.Softwares.Factor)
                    {
                        if(docType == DocTypes.SellFactor)
                            DatabaseHelper.ExecuteCommand("Delete from SellFactorPercent where FactorId = " + id.ToString());
                        else
                        if(docType == DocTypes.BackFactor)
                            DatabaseHelper.ExecuteCommand("Delete from BackFactorPercent where FactorId = " + id.ToString());
                    }
                    #endregion
                }
                DatabaseHelper.Connection.Close();
                // The reload drops the deleted rows from the view, which also clears the
                // selection.
                LoadList();
            }
        }

        private void OnPrintClick(object c, EventArgs e)
        {
            // The second argument picks FactorPrintForm's layout: 1 here for the A4/A5 page,
            // 2 for the thermal slip, 3 for the official layout.
            new FactorPrintForm((int)FactorListView.SelectedItems[0].Tag, Constants.IntOne, docType).ShowDialog();
        }

        private void OnDateRangeChanged(object c, EventArgs e)
        {
            // Index 0 leaves both pickers as they are. Any other index lets Utils.SetDates
            // overwrite the two dates, which start as today and are passed by ref.
            if(dateRangeComboBox.SelectedIndex > Constants.IntZero)
            {
                DateTime? date1 = DateTime.Today;
                DateTime? date2 = DateTime.Today;
                Utils.SetDates(dateRangeComboBox.SelectedIndex, ref date1, ref date2);

                fromDatePicker.Value = date1;
                endDateTimePicker.Value = date2;
            }
        }

        private void OnThermalPrintClick(object c, EventArgs e)
        {
            // Layout 2 is the thermal slip; like the page print, it uses only the first selected
            // row.
            new FactorPrintForm((int)FactorListView.SelectedItems[0].Tag, Constants.IntTwo, docType).ShowDialog();
        }

        private void OnPrintSettingClick(object c, EventArgs e)
        {
            // The settings form opens modally, and the list is not reloaded afterwards.
            new EasyAsset.Setting.PrintSettingForm().ShowDialog();
        }

        private void OnFactorListKeyDown(object c, KeyEventArgs e)
        {
            #region Key down global
            // Like the clear-search button, F5 clears the search text and reloads the list; it
            // does not need a selection.
            if(e.KeyCode == Keys.F5)
            {
                SearchBox.Text = "";
                LoadList();
            }
            else
            if(e.Control && e.KeyCode == Keys.N)
            {
                OnAddClick(c, e);
            }
            else
            if(e.Control && e.KeyCode == Keys.S && printSettingButton.Enabled)
            {
                OnPrintSettingClick(c, e);
            }
            else
            if(e.Control && e.KeyCode == Keys.F)
            {
                SearchBox.Focus();
            }
            #endregion
            // These shortcuts check the selection count, not the Enabled flags set by
            // UpdateToolbarState. Only the conditions written below, such as edition, docType or
            // the profit button's Visible flag, limit them.
            if(FactorListView.SelectedItems.Count > Constants.IntZero)
            {
                if(e.Control && e.KeyCode == Keys.E)
                {
                    OnEditClick(c, e);
                    return;
                }

                if(e.Control && e.KeyCode == Keys.D)
                {
                    OnDeleteClick(c, e);
                    return;
                }

                if(e.Control && e.KeyCode == Keys.P)
                {
                    OnPrintClick(c, e);
                    return;
                }

                if(e.Control && e.KeyCode == Keys.Q)
                {
                    OnThermalPrintClick(c, e);
                    return;
                }

                if(e.Control && e.KeyCode == Keys.R)
                {
                    OnOfficialPrintClick(c, e);
                    return;
                }

                if(e.Control && e.KeyCode == Keys.O)
                {
                    // Additional data is skipped in the Factor and Taxpayer editions, even with a
                    // row selected.
                    if(AppSettings.SelectedSoftware != Constants.Softwares.Factor && AppSettings.SelectedSoftware != Constants.Softwares.Taxpayer)
                        OnAdditionalDataClick(c, e);
                }
                else
                if(e.Control && e.KeyCode == Keys.C)
                {
                    OnDuplicateClick(c, e);
                }
                else
                if(e.Control && e.KeyCode == Keys.M)
                {
                    SendSmsMessages(c, e);
                }
                else
                if(e.Control && e.KeyCode == Keys.T)
                {
                    // On pre-sales, Ctrl+T deletes the selected pre-sale (DeleteSelectedFactor); on
                    // other types it runs the reserved action, and only in the AccountingPlus and
                    // AS editions.
                    if(docType == DocTypes.PreSellFactor)
                    {
                        DeleteSelectedFactor(c, e);
                    }
                    else
                    if(AppSettings.SelectedSoftware == Constants.Softwares.AccountingPlus || AppSettings.SelectedSoftware == Constants.Softwares.AS)
                    {
                        OnReservedAction(c, e);
                    }
                }
                else
                if(e.Control && e.KeyCode == Keys.G)
                {
                    if(docType == DocTypes.SellFactor)
                    {
                        ShowPostPrint(c, e);
                    }
                }
                else
                if(e.Control && e.KeyCode == Keys.V && profitReportButton.Visible)
                {
                    if(docType == DocTypes.SellFactor)
                    {
                        OpenProfitReport(c, e);
                    }
                }
                else
                if(e.Control && e.KeyCode == Keys.Y)
                {
                    // The empty action is not offered on pre-sales, which matches
                    // UpdateToolbarState disabling its button there.
                    if(docType != DocTypes.PreSellFactor)
                    {
                        OnEmptyClick(c, e);
                    }
                }
            }
        }

        private void OnReservedAction(object c, EventArgs e)
        {
        }

        private void OnOfficialPrintClick(object c, EventArgs e)
        {
            // Layout 3 opens the official print for the first selected row.
            new FactorPrintForm((int)FactorListView.SelectedItems[0].Tag, 3, docType).ShowDialog();
        }

        private void OnDuplicateClick(object c, EventArgs e)
        {
            // Duplicating checks the Add right, not the Edit right. Apart from that, it builds the
            // same dialog as OnEditClick, using the selected invoice's id and the same template.
            if(!currentAccess.HasAccess(AccessRules.Add, true))
                return;

            int factorId = (int)FactorListView.SelectedItems[0].Tag;

            Form frm;
            switch(docType)
            {
                case DocTypes.BuyFactor:
                    frm = new BuyAddForm(factorId, ApplyTemplateReplacements());
                    break;
                case DocTypes.SellFactor:
                    frm = new SellAddForm(factorId, ApplyTemplateReplacements());
                    break;
                case DocTypes.ReturnFactor:
                    frm = new ReturnAddForm(factorId, ApplyTemplateReplacements());
                    break;
                case DocTypes.PreSellFactor:
                    frm = new PreSellAddForm(factorId, ApplyTemplateReplacements());
                    break;
                default:
                    frm = new BackAddForm(factorId, ApplyTemplateReplacements());
                    break;
            }
            // As with add and edit, the list is reloaded only after an OK result.
            if(frm.ShowDialog() == DialogResult.OK)
                LoadList();
        }
    }
}

/*
 * Event handlers for a report form that switches between a list mode and three grouped modes,
 * fills filter combos from database tables or the in-memory factorRecords, exports the rendered
 * report, and saves or restores which columns are shown. ReportTypeBox.SelectedIndex is the shared
 * switch: index 0 routes column work to listColumnsChecklist and settings keyed by the form's
 * Text, and any other index routes it to groupedColumnsChecklist and settings keyed by
 * alternateFormName. The Asc flags are flipped by buttons and read back when the list layout is
 * saved. Database lookups open the shared DatabaseHelper connection through Utils.OpenConnection,
 * read rows into ComboItem or FactorRecord entries, then close the reader and the connection.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ValdaLor;
using ValdaLor.Forms;
using System.Data.OleDb;
using ValdaLor.Code;
using ValdaLor.Classes;
using ValdaLor.Controls;
using Persistence;

namespace EasyAsset.Report
{
    public partial class AllFactorReportForm : LocalForm
    {
        #region Evs

        /// <summary>
        /// Writes the column headers in cols and the rows in ReportRows, both filled when the
        /// report runs, to the chosen file.
        /// </summary>
        private void ExportExcelClick(object sender, EventArgs e)
        {
            // Excel export needs both rendered output and cols headers. PDF export below checks
            // only the rendered page, because it prints the browser's content directly.
            if (reportBrowser.DocumentText == "" || cols.Count == 0)
            {
                MessageBoxFa.Show("گزارش هنوز اجرا نشده است", "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }

            // Cancelling the save dialog writes nothing.
            if (exportSaveDialog.ShowDialog() == DialogResult.OK)
            {
                Utils.ExportExcel(exportSaveDialog.FileName, cols, ReportRows);
            }          
        }

        /// <summary>
        /// Picks the column checklist and filter state for the report mode, then refills the
        /// product and description combos from factorRecords. Mode 1 takes every record, mode 2
        /// only records with Order above 0, and mode 3 only records with Order equal to 0. For
        /// example, with records whose Order values are 0, 3 and 5, mode 2 lists two products and
        /// mode 3 lists one.
        /// </summary>
        private void OnModeChanged(object sender, EventArgs e)
        {     
            // Mode 0 uses listColumnsChecklist, and the other modes use groupedColumnsChecklist.
            if (ReportTypeBox.SelectedIndex == 0)
            {
                listColumnsGroup.Visible = listColumnsChecklist.Visible = true;
                groupedColumnsGroup.Visible = groupedColumnsChecklist.Visible = false;

                FilterByBox.Enabled = ProductFilterBox.Enabled = false;
                DescriptionFilterBox.Enabled = KeywordTextBox.Enabled = false;

                personLabel.Enabled = PersonBox.Enabled = false;
                documentLabel.Enabled = PersonDocumentBox.Enabled = false;
                return;
            }

            listColumnsGroup.Visible = listColumnsChecklist.Visible = false;
            groupedColumnsGroup.Visible = groupedColumnsChecklist.Visible = true;

            FilterByBox.Enabled = ProductFilterBox.Enabled = true;
            DescriptionFilterBox.Enabled = KeywordTextBox.Enabled = true;

            personLabel.Enabled = PersonBox.Enabled = true;
            documentLabel.Enabled = PersonDocumentBox.Enabled = true;

            // Clearing first stops items from piling up each time the mode changes.
            ProductFilterBox.Items.Clear();
            DescriptionFilterBox.Items.Clear();

            if (ReportTypeBox.SelectedIndex == 1)
            {
                // The "همه" placeholder sits at index 0, so index 0 in these combos means no
                // filter.
                ProductFilterBox.Items.Add("همه");
                DescriptionFilterBox.Items.Add("همه");

                foreach (FactorRecord p in factorRecords)
                {
                    ProductFilterBox.Items.Add(p);

                    // Only records with a non-empty Note go into DescriptionFilterBox, so its
                    // indexes do not line up with ProductFilterBox. Read the ComboItem Value (the
                    // record Id) rather than matching positions.
                    if (p.Note != "")
                    {
                        ComboItem h = new ComboItem();
                        h.Text = p.Note;
                        h.Value = p.Id;

                        DescriptionFilterBox.Items.Add(h);
                    }
                }
            }
            else if (ReportTypeBox.SelectedIndex == 2)
            {
                ProductFilterBox.Items.Add("همه");
                DescriptionFilterBox.Items.Add("همه");

                foreach (FactorRecord p in factorRecords)
                {
                    if (p.Order > 0)
                    {
                        ProductFilterBox.Items.Add(p);

                        if (p.Note != "")
                        {
                            ComboItem h = new ComboItem();
                            h.Text = p.Note;
                            h.Value = p.Id;

                            DescriptionFilterBox.Items.Add(h);
                        }
                    }
                }
            }
            else if (ReportTypeBox.SelectedIndex == 3)
            {
                // Mode 3 turns the person and document filters off again after the shared block
                // above turned them on. Keep this after that block or they stay enabled.
                personLabel.Enabled = PersonBox.Enabled = false;
                documentLabel.Enabled = PersonDocumentBox.Enabled = false;

                ProductFilterBox.Items.Add("همه");
                DescriptionFilterBox.Items.Add("همه");

                foreach (FactorRecord p in factorRecords)
                {
                    if (p.Order == 0)
                    {
                        ProductFilterBox.Items.Add(p);

                        if (p.Note != "")
                        {
                            ComboItem h = new ComboItem();
                            h.Text = p.Note;
                            h.Value = p.Id;

                            DescriptionFilterBox.Items.Add(h);
                        }
                    }
                }
            }

            // Setting index 0 needs the placeholder added in the branch above, and each of modes 1
            // to 3 adds it. Mode 0 returns before this point.
            ProductFilterBox.SelectedIndex = 0;
            DescriptionFilterBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Exports whatever the browser shows, so no cols check is needed here.
        /// </summary>
        private void ExportPdfClick(object sender, EventArgs e)
        {
            if (reportBrowser.DocumentText == "")
            {
                MessageBoxFa.Show("گزارش هنوز اجرا نشده است", "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }

            Utils.ExportPdf(this.reportBrowser);
        }

        /// <summary>
        /// Index 0 leaves the date pickers as the user set them. Any other index lets
        /// Utils.SetDates overwrite both dates, which start as today.
        /// </summary>
        private void OnPeriodChanged(object sender, EventArgs e)
        {
            if (periodCombo.SelectedIndex > 0)
            {
                DateTime? Bdate = DateTime.Today, Edate = DateTime.Today;

                Utils.SetDates(periodCombo.SelectedIndex, ref Bdate, ref Edate);

                StartDatePicker.Value = Bdate;
                EndDatePicker.Value = Edate;
            }
        }

        /// <summary>
        /// Maps docType to a fixed key string. A docType not listed here returns an empty string.
        /// </summary>
        string GetFactorTitle()
        {
            string FactorTitle = "";

            switch (docType)
            {
                case DocTypes.BuyFactor:
                    FactorTitle = "FactorReportBuy";
                    break;
                case DocTypes.SellFactor:
                    FactorTitle = "FactorReportSell";
                    break;
                case DocTypes.ReturnFactor:
                    FactorTitle = "FactorReportRturn";
                    break;
                case DocTypes.BackFactor:
                    FactorTitle = "FactorReportBack";
                    break;
                case DocTypes.PreSellFactor:
                    FactorTitle = "FactorReportPreSell";
                    break;
                case DocTypes.Factor:
                    FactorTitle = "FactorReport";
                    break;
            }

            return FactorTitle;
        }

        /// <summary>
        /// Gives the label for the weekly report of each docType, or an empty string for any other
        /// type.
        /// </summary>
        string GetWeeklyName()
        {
            string WeeklyName = "";

            switch (docType)
            {
                case DocTypes.BuyFactor:
                    WeeklyName = "هفتگی خرید";
                    break;
                case DocTypes.SellFactor:
                    WeeklyName = "هفتگی فروش";
                    break;
                case DocTypes.ReturnFactor:
                    WeeklyName = "هفتگی مرجوع خرید";
                    break;
                case DocTypes.BackFactor:
                    WeeklyName = "هفتگی مرجوع فروش";
                    break;
                case DocTypes.PreSellFactor:
                    WeeklyName = "هفتگی پیش فاکتور";
                    break;
                case DocTypes.Factor:
                    WeeklyName = "هفتگی";
                    break;
            }

            return WeeklyName;
        }

        /// <summary>
        /// Gives the form name string for each docType, or an empty string for any other type.
        /// </summary>
        string GetFactorSuffix()
        {
            string FactorSuffix = "";

            switch (docType)
            {
                case DocTypes.BuyFactor:
                    FactorSuffix = "AllBuyFactorForm";
                    break;
                case DocTypes.SellFactor:
                    FactorSuffix = "AllSellFactorWithChargeForm";
                    break;
                case DocTypes.ReturnFactor:
                    FactorSuffix = "AllBuyeReturnForm";
                    break;
                case DocTypes.BackFactor:
                    FactorSuffix = "AllSelleReturnForm";
                    break;
                case DocTypes.PreSellFactor:
                    FactorSuffix = "AllPreSellFactorForm";
                    break;
                case DocTypes.Factor:
                    FactorSuffix = "AllFactorForm";
                    break;
            }

            return FactorSuffix;
        }

        /// <summary>
        /// Looks up each docType's group name in Strings.StringTable using an integer key built
        /// from a constant expression. A docType not listed leaves the result empty.
        /// </summary>
        string GetFactorGroupName()
        {
            string GroupName = "";

            switch (docType)
            {
                case DocTypes.BuyFactor:
                    GroupName = Strings.StringTable.DecodeString(-1351549043 ^ -1351244397);
                    break;
                case DocTypes.SellFactor:
                    GroupName = Strings.StringTable.DecodeString(unchecked(-545646621 - 1229049632) ^ -1774376155);
                    break;
                case DocTypes.ReturnFactor:
                    GroupName = Strings.StringTable.DecodeString(1792294601 >> 1 ^ 896495936);
                    break;
                case DocTypes.BackFactor:
                    GroupName = Strings.StringTable.DecodeString(-2005005037 << 6 ^ 528891014);
                    break;
                case DocTypes.PreSellFactor:
                    GroupName = Strings.StringTable.DecodeString(1085373796 << 3 ^ 93219096);
                    break;
                case DocTypes.Factor:
                    GroupName = Strings.StringTable.DecodeString(unchecked(110300923 - -662660890) ^ 773323421);
                    break;
            }

            return GroupName;
        }

        /// <summary>
        /// Collapses and hides the left panel together, or restores both, and swaps the button
        /// arrow to show which way the next click goes.
        /// </summary>
        private void OnTogglePanelClick(object sender, EventArgs e)
        {
            if (mainSplitter.Panel1Collapsed)
            {
                mainSplitter.Panel1Collapsed = false;
                mainSplitter.Panel1.Show();
                togglePanelButton.Image = global::EasyAsset.Properties.Resources.Right_1_16;
            }
            else
            {
                mainSplitter.Panel1Collapsed = true;
                mainSplitter.Panel1.Hide();
                togglePanelButton.Image = global::EasyAsset.Properties.Resources.Left_1_16;
            }
        }

        /// <summary>
        /// Resets the document combo to its "همه" placeholder before anything else, so it is never
        /// left with another person's documents. PersonBox index 0, or no selection at all, counts
        /// as no person.
        /// </summary>
        private void LoadPersonDocuments(object sender, EventArgs e)
        {
            PersonDocumentBox.Items.Clear();
            PersonDocumentBox.Items.Add("همه");
            PersonDocumentBox.SelectedIndex = 0;

            if (PersonBox.SelectedIndex <= 0)
                return;

            ComboItem Per = (ComboItem)PersonBox.SelectedItem;
            Utils.OpenConnection();

            // Reads the FloorDoc rows whose PersonSerNo_FK matches the selected person's Value.
            OleDbDataReader Dr = new OleDbCommand(@"SELECT * FROM [FloorDoc] WHERE [PersonSerNo_FK]=" + Per.Value.ToString(), DatabaseHelper.Connection).ExecuteReader();

            while (Dr.Read())
            {
                ComboItem P = new ComboItem();
                P.Text = Dr["DocNumber"].ToString();
                // The cast needs SerialNo to come back as an int.
                P.Value = (int)Dr["SerialNo"];

                PersonDocumentBox.Items.Add(P);
            }

            // The reader is closed before the shared connection is closed.
            Dr.Close();
            DatabaseHelper.Connection.Close();
        }

        /// <summary>
        /// Shows exactly one filter input. Index 0 shows the product combo, 1 shows the description
        /// combo, and any other index shows the keyword box.
        /// </summary>
        private void OnFilterModeChanged(object sender, EventArgs e)
        {
            if (FilterByBox.SelectedIndex == 0)
            {
                ProductFilterBox.Visible = true;
                DescriptionFilterBox.Visible = KeywordTextBox.Visible = false;
            }
            else if (FilterByBox.SelectedIndex == 1)
            {
                DescriptionFilterBox.Visible = true;
                ProductFilterBox.Visible = KeywordTextBox.Visible = false;
            }
            else
            {
                KeywordTextBox.Visible = true;
                ProductFilterBox.Visible = DescriptionFilterBox.Visible = false;
            }
        }

        /// <summary>
        /// Refills PartyBox from the Persons table, sorted by name, with "همه" at index 0. Two
        /// optional condition fragments are appended to the query: one on [P4] when
        /// PersonSeparation is 2, and one on [BondType] from the selected group's Id.
        /// </summary>
        private void LoadPartnerOptions(object sender, EventArgs e)
        {
            string w = "";

            if (ValdaLor.Code.Utils.DisplayData.PersonSeparation == 2)
            {
                w = " AND [P4] =True ";
            }

            string s = "";

            if (PartyGroupBox.SelectedIndex > 0)
            {
                // If the selected group item is not a FactorRecord, the cast fails, the empty
                // catch swallows it, and no group condition is added.
                try
                {
                    FactorRecord Rec = (FactorRecord)PartyGroupBox.SelectedItem;

                    s = " AND [BondType]=" + Rec.Id.ToString();
                }
                catch { }
            }

            PartyBox.Items.Clear();
            PartyBox.Items.Add("همه");

            Utils.OpenConnection();
            OleDbDataReader Dr = new OleDbCommand("SELECT * FROM [Persons]" + s + w + " ORDER BY [Name]", DatabaseHelper.Connection).ExecuteReader();
            while (Dr.Read())
            {
                FactorRecord Per;
                Per = new FactorRecord();
                Per.Id = (int)Dr["SerialNo"];
                Per.Title = Dr["Name"].ToString();

                // When ShowMobile is 2 and the person has a mobile number, the entry reads "Name -
                // Mobil". Otherwise only the name is shown.
                if (ValdaLor.Code.Utils.DisplayData.ShowMobile == 2 && Dr["Mobil"].ToString() != "")
                {
                    Per.Title += " - " + Dr["Mobil"].ToString();
                }

                PartyBox.Items.Add(Per);
            }
            Dr.Close();
            DatabaseHelper.Connection.Close();

            // Index 0 is the placeholder, so the party filter starts as "all".
            PartyBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Keyboard shortcuts: Ctrl+R runs the report, Ctrl+P prints, Ctrl+Q opens print preview,
        /// Ctrl+X exports to Excel and Ctrl+T exports to PDF. Each returns after its action, so one
        /// key press triggers at most one action.
        /// </summary>
        void OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.R)
            {
                OnRunReport(sender, e);
                return;
            }

            if (e.Control && e.KeyCode == Keys.P)
            {
                reportBrowser.ShowPrintDialog();
                return;
            }

            if (e.Control && e.KeyCode == Keys.Q)
            {
                reportBrowser.ShowPrintPreviewDialog();
                return;
            }

            if (e.Control && e.KeyCode == Keys.X)
            {
                ExportExcelClick(sender, e);
                return;
            }

            if (e.Control && e.KeyCode == Keys.T)
            {
                ExportPdfClick(sender, e);
                return;
            }
        }

        /// <summary>
        /// Checks every item in the checklist for the current mode, using the same index-0 split as
        /// OnModeChanged.
        /// </summary>
        private void CheckAllItems(object sender, EventArgs e)
        {
            if (ReportTypeBox.SelectedIndex == 0)
            {
                for (int i = 0; i < listColumnsChecklist.Items.Count; i++)
                {
                    listColumnsChecklist.SetItemChecked(i, true);
                }
            }
            else
            {
                for (int i = 0; i < groupedColumnsChecklist.Items.Count; i++)
                {
                    groupedColumnsChecklist.SetItemChecked(i, true);
                }
            }
        }

        /// <summary>
        /// Unchecks every item in the checklist that matches the current mode.
        /// </summary>
        private void UncheckAllItems(object sender, EventArgs e)
        {
            if (ReportTypeBox.SelectedIndex == 0)
            {
                for (int i = 0; i < listColumnsChecklist.Items.Count; i++)
                {
                    listColumnsChecklist.SetItemChecked(i, false);
                }
            }
            else
            {
                for (int i = 0; i < groupedColumnsChecklist.Items.Count; i++)
                {
                    groupedColumnsChecklist.SetItemChecked(i, false);
                }
            }
        }

        /// <summary>
        /// Saved CustomShow entries list the hidden columns. Every item is checked first, and then
        /// each column named in the saved list is unchecked.
        /// </summary>
        private void ApplyCustomShow(object sender, EventArgs e)
        {
            if (ReportTypeBox.SelectedIndex == 0)
            {
                List<CustomShow> Custom = CustomShow.GetList(this.Text);

                for (int i = 0; i < listColumnsChecklist.Items.Count; i++)
                {
                    listColumnsChecklist.SetItemChecked(i, true);
                }

                foreach (CustomShow C in Custom)
                {
                    // A saved name that is no longer in the checklist gives -1 and is skipped.
                    int Index = listColumnsChecklist.Items.IndexOf(C.ColumnNameFa);

                    if (Index >= 0)
                    {
                        listColumnsChecklist.SetItemChecked(Index, false);
                    }
                }
            }
            else
            {
                // The grouped modes read settings saved under alternateFormName, matching the key
                // that OnSaveSortClick uses when saving them.
                List<CustomShow> Custom = CustomShow.GetList(alternateFormName);

                for (int i = 0; i < groupedColumnsChecklist.Items.Count; i++)
                {
                    groupedColumnsChecklist.SetItemChecked(i, true);
                }

                foreach (CustomShow C in Custom)
                {
                    int Index = groupedColumnsChecklist.Items.IndexOf(C.ColumnNameFa);

                    if (Index >= 0)
                    {
                        groupedColumnsChecklist.SetItemChecked(Index, false);
                    }
                }
            }
        }

        /// <summary>
        /// Both tool strips follow topToolStrip's visibility, and the arrow image shows which way
        /// the next click moves them.
        /// </summary>
        private void ToggleToolbar(object sender, EventArgs e)
        {
            if (topToolStrip.Visible)
            {
                topToolStrip.Visible = filterToolStrip.Visible = false;
                toolbarToggleButton.Image = global::EasyAsset.Properties.Resources.down_1_16;
            }
            else
            {
                topToolStrip.Visible = filterToolStrip.Visible = true;
                toolbarToggleButton.Image = global::EasyAsset.Properties.Resources.up_1_16;
            }
        }

        /// <summary>
        /// Each click flips the direction. Asc1 and Asc2 are stored as the sort directions when the
        /// list layout is saved.
        /// </summary>
        private void OnLevel1AscClick(object sender, EventArgs e)
        {
            Asc1 = !Asc1;
        }

        private void OnLevel2AscClick(object sender, EventArgs e)
        {
            Asc2 = !Asc2;
        }

        private void OnLevel1DetailAscClick(object sender, EventArgs e)
        {
            Asc1Detail = !Asc1Detail;
        }

        private void OnLevel2DetailAscClick(object sender, EventArgs e)
        {
            Asc2Detail = !Asc2Detail;
        }

        /// <summary>
        /// Index 0 saves the list layout under the form's Text. Any other mode saves the grouped
        /// layout under alternateFormName.
        /// </summary>
        private void OnSaveSortClick(object sender, EventArgs e)
        {
            if (ReportTypeBox.SelectedIndex == 0)
            {
                SaveListLayout();
            }
            else
            {
                SaveGroupedLayout(alternateFormName);
            }
        }
        #endregion Evs

        #region Methods

        /// <summary>
        /// Saves the sort levels and the hidden columns for list mode, both keyed by the form's
        /// Text.
        /// </summary>
        private void SaveListLayout()
        {
            CustomSort Sort=  CustomSort.Get(base.Text);

            CustomSort Cs = new CustomSort(0, base.Text)
            {
                Level1Name      = sortLevel1Combo.Text,
                Level1Asc       = Asc1,
                Level2Name      = sortLevel2Combo.Text,
                Level2Asc       = Asc2,
                UseCustomShow =true
            };

            // This is an insert-or-update. With no saved row, Insert returns the new ID. Otherwise
            // the existing ID is copied so that Update targets the same row.
            if (Sort == null)
            {
                Cs.ID=CustomSort.Insert(Cs);
            }
            else
            {
                Cs.ID= Sort.ID ;
                CustomSort.Update(Cs);
            }

            List<CustomShow> CList = new List<CustomShow>();

            // Only unchecked columns are stored. For example, a checklist of five items with two
            // unchecked saves two CustomShow entries, and ApplyCustomShow later reads that list
            // back.
            for ( int i=0;i<listColumnsChecklist.Items.Count;i++)
            {
                if (!listColumnsChecklist.GetItemChecked(i))
                {
                    // The cast needs every checklist item to be a string.
                    CustomShow C = new CustomShow() { FormName = this.Text, ColumnNameFa = (string)listColumnsChecklist.Items[i] };
                    CList.Add(C);
                }
            }

            CustomShow.InsertGroup(this.Text, CList);

            MessageBoxFa.Show("تنظیمات با موفقیت انجام شد", "", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);   
        }


        #endregion Methods
    }
}

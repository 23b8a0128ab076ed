/*
 * Sets up a list window for one document type, chosen by the DocTypes value passed to the
 * constructor. The constructor sets the caption, icons, a few column headers, the access tag base
 * and which buttons show, based on that type and the user's access tags. OnLoadForm then sets
 * filter defaults and drops columns by software edition and by saved per-form column settings, and
 * calls LoadList once the columns are final. BuildSortExpression turns the saved two-level sort
 * into an ORDER BY clause. Both kinds of saved settings are looked up by the form caption, so the
 * caption set in the constructor decides which settings apply.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

using ValdaLor;
using ValdaLor.Code;
using ValdaLor.Forms;

using EasyAsset.Properties;

using AssetManager.Setup;
using Persistence;

using System.Data.Common;
using ValdaLor.Classes;
using Constants = ValdaLor.Classes.Constants;
using MessageBox = System.Windows.Forms.MessageBox;
using String = System.String;

namespace EasyAsset.Factor
{
    public partial class FactorListForm : LocalForm
    {
        List<ListViewItem> listItems = new List<ListViewItem>();
        
        /// <summary>
        /// Access rights read from the tag DocumentCode with List appended, assigned at the end of
        /// the constructor.
        /// </summary>
        private UserAccess currentAccess;
        /// <summary>
        /// Non-empty header texts in column order, gathered in OnLoadForm after the tax word is
        /// replaced and before saved settings remove columns, so an index here need not match a
        /// FactorListView column index.
        /// </summary>
        private List<string> columnTitles = new List<string>();
        /// <summary>
        /// Defaults to Factor, but the constructor overwrites it with its argument; it then steers
        /// captions, buttons and column removal here and in OnLoadForm.
        /// </summary>
        private DocTypes docType = DocTypes.Factor;
        /// <summary>
        /// Base of the access tags. Each case of the constructor's switch sets it, and a type the
        /// switch does not handle keeps this initial value, so currentAccess is then read from that
        /// value with List appended.
        /// </summary>
        string DocumentCode = "sldksd";
        
        private double TotalAmount;
        
        private List<SMSMessage> smsMessages = new List<SMSMessage>();

        private IContainer components;
        private ColumnHeader titleColumn;
        private StatusStrip statusBar;
        private ToolStripStatusLabel statusLabel;
        private ToolStripStatusLabel CountLabel;
        private ColumnHeader amountColumn;
        private ColumnHeader dateColumn;
        private ToolStripTextBox SearchBox;
        private ToolStrip searchFilterStrip;
        private ToolStripLabel searchLabel;
        private ToolStripButton clearSearchButton;
        private ColumnHeader numberColumn;
        private ColumnHeader typeColumn;
        private ToolStrip actionStrip;
        private ToolStripButton newButton;
        private ToolStripButton EditButton;
        private ToolStripButton DeleteButton;
        private ListView FactorListView;
        private ToolStripButton pagePrintButton;
        private ColumnHeader customerColumn;
        private ColumnHeader totalColumn;
        private ColumnHeader statusColumn;
        private ToolStripLabel filterLabel;
        private ToolStripLabel sortLabel;
        private ToolStripLabel periodLabel;
        private ToolStripComboBox dateRangeComboBox;
        private ColumnHeader balanceColumn;
        private ColumnHeader noteColumn;
        private ToolStripButton thermalPrintButton;
        private ToolStripEasyDateTime fromDatePicker;
        private ToolStripEasyDateTime endDateTimePicker;
        private ToolStripButton printSettingButton;
        private ColumnHeader descriptionColumn;
        private ToolStripButton reservedActionButton;
        private ToolStripButton officialPrintButton;
        private ToolStripStatusLabel totalLabel;
        private ToolStripStatusLabel SummaryLabel;
        private ToolStripButton duplicateButton;
        private ToolStripButton sendSmsButton;
        private ToolStripButton additionalDataButton;
        private ToolStripButton deleteSelectedFactorButton;
        private ToolStripButton applySearchButton;
        private ToolStripLabel dateLabel;
        private ToolStripButton postPrintButton;
        private ToolStripButton toggleActionStripButton;
        private ToolStripButton autoSizeColumnsButton;
        private ToolStripButton emptyActionButton;
        private ToolStripButton profitReportButton;
        private ColumnHeader quantityColumn;
        private ColumnHeader priceColumn;
        private ColumnHeader discountColumn;
        private ImageList iconList;
        private ColumnHeader codeColumn;
        private ToolStripButton markButton;
        private ToolStripComboBox sendStatusComboBox;
        private ToolStripButton columnSettingsButton;

        /// <summary>
        /// Column indices 3 and 13 used here refer to the designer's column layout, before
        /// OnLoadForm removes any column. Changing a caption set here makes saved column and sort
        /// settings stored under the old caption stop applying.
        /// </summary>
        public FactorListForm(DocTypes fm)
        {
            InitializeComponent();
            ControlTools.SetFormFont(this);
            // With toolbar image size 1, the action strip gets its small images, and each case
            // below likewise swaps in the Down_16 image for its download-style button.
            if (Utils.DisplayData.ToolbarImageSize == 1)
            {
                ControlTools.SetToolStripImage(actionStrip);
            }

            docType = fm;
            switch (docType)
            {
                case DocTypes.BuyFactor:
                    Text = "خرید کالا و خدمات";
                    // A chained assignment, so all three properties receive false: postPrintButton
                    // is hidden and disabled, while emptyActionButton is only disabled here.
                    postPrintButton.Enabled = emptyActionButton.Enabled = postPrintButton.Visible = false;
                    deleteSelectedFactorButton.Enabled = deleteSelectedFactorButton.Visible = false;
                    profitReportButton.Enabled = profitReportButton.Visible = false;
                    DocumentCode = "frmBuy";
                    FactorListView.Columns[3].Text = " پرداختی";
                    FactorListView.Columns[13].Text = "افزایش موجودی";

                    Icon = Resources.down_48;
                    reservedActionButton.Image = Resources.FolderDown_48;
                    if (Utils.DisplayData.ToolbarImageSize == 1)
                    {
                        reservedActionButton.Image = Resources.Down_16;
                    }
                    // Without View access to the document itself, the emptyActionButton is hidden.
                    // Without Add access on the matching Insert tag, the reservedActionButton is
                    // hidden.
                    if (!UserAccess.GetFromTag("frmBuy").HasAccess(AccessRules.View))
                    {
                        emptyActionButton.Visible = emptyActionButton.Enabled = false;
                    }
                    if (!UserAccess.GetFromTag("frmBuyInsert").HasAccess(AccessRules.Add))
                    {
                        reservedActionButton.Visible = reservedActionButton.Enabled = false;
                    }
                    break;
                // Unlike the other cases, selling keeps postPrintButton and profitReportButton and
                // renames no column.
                case DocTypes.SellFactor:
                    Text = "فروش کالا و خدمات";
                    deleteSelectedFactorButton.Enabled = deleteSelectedFactorButton.Visible = false;
                    DocumentCode = "frmSell";
                    Icon = Resources.up_48;
                    emptyActionButton.Image = Resources.FolderDown_48;
                    if (Utils.DisplayData.ToolbarImageSize == 1)
                    {
                        emptyActionButton.Image = Resources.Down_16;
                    }
                    if (!UserAccess.GetFromTag("frmSell").HasAccess(AccessRules.View))
                    {
                        emptyActionButton.Visible = emptyActionButton.Enabled = false;
                    }
                    if (!UserAccess.GetFromTag("frmSellInsert").HasAccess(AccessRules.Add))
                    {
                        reservedActionButton.Visible = reservedActionButton.Enabled = false;
                    }
                    break;
                // Returns rename only column 3, and column 13 keeps its designer header.
                case DocTypes.ReturnFactor:
                    Text = "دریافت برگشت از فروش";
                    postPrintButton.Enabled = emptyActionButton.Enabled = postPrintButton.Visible = false;
                    deleteSelectedFactorButton.Enabled = deleteSelectedFactorButton.Visible = false;
                    profitReportButton.Enabled = profitReportButton.Visible = false;
                    DocumentCode = "frmRBuy";
                    FactorListView.Columns[3].Text = " می بایست دریافت شود";
                    
                    Icon = Resources.up_48;
                    emptyActionButton.Image = Resources.FolderDown_48;
                    if (Utils.DisplayData.ToolbarImageSize == 1)
                    {
                        emptyActionButton.Image = Resources.Down_16;
                    }
                    if (!UserAccess.GetFromTag("frmRBuy").HasAccess(AccessRules.View))
                    {
                        emptyActionButton.Visible = emptyActionButton.Enabled = false;
                    }
                    if (!UserAccess.GetFromTag("frmRBuyInsert").HasAccess(AccessRules.Add))
                    {
                        reservedActionButton.Visible = reservedActionButton.Enabled = false;
                    }
                    break;
                case DocTypes.BackFactor:
                    Text = "پرداخت مرجوعی از فروش";
                    postPrintButton.Enabled = emptyActionButton.Enabled = postPrintButton.Visible = false;
                    deleteSelectedFactorButton.Enabled = deleteSelectedFactorButton.Visible = false;
                    profitReportButton.Enabled = profitReportButton.Visible = false;
                    DocumentCode = "frmRSell";
                    FactorListView.Columns[13].Text = "کاهش موجودی";

                    Icon = Resources.down_48;
                    reservedActionButton.Image = Resources.FolderDown_48;
                    if (Utils.DisplayData.ToolbarImageSize == 1)
                    {
                        reservedActionButton.Image = Resources.Down_16;
                    }
                    if (!UserAccess.GetFromTag("frmRSell").HasAccess(AccessRules.View))
                    {
                        emptyActionButton.Visible = emptyActionButton.Enabled = false;
                    }
                    if (!UserAccess.GetFromTag("frmRSellInsert").HasAccess(AccessRules.Add))
                    {
                        reservedActionButton.Visible = reservedActionButton.Enabled = false;
                    }
                    break;
                // Pro forma invoices hide reservedActionButton with no access check and rename no
                // column; OnLoadForm also removes columns 13 and 14 for this type.
                case DocTypes.PreSellFactor:
                    Text = "پیش فاکتور فروش";
                    reservedActionButton.Visible = reservedActionButton.Enabled = false;
                    postPrintButton.Enabled = emptyActionButton.Enabled = postPrintButton.Visible = false;
                    additionalDataButton.Enabled = additionalDataButton.Visible = false;
                    profitReportButton.Enabled = profitReportButton.Visible = false;
                    emptyActionButton.Enabled = emptyActionButton.Visible = false;
                    DocumentCode = "frmPreSell";
                    Icon = Resources.Up_Orange_48;
                    
                    break;
            }
            // For each handled type the tag is the document code plus List, for example
            // frmSellList for SellFactor.
            currentAccess = UserAccess.GetFromTag(DocumentCode + "List");

            if (docType == DocTypes.PreSellFactor)
            {
                currentAccess = UserAccess.GetFromTag("frmPreSellList");
            }

            // These checks run after the switch, so they can hide a button a case left visible but
            // never show one a case hid.
            if (!UserAccess.GetFromTag("frmReport_GetEmzaPrg").HasAccess(AccessRules.View))
            {
                printSettingButton.Visible = printSettingButton.Enabled = false;
            }

            if (!UserAccess.GetFromTag("frmReport_SMSAmoozeshgah").HasAccess(AccessRules.View))
            {
                profitReportButton.Visible = profitReportButton.Enabled = false;
            }
        }
        
        /// <summary>
        /// Runs the load-time setup in a fixed order: filter defaults, edition-based column
        /// removal, tax-word substitution, removal of columns hidden by saved settings, and finally
        /// LoadList, so the list is filled only after its columns are final.
        /// </summary>
        void OnLoadForm(object c, EventArgs e)
        {
            iconList.Images.Add("star", Resources.star);

            // Both combo boxes start on their first entry, and the date filter spans the seven
            // days before today through today.
            sendStatusComboBox.SelectedIndex = 0;
            dateRangeComboBox.SelectedIndex = 0;

            fromDatePicker.Value = DateTime.Today.AddDays(-7);
            endDateTimePicker.Value = DateTime.Today;

            // DateLanguage 1 switches both pickers off the Persian format, and any other value
            // leaves their designer setting.
            if (Utils.DisplayData.DateLanguage == 1)
            {
                fromDatePicker.UsePersianFormat = endDateTimePicker.UsePersianFormat = false;
            }
            
            Utils.EditListViewCurrency(ref FactorListView);

            // Pro forma invoices, and every edition other than these two, lose column 14 and the
            // reservedActionButton.
            if (docType == DocTypes.PreSellFactor ||
                AppSettings.SelectedSoftware != Constants.Softwares.AccountingPlus &&
                AppSettings.SelectedSoftware != Constants.Softwares.AS
                )
            {
                // Column 14 must go before column 13 below, because removing 13 first would shift
                // the former column 14 down to index 13. The list view needs at least 15 columns
                // here, or RemoveAt throws ArgumentOutOfRangeException.
                FactorListView.Columns.RemoveAt(14);
                reservedActionButton.Visible = reservedActionButton.Enabled = false;
            }

            // For a pro forma invoice both this condition and the one above hold, so columns 14
            // and 13 are both removed.
            if (docType == DocTypes.PreSellFactor ||
                AppSettings.SelectedSoftware == Constants.Softwares.Factor ||
                AppSettings.SelectedSoftware == Constants.Softwares.Asset ||
                AppSettings.SelectedSoftware == Constants.Softwares.Taxpayer)
            {
                FactorListView.Columns.RemoveAt(13);
                additionalDataButton.Visible = additionalDataButton.Enabled = false;
                emptyActionButton.Visible = emptyActionButton.Enabled = false;
            }

            // The Taxpayer edition also hides the profit report button, on top of the removal
            // above.
            if (AppSettings.SelectedSoftware == Constants.Softwares.Taxpayer)
            {
                profitReportButton.Enabled = profitReportButton.Visible = false;
            }

            // Empty headers are skipped, so columnTitles can be shorter than the column list; if
            // column 0 has an empty header, columnTitles[0] holds column 1's title.
            for (int i = 0; i < FactorListView.Columns.Count; i++)
            {
                if (FactorListView.Columns[i].Text != "")
                {
                    // Every occurrence of the fixed word in a header is replaced with the
                    // configured tax text from Utils.DisplayData.
                    FactorListView.Columns[i].Text = FactorListView.Columns[i].Text.Replace("مالیات", Utils.DisplayData.TaxText);
                    columnTitles.Add(FactorListView.Columns[i].Text);
                }
            }

            // The connection is opened only to read the saved column settings for this caption and
            // is closed right after.
            Utils.OpenConnection();

            List<CustomShow> he = CustomShow.GetList(Text);
            DatabaseHelper.Connection.Close();

            // Walks from the last column down to index 1, so column 0 is never removed and each
            // removal shifts only columns already checked. Example: with saved indices 2 and 5,
            // index 5 goes first, then 2; walking upward would remove 2 first and move the old
            // column 5 to index 4. Saved indices match positions after the edition-based removals
            // above.
            for (int columnIndex = FactorListView.Columns.Count - 1; columnIndex >= 1; columnIndex--)
            {
                if (he.FindIndex(ve =>
                                 {
                                     return ve.ColumnIndex == columnIndex;
                                 }
                               ) >= 0
                )
                {
                    FactorListView.Columns.RemoveAt(columnIndex);
                }
            }

            LoadList();
        }
        
        /// <summary>
        /// Returns an empty string when neither sort level maps to a field; otherwise the clause
        /// starts with a space. Each level is first cut at its dash, then mapped to a field name.
        /// </summary>
        string BuildSortExpression()
        {
            CustomSort cs = ValdaLor.Classes.CustomSort.Get(Text);
            string cs1 = cs.Level1Name;
            string cs2 = cs.Level2Name;

            // A dash after the first character cuts the name before the character that precedes
            // the dash. Example: in "Amount -x" the dash is at 7, and Substring(0, 6) gives
            // "Amount". A dash at index 0 is ignored, and a dash at index 1 leaves an empty name,
            // which then goes to MapSortTextToField.
            int tr = cs1.IndexOf("-");
            if (tr > 0)
            {
                cs1 = cs1.Substring(0, tr - 1);
            }
            tr = cs2.IndexOf("-");
            if (tr > 0)
            {
                cs2 = cs2.Substring(0, tr - 1);
            }

            // MapSortTextToField turns the display text into a field name. An empty result means
            // that level is skipped.
            cs1 = MapSortTextToField(cs1);
            cs2 = MapSortTextToField(cs2);

            if (cs1 == "" && cs2 == "")
            {
                return "";
            }

            // Example: level 1 Date descending with level 2 Number ascending gives " ORDER BY Date
            // DESC  , Number", with two spaces before the comma. Level 2 alone descending gives "
            // ORDER BY Number DESC".
            string order = " ORDER BY ";
            if (cs1 != "")
            {
                order += cs1;
                if (cs.Level1Asc == false)
                {
                    order += " DESC ";
                }
            }

            // The separator is added only when both levels are present, so a single level never
            // leaves a dangling comma.
            if (cs1 != "" && cs2 != "")
            {
                order += " , ";
            }

            if (cs2 != "")
            {
                order += cs2;
                if (cs.Level2Asc == false)
                {
                    order += " DESC";
                }
            }

            return order;
        }
    }
}

/*
 * Builds an HTML printout of one invoice-type document, shows it in an embedded web browser, and
 * offers print, preview, page setup and PDF export on it. The constructor fixes the
 * per-document-type table and field names and a form width for each print type. PrintMethod reads
 * detail rows and header data over the shared OleDb connection and turns them into per-line values
 * and totals. It hands column titles, row values, a label list and a value list to an
 * InvoiceTextBuilder method picked by print type and display settings. InfoColumnSize must run at
 * the start of every build because it recreates the four lists that the rest of PrintMethod fills
 * by position. The HTML is rebuilt on every paper-size selection change, and the constructor
 * triggers the first build by setting that selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using Controls = ValdaLor.Controls;
using Utils = ValdaLor.Code.Utils;
using StringTable = Strings.StringTable;

namespace EasyAsset.Factor
{
    /// <summary>
    /// Print preview window for a single document, chosen by DocID, PrintTypeID and DocType; its
    /// DocumentText is produced entirely by PrintMethod.
    /// </summary>
    public class FactorPrintForm : ValdaLor.Forms.LocalForm
    {
        #region Set Variable
        /// <summary>
        /// Column titles, recreated on each build; index 2 may be overwritten in PrintMethod for
        /// sell and pre-sell documents.
        /// </summary>
        private System.Collections.Generic.List<string> ColNames;
        /// <summary>
        /// One string array per detail line, in print order, each as long as ColNames.
        /// </summary>
        private System.Collections.Generic.List<string[]> ColValues;
        /// <summary>
        /// Labels for the summary area; entries 2, 4 and 5 are relabelled for print type 3, and
        /// balance labels may be appended at the end.
        /// </summary>
        private System.Collections.Generic.List<string> ColSellerNames;
        /// <summary>
        /// Summary values appended in a fixed order, which is the order the builder receives them
        /// in.
        /// </summary>
        private System.Collections.Generic.List<string> ColExternals;
        private int DocID;
        /// <summary>
        /// Print layout selector: 1 and 3 use the paper-size combo, 2 hides it; PrintMethod only
        /// produces output for 1, 2 and 3.
        /// </summary>
        private int PrintTypeID;
        private ValdaLor.Code.DocTypes DocType;
        /// <summary>
        /// Used both as the detail table name in queries and as the prefix for header column names
        /// such as DocDate, Comment and PriceAmount.
        /// </summary>
        private string DetailTableName;
        /// <summary>
        /// Starts as a field name, but PrintMethod overwrites it with the heading text passed as
        /// the builder's first argument for print types 1 and 2.
        /// </summary>
        private string DetailStoreFieldName;
        /// <summary>
        /// Passed as the builder's first argument for print type 3 in place of
        /// DetailStoreFieldName.
        /// </summary>
        private string SellerField;
        private string DocDetailRollField;
        private string ExternalField;
        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStripButton previewButton;
        private System.Windows.Forms.WebBrowser webBrowser;
        private System.Windows.Forms.ToolStripButton printButton;
        private System.Windows.Forms.ToolStripButton pageSetupButton;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripComboBox paperSizeComboBox;
        private System.Windows.Forms.ToolStripButton pdfButton;

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="id"></param>
        /// <param name="type"></param>
        /// <param name="fm"></param>
        public FactorPrintForm(int id, int type , ValdaLor.Code.DocTypes fm)
        {
            // Placeholder only; it is replaced by fm once the controls have been created.
            DocType = ValdaLor.Code.DocTypes.Factor;

            // Defaults, so that a document type the switch below does not match still has a detail
            // table and empty field names.
            DetailTableName = "DocDetail";
            DetailStoreFieldName = "";
            SellerField = "";
            DocDetailRollField = "";
            ExternalField = "";

            // Must come before the resizing and combo selection below, because those touch
            // controls created here.
            InitializeComponent();

            ValdaLor.Classes.ControlTools.SetFormFont(this);

            DocID = id;
            PrintTypeID = type;
            DocType = fm;
            #region PrintTypes
            // Integer scaling that multiplies before dividing, so type 2 narrows the form, e.g. a
            // width of 750 becomes 750*36/75 = 360. It also hides the paper-size combo, since the
            // type 2 path in PrintMethod ignores the A4 flag.
            if (type == 2)
            {
                this.Size = new Size(this.Size.Width * 36 / 75, this.Size.Height);
                paperSizeComboBox.Visible = false;
                pdfButton.Text = "قبض";
            }
            else if (type == 3)
            {
                // Type 3 widens the form instead, e.g. 750*90/75 = 900; type 1 keeps the designer
                // size.
                this.Size = new Size(this.Size.Width * 90 / 75, this.Size.Height);
            }
            #endregion
            #region Documents
            // Sets the window title and the table and field names for each document type;
            // PreSellFactor leaves the roll and external fields at their empty defaults.
            switch (DocType)
            {
                case ValdaLor.Code.DocTypes.BuyFactor:
                    this.Text = "چاپ فاکتور خرید";
                    DetailTableName = "BuyFactorDetail";
                    DetailStoreFieldName = "StoreID";
                    SellerField = "SellerName";
                    DocDetailRollField = "DocDetailRoll";
                    ExternalField = StringTable.DecodeString(~-637625197 ^ 637871544);
                    break;
                case ValdaLor.Code.DocTypes.SellFactor:
                    this.Text = "چاپ فاکتور فروش";
                    DetailTableName = "DocDetail";
                    DetailStoreFieldName = "DetailStoreID";
                    SellerField = "SellerName";
                    DocDetailRollField = "DocDetailRoll";
                    ExternalField = "External";
                    break;
                case ValdaLor.Code.DocTypes.ReturnFactor:
                    this.Text = "چاپ فاکتور برگشت از فروش";
                    DetailTableName = "ReturnFactorDetail";
                    DetailStoreFieldName = "StoreID";
                    SellerField = "SellerName";
                    DocDetailRollField = "DocDetailRoll";
                    ExternalField = StringTable.DecodeString(unchecked(-(1149491805)) ^ -1149738137);
                    break;
                case ValdaLor.Code.DocTypes.BackFactor:
                    this.Text = "چاپ فاکتور برگشت از خرید";
                    DetailTableName = "BackFactorDetail";
                    DetailStoreFieldName = "StoreID";
                    SellerField = "SellerName";
                    DocDetailRollField = "DocDetailRoll";
                    ExternalField = StringTable.DecodeString(unchecked(727012082 + 441164427) ^ 1168421801);
                    break;
                case ValdaLor.Code.DocTypes.PreSellFactor:
                    this.Text = "چاپ پیش فاکتور فروش";
                    DetailTableName = "DocDetail";
                    DetailStoreFieldName = "DetailStoreID";
                    SellerField = "SellerName";
                    break;
            }
            #endregion
            #region Selection Last Papersize
            // Restores the stored paper size: setting 1 selects index 1 (A4 off in PrintMethod)
            // and setting 2 selects index 0. Changing SelectedIndex raises SelectedIndexChanged,
            // so this renders the document right away; any other setting leaves the combo
            // unselected and the browser empty until the user picks a size.
            if (ValdaLor.Code.Utils.DisplayData.PaperSize == 1)
            {
                this.paperSizeComboBox.SelectedIndex = 1;
            }
            else if (ValdaLor.Code.Utils.DisplayData.PaperSize == 2)
            {
                this.paperSizeComboBox.SelectedIndex = 0;
            }
            #endregion
        }
        #endregion

        #region Other Methods

        #region Events
        /// <summary>
        /// The key handler is attached on Load, so the shortcuts below work only once the form is
        /// shown.
        /// </summary>
        private void FactorPrintForm_Load(object c, EventArgs e)
        {
            this.webBrowser.PreviewKeyDown += new PreviewKeyDownEventHandler(WebBrowser_PreviewKeyDown);
        }

        /// <summary>
        /// Escape closes the form; Ctrl+P, Ctrl+Q and Ctrl+T mirror the print, preview and PDF
        /// toolbar buttons.
        /// </summary>
        private void WebBrowser_PreviewKeyDown(object c, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            else
            {
                if (e.Control && e.KeyCode == Keys.P)
                {
                    webBrowser.ShowPrintDialog();
                }
                else if (e.Control && e.KeyCode == Keys.Q)
                {
                    webBrowser.ShowPrintPreviewDialog();
                }
                else if (e.Control && e.KeyCode == Keys.T)
                {
                    // PreviewKeyDownEventArgs derives from EventArgs, so the button's Click
                    // handler can be reused directly.
                    PdfButton_Click(c, e);
                }
            }
        }

        private void PrintButton_Click(object c, EventArgs e)
        {
            webBrowser.ShowPrintDialog();
        }

        private void PreviewButton_Click(object c, EventArgs e)
        {
            webBrowser.ShowPrintPreviewDialog();
        }

        private void PageSetupButton_Click(object c, EventArgs e)
        {
            webBrowser.ShowPageSetupDialog();
        }

        private void PaperSizeComboBox_SelectedIndexChanged(object c, EventArgs e)
        {
            // Each selection change rebuilds the whole document, including every database query,
            // rather than only reformatting it.
            webBrowser.DocumentText = PrintMethod();
        }

        private void PdfButton_Click(object c, EventArgs e)
        {
            // An empty DocumentText means nothing has been rendered yet, for example when no paper
            // size was restored or PrintMethod returned an empty string; the user then gets an
            // error message instead of an export.
            if (webBrowser.DocumentText != "")
            {
                Utils.ExportPdf(webBrowser);
            }
            else
            {
                ValdaLor.Controls.MessageBoxFa.Show("ابتدا دکمه نمایش را بزنید", "خطا", ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Error);//Error
            }
        }
        #endregion

        /// <summary>
        /// سازنده کد برای چاپ
        /// </summary>
        /// <returns></returns>
        public string PrintMethod()
        {
            #region Set Variable
            // LoobyageType summarises the External values of sell and pre-sell rows through
            // GetPrintType: 0 means no row was seen, 1 means all are non-empty, 2 means all are
            // empty, and 3 means they are mixed. It later chooses the heading text and column
            // title.
            int LoobyageType = 0;
            // Only index 1 turns A4 off, so an unselected combo (index -1) renders as A4.
            bool A4 = true;
            if (paperSizeComboBox.SelectedIndex == 1)
            {
                A4 = false;
            }

            // Recreates all four lists; without it each rebuild would append a second set of rows
            // and summary values to the previous one.
            InfoColumnSize();

            List<PrintLine> lstTmpPrint = new System.Collections.Generic.List<EasyAsset.Factor.FactorPrintForm.PrintLine>();

            // TotalMablagh ends up holding a sum of quantities, not money, and it is reset to zero
            // when the lines use differing Category values.
            double Forosh;
            double TotalMablagh;
            double TotalTakhfif;
            double TotalEzafat;

            Forosh = 0;
            TotalMablagh = 0;

            TotalTakhfif = 0;
            TotalEzafat = 0;
            #endregion

            #region GetDataFactor

            // The connection opened here is shared by every reader in this method and its helpers,
            // and it is closed only after the last header read.
            ValdaLor.Code.Utils.OpenConnection();
            OleDbDataReader dtData;
            dtData = new OleDbCommand(BuildDetailQuery(), Persistence.DatabaseHelper.Connection).ExecuteReader();

            while (dtData.Read())
            {
                PrintLine temp = new PrintLine();
                // ItemID is parsed with int.Parse, so a null or non-numeric value throws instead
                // of defaulting.
                temp.RowId = int.Parse(dtData["ItemID"].ToString());

                // Return documents take the party code from WareCode; all other types use
                // DetailCode.
                if (DocType == ValdaLor.Code.DocTypes.ReturnFactor)
                {
                    temp.Party = dtData["WareCode"].ToString();
                }
                else
                {
                    temp.Party = dtData["DetailCode"].ToString();
                }

                // The field names do not match the columns: Reference gets ItemCode and Date gets
                // ItemName; BuildItemName receives them in Party, Date, Reference, Description,
                // Unit order.
                temp.Reference = dtData["ItemCode"].ToString();
                temp.Date = dtData["ItemName"].ToString();
                temp.Description = dtData["ItemModel"].ToString().Trim();
                temp.Unit = dtData["ItemMark"].ToString().Trim();
                temp.ProductTitle = InvoiceFigures.ItemNameBuilder.BuildItemName(temp.Party, temp.Date, temp.Reference, temp.Description, temp.Unit);

                temp.Category = dtData["Comment"].ToString();
                // double.Parse follows the current culture, and an empty database value throws
                // here.
                temp.Quantity = double.Parse(dtData["ItemQuantity"].ToString());
                temp.UnitPrice = double.Parse(dtData["ItemSellPrice"].ToString());
                temp.PaidAmount = double.Parse(dtData["Takhfif"].ToString());
                temp.Debt = double.Parse(dtData["Ezafat"].ToString());
                // Worked example: Quantity 3, UnitPrice 1000, Takhfif 300, Ezafat 90 give
                // TotalPrice 3000, RemainingPaid 2700, TotalWithDebt 2790, PaidPercent 10 and
                // DebtPercent 90*100/2700 ≈ 3.33.
                temp.TotalPrice = temp.Quantity * temp.UnitPrice;
                temp.RemainingPaid = temp.TotalPrice - temp.PaidAmount;
                temp.TotalWithDebt = temp.TotalPrice - temp.PaidAmount + temp.Debt;
                // This is double division, so a zero TotalPrice or RemainingPaid yields NaN or
                // infinity rather than an exception; the percentages are only printed when
                // ShowPercent is 2 and the amount is positive.
                temp.PaidPercent = temp.PaidAmount * 100 / temp.TotalPrice;
                temp.DebtPercent = temp.Debt * 100 / temp.RemainingPaid;

                temp.UnitCost = 0;
                temp.ProfitPerUnit = 0;

                // UnitCost and ProfitPerUnit stay 0 for zero or negative quantities; in the
                // example, UnitCost = 300/3 = 100 and ProfitPerUnit = 1000 - 100 = 900.
                if (temp.Quantity > 0)
                {
                    temp.UnitCost = temp.PaidAmount / temp.Quantity;
                    temp.ProfitPerUnit = temp.UnitPrice - temp.UnitCost;
                }

                temp.PaidPercentText = "";
                temp.DebtPercentText = "";
                // With ShowPercent 2, positive amounts get a suffix such as " % 10" appended to
                // their printed column; otherwise the suffix stays empty.
                if (ValdaLor.Code.Utils.DisplayData.ShowPercent == 2)
                {
                    if (temp.PaidAmount > 0)
                    {
                        temp.PaidPercentText = " % " + ValdaLor.Code.Utils.ToNumberString(temp.PaidPercent, false);
                    }

                    if (temp.Debt > 0)
                    {
                        temp.DebtPercentText = " % " + ValdaLor.Code.Utils.ToNumberString(temp.DebtPercent, false);
                    }
                }
                lstTmpPrint.Add(temp);

                // Only sell and pre-sell rows feed LoobyageType, so for all other document types
                // it stays 0.
                if (DocType == ValdaLor.Code.DocTypes.SellFactor || DocType == ValdaLor.Code.DocTypes.PreSellFactor)
                {
                    string External = dtData["External"].ToString();
                    LoobyageType = GetPrintType(LoobyageType, External);
                }
            }
            // Closed before any other command runs on the same connection.
            dtData.Close();

            #endregion

            #region Mandeh Be Hesab Moshtari And SafeDaryafti

            // The balance is fetched only for sell documents and only when the selected software
            // is none of Factor, Asset or Taxpayer; otherwise Forosh stays 0.
            Forosh = 0;
            if (AssetManager.Setup.AppSettings.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Factor && AssetManager.Setup.AppSettings.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Asset && AssetManager.Setup.AppSettings.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Taxpayer && DocType == ValdaLor.Code.DocTypes.SellFactor)
            {
                Forosh = GetRemainingBalance();
            }

            #endregion

            #region Factor Sample

            // The detail-account text is added only for sell and back documents with TpUID 2, and
            // never when the selected software is Factor or Asset.
            string TafsiliText = "";
            if (AssetManager.Setup.AppSettings.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Factor && AssetManager.Setup.AppSettings.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Asset)
            {
                if (DocType == ValdaLor.Code.DocTypes.SellFactor || DocType == ValdaLor.Code.DocTypes.BackFactor)
                {
                    if (ValdaLor.Code.Utils.DisplayData.TpUID == 2)
                    {
                        TafsiliText = GetTafsiliText();
                    }
                }
            }

            OleDbDataReader dataReader;

            // Header query for this DocID; the single Read assumes the row exists, because without
            // it the field reads below throw. The reader stays open until after GetReceiptClause.
            dataReader = new OleDbCommand(StringTable.DecodeString(-160822471 ^ -160919369) + DetailTableName + StringTable.DecodeString(1492175623 + -1634997742 ^ -142725447) + DetailTableName + StringTable.DecodeString(76456819 >> 5 ^ 2549837) + DetailTableName + StringTable.DecodeString(-192258647 ^ -192364481) + DetailTableName + StringTable.DecodeString(-(-1547328372) ^ 1547224708) + DocID, Persistence.DatabaseHelper.Connection).ExecuteReader();
            dataReader.Read();

            string CompInfo = dataReader["Comp_Name"].ToString();

            // When an English company name exists it is placed first, as "English / local".
            if (dataReader["Comp_ENG_Name"].ToString() != "")
            {
                CompInfo = dataReader["Comp_ENG_Name"].ToString() + " / " + CompInfo;
            }

            // A5 slip layout unless print type 2 asks for the thermal one; this only affects the
            // party block in htmldetail.
            ValdaLor.Code.PrintTypes SlipType = ValdaLor.Code.PrintTypes.A5;
            if (PrintTypeID == 2) SlipType = ValdaLor.Code.PrintTypes.Thermal;

            // htmldetail is used only for print types other than 3, which list the company fields
            // separately instead.
            string htmldetail = ReceiptPrinting.ReceiptPrinter.FormatPartyLine(CompInfo, dataReader["Comp_Address"].ToString(), dataReader["Comp_PhonNums"].ToString(), dataReader["Comp_Notes"].ToString(), SlipType);

            // Per-column sums over all lines: SendPrice sums TotalPrice, OverFlowPrice sums
            // PaidAmount, OverFlowAddPrice sums RemainingPaid and OverFlowTakhfifPrice sums Debt.
            double SendPrice = 0;
            double OverFlowPrice = 0;
            double OverFlowAddPrice = 0;
            double OverFlowTakhfifPrice = 0;

            double TotalRials = 0;
            string TotalTomans = "";

            // ALLTomn stays true only if every line has the same Category as the first line, e.g.
            // "kg","kg" keeps the quantity total while "kg","pcs" zeroes it.
            bool ALLTomn = true;
            bool firsttmn = true;
            string tmpTmn = "";
            for (int i = 0; i < lstTmpPrint.Count; i++)
            {
                // Indices 0–12 are written, so ColNames needs at least 13 entries; InfoColumnSize
                // adds exactly 13 for print types 1, 2 and 3.
                string[] dtColValue = new string[ColNames.Count];

                // Column 0 is the 1-based line number and column 1 is the ItemID.
                dtColValue[0] = (i + 1).ToString();
                dtColValue[1] = lstTmpPrint[i].RowId.ToString();
                dtColValue[2] = lstTmpPrint[i].ProductTitle;
                dtColValue[3] = ValdaLor.Code.Utils.ToNumberString(lstTmpPrint[i].Quantity, false);
                dtColValue[4] = lstTmpPrint[i].Category;
                dtColValue[5] = ValdaLor.Code.Utils.ToNumberString(lstTmpPrint[i].UnitPrice, true);
                // UnitCost reuses the PaidAmount percentage suffix, just as column 9 does.
                dtColValue[6] = ValdaLor.Code.Utils.ToNumberString(lstTmpPrint[i].UnitCost, true) + lstTmpPrint[i].PaidPercentText;
                dtColValue[7] = ValdaLor.Code.Utils.ToNumberString(lstTmpPrint[i].ProfitPerUnit, true);
                dtColValue[8] = ValdaLor.Code.Utils.ToNumberString(lstTmpPrint[i].TotalPrice, true);
                dtColValue[9] = ValdaLor.Code.Utils.ToNumberString(lstTmpPrint[i].PaidAmount, true) + lstTmpPrint[i].PaidPercentText;
                dtColValue[10] = ValdaLor.Code.Utils.ToNumberString(lstTmpPrint[i].RemainingPaid, true);
                dtColValue[11] = ValdaLor.Code.Utils.ToNumberString(lstTmpPrint[i].Debt, true) + lstTmpPrint[i].DebtPercentText;
                dtColValue[12] = ValdaLor.Code.Utils.ToNumberString(lstTmpPrint[i].TotalWithDebt, true);

                TotalMablagh = TotalMablagh + lstTmpPrint[i].Quantity;
                SendPrice = SendPrice + lstTmpPrint[i].TotalPrice;
                OverFlowPrice = OverFlowPrice + lstTmpPrint[i].PaidAmount;
                OverFlowAddPrice = OverFlowAddPrice + lstTmpPrint[i].RemainingPaid;
                OverFlowTakhfifPrice = OverFlowTakhfifPrice + lstTmpPrint[i].Debt;
                // TotalRials is the sum of the lines' TotalWithDebt, e.g. 2790 for the single
                // example line above.
                TotalRials = TotalRials + lstTmpPrint[i].TotalWithDebt;

                if (firsttmn)
                {
                    tmpTmn = lstTmpPrint[i].Category;
                    firsttmn = false;
                }
                if (tmpTmn != lstTmpPrint[i].Category)
                {
                    ALLTomn = false;
                }

                // Copies dtColValue one-to-one into a fresh array; a always equals nCol.
                int a = 0;
                string[] strValue = new string[ColNames.Count];
                for (int nCol = 0; nCol < ColNames.Count; nCol++)
                {
                    strValue[a] = dtColValue[nCol];
                    a++;
                }
                ColValues.Add(strValue);
            }

            // A mixed-unit document prints a zero quantity total instead of adding unlike units.
            if (!ALLTomn)
            {
                TotalMablagh = 0;
            }

            // Document-level amounts come from the header row; NetPrice = DocPrice + TotalTakhfif
            // - TotalEzafat, e.g. 2790 + 300 - 90 = 3000.
            TotalTakhfif = double.Parse(dataReader[DetailTableName + "Extra"].ToString());
            TotalEzafat = double.Parse(dataReader[DetailTableName + "Adition"].ToString());
            double DocPrice = double.Parse(dataReader[DetailTableName + StringTable.DecodeString(unchecked(-281949869 - -130952267) ^ -151164010)].ToString());
            double NetPrice = DocPrice + TotalTakhfif - TotalEzafat;

            string strTakhfifaksarzirfactor = "";
            string strEzafataksarzirfactor = "";
            if (ValdaLor.Code.Utils.DisplayData.ShowPercent == 2)
            {
                double TotalS_Takhfifr = 0;
                if (TotalTakhfif != 0)
                {
                    // Percent of NetPrice, e.g. 300*100/3000 = 10; it is skipped when TotalTakhfif
                    // is zero.
                    TotalS_Takhfifr = TotalTakhfif * 100 / NetPrice;
                    strTakhfifaksarzirfactor = " % " + ValdaLor.Code.Utils.ToNumberString(TotalS_Takhfifr, false) + " ";
                }

                double TotalS_Ezafatr = 0;
                if (TotalEzafat != 0)
                {
                    // This percentage is taken against the amount after the discount, e.g.
                    // 90*100/(3000-300) ≈ 3.33.
                    TotalS_Ezafatr = TotalEzafat * 100 / (NetPrice - TotalTakhfif);
                    strEzafataksarzirfactor = " % " + ValdaLor.Code.Utils.ToNumberString(TotalS_Ezafatr, false) + " ";
                }
            }

            // TotalTomans holds PriceAmount as formatted by FormatMoneyAmount; the currency name
            // is appended later.
            TotalTomans = PersianCalendarUtils.PersianDateConverter.FormatMoneyAmount(double.Parse(dataReader[DetailTableName + "PriceAmount"].ToString()));
            // The first two summary values are a header field and the document date, parsed with
            // DateTime.Parse under the current culture and formatted by FormatDisplayDate.
            ColExternals.Add(dataReader[DetailTableName + StringTable.DecodeString(unchecked(699668087 + -581247348) ^ 117852595)].ToString());
            ColExternals.Add(PersianCalendarUtils.PersianDateConverter.FormatDisplayDate(DateTime.Parse(dataReader[DetailTableName + "DocDate"].ToString())));
            // Print type 3 lists the company and buyer fields one by one, and relabels summary
            // labels 2, 4 and 5 depending on whether a header field holds "-"; the type 3 label
            // list has 22 entries, so those indices exist.
            if (PrintTypeID == 3)
            {
                ColExternals.Add(CompInfo);
                ColExternals.Add(dataReader["Comp_Address"].ToString());
                ColExternals.Add(dataReader["Comp_PhonNums"].ToString());
                ColExternals.Add(dataReader["Comp_Notes"].ToString());
                ColExternals.Add(dataReader[StringTable.DecodeString(819603054 << 1 ^ 1639382482)].ToString());
                ColExternals.Add(dataReader["Buyer_Info"].ToString());
                ColExternals.Add(dataReader[StringTable.DecodeString(-1690723218 ^ -1690620728)].ToString());
                if (dataReader[StringTable.DecodeString(-281949869 - -130952267 ^ -151173746)].ToString() == "-")
                {
                    ColSellerNames[2] = "قابل پرداخت";
                    ColSellerNames[4] = "مبلغ ";
                    ColSellerNames[5] = StringTable.DecodeString(1106517094 ^ 1106665630);
                }
                else
                {
                    ColSellerNames[2] = "فروشنده";
                    ColSellerNames[4] = "مبلغ سند ";
                    ColSellerNames[5] = StringTable.DecodeString(-1284915298 << 1 ^ 1725088108);
                }
            }
            else
            {
                ColExternals.Add(htmldetail);
            }
            // Fixed tail order: line total, discount, addition, document price, money text with
            // currency, comment, quantity total, then the per-column sums and the detail-account
            // text.
            ColExternals.Add(ValdaLor.Code.Utils.ToNumberString(TotalRials, true));
            ColExternals.Add(ValdaLor.Code.Utils.ToNumberString(TotalTakhfif, true) + strTakhfifaksarzirfactor);
            ColExternals.Add(ValdaLor.Code.Utils.ToNumberString(TotalEzafat, true) + strEzafataksarzirfactor);
            ColExternals.Add(ValdaLor.Code.Utils.ToNumberString(DocPrice, true));
            ColExternals.Add(TotalTomans + " / " + ValdaLor.Controls.CurrencyLabel.Currency);
            ColExternals.Add(dataReader[DetailTableName + "Comment"].ToString());
            ColExternals.Add(ValdaLor.Code.Utils.ToNumberString(TotalMablagh, false));
            ColExternals.Add(ValdaLor.Code.Utils.ToNumberString(SendPrice, true));
            ColExternals.Add(ValdaLor.Code.Utils.ToNumberString(OverFlowPrice, true));
            // Line-level discounts plus the document-level discount, e.g. 300 + 50 = 350.
            ColExternals.Add(ValdaLor.Code.Utils.ToNumberString(OverFlowPrice + TotalTakhfif, true));
            ColExternals.Add(ValdaLor.Code.Utils.ToNumberString(OverFlowAddPrice, true));
            ColExternals.Add(ValdaLor.Code.Utils.ToNumberString(OverFlowTakhfifPrice, true));
            ColExternals.Add(TafsiliText);

            #endregion

            #region Mandeh Bedehkarish Balabahare Ezafat

            // Asset is not excluded here, but Forosh is 0 for it because the balance lookup above
            // excluded it, so neither branch below runs.
            if (AssetManager.Setup.AppSettings.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Factor && AssetManager.Setup.AppSettings.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Taxpayer && DocType == ValdaLor.Code.DocTypes.SellFactor)
            {
                // The cast truncates toward zero, so a balance of -0.7 counts as zero and adds
                // nothing. A negative balance is printed as its absolute value under a debtor
                // label.
                if ((long)Forosh < 0)
                {
                    if (ValdaLor.Code.Utils.DisplayData.FactorDebtor == 2)
                    {
                        ColSellerNames.Add("مانده بدهکارشما به فروشگاه " + ValdaLor.Controls.CurrencyLabel.Currency + " ");
                        ColExternals.Add(ValdaLor.Code.Utils.ToNumberString(Forosh * -1, true));
                    }
                    // Adds the balance written out by FormatMoneyAmount; the thermal layout gets
                    // an empty label so the label and value lists grow together.
                    if (ValdaLor.Code.Utils.DisplayData.FactorDebtorLetter == 2)
                    {
                        string strMandehfarsii = PersianCalendarUtils.PersianDateConverter.FormatMoneyAmount(Forosh * -1);
                        if (PrintTypeID == 2)
                        {
                            ColSellerNames.Add("");
                        }
                        else
                        {
                            ColSellerNames.Add(StringTable.DecodeString(-1213667299 ^ -1213669489));
                        }
                        ColExternals.Add(strMandehfarsii + " " + ValdaLor.Controls.CurrencyLabel.Currency);
                    }
                }
                else if ((long)Forosh > 0)
                {
                    if (ValdaLor.Code.Utils.DisplayData.FactorDebtor == 2)
                    {
                        ColSellerNames.Add("مانده به حساب شما " + ValdaLor.Controls.CurrencyLabel.Currency + " ");
                        ColExternals.Add(ValdaLor.Code.Utils.ToNumberString(Forosh, true));
                    }
                    if (ValdaLor.Code.Utils.DisplayData.FactorDebtorLetter == 2)
                    {
                        string strForoshMandehfarsii = PersianCalendarUtils.PersianDateConverter.FormatMoneyAmount(Forosh);
                        if (PrintTypeID == 2)
                        {
                            ColSellerNames.Add("");
                        }
                        else
                        {
                            ColSellerNames.Add(StringTable.DecodeString(1914569522 ^ 1914582208));
                        }
                        ColExternals.Add(strForoshMandehfarsii + " " + ValdaLor.Controls.CurrencyLabel.Currency);
                    }
                }
            }
            #endregion

            string strExternalRoll = "";
            // Pre-sell documents never get a receipt clause. DocPrice is passed in
            // GetReceiptClause's OverFlowPrice parameter.
            if (DocType != ValdaLor.Code.DocTypes.PreSellFactor)
            {
                #region ExternalLicense
                if (ValdaLor.Code.Utils.DisplayData.FactorFinance == 2 || ValdaLor.Code.Utils.DisplayData.FactorFinanceDebtor == 2 || ValdaLor.Code.Utils.DisplayData.PreDebtor == 2)
                {
                    strExternalRoll = GetReceiptClause(A4, DocPrice, Forosh);
                }
                #endregion
            }
            // Closes the header reader first, then the shared connection, since no further queries
            // follow.
            dataReader.Close();
            Persistence.DatabaseHelper.Connection.Close();

            if (PrintTypeID != 3)
            {
                // For print types 1 and 2 on sell or pre-sell documents, DetailStoreFieldName
                // becomes the heading text, and column title 2 is replaced by a string chosen by
                // LoobyageType. LoobyageType values 0 and 3 keep the first pair.
                if (DocType == ValdaLor.Code.DocTypes.SellFactor || DocType == ValdaLor.Code.DocTypes.PreSellFactor)
                {
                    DetailStoreFieldName = "چاپ شده";
                    string TDetailStoreFieldName = "2020";
                    string TStorePicName = "23456";
                    if (LoobyageType == 1)
                    {
                        DetailStoreFieldName = "چاپ نشده";
                        TDetailStoreFieldName = "500598";
                        TStorePicName = "123456";
                    }
                    else if (LoobyageType == 2)
                    {
                        DetailStoreFieldName = "چاپ شده (بی توجه به پارامتر فاکتور)";
                        TDetailStoreFieldName = "908765";
                        TStorePicName = "23456888";
                    }

                    // The thermal layout takes the second string of the pair; the other layouts
                    // take the first.
                    if (PrintTypeID == 2)
                    {
                        ColNames[2] = TStorePicName;
                    }
                    else
                    {
                        ColNames[2] = TDetailStoreFieldName;
                    }

                    // Pre-sell headings get a prefix in front of the chosen text.
                    if (DocType == ValdaLor.Code.DocTypes.PreSellFactor)
                    {
                        DetailStoreFieldName = "پیش فاکتور فروش" + DetailStoreFieldName;
                    }
                }
            }
            // Type 1 picks its template setting by paper size: FactorA4 when A4, otherwise
            // FactorA5. Values 5–7 use BuildFactorText and all other values use BuildReceipt, so
            // type 1 always returns something.
            if (PrintTypeID == 1)
            {
                if (A4)
                {
                    // Both A4 branches return, so the FactorA5 check below runs only for A5.
                    if (ValdaLor.Code.Utils.DisplayData.FactorA4 == 5 || ValdaLor.Code.Utils.DisplayData.FactorA4 == 6 || ValdaLor.Code.Utils.DisplayData.FactorA4 == 7)
                    {
                        return InvoicePrinting.InvoiceTextBuilder.BuildFactorText(DetailStoreFieldName, ColNames, ColValues, A4, ColSellerNames, ColExternals, strExternalRoll);
                    }
                    else
                    {
                       return InvoicePrinting.InvoiceTextBuilder.BuildReceipt(DetailStoreFieldName, ColNames, ColValues, A4, ColSellerNames, ColExternals, strExternalRoll);
                    }
                }

                if (ValdaLor.Code.Utils.DisplayData.FactorA5 == 5 || ValdaLor.Code.Utils.DisplayData.FactorA5 == 6 || ValdaLor.Code.Utils.DisplayData.FactorA5 == 7)
                {
                    return InvoicePrinting.InvoiceTextBuilder.BuildFactorText(DetailStoreFieldName, ColNames, ColValues, A4, ColSellerNames, ColExternals, strExternalRoll);
                }
                else
                {
                    return InvoicePrinting.InvoiceTextBuilder.BuildReceipt(DetailStoreFieldName, ColNames, ColValues, A4, ColSellerNames, ColExternals, strExternalRoll);
                }
            }
            else if (PrintTypeID == 2)
            {
                // For thermal output, FactorRoll 2–4 and 5–7 pick different builders; any other
                // value falls through to the empty result.
                if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 2 || ValdaLor.Code.Utils.DisplayData.FactorRoll == 3 || ValdaLor.Code.Utils.DisplayData.FactorRoll == 4)
                {
                    return InvoicePrinting.InvoiceTextBuilder.BuildReceiptText(DetailStoreFieldName, ColNames, ColValues, ColSellerNames, ColExternals, strExternalRoll);
                }
                else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 5 || ValdaLor.Code.Utils.DisplayData.FactorRoll == 6 || ValdaLor.Code.Utils.DisplayData.FactorRoll == 7)
                {
                    return InvoicePrinting.InvoiceTextBuilder.BuildInvoiceText(DetailStoreFieldName, ColNames, ColValues, ColSellerNames, ColExternals, strExternalRoll);
                }
            }
            else if (PrintTypeID == 3)
            {
                // Official print passes SellerField instead of the heading text, and FactorRasmi
                // outside 2–7 also falls through to the empty result.
                if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 2 || ValdaLor.Code.Utils.DisplayData.FactorRasmi == 3 || ValdaLor.Code.Utils.DisplayData.FactorRasmi == 4)
                {
                    return InvoicePrinting.InvoiceTextBuilder.BuildInvoiceText(SellerField, ColNames, ColValues, A4, ColSellerNames, ColExternals, strExternalRoll);
                }
                else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 5 || ValdaLor.Code.Utils.DisplayData.FactorRasmi == 6 || ValdaLor.Code.Utils.DisplayData.FactorRasmi == 7)
                {
                    return InvoicePrinting.InvoiceTextBuilder.BuildInvoice(SellerField, ColNames, ColValues, A4, ColSellerNames, ColExternals, strExternalRoll);
                }
            }
           
            // An empty result leaves the browser blank, and the PDF button then reports an error.
            return "";
        }

        /// <summary>
        /// Set Column Names
        /// </summary>
        private void InfoColumnSize()
        {
            // New lists on each call, so values from a previous build never carry over.
            ColNames = new System.Collections.Generic.List<string>();
            ColSellerNames = new System.Collections.Generic.List<string>();
            ColExternals = new System.Collections.Generic.List<string>();
            ColValues = new System.Collections.Generic.List<string[]>();
            #region Default A4 Versions

            // Type 1 adds 13 column titles, with TaxText at index 11 and a currency-suffixed title
            // at 12, plus 16 summary labels; label 2 differs for buy and return documents.
            if (PrintTypeID == 1)
            {
                ColNames.Add(StringTable.DecodeString(819603054 << 1 ^ 1639216280));
                ColNames.Add(StringTable.DecodeString(1111396599 ^ 1111402663));
                ColNames.Add(StringTable.DecodeString(-901723481 ^ -1102574671 ^ 1946745138));
                ColNames.Add(StringTable.DecodeString(-659741945 ^ -659743899));
                ColNames.Add(StringTable.DecodeString(-1294557033 ^ -1294559001));
                ColNames.Add(StringTable.DecodeString(unchecked(110300923 - -662660890) ^ 772951657));
                ColNames.Add(StringTable.DecodeString(-1280663071 ^ -1280665229));
                ColNames.Add(StringTable.DecodeString(unchecked(-(-1942761455)) ^ 1942755141));
                ColNames.Add(StringTable.DecodeString(-526662689 ^ -526648551));
                ColNames.Add(StringTable.DecodeString(unchecked(-(-403850366)) ^ 403864742));
                ColNames.Add(StringTable.DecodeString(1686002491 << 5 ^ -1882497146));
                ColNames.Add(ValdaLor.Code.Utils.DisplayData.TaxText);
                ColNames.Add(StringTable.DecodeString(-1280663071 ^ -1280665365) + ValdaLor.Controls.CurrencyLabel.Currency + StringTable.DecodeString(-441597961 ^ -441612165));

                ColSellerNames.Add(StringTable.DecodeString(-423195050 ^ -423184514));
                ColSellerNames.Add(StringTable.DecodeString(1459599135 ^ 1839768729 ^ 995568316));
                if (DocType == ValdaLor.Code.DocTypes.BuyFactor || DocType == ValdaLor.Code.DocTypes.ReturnFactor)
                {
                    ColSellerNames.Add(StringTable.DecodeString(1229722085 ^ 1229727913));
                }
                else
                {
                    ColSellerNames.Add(StringTable.DecodeString(878511540 ^ 878525654));
                }
                ColSellerNames.Add(StringTable.DecodeString(unchecked(110300923 - -662660890) ^ 772951907));
                ColSellerNames.Add(StringTable.DecodeString(1579497810 ^ 1579483346) + ValdaLor.Controls.CurrencyLabel.Currency + StringTable.DecodeString(1792294601 >> 1 ^ 896149736));
                ColSellerNames.Add(ValdaLor.Code.Utils.DisplayData.TaxText + StringTable.DecodeString(1459599135 ^ 1839768729 ^ 995567312) + ValdaLor.Controls.CurrencyLabel.Currency + StringTable.DecodeString(-901723481 ^ -1102574671 ^ 1946744474));
                ColSellerNames.Add(StringTable.DecodeString(1528483028 << 6 ^ -961344366) + ValdaLor.Controls.CurrencyLabel.Currency + StringTable.DecodeString(1453859353 ^ 1453856149));
                ColSellerNames.Add(StringTable.DecodeString(1229722085 ^ 1229727811));
                ColSellerNames.Add(StringTable.DecodeString(-1280663071 ^ -1280665563));
                ColSellerNames.Add(StringTable.DecodeString(1897361388 ^ 1897354804));
                ColSellerNames.Add(StringTable.DecodeString(unchecked(-(-1942761455)) ^ 1942754817));
                ColSellerNames.Add(StringTable.DecodeString(unchecked(682772262 - -1880977524) ^ -1731228266));
                ColSellerNames.Add(StringTable.DecodeString(335220256 >> 3 ^ 41901032) + ValdaLor.Controls.CurrencyLabel.Currency + StringTable.DecodeString(unchecked(146843819 + -728684587) ^ -581834996));
                ColSellerNames.Add(StringTable.DecodeString(1453859353 ^ 1453856835));
                ColSellerNames.Add(StringTable.DecodeString(-192258647 ^ -192256215));
                ColSellerNames.Add(StringTable.DecodeString(-1094386370 ^ -1094400100));

                // Ends type 1 early; the else-if chain below would skip the other branches anyway.
                return;
            }
            #endregion

            #region A5 Threat Rasmi
            else if (PrintTypeID == 3)
            {
                ColNames.Add(StringTable.DecodeString(1938386198 ^ 1938380114));
                ColNames.Add(StringTable.DecodeString(-341752350 ^ -341738062));
                ColNames.Add(StringTable.DecodeString(289490046 ^ 289505062));
                ColNames.Add(StringTable.DecodeString(-261006555 ^ -261005221));
                ColNames.Add(StringTable.DecodeString(289490046 ^ 289504270));
                ColNames.Add(StringTable.DecodeString(-160822471 ^ -160812219));
                ColNames.Add(StringTable.DecodeString(541631300 ^ 541629398));
                ColNames.Add(StringTable.DecodeString(-423195050 ^ -423184644));
                ColNames.Add(StringTable.DecodeString(unchecked(13206268 + 1402590479) ^ 1415798989));
                ColNames.Add(StringTable.DecodeString(-356551283 ^ -356561385));
                ColNames.Add(StringTable.DecodeString(312966088 ^ 312951598));
                ColNames.Add(ValdaLor.Code.Utils.DisplayData.TaxText);
                ColNames.Add(StringTable.DecodeString(unchecked(699668087 + -581247348) ^ 118410249) + ValdaLor.Controls.CurrencyLabel.Currency + StringTable.DecodeString(132748262 ^ 132752490));

                ColSellerNames.Add(StringTable.DecodeString(1434207715 ^ 1434222161));
                ColSellerNames.Add(StringTable.DecodeString(791183004 ^ 791181868));
                ColSellerNames.Add(StringTable.DecodeString(335220256 >> 3 ^ 41900548));
                ColSellerNames.Add(StringTable.DecodeString(76456819 >> 5 ^ 2379511));
                ColSellerNames.Add(StringTable.DecodeString(-579774131 ^ -579771065));
                ColSellerNames.Add(StringTable.DecodeString(unchecked(-51370709 + 551176686) ^ 499798833));
                ColSellerNames.Add(StringTable.DecodeString(1528483028 << 6 ^ -961345198));
                ColSellerNames.Add(StringTable.DecodeString(1085373796 << 3 ^ 93050708));
                ColSellerNames.Add(StringTable.DecodeString(~397402373 ^ -397401504));
                ColSellerNames.Add(StringTable.DecodeString(-1131156318 ^ -1131162156));
                ColSellerNames.Add(StringTable.DecodeString(unchecked(1387273218 + -1884171754) ^ -496904296) + ValdaLor.Controls.CurrencyLabel.Currency + StringTable.DecodeString(-549369530 ^ -549355830));
                ColSellerNames.Add(ValdaLor.Code.Utils.DisplayData.TaxText + StringTable.DecodeString(335220256 >> 3 ^ 41899154) + ValdaLor.Controls.CurrencyLabel.Currency + StringTable.DecodeString(~1174663199 ^ -1174652820));
                ColSellerNames.Add(StringTable.DecodeString(1792294601 >> 1 ^ 896149238) + ValdaLor.Controls.CurrencyLabel.Currency + StringTable.DecodeString(312966088 ^ 312953924));
                ColSellerNames.Add(StringTable.DecodeString(-2005005037 << 6 ^ 528711014));
                ColSellerNames.Add(StringTable.DecodeString(-1716330617 ^ -1716328893));
                ColSellerNames.Add(StringTable.DecodeString(-1881702989 ^ -1881717653));
                ColSellerNames.Add(StringTable.DecodeString(-868877993 ^ -868892487));
                ColSellerNames.Add(StringTable.DecodeString(581421361 ^ 1910435273 ^ 1400446708));
                ColSellerNames.Add(StringTable.DecodeString(unchecked(1288174194 - -1076671219) ^ -1930127543) + ValdaLor.Controls.CurrencyLabel.Currency + StringTable.DecodeString(-160561836 ^ -160550184));
                ColSellerNames.Add(StringTable.DecodeString(173215339 ^ 173225009));
                ColSellerNames.Add(StringTable.DecodeString(unchecked(58573088 + 1872746633) ^ 1931322153));
                ColSellerNames.Add(StringTable.DecodeString(312966088 ^ 312951146));
            }
            #endregion

            #region A5 Threat 
            else if (PrintTypeID == 2)
            {
                ColNames.Add(StringTable.DecodeString(965402119 ^ 965410051));
                ColNames.Add(StringTable.DecodeString(unchecked(891197300 - -508908641) ^ 1400099073));
                ColNames.Add(StringTable.DecodeString(-1134397713 ^ -1134407977));
                ColNames.Add(StringTable.DecodeString(unchecked(891197300 - -508908641) ^ 1400099767));
                ColNames.Add(StringTable.DecodeString(unchecked(-891517596 + 1937254322) ^ 1045730662));
                ColNames.Add(StringTable.DecodeString(-2040180474 >> 6 ^ -31871080));
                ColNames.Add(StringTable.DecodeString(-2040180474 >> 6 ^ -31871072));
                ColNames.Add(StringTable.DecodeString(1453859353 ^ 1453856993));
                ColNames.Add(StringTable.DecodeString(unchecked(1288174194 - -1076671219) ^ -1930127965));
                ColNames.Add(StringTable.DecodeString(878511540 ^ 878525804));
                ColNames.Add(StringTable.DecodeString(76456819 >> 5 ^ 2379275));
                ColNames.Add(ValdaLor.Code.Utils.DisplayData.TaxText);
                ColNames.Add(StringTable.DecodeString(-398828429 ^ -398825635));

                ColSellerNames.Add(StringTable.DecodeString(-332239393 << 6 ^ 211504872));
                ColSellerNames.Add(StringTable.DecodeString(491680501 >> 1 ^ 245825600));
                if (DocType == ValdaLor.Code.DocTypes.BuyFactor || DocType == ValdaLor.Code.DocTypes.ReturnFactor)
                {
                    ColSellerNames.Add(StringTable.DecodeString(581421361 ^ 1910435273 ^ 1400446388));
                }
                else
                {
                    ColSellerNames.Add(StringTable.DecodeString(-1171746805 ^ -1171740311));
                }
                ColSellerNames.Add(StringTable.DecodeString(unchecked(-994267515 + -1483941098) ^ 1816768749));
                ColSellerNames.Add(StringTable.DecodeString(-2063578126 ^ -1732068669 ^ 499304625) + ValdaLor.Controls.CurrencyLabel.Currency + StringTable.DecodeString(491680501 >> 1 ^ 245829366));
                ColSellerNames.Add(ValdaLor.Code.Utils.DisplayData.TaxText + StringTable.DecodeString(579874084 ^ 579868786) + ValdaLor.Controls.CurrencyLabel.Currency + StringTable.DecodeString(1459599135 ^ 1839768729 ^ 995566602));
                ColSellerNames.Add(StringTable.DecodeString(1889313092 ^ 1889310934) + ValdaLor.Controls.CurrencyLabel.Currency + StringTable.DecodeString(-1570727199 ^ -1570722451));
                ColSellerNames.Add("");
                ColSellerNames.Add(StringTable.DecodeString(1145250158 ^ 1145248300));
                ColSellerNames.Add(StringTable.DecodeString(337340639 >> 5 ^ 10543774));
                ColSellerNames.Add(StringTable.DecodeString(-1134397713 ^ -1134407935));
                ColSellerNames.Add(StringTable.DecodeString(unchecked(1492175623 + -1634997742) ^ -142831851));
                ColSellerNames.Add(StringTable.DecodeString(732496814 ^ 1577874985 ^ 1973768107) + ValdaLor.Controls.CurrencyLabel.Currency + StringTable.DecodeString(-868877993 ^ -868888869));
                ColSellerNames.Add(StringTable.DecodeString(-579774131 ^ -579771625));
                ColSellerNames.Add(StringTable.DecodeString(-1351549043 ^ -1351564019));
                ColSellerNames.Add(StringTable.DecodeString(-423195050 ^ -423185164));
            }
            #endregion
        }

        private string BuildDetailQuery()
        {
            // The detail query inserts DetailTableName four times and DocID once; DocID is an int,
            // so only digits are spliced into the SQL.
            return StringTable.DecodeString(-180155458 - -1839194641 ^ 1658877505) + DetailTableName
                + StringTable.DecodeString(-(-403850366) ^ 404420762) + DetailTableName
                + StringTable.DecodeString(1686002491 << 5 ^ -1883003350) + DetailTableName
                + StringTable.DecodeString(1897361388 ^ 1897901680) + DetailTableName
                + StringTable.DecodeString(1453859353 ^ 1454030825) + DocID
                + StringTable.DecodeString(-192258647 ^ -192766891) + DetailTableName
                + StringTable.DecodeString(-2014044926 - -1100866322 ^ -912604670);
        }

        /// <summary>
        /// Get Print Type For Edit Comboes
        /// </summary>
        /// <param name="LoobyageType"></param>
        /// <param name="External"></param>
        /// <returns></returns>
        private int GetPrintType(int LoobyageType, string External)
        {
            // A small state machine over successive rows: 0 becomes 1 or 2 on the first row, and 1
            // or 2 become 3 once a row differs. Value 3 has no case and stays put, e.g. External
            // values "", "x" give 0→2→3, while "x","x" stay at 1.
            switch (LoobyageType)
            {
                case 0:
                    {
                        if (External != "")
                        {
                            LoobyageType = 1;
                        }
                        else
                        {
                            LoobyageType = 2;
                        }
                        break;
                    }
                case 1:
                    {
                        if (External == "")
                        {
                            LoobyageType = 3;
                        }

                        break;
                    }
                case 2:
                    {
                        if (External != "")
                        {
                            LoobyageType = 3;
                        }

                        break;
                    }
            }
            return LoobyageType;
        }

        /// <summary>
        /// Mandeh Be Hesab Moshtari
        /// </summary>
        /// <returns></returns>
        private double GetRemainingBalance()
        {
            // The balance is looked up only when one of the debtor display flags is 2; otherwise
            // it returns 0 and PrintMethod adds no balance rows.
            double Forosh = 0;
            if (ValdaLor.Code.Utils.DisplayData.FactorDebtor == 2 || ValdaLor.Code.Utils.DisplayData.FactorDebtorLetter == 2 || ValdaLor.Code.Utils.DisplayData.PreDebtor == 2)
            {
                string SellerID = "";

                OleDbDataReader dataReader;
                // SellerID is read from the document header by DocID; an empty value makes
                // int.Parse throw. The sign of the result decides which label PrintMethod uses.
                dataReader = new OleDbCommand("SELECT * FROM DocHeader Where DID=" + DocID, Persistence.DatabaseHelper.Connection).ExecuteReader();
                dataReader.Read();
                SellerID = dataReader["SellerID"].ToString();
                dataReader.Close();

                Forosh = InvoiceFigures.ItemNameBuilder.GetCustomerBalance(int.Parse(SellerID));
            }
            return Forosh;
        }

        private string GetTafsiliText()
        {
            string TafsiliText = "";

            OleDbDataReader dataReader;
            // Reads one row for this DocID from the detail table; with no row, the text stays
            // empty.
            dataReader = new OleDbCommand("SELECT * FROM " + DetailTableName + StringTable.DecodeString(-1016612450 ^ -1016104148) + DocID, Persistence.DatabaseHelper.Connection).ExecuteReader();

            if (dataReader.Read())
            {
                TafsiliText = dataReader[StringTable.DecodeString(unchecked(-180155458 - -1839194641) ^ 1659514647)].ToString();
            }

            dataReader.Close();

            return TafsiliText;
        }
        #endregion

        /// <summary>
        /// مشخص کردن بند قبض
        /// </summary>
        /// <param name="A4"></param>
        /// <param name="OverFlowPrice"></param>
        /// <param name="Forosh"></param>
        /// <returns></returns>
        private string GetReceiptClause(bool A4, double OverFlowPrice, double Forosh)
        {
            // Every call returns an empty string whatever A4, OverFlowPrice and Forosh hold, so
            // strExternalRoll ends up empty in PrintMethod.
            return "";
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the component container only on explicit disposal, then lets the base form
            // release the controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the form: a 25-pixel toolstrip on top with print, preview, setup, paper size
        /// and PDF items, and the browser filling the area below. Adding the browser before the
        /// strip lets the Fill dock take the space the strip leaves. The combo's two items are
        /// indexes 0 and 1, which PrintMethod maps to A4 on and off.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FactorPrintForm));
            this.webBrowser = new System.Windows.Forms.WebBrowser();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.printButton = new System.Windows.Forms.ToolStripButton();
            this.previewButton = new System.Windows.Forms.ToolStripButton();
            this.pageSetupButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.paperSizeComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.pdfButton = new System.Windows.Forms.ToolStripButton();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();

            this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser.Location = new System.Drawing.Point(0, 25);
            this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser.Name = StringTable.DecodeString(-1294557033 ^ -1294563805);
            this.webBrowser.Size = new System.Drawing.Size(734, 387);
            this.webBrowser.TabIndex = 6;

            this.toolStrip.Font = new System.Drawing.Font(StringTable.DecodeString(-583195304 ^ -583195088), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.printButton,
                this.previewButton,
                this.pageSetupButton,
                this.toolStripSeparator1,
                this.paperSizeComboBox,
                this.pdfButton});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = StringTable.DecodeString(593800358 ^ 593769572);
            this.toolStrip.Size = new System.Drawing.Size(734, 25);
            this.toolStrip.TabIndex = 5;
            this.toolStrip.Text = StringTable.DecodeString(-192258647 ^ -192232085);

            this.printButton.Image = EasyAsset.Properties.Resources.Print_16;
            this.printButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.printButton.Name = StringTable.DecodeString(-423195050 ^ -423407676);
            this.printButton.Size = new System.Drawing.Size(49, 22);
            this.printButton.Text = StringTable.DecodeString(-398828429 ^ -398484019);
            this.printButton.ToolTipText = StringTable.DecodeString(-1406327102 ^ -1781117245 ^ 972990921);
            this.printButton.Click += new System.EventHandler(this.PrintButton_Click);

            this.previewButton.Image = EasyAsset.Properties.Resources.PrintPreview_16;
            this.previewButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.previewButton.Name = StringTable.DecodeString(1792294601 >> 1 ^ 896408114);
            this.previewButton.Size = new System.Drawing.Size(87, 22);
            this.previewButton.Text = StringTable.DecodeString(1609719594 ^ 1610063566);
            this.previewButton.ToolTipText = StringTable.DecodeString(unchecked(13206268 + 1402590479) ^ 1416010225);
            this.previewButton.Click += new System.EventHandler(this.PreviewButton_Click);

            this.pageSetupButton.Image = EasyAsset.Properties.Resources.PrintSetup_16;
            this.pageSetupButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pageSetupButton.Name = StringTable.DecodeString(1609719594 ^ 1609980826);
            this.pageSetupButton.Size = new System.Drawing.Size(101, 22);
            this.pageSetupButton.Text = StringTable.DecodeString(-1570727199 ^ -1570416445);
            this.pageSetupButton.Click += new System.EventHandler(this.PageSetupButton_Click);

            this.toolStripSeparator1.Name = StringTable.DecodeString(unchecked(-891517596 + 1937254322) ^ 1045489786);
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);

            this.paperSizeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.paperSizeComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.paperSizeComboBox.Font = new System.Drawing.Font(StringTable.DecodeString(-261490813 ^ -261491477), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.paperSizeComboBox.Items.AddRange(new object[] {
                StringTable.DecodeString(1579497810 ^ 1579490636),
                StringTable.DecodeString(-1280663071 ^ -1280669945)});
            this.paperSizeComboBox.Name = StringTable.DecodeString(1145250158 ^ 1145496400);
            this.paperSizeComboBox.Size = new System.Drawing.Size(100, 25);
            this.paperSizeComboBox.SelectedIndexChanged += new System.EventHandler(this.PaperSizeComboBox_SelectedIndexChanged);

            this.pdfButton.Image = EasyAsset.Properties.Resources.Pdf_16;
            this.pdfButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pdfButton.Name = StringTable.DecodeString(-423195050 ^ -423457850);
            this.pdfButton.Size = new System.Drawing.Size(92, 22);
            this.pdfButton.Text = StringTable.DecodeString(-526662689 ^ -526515957);
            this.pdfButton.ToolTipText = StringTable.DecodeString(-1094386370 ^ -1094631474);
            this.pdfButton.Click += new System.EventHandler(this.PdfButton_Click);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(734, 412);
            this.Controls.Add(this.webBrowser);
            this.Controls.Add(this.toolStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.DecodeString(1792294601 >> 1 ^ 896176834))));
            this.Name = StringTable.DecodeString(337340639 >> 5 ^ 11016608);
            this.Text = StringTable.DecodeString(-2063578126 ^ -1732068669 ^ 499796893);
            this.Load += new System.EventHandler(this.FactorPrintForm_Load);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// One detail row, holding values read from the reader and the amounts derived from them in
        /// PrintMethod.
        /// </summary>
        private class PrintLine
        {
            public int RowId;
            /// <summary>
            /// Holds ItemCode, not a reference number.
            /// </summary>
            public string Reference;
            /// <summary>
            /// Holds ItemName despite the field name.
            /// </summary>
            public string Date;
            /// <summary>
            /// DetailCode, or WareCode for return documents.
            /// </summary>
            public string Party;
            public string Description;
            public string Unit;
            public string ProductTitle;
            /// <summary>
            /// Filled from the row's Comment column; equal values across all rows keep the quantity
            /// total.
            /// </summary>
            public string Category;
            public double Quantity;
            public double UnitPrice;
            /// <summary>
            /// Filled from Takhfif; subtracted from TotalPrice to give RemainingPaid.
            /// </summary>
            public double PaidAmount;
            public double PaidPercent;
            public double UnitCost;
            public double ProfitPerUnit;
            /// <summary>
            /// Filled from Ezafat; added back in TotalWithDebt.
            /// </summary>
            public double Debt;
            public double DebtPercent;
            /// <summary>
            /// Quantity × UnitPrice.
            /// </summary>
            public double TotalPrice;
            /// <summary>
            /// TotalPrice - PaidAmount.
            /// </summary>
            public double RemainingPaid;
            /// <summary>
            /// TotalPrice - PaidAmount + Debt, summed into TotalRials.
            /// </summary>
            public double TotalWithDebt;
            public string PaidPercentText;
            public string DebtPercentText;
        }

    }
}

/*
 * Builds an asset report from the database and shows it as HTML in an embedded browser, with
 * toolbar buttons and Ctrl shortcuts for printing, preview, page setup, Excel export and PDF
 * export. RefreshReport does the main work. It queries assets joined with their type, category,
 * department, currency and status, turns each record into an 11-cell string row with running
 * totals, and passes the headers, rows and a totals row to BuildItemTable, whose HTML becomes the
 * browser's document. The _columns and _rows lists it fills are the state the Excel export reads,
 * so that export reflects the last refresh. The constructor stores the asset id, number and name,
 * and Load runs the first refresh only when the id is nonzero.
 */
#pragma warning disable 1591

namespace EasyAsset.Report
{
    public class AssetFullReportForm : ValdaLor.Forms.LocalForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only when disposing is true; the base Dispose
            // runs whichever way disposing is set.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AssetFullReportForm));
            this.PrintSetupButton = new System.Windows.Forms.ToolStripButton();
            this.PrintPreviewButton = new System.Windows.Forms.ToolStripButton();
            this.PrintButton = new System.Windows.Forms.ToolStripButton();
            this.ToolBar = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.PaperSizeTlcb = new System.Windows.Forms.ToolStripComboBox();
            this.RefreshButton = new System.Windows.Forms.ToolStripButton();
            this.ExcelButton = new System.Windows.Forms.ToolStripButton();
            this.PDFButton = new System.Windows.Forms.ToolStripButton();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.ReportWB = new System.Windows.Forms.WebBrowser();
            this.ToolBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // PrintSetupButton
            // 
            this.PrintSetupButton.Image = global::EasyAsset.Properties.Resources.PrintSetup_16;
            this.PrintSetupButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.PrintSetupButton.Name = "PrintSetupButton";
            this.PrintSetupButton.Size = new System.Drawing.Size(101, 22);
            this.PrintSetupButton.Text = "Print Setup";
            this.PrintSetupButton.Click += new System.EventHandler(this.PrintSetupButton_Click);
            // 
            // PrintPreviewButton
            // 
            this.PrintPreviewButton.Image = global::EasyAsset.Properties.Resources.PrintPreview_16;
            this.PrintPreviewButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.PrintPreviewButton.Name = "PrintPreviewButton";
            this.PrintPreviewButton.Size = new System.Drawing.Size(87, 22);
            this.PrintPreviewButton.Text = "Preview";
            this.PrintPreviewButton.ToolTipText = "Preview";
            this.PrintPreviewButton.Click += new System.EventHandler(this.PrintPreviewButton_Click);
            // 
            // PrintButton
            // 
            this.PrintButton.Image = global::EasyAsset.Properties.Resources.Print_16;
            this.PrintButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.PrintButton.Name = "PrintButton";
            this.PrintButton.Size = new System.Drawing.Size(49, 22);
            this.PrintButton.Text = "Print";
            this.PrintButton.ToolTipText = "Print";
            this.PrintButton.Click += new System.EventHandler(this.PrintButton_Click);
            // 
            // ToolBar
            // 
            this.ToolBar.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.ToolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PrintButton,
            this.PrintPreviewButton,
            this.PrintSetupButton,
            this.toolStripSeparator1,
            this.PaperSizeTlcb,
            this.RefreshButton,
            this.ExcelButton,
            this.PDFButton});
            this.ToolBar.Location = new System.Drawing.Point(0, 0);
            this.ToolBar.Name = "ToolBar";
            this.ToolBar.Size = new System.Drawing.Size(1093, 25);
            this.ToolBar.TabIndex = 7;
            this.ToolBar.Text = "toolStrip1";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // PaperSizeTlcb
            // 
            this.PaperSizeTlcb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PaperSizeTlcb.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.PaperSizeTlcb.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.PaperSizeTlcb.Items.AddRange(new object[] {
            "A4",
            "A5"});
            this.PaperSizeTlcb.Name = "PaperSizeTlcb";
            this.PaperSizeTlcb.Size = new System.Drawing.Size(75, 25);
            // 
            // RefreshButton
            // 
            this.RefreshButton.Image = global::EasyAsset.Properties.Resources.Report_16;
            this.RefreshButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.RefreshButton.Name = "RefreshButton";
            this.RefreshButton.Size = new System.Drawing.Size(60, 22);
            this.RefreshButton.Text = "Display";
            this.RefreshButton.ToolTipText = "برگرداندن داده ها به حالت اصلی";
            this.RefreshButton.Click += new System.EventHandler(this.RefreshButton_Click);
            // 
            // ExcelButton
            // 
            this.ExcelButton.Image = global::EasyAsset.Properties.Resources.Excel_16;
            this.ExcelButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ExcelButton.Name = "ExcelButton";
            this.ExcelButton.Size = new System.Drawing.Size(102, 22);
            this.ExcelButton.Text = "Save (Excel)";
            this.ExcelButton.ToolTipText = "Save";
            this.ExcelButton.Click += new System.EventHandler(this.ExcelButton_Click);
            // 
            // PDFButton
            // 
            this.PDFButton.Image = global::EasyAsset.Properties.Resources.Pdf_16;
            this.PDFButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.PDFButton.Name = "PDFButton";
            this.PDFButton.Size = new System.Drawing.Size(92, 22);
            this.PDFButton.Text = "Save (PDF)";
            this.PDFButton.ToolTipText = "Save";
            this.PDFButton.Click += new System.EventHandler(this.PDFButton_Click);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.FileName = "گزارش کاردکس";
            this.saveFileDialog1.Filter = "صفحه گسترده|*.xls";
            // 
            // ReportWB
            // 
            this.ReportWB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ReportWB.Location = new System.Drawing.Point(0, 25);
            this.ReportWB.MinimumSize = new System.Drawing.Size(20, 20);
            this.ReportWB.Name = "ReportWB";
            this.ReportWB.Size = new System.Drawing.Size(1093, 337);
            this.ReportWB.TabIndex = 11;
            // 
            // AssetFullReportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1093, 362);
            this.Controls.Add(this.ReportWB);
            this.Controls.Add(this.ToolBar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "AssetFullReportForm";
            this.Text = "گزارش تمام تحویل";
            this.Load += new System.EventHandler(this.AssetFullReportForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AssetFullReportForm_KeyDown);
            this.ToolBar.ResumeLayout(false);
            this.ToolBar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        /// <summary>
        /// Header texts for the report table; a new list replaces it on every RefreshReport call,
        /// and the Excel export reads it.
        /// </summary>
        private System.Collections.Generic.List<string> _columns;
        /// <summary>
        /// One string array per query record, each holding 11 cells to match the 11 headers by
        /// count; rebuilt on each refresh and exported to Excel as is.
        /// </summary>
        private System.Collections.Generic.List<string[]> _rows;
        /// <summary>
        /// A zero id means no id filter, so the query spans all assets and Load skips the automatic
        /// refresh.
        /// </summary>
        private int _assetId;
        private string _assetNumber;
        private string _assetName;
        private System.Windows.Forms.ToolStripButton PrintSetupButton;
        private System.Windows.Forms.ToolStripButton PrintPreviewButton;
        private System.Windows.Forms.ToolStripButton PrintButton;
        private System.Windows.Forms.ToolStrip ToolBar;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton RefreshButton;
        private System.Windows.Forms.ToolStripComboBox PaperSizeTlcb;
        private System.Windows.Forms.ToolStripButton ExcelButton;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.WebBrowser ReportWB;
        private System.Windows.Forms.ToolStripButton PDFButton;

        /// <summary>
        /// Only stores the three values; no data is read until Load or a refresh.
        /// </summary>
        public AssetFullReportForm(int aID, string aNumber, string aName)
        {
            InitializeComponent();

            _assetId = aID;
            _assetNumber = aNumber;
            _assetName = aName;

            // Runs after InitializeComponent so the font is applied to controls that already
            // exist.
            ValdaLor.Classes.ControlTools.SetFormFont(this);

        }

        private void AssetFullReportForm_Load(object sender, System.EventArgs e)
        {
            // سايز پيش فرض كاغذ چاپ
            if (ValdaLor.Code.Utils.DisplayData.PaperSize == 1)
            {
                // Setting 1 selects the second item, "A5", which RefreshReport later treats as the
                // non-full-page layout.
                PaperSizeTlcb.SelectedIndex = 1;
            }
            else if (ValdaLor.Code.Utils.DisplayData.PaperSize == 2)
            {
                // Setting 2 selects "A4"; any other value leaves no item selected (index -1),
                // which RefreshReport handles like A4.
                PaperSizeTlcb.SelectedIndex = 0;
            }
            // اگر كاراييي انتخاب شده باشد
            if (_assetId != 0)
            {
                // With a zero id the browser stays empty until the user presses Display or Ctrl+R.
                RefreshReport();
            }

        }
        private void PrintButton_Click(object sender, System.EventArgs e)
        {
            // نمايش پنجره چاپ
            ReportWB.ShowPrintDialog();
        }

        private void PrintPreviewButton_Click(object sender, System.EventArgs e)
        {
            // پيش نمايش چاپ
            ReportWB.ShowPrintPreviewDialog();
        }
        private void PrintSetupButton_Click(object sender, System.EventArgs e)
        {
            // تنظيمات چاپ
            ReportWB.ShowPageSetupDialog();

        }
        private void RefreshButton_Click(object sender, System.EventArgs e)
        {
            // بروز كردن گزارش
            RefreshReport();
        }
        // بروز كردن گزارش
        private void RefreshReport()
        {
            // ايجاد سر فصل هاي گزارش
            _columns = new System.Collections.Generic.List<string>();
            // ايجاد مشخصات گزارش
            _rows = new System.Collections.Generic.List<string[]>();
            // اگر فرمي ارسال شده باشد
            string idFilter = "";

            // RefreshReport rebuilds _columns and _rows from scratch on every call, so repeated
            // refreshes never append to old results. For example, id 7 yields " where a.id=7",
            // which limits the query to that asset; with id 0 the filter stays empty and all
            // assets are listed.
            if (_assetId != 0)
            {
                idFilter = " where a.id=" + _assetId;
            }
            // اگر فرم مراجعه كنند نيز انتخاب شده باشد
            string personFilter = "";

            if (_assetName != "")
            {
                personFilter = " and r.number=" + _assetNumber + " and m.name=" + _assetName;
            }

            string reportTitle = " where (a.deleted=0) " + personFilter;

            // مشخصات جستجو
            // سطر اول
            string[] summaryRow = {
                "1",
                "",
                "",
                "",
                "",
                "",
                ""
            };
            // نوع چاپ گزارش
            // تمام صفحه يا پيش نويس
            bool fullPage = true;
            
            // Index 1 is "A5" and switches BuildItemTable to the non-full-page layout, while "A4"
            // or no selection keeps the full page.
            if (PaperSizeTlcb.SelectedIndex == 1) {
                fullPage = false;
            }
            // The connection opened here serves the reader below and is closed only after all rows
            // are read.
            ValdaLor.Code.Utils.OpenConnection();

            // Inner joins drop assets that lack a matching type or currency, while the left joins
            // keep assets without a category, department or status and leave those columns empty.
            // Rows are sorted by currency number, then category name, then asset number.
            string query = "SELECT f.number, f.name, a.in_date,a.value, b.in_value, a.out_value, e.name AS fname, a.description,s.name as sname " + " FROM (((((sj_Assets AS a INNER JOIN sj_Assets_Types AS b ON a.type = b.id) LEFT OUTER  JOIN pr_Categories AS d ON a.category = d.id) LEFT OUTER JOIN pr_Departments AS e ON e.id = a.dep_id) INNER JOIN pr_Currency as f on a.curr_id = f.id) left JOIN sj_Assets_Status AS s on a.status = s.id) " + idFilter + " order by f.number, d.name, a.number ";

            System.Data.OleDb.OleDbDataReader reader = new System.Data.OleDb.OleDbCommand(query, Persistence.DatabaseHelper.Connection).ExecuteReader();

            // سر فصل هاي جدول
            _columns.Add("ردیف");
            // Eleven headers are added in all, one for each cell that every row array carries.
            _columns.Add("شماره");
            _columns.Add("نام تحویل");
            _columns.Add("تاریخ");
            _columns.Add("استفاده کننده");
            _columns.Add("تقویم");
            _columns.Add("بد هکاری");
            _columns.Add("بس هکاری");
            _columns.Add("واحد مالی");
            _columns.Add("توضیحات");
            _columns.Add("وضعیت");

            // Running totals over all rows read so far; after the loop they fill the summary row.
            double totalInValue = 0;
            double totalValue = 0;
            double balance = 0;
            double totalOutValue = 0;
            double totalAddedValue = 0;
            double finalBalance = 0;

            int rowNumber = 0;

            // Each pass adds the record's amounts to the totals before building its row, so
            // balance and finalBalance in a row are cumulative up to and including that record.
            while (reader.Read())
            {
                totalInValue += double.Parse(reader["in_value"].ToString());
                totalValue += double.Parse(reader["value"].ToString());
                // Worked example: a first record with in_value 100, value 40 and out_value 10
                // gives balance 100 - 40 = 60 and finalBalance 60 - 10 + 40 = 90.
                balance = totalInValue - totalValue;

                totalOutValue += double.Parse(reader["out_value"].ToString());
                totalAddedValue += double.Parse(reader["value"].ToString());
                // totalAddedValue sums the same value column as totalValue. Continuing the
                // example, a second record with in_value 50, value 20 and out_value 5 gives
                // totalIn 150, totalValue 60, balance 90, totalOut 15, totalAdded 60 and
                // finalBalance 90 - 15 + 60 = 135.
                finalBalance = balance - totalOutValue + totalAddedValue;

                string department = "";

                // DBNull.ToString() gives an empty string, so a missing department or status
                // leaves its text empty.
                if (reader["fname"].ToString() != "")
                {
                    department = " در بخش: " + reader["fname"].ToString();
                }
                // اگر سمت شخص مشخص باشد
                string position = "";

                if (reader["sname"].ToString() != "")
                {
                    // The line break is added only when department text comes before it, so the
                    // status never starts a cell with a blank line.
                    if (department != "")
                    {
                        position = "<br/>";
                    }

                    position = position + "با سمت: " + reader["sname"].ToString() + "<br/>";
                }

                // rowNumber counts records from 1 and becomes the first cell.
                rowNumber++;
                // آرايه مقادير فصل
                string[] values = new string[11];
                values[0] = rowNumber.ToString();
                values[1] = reader["number"].ToString();
                values[2] = reader["name"].ToString();
                // DateTime.Parse reads the in_date text using the current culture before it is
                // formatted for display.
                values[3] = PersianCalendarUtils.PersianDateConverter.FormatDisplayDate(System.DateTime.Parse(reader["in_date"].ToString()));
                values[4] = department + position;
                values[5] = ValdaLor.Code.Utils.ToNumberString(double.Parse(reader["value"].ToString()), false);
                values[6] = ValdaLor.Code.Utils.ToNumberString(double.Parse(reader["in_value"].ToString()), false);
                // This cell holds the cumulative balance, not this record's own difference.
                values[7] = ValdaLor.Code.Utils.ToNumberString(balance, false);
                values[8] = ValdaLor.Code.Utils.ToNumberString(double.Parse(reader["out_value"].ToString()), false);
                values[9] = reader["description"].ToString();
                // The last cell carries the cumulative finalBalance after this record.
                values[10] = ValdaLor.Code.Utils.ToNumberString(finalBalance, false);
                
                int index = 0;
                string[] row = new string[11];
                
                // Copies the eleven values into a fresh array, which is what _rows stores.
                for (int i = 0; i < 11; i++) {
                    row[index] = values[i];
                    index++;
                }
                _rows.Add(row);
            }

            // The reader is closed before the connection it reads from.
            reader.Close();
            Persistence.DatabaseHelper.Connection.Close();

            // The summary row keeps "1" in its first cell and gets the six final totals in cells 1
            // to 6; with no records, all totals remain 0.
            summaryRow[1] = ValdaLor.Code.Utils.ToNumberString(totalInValue, false);
            summaryRow[2] = ValdaLor.Code.Utils.ToNumberString(totalValue, false);
            summaryRow[3] = ValdaLor.Code.Utils.ToNumberString(balance, false);
            summaryRow[4] = ValdaLor.Code.Utils.ToNumberString(totalOutValue, false);
            summaryRow[5] = ValdaLor.Code.Utils.ToNumberString(totalAddedValue, false);
            summaryRow[6] = ValdaLor.Code.Utils.ToNumberString(finalBalance, false);

            ReportWB.Refresh();
            // Setting DocumentText replaces the browser content with the generated HTML, which
            // printing, preview and PDF export then use.
            ReportWB.DocumentText = ReceiptPrinting.ReceiptPrinter.BuildItemTable(reportTitle, 
                _columns,
                _rows,
                summaryRow,
                fullPage);
        }
        /// <summary>
        /// Excel export writes the raw _columns and _rows rather than the HTML, so the totals row
        /// is not included; nothing is saved if the dialog is cancelled.
        /// </summary>
        private void ExcelButton_Click(object sender, System.EventArgs e)
        {
            // اگر خروجي خالي باشد
            if (ReportWB.DocumentText == "" || _columns.Count == 0)
            {
                ValdaLor.Controls.MessageBoxFa.Show("داده ای برای دخیره سازی وجود ندارد.", "ذخیره سازی اطلاعات", ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Error);
            }
            else
            {
                // نام فايل و محل ذخيره سازي
                if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // ذخيره سازي گزارش
                    ValdaLor.Code.Utils.ExportExcel(saveFileDialog1.FileName, _columns, _rows);
                }
            }
        }

        /// <summary>
        /// PDF export works on the browser itself, so it covers whatever BuildItemTable rendered,
        /// including the totals.
        /// </summary>
        private void PDFButton_Click(object sender, System.EventArgs e)
        {
            // اگر خروجي خالي باشد
            if (ReportWB.DocumentText == "")
            {
                ValdaLor.Controls.MessageBoxFa.Show("داده ای برای دخیره سازی وجود ندارد.", "ذخیره سازی اطلاعات", ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Error);
            }
            else
            {
                ValdaLor.Code.Utils.ExportPdf(ReportWB);
            }
        }

        /// <summary>
        /// KeyPreview is set, so the form sees key presses before its focused control: Ctrl+R
        /// refreshes, Ctrl+P prints, Ctrl+Q previews, Ctrl+X exports to Excel and Ctrl+T exports to
        /// PDF.
        /// </summary>
        private void AssetFullReportForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // بروز كردن اطلاعات - كليد ميانبر
            if (e.Control && e.KeyCode == System.Windows.Forms.Keys.R)
            {
                RefreshReport();
            }
            // چاپ - كليد ميانبر
            if (e.Control && e.KeyCode == System.Windows.Forms.Keys.P)
            {
                ReportWB.ShowPrintDialog();
            }
            // پيش نمايش چاپ - كليد ميانبر
            if (e.Control && e.KeyCode == System.Windows.Forms.Keys.Q)
            {
                ReportWB.ShowPrintPreviewDialog();
            }
            // دريافت خروحي اكسل - كليد ميانبر
            if (e.Control && e.KeyCode == System.Windows.Forms.Keys.X)
            {
                // Calls the button handler so the shortcut goes through the same empty-report
                // check and save dialog.
                ExcelButton_Click(sender, e);
            }
            // دريافت خروجي
            // خروحي ساخته شده
            if (e.Control && e.KeyCode == System.Windows.Forms.Keys.T)
            {
                PDFButton_Click(sender, e);
            }
        }

    }
}

#pragma warning restore 1591

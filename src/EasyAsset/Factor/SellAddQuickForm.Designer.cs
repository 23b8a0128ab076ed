using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Controls;
using ValdaLor.EasyLock;

namespace EasyAsset.Factor
{
    public partial class SellAddQuickForm
    {
        private IContainer components;
        private ValidatorExtender validatePro;
        private Button recentPriceButton1;
        private Button recentPriceButton2;
        private Button recentPriceButton3;
        private Button recentPriceButton4;
        private Button recentPriceButton5;
        private CheckBox mergeRowsCheckBox;
        private ListView itemsListView;
        private Label totalQuantityLabel;
        private Label totalAmountLabel;
        private Label factorNumberLabel;
        private Label balanceLabel;
        private Label De4Xbig3oHx;
        private Label VvFXb9F8LGF;
        private Label yoSXbEZyVcL;
        private Label y3MXEkSNXMQ;
        private TextBox barcodeBox;
        private TextBox productCodeBox;
        private TextBox productNameBox;
        private TextBox quantityBox;
        private TextBox descriptionBox;
        private ComboBox customerCombo;
        private RadioButton searchByCodeRadio;
        private RadioButton searchByNameRadio;
        private RadioButton searchByBarcodeRadio;
        private Button saveButton;
        private Button saveAndPrintButton;
        private Button deleteRowButton;
        private Button editRowButton;
        private Button previewButton;
        private Button clearButton;
        private Button buttonCancel;
        private Panel topPanel;
        private Panel pricePanel;
        private Panel bottomPanel;

        /// <summary>
        /// The products that can be sold from this form.
        /// </summary>
        private List<SellItem> sellItems = new List<SellItem>();

        /// <summary>
        /// Running invoice total, including tax.
        /// </summary>
        private double invoiceTotal;

        /// <summary>
        /// Running total quantity.
        /// </summary>
        private double totalQuantity;

        /// <summary>
        /// The invoice total shown to the user.
        /// </summary>
        private double displayedTotal;

        /// <summary>
        /// Number of the new sales invoice.
        /// </summary>
        private string newFactorNumber;

        private class SellItem
        {
            public int ProductId;
            public string Code2;
            public string Name2;
            public double Quantity;
            public double UnitPrice;
            public double Discount;
            public double TaxRate;
            public double Stock;
        }

        /// <summary>
        /// Matches the sale item of one product.
        /// </summary>
        private class ProductFilter
        {
            public int ProductId;

            public bool MatchesItem(SellItem item)
            {
                return item.ProductId == ProductId;
            }
        }

        public SellAddQuickForm()
        {
            InitializeComponent();
        }

        private void SellAddQuickForm_Load(object sender, EventArgs e)
        {
            ResetForm();
        }

        private Label AddLabel(Control parent, string text, int x, int y)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Location = new Point(x, y + 3);
            label.Text = text;
            parent.Controls.Add(label);
            return label;
        }

        private Button NewButton(string text, int x, int y)
        {
            Button button = new Button();
            button.Location = new Point(x, y);
            button.Size = new Size(100, 28);
            button.Text = text;
            button.UseVisualStyleBackColor = true;
            return button;
        }

        private Label NewValueLabel(int x, int y)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Location = new Point(x, y + 3);
            return label;
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.validatePro = new ValidatorExtender(this.components);
            this.topPanel = new Panel();
            this.pricePanel = new Panel();
            this.bottomPanel = new Panel();
            this.itemsListView = new ListView();
            this.customerCombo = new ComboBox();
            this.searchByCodeRadio = new RadioButton();
            this.searchByNameRadio = new RadioButton();
            this.searchByBarcodeRadio = new RadioButton();
            this.productCodeBox = new TextBox();
            this.productNameBox = new TextBox();
            this.barcodeBox = new TextBox();
            this.quantityBox = new TextBox();
            this.descriptionBox = new TextBox();
            this.mergeRowsCheckBox = new CheckBox();
            this.factorNumberLabel = this.NewValueLabel(100, 12);
            this.balanceLabel = this.NewValueLabel(100, 108);
            this.De4Xbig3oHx = this.NewValueLabel(100, 8);
            this.VvFXb9F8LGF = this.NewValueLabel(260, 8);
            this.yoSXbEZyVcL = this.NewValueLabel(420, 8);
            this.y3MXEkSNXMQ = this.NewValueLabel(580, 8);
            this.totalQuantityLabel = this.NewValueLabel(100, 32);
            this.totalAmountLabel = this.NewValueLabel(260, 32);
            this.recentPriceButton1 = this.NewButton("", 12, 6);
            this.recentPriceButton2 = this.NewButton("", 122, 6);
            this.recentPriceButton3 = this.NewButton("", 232, 6);
            this.recentPriceButton4 = this.NewButton("", 342, 6);
            this.recentPriceButton5 = this.NewButton("", 452, 6);
            this.saveButton = this.NewButton("ثبت", 12, 60);
            this.saveAndPrintButton = this.NewButton("ثبت و چاپ", 122, 60);
            this.deleteRowButton = this.NewButton("حذف ردیف", 232, 60);
            this.editRowButton = this.NewButton("ویرایش ردیف", 342, 60);
            this.previewButton = this.NewButton("پیش نمایش", 452, 60);
            this.clearButton = this.NewButton("پاک کردن", 562, 60);
            this.buttonCancel = this.NewButton("انصراف", 672, 60);
            this.topPanel.SuspendLayout();
            this.pricePanel.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            this.SuspendLayout();

            this.topPanel.Dock = DockStyle.Top;
            this.topPanel.Size = new Size(800, 140);
            this.AddLabel(this.topPanel, "شماره فاکتور", 12, 12);
            this.AddLabel(this.topPanel, "مشتری", 300, 12);
            this.customerCombo.Location = new Point(370, 12);
            this.customerCombo.Name = Strings.StringTable.DecodeString(561036);
            this.customerCombo.Size = new Size(220, 21);
            this.validatePro.SetRequired(this.customerCombo, true);
            this.searchByCodeRadio.AutoSize = true;
            this.searchByCodeRadio.Checked = true;
            this.searchByCodeRadio.Location = new Point(12, 44);
            this.searchByCodeRadio.Text = "کد کالا";
            this.productCodeBox.Location = new Point(100, 44);
            this.productCodeBox.Size = new Size(150, 21);
            this.searchByNameRadio.AutoSize = true;
            this.searchByNameRadio.Location = new Point(270, 44);
            this.searchByNameRadio.Text = "نام کالا";
            this.productNameBox.Location = new Point(370, 44);
            this.productNameBox.Size = new Size(150, 21);
            this.searchByBarcodeRadio.AutoSize = true;
            this.searchByBarcodeRadio.Location = new Point(540, 44);
            this.searchByBarcodeRadio.Text = "بارکد";
            this.barcodeBox.Location = new Point(620, 44);
            this.barcodeBox.Size = new Size(150, 21);
            this.AddLabel(this.topPanel, "تعداد", 12, 76);
            this.quantityBox.Location = new Point(100, 76);
            this.quantityBox.Size = new Size(80, 21);
            this.AddLabel(this.topPanel, "توضیحات", 200, 76);
            this.descriptionBox.Location = new Point(280, 76);
            this.descriptionBox.Size = new Size(310, 21);
            this.mergeRowsCheckBox.AutoSize = true;
            this.mergeRowsCheckBox.Checked = true;
            this.mergeRowsCheckBox.Location = new Point(610, 78);
            this.mergeRowsCheckBox.Text = "ادغام ردیف های یکسان";
            this.AddLabel(this.topPanel, "مانده", 12, 108);
            this.topPanel.Controls.AddRange(new Control[] { this.factorNumberLabel, this.customerCombo, this.searchByCodeRadio, this.productCodeBox, this.searchByNameRadio, this.productNameBox, this.searchByBarcodeRadio, this.barcodeBox, this.quantityBox, this.descriptionBox, this.mergeRowsCheckBox, this.balanceLabel });

            this.pricePanel.Dock = DockStyle.Top;
            this.pricePanel.Size = new Size(800, 40);
            this.recentPriceButton1.Click += this.ProductButton_Click;
            this.recentPriceButton2.Click += this.ProductButton_Click;
            this.recentPriceButton3.Click += this.ProductButton_Click;
            this.recentPriceButton4.Click += this.ProductButton_Click;
            this.recentPriceButton5.Click += this.ProductButton_Click;
            this.pricePanel.Controls.AddRange(new Control[] { this.recentPriceButton1, this.recentPriceButton2, this.recentPriceButton3, this.recentPriceButton4, this.recentPriceButton5 });

            this.itemsListView.Columns.Add("ردیف", 40);
            this.itemsListView.Columns.Add("کد", 70);
            this.itemsListView.Columns.Add("کالا", 150);
            this.itemsListView.Columns.Add("تعداد", 60);
            this.itemsListView.Columns.Add("فی", 80);
            this.itemsListView.Columns.Add("مبلغ", 90);
            this.itemsListView.Columns.Add("تخفیف", 80);
            this.itemsListView.Columns.Add("مالیات", 80);
            this.itemsListView.Columns.Add("مبلغ کل", 90);
            this.itemsListView.Columns.Add("توضیحات", 120);
            this.itemsListView.Dock = DockStyle.Fill;
            this.itemsListView.FullRowSelect = true;
            this.itemsListView.GridLines = true;
            this.itemsListView.HideSelection = false;
            this.itemsListView.RightToLeftLayout = true;
            this.itemsListView.View = View.Details;

            this.bottomPanel.Dock = DockStyle.Bottom;
            this.bottomPanel.Size = new Size(800, 96);
            this.AddLabel(this.bottomPanel, "جمع", 12, 8);
            this.AddLabel(this.bottomPanel, "تعداد کل", 12, 32);
            this.buttonCancel.Click += this.buttonCancel_Click;
            this.bottomPanel.Controls.AddRange(new Control[] { this.De4Xbig3oHx, this.VvFXb9F8LGF, this.yoSXbEZyVcL, this.y3MXEkSNXMQ, this.totalQuantityLabel, this.totalAmountLabel, this.saveButton, this.saveAndPrintButton, this.deleteRowButton, this.editRowButton, this.previewButton, this.clearButton, this.buttonCancel });

            this.validatePro.ValidatePro += new EventHandler<ValidateProEventArgs>(this.ValidatePro_ControlValidating);

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(800, 560);
            this.Controls.Add(this.itemsListView);
            this.Controls.Add(this.pricePanel);
            this.Controls.Add(this.topPanel);
            this.Controls.Add(this.bottomPanel);
            this.Load += this.SellAddQuickForm_Load;
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            this.pricePanel.ResumeLayout(false);
            this.bottomPanel.ResumeLayout(false);
            this.bottomPanel.PerformLayout();
            this.ResumeLayout(false);
        }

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

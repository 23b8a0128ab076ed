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
        private Button NHgXbhGYlUd;
        private Button jyqXbgYjGZG;
        private Button NZwXb0Qb5YS;
        private Button fO8XbxwMrfO;
        private Button PxnXbLGL5gA;
        private CheckBox yvaXb5QS0tB;
        private ListView yYjXbKeMtVO;
        private Label iA7XEmpYjNl;
        private Label m1XXbnG7Scf;
        private Label mwCXbbE7S0o;
        private Label rswXbOq2H9n;
        private Label De4Xbig3oHx;
        private Label VvFXb9F8LGF;
        private Label yoSXbEZyVcL;
        private Label y3MXEkSNXMQ;
        private TextBox x3LXbGtEYA2;
        private TextBox OHXXblSl58m;
        private TextBox XLGXbjBvk30;
        private TextBox ImqXbDFL71H;
        private TextBox v3IXbHXNiEB;
        private ComboBox cjAXb8XqCGE;
        private RadioButton afVXbyMYTBM;
        private RadioButton ktrXbc2bnkl;
        private RadioButton oJBXbVRbS6O;
        private Button o5fXo06AlnG;
        private Button kLtXoxn19S2;
        private Button tumXb3vBJpm;
        private Button QbZXozvuhGQ;
        private Button FMxXbXCyFxB;
        private Button KRHXbMybqC7;
        private Button buttonCancel;
        private Panel topPanel;
        private Panel pricePanel;
        private Panel bottomPanel;

        /// <summary>
        /// The products that can be sold from this form.
        /// </summary>
        private List<SellItem> dQFXosy82MH = new List<SellItem>();

        /// <summary>
        /// Running invoice total, including tax.
        /// </summary>
        private double CJiXofdKu4b;

        /// <summary>
        /// Running total quantity.
        /// </summary>
        private double baeXowCtLQx;

        /// <summary>
        /// The invoice total shown to the user.
        /// </summary>
        private double KbYXo6UH4sd;

        /// <summary>
        /// Number of the new sales invoice.
        /// </summary>
        private string WNEXoREcUBR;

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
            this.yYjXbKeMtVO = new ListView();
            this.cjAXb8XqCGE = new ComboBox();
            this.afVXbyMYTBM = new RadioButton();
            this.ktrXbc2bnkl = new RadioButton();
            this.oJBXbVRbS6O = new RadioButton();
            this.OHXXblSl58m = new TextBox();
            this.XLGXbjBvk30 = new TextBox();
            this.x3LXbGtEYA2 = new TextBox();
            this.ImqXbDFL71H = new TextBox();
            this.v3IXbHXNiEB = new TextBox();
            this.yvaXb5QS0tB = new CheckBox();
            this.mwCXbbE7S0o = this.NewValueLabel(100, 12);
            this.rswXbOq2H9n = this.NewValueLabel(100, 108);
            this.De4Xbig3oHx = this.NewValueLabel(100, 8);
            this.VvFXb9F8LGF = this.NewValueLabel(260, 8);
            this.yoSXbEZyVcL = this.NewValueLabel(420, 8);
            this.y3MXEkSNXMQ = this.NewValueLabel(580, 8);
            this.iA7XEmpYjNl = this.NewValueLabel(100, 32);
            this.m1XXbnG7Scf = this.NewValueLabel(260, 32);
            this.NHgXbhGYlUd = this.NewButton("", 12, 6);
            this.jyqXbgYjGZG = this.NewButton("", 122, 6);
            this.NZwXb0Qb5YS = this.NewButton("", 232, 6);
            this.fO8XbxwMrfO = this.NewButton("", 342, 6);
            this.PxnXbLGL5gA = this.NewButton("", 452, 6);
            this.o5fXo06AlnG = this.NewButton("ثبت", 12, 60);
            this.kLtXoxn19S2 = this.NewButton("ثبت و چاپ", 122, 60);
            this.tumXb3vBJpm = this.NewButton("حذف ردیف", 232, 60);
            this.QbZXozvuhGQ = this.NewButton("ویرایش ردیف", 342, 60);
            this.FMxXbXCyFxB = this.NewButton("پیش نمایش", 452, 60);
            this.KRHXbMybqC7 = this.NewButton("پاک کردن", 562, 60);
            this.buttonCancel = this.NewButton("انصراف", 672, 60);
            this.topPanel.SuspendLayout();
            this.pricePanel.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            this.SuspendLayout();

            this.topPanel.Dock = DockStyle.Top;
            this.topPanel.Size = new Size(800, 140);
            this.AddLabel(this.topPanel, "شماره فاکتور", 12, 12);
            this.AddLabel(this.topPanel, "مشتری", 300, 12);
            this.cjAXb8XqCGE.Location = new Point(370, 12);
            this.cjAXb8XqCGE.Name = Strings.StringTable.DecodeString(561036);
            this.cjAXb8XqCGE.Size = new Size(220, 21);
            this.validatePro.SetRequired(this.cjAXb8XqCGE, true);
            this.afVXbyMYTBM.AutoSize = true;
            this.afVXbyMYTBM.Checked = true;
            this.afVXbyMYTBM.Location = new Point(12, 44);
            this.afVXbyMYTBM.Text = "کد کالا";
            this.OHXXblSl58m.Location = new Point(100, 44);
            this.OHXXblSl58m.Size = new Size(150, 21);
            this.ktrXbc2bnkl.AutoSize = true;
            this.ktrXbc2bnkl.Location = new Point(270, 44);
            this.ktrXbc2bnkl.Text = "نام کالا";
            this.XLGXbjBvk30.Location = new Point(370, 44);
            this.XLGXbjBvk30.Size = new Size(150, 21);
            this.oJBXbVRbS6O.AutoSize = true;
            this.oJBXbVRbS6O.Location = new Point(540, 44);
            this.oJBXbVRbS6O.Text = "بارکد";
            this.x3LXbGtEYA2.Location = new Point(620, 44);
            this.x3LXbGtEYA2.Size = new Size(150, 21);
            this.AddLabel(this.topPanel, "تعداد", 12, 76);
            this.ImqXbDFL71H.Location = new Point(100, 76);
            this.ImqXbDFL71H.Size = new Size(80, 21);
            this.AddLabel(this.topPanel, "توضیحات", 200, 76);
            this.v3IXbHXNiEB.Location = new Point(280, 76);
            this.v3IXbHXNiEB.Size = new Size(310, 21);
            this.yvaXb5QS0tB.AutoSize = true;
            this.yvaXb5QS0tB.Checked = true;
            this.yvaXb5QS0tB.Location = new Point(610, 78);
            this.yvaXb5QS0tB.Text = "ادغام ردیف های یکسان";
            this.AddLabel(this.topPanel, "مانده", 12, 108);
            this.topPanel.Controls.AddRange(new Control[] { this.mwCXbbE7S0o, this.cjAXb8XqCGE, this.afVXbyMYTBM, this.OHXXblSl58m, this.ktrXbc2bnkl, this.XLGXbjBvk30, this.oJBXbVRbS6O, this.x3LXbGtEYA2, this.ImqXbDFL71H, this.v3IXbHXNiEB, this.yvaXb5QS0tB, this.rswXbOq2H9n });

            this.pricePanel.Dock = DockStyle.Top;
            this.pricePanel.Size = new Size(800, 40);
            this.NHgXbhGYlUd.Click += this.ProductButton_Click;
            this.jyqXbgYjGZG.Click += this.ProductButton_Click;
            this.NZwXb0Qb5YS.Click += this.ProductButton_Click;
            this.fO8XbxwMrfO.Click += this.ProductButton_Click;
            this.PxnXbLGL5gA.Click += this.ProductButton_Click;
            this.pricePanel.Controls.AddRange(new Control[] { this.NHgXbhGYlUd, this.jyqXbgYjGZG, this.NZwXb0Qb5YS, this.fO8XbxwMrfO, this.PxnXbLGL5gA });

            this.yYjXbKeMtVO.Columns.Add("ردیف", 40);
            this.yYjXbKeMtVO.Columns.Add("کد", 70);
            this.yYjXbKeMtVO.Columns.Add("کالا", 150);
            this.yYjXbKeMtVO.Columns.Add("تعداد", 60);
            this.yYjXbKeMtVO.Columns.Add("فی", 80);
            this.yYjXbKeMtVO.Columns.Add("مبلغ", 90);
            this.yYjXbKeMtVO.Columns.Add("تخفیف", 80);
            this.yYjXbKeMtVO.Columns.Add("مالیات", 80);
            this.yYjXbKeMtVO.Columns.Add("مبلغ کل", 90);
            this.yYjXbKeMtVO.Columns.Add("توضیحات", 120);
            this.yYjXbKeMtVO.Dock = DockStyle.Fill;
            this.yYjXbKeMtVO.FullRowSelect = true;
            this.yYjXbKeMtVO.GridLines = true;
            this.yYjXbKeMtVO.HideSelection = false;
            this.yYjXbKeMtVO.RightToLeftLayout = true;
            this.yYjXbKeMtVO.View = View.Details;

            this.bottomPanel.Dock = DockStyle.Bottom;
            this.bottomPanel.Size = new Size(800, 96);
            this.AddLabel(this.bottomPanel, "جمع", 12, 8);
            this.AddLabel(this.bottomPanel, "تعداد کل", 12, 32);
            this.buttonCancel.Click += this.buttonCancel_Click;
            this.bottomPanel.Controls.AddRange(new Control[] { this.De4Xbig3oHx, this.VvFXb9F8LGF, this.yoSXbEZyVcL, this.y3MXEkSNXMQ, this.iA7XEmpYjNl, this.m1XXbnG7Scf, this.o5fXo06AlnG, this.kLtXoxn19S2, this.tumXb3vBJpm, this.QbZXozvuhGQ, this.FMxXbXCyFxB, this.KRHXbMybqC7, this.buttonCancel });

            this.validatePro.ValidatePro += new EventHandler<ValidateProEventArgs>(this.ValidatePro_ControlValidating);

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(800, 560);
            this.Controls.Add(this.yYjXbKeMtVO);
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

using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EasyAsset.Factor
{
    public partial class BackAddForm
    {
        private IContainer uAyXKIAyHeg;
        private ListView R9cXaYrE4cV;
        private ListView Q6xXISytfNd;
        private ComboBox QbAXI5SidjN;
        private ComboBox uGWXIMlKxHM;
        private DateTimePicker YvbXINSJJNX;
        private TextBox w1NXKFw5USD;
        private TextBox KikXKLEIrWe;
        private TextBox Bo3XKe0Ljy9;
        private TextBox soCXIKlHOdg;
        private TextBox kO0XITFqpkL;
        private TextBox f2DXI9kfIiW;
        private TextBox cCfXak2XLtK;
        private TextBox bqjXarJYxQq;
        private TextBox o7gXIivPVmP;
        private CheckBox cbRegular;
        private Button vycXInhXM7Y;
        private Panel topPanel;
        private Panel bottomPanel;

        /// <summary>
        /// Id of the document being edited; 0 for a new one.
        /// </summary>
        private int Rm7XKPtiwhI;

        /// <summary>
        /// The products offered in uGWXIMlKxHM, in the same order.
        /// </summary>
        private List<ProductEntry> FwEXKiHDRmb = new List<ProductEntry>();

        /// <summary>
        /// The parties offered in QbAXI5SidjN, in the same order.
        /// </summary>
        private List<PartyEntry> LiCXKE661gR = new List<PartyEntry>();

        private class ProductEntry
        {
            public int ID;
            public double nStore;
            public double nSale;
        }

        private class PartyEntry
        {
            public int ID;
            public string cClass;
        }

        public BackAddForm(int id, string title)
        {
            InitializeComponent();
            this.Rm7XKPtiwhI = id;
            this.Text = title;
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

        private void InitializeComponent()
        {
            this.uAyXKIAyHeg = new Container();
            this.R9cXaYrE4cV = new ListView();
            this.Q6xXISytfNd = new ListView();
            this.QbAXI5SidjN = new ComboBox();
            this.uGWXIMlKxHM = new ComboBox();
            this.YvbXINSJJNX = new DateTimePicker();
            this.w1NXKFw5USD = new TextBox();
            this.KikXKLEIrWe = new TextBox();
            this.Bo3XKe0Ljy9 = new TextBox();
            this.soCXIKlHOdg = new TextBox();
            this.kO0XITFqpkL = new TextBox();
            this.f2DXI9kfIiW = new TextBox();
            this.cCfXak2XLtK = new TextBox();
            this.bqjXarJYxQq = new TextBox();
            this.o7gXIivPVmP = new TextBox();
            this.cbRegular = new CheckBox();
            this.vycXInhXM7Y = new Button();
            this.topPanel = new Panel();
            this.bottomPanel = new Panel();
            this.topPanel.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            this.SuspendLayout();

            this.topPanel.Dock = DockStyle.Top;
            this.topPanel.Size = new Size(760, 150);
            this.AddLabel(this.topPanel, "طرف حساب", 12, 12);
            this.QbAXI5SidjN.DropDownStyle = ComboBoxStyle.DropDownList;
            this.QbAXI5SidjN.Location = new Point(100, 12);
            this.QbAXI5SidjN.Size = new Size(200, 21);
            this.AddLabel(this.topPanel, "تاریخ", 320, 12);
            this.YvbXINSJJNX.Location = new Point(400, 12);
            this.YvbXINSJJNX.Size = new Size(150, 21);
            this.cbRegular.AutoSize = true;
            this.cbRegular.Location = new Point(570, 14);
            this.cbRegular.Text = "مشتری دائم";
            this.cbRegular.CheckedChanged += this.cbRegular_CheckedChanged;
            this.AddLabel(this.topPanel, "کالا", 12, 44);
            this.uGWXIMlKxHM.DropDownStyle = ComboBoxStyle.DropDownList;
            this.uGWXIMlKxHM.Location = new Point(100, 44);
            this.uGWXIMlKxHM.Size = new Size(200, 21);
            this.AddLabel(this.topPanel, "تعداد", 320, 44);
            this.KikXKLEIrWe.Location = new Point(400, 44);
            this.KikXKLEIrWe.Size = new Size(80, 21);
            this.KikXKLEIrWe.TextChanged += this.ShowTotal7;
            this.AddLabel(this.topPanel, "فی", 500, 44);
            this.Bo3XKe0Ljy9.Location = new Point(560, 44);
            this.Bo3XKe0Ljy9.Size = new Size(100, 21);
            this.Bo3XKe0Ljy9.TextChanged += this.ShowTotal;
            this.AddLabel(this.topPanel, "مبلغ کل", 12, 76);
            this.soCXIKlHOdg.Location = new Point(100, 76);
            this.soCXIKlHOdg.ReadOnly = true;
            this.soCXIKlHOdg.Size = new Size(100, 21);
            this.soCXIKlHOdg.TextChanged += this.txtTotal_TextChanged;
            this.soCXIKlHOdg.TextChanged += this.CaculateOtherTax;
            this.AddLabel(this.topPanel, "درصد تخفیف", 220, 76);
            this.kO0XITFqpkL.Location = new Point(310, 76);
            this.kO0XITFqpkL.Size = new Size(50, 21);
            this.kO0XITFqpkL.TextChanged += this.txtTaxRatio_TextChanged;
            this.kO0XITFqpkL.TextChanged += this.OtherTaxRatio;
            this.AddLabel(this.topPanel, "تخفیف", 380, 76);
            this.f2DXI9kfIiW.Location = new Point(440, 76);
            this.f2DXI9kfIiW.Size = new Size(100, 21);
            this.f2DXI9kfIiW.TextChanged += this.CaculateOtherTax;
            this.AddLabel(this.topPanel, "درصد مالیات", 12, 108);
            this.cCfXak2XLtK.Location = new Point(100, 108);
            this.cCfXak2XLtK.Size = new Size(50, 21);
            this.cCfXak2XLtK.TextChanged += this.txtOtherTax_TextChanged;
            this.AddLabel(this.topPanel, "مالیات", 170, 108);
            this.bqjXarJYxQq.Location = new Point(230, 108);
            this.bqjXarJYxQq.Size = new Size(100, 21);
            this.bqjXarJYxQq.TextChanged += this.CaculateOtherTax;
            this.AddLabel(this.topPanel, "مبلغ نهایی", 350, 108);
            this.o7gXIivPVmP.Location = new Point(440, 108);
            this.o7gXIivPVmP.ReadOnly = true;
            this.o7gXIivPVmP.Size = new Size(100, 21);
            this.topPanel.Controls.AddRange(new Control[] { this.QbAXI5SidjN, this.YvbXINSJJNX, this.cbRegular, this.uGWXIMlKxHM, this.KikXKLEIrWe, this.Bo3XKe0Ljy9, this.soCXIKlHOdg, this.kO0XITFqpkL, this.f2DXI9kfIiW, this.cCfXak2XLtK, this.bqjXarJYxQq, this.o7gXIivPVmP });

            this.R9cXaYrE4cV.Columns.Add("ردیف", 40);
            this.R9cXaYrE4cV.Columns.Add("کالا", 150);
            this.R9cXaYrE4cV.Columns.Add("تعداد", 60);
            this.R9cXaYrE4cV.Columns.Add("فی", 80);
            this.R9cXaYrE4cV.Columns.Add("مبلغ کل", 90);
            this.R9cXaYrE4cV.Columns.Add("تخفیف", 80);
            this.R9cXaYrE4cV.Columns.Add("مالیات", 80);
            this.R9cXaYrE4cV.Columns.Add("مبلغ نهایی", 90);
            this.R9cXaYrE4cV.Columns.Add("توضیحات", 120);
            this.R9cXaYrE4cV.Columns.Add("یادداشت", 120);
            this.R9cXaYrE4cV.Dock = DockStyle.Fill;
            this.R9cXaYrE4cV.FullRowSelect = true;
            this.R9cXaYrE4cV.GridLines = true;
            this.R9cXaYrE4cV.HideSelection = false;
            this.R9cXaYrE4cV.RightToLeftLayout = true;
            this.R9cXaYrE4cV.View = View.Details;

            this.Q6xXISytfNd.Columns.Add("ردیف", 40);
            this.Q6xXISytfNd.Columns.Add("شرح", 200);
            this.Q6xXISytfNd.Columns.Add("مبلغ", 100);
            this.Q6xXISytfNd.Dock = DockStyle.Bottom;
            this.Q6xXISytfNd.FullRowSelect = true;
            this.Q6xXISytfNd.GridLines = true;
            this.Q6xXISytfNd.HideSelection = false;
            this.Q6xXISytfNd.RightToLeftLayout = true;
            this.Q6xXISytfNd.Size = new Size(760, 110);
            this.Q6xXISytfNd.View = View.Details;
            this.Q6xXISytfNd.ColumnWidthChanged += this.lVShow_ColumnWidthChanged;
            this.Q6xXISytfNd.SelectedIndexChanged += this.lVShow_SelectedIndexChanged;
            this.Q6xXISytfNd.ItemSelectionChanged += this.lVShow_ItemSelectionChanged;

            this.bottomPanel.Dock = DockStyle.Bottom;
            this.bottomPanel.Size = new Size(760, 70);
            this.AddLabel(this.bottomPanel, "توضیحات", 12, 10);
            this.w1NXKFw5USD.Location = new Point(100, 10);
            this.w1NXKFw5USD.Size = new Size(440, 21);
            this.vycXInhXM7Y.Enabled = false;
            this.vycXInhXM7Y.Location = new Point(12, 38);
            this.vycXInhXM7Y.Size = new Size(90, 26);
            this.vycXInhXM7Y.Text = "انتخاب";
            this.vycXInhXM7Y.UseVisualStyleBackColor = true;
            this.bottomPanel.Controls.AddRange(new Control[] { this.w1NXKFw5USD, this.vycXInhXM7Y });

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(760, 520);
            this.Controls.Add(this.R9cXaYrE4cV);
            this.Controls.Add(this.Q6xXISytfNd);
            this.Controls.Add(this.topPanel);
            this.Controls.Add(this.bottomPanel);
            this.StartPosition = FormStartPosition.CenterParent;
            this.FormClosing += this.BackAddForm_FormClosing;
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            this.bottomPanel.ResumeLayout(false);
            this.bottomPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

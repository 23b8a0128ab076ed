using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EasyAsset.Factor
{
    public partial class BackAddForm
    {
        private IContainer components;
        private ListView itemsListView;
        private ListView pickListView;
        private ComboBox partyCombo;
        private ComboBox productCombo;
        private DateTimePicker datePicker;
        private TextBox descriptionBox;
        private TextBox quantityBox;
        private TextBox unitPriceBox;
        private TextBox totalBox;
        private TextBox discountPercentBox;
        private TextBox discountBox;
        private TextBox taxPercentBox;
        private TextBox taxBox;
        private TextBox finalAmountBox;
        private CheckBox cbRegular;
        private Button selectButton;
        private Panel topPanel;
        private Panel bottomPanel;

        /// <summary>
        /// Id of the document being edited; 0 for a new one.
        /// </summary>
        private int documentId;

        /// <summary>
        /// The products offered in productCombo, in the same order.
        /// </summary>
        private List<ProductEntry> productEntries = new List<ProductEntry>();

        /// <summary>
        /// The parties offered in partyCombo, in the same order.
        /// </summary>
        private List<PartyEntry> partyEntries = new List<PartyEntry>();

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
            this.documentId = id;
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
            this.components = new Container();
            this.itemsListView = new ListView();
            this.pickListView = new ListView();
            this.partyCombo = new ComboBox();
            this.productCombo = new ComboBox();
            this.datePicker = new DateTimePicker();
            this.descriptionBox = new TextBox();
            this.quantityBox = new TextBox();
            this.unitPriceBox = new TextBox();
            this.totalBox = new TextBox();
            this.discountPercentBox = new TextBox();
            this.discountBox = new TextBox();
            this.taxPercentBox = new TextBox();
            this.taxBox = new TextBox();
            this.finalAmountBox = new TextBox();
            this.cbRegular = new CheckBox();
            this.selectButton = new Button();
            this.topPanel = new Panel();
            this.bottomPanel = new Panel();
            this.topPanel.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            this.SuspendLayout();

            this.topPanel.Dock = DockStyle.Top;
            this.topPanel.Size = new Size(760, 150);
            this.AddLabel(this.topPanel, "طرف حساب", 12, 12);
            this.partyCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.partyCombo.Location = new Point(100, 12);
            this.partyCombo.Size = new Size(200, 21);
            this.AddLabel(this.topPanel, "تاریخ", 320, 12);
            this.datePicker.Location = new Point(400, 12);
            this.datePicker.Size = new Size(150, 21);
            this.cbRegular.AutoSize = true;
            this.cbRegular.Location = new Point(570, 14);
            this.cbRegular.Text = "مشتری دائم";
            this.cbRegular.CheckedChanged += this.cbRegular_CheckedChanged;
            this.AddLabel(this.topPanel, "کالا", 12, 44);
            this.productCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.productCombo.Location = new Point(100, 44);
            this.productCombo.Size = new Size(200, 21);
            this.AddLabel(this.topPanel, "تعداد", 320, 44);
            this.quantityBox.Location = new Point(400, 44);
            this.quantityBox.Size = new Size(80, 21);
            this.quantityBox.TextChanged += this.OnQuantityChanged;
            this.AddLabel(this.topPanel, "فی", 500, 44);
            this.unitPriceBox.Location = new Point(560, 44);
            this.unitPriceBox.Size = new Size(100, 21);
            this.unitPriceBox.TextChanged += this.UpdateTotal;
            this.AddLabel(this.topPanel, "مبلغ کل", 12, 76);
            this.totalBox.Location = new Point(100, 76);
            this.totalBox.ReadOnly = true;
            this.totalBox.Size = new Size(100, 21);
            this.totalBox.TextChanged += this.txtTotal_TextChanged;
            this.totalBox.TextChanged += this.UpdateFinalAmount;
            this.AddLabel(this.topPanel, "درصد تخفیف", 220, 76);
            this.discountPercentBox.Location = new Point(310, 76);
            this.discountPercentBox.Size = new Size(50, 21);
            this.discountPercentBox.TextChanged += this.txtDiscountPercent_TextChanged;
            this.discountPercentBox.TextChanged += this.UpdateDiscountFromPercent;
            this.AddLabel(this.topPanel, "تخفیف", 380, 76);
            this.discountBox.Location = new Point(440, 76);
            this.discountBox.Size = new Size(100, 21);
            this.discountBox.TextChanged += this.UpdateFinalAmount;
            this.AddLabel(this.topPanel, "درصد مالیات", 12, 108);
            this.taxPercentBox.Location = new Point(100, 108);
            this.taxPercentBox.Size = new Size(50, 21);
            this.taxPercentBox.TextChanged += this.UpdateTaxFromPercent;
            this.AddLabel(this.topPanel, "مالیات", 170, 108);
            this.taxBox.Location = new Point(230, 108);
            this.taxBox.Size = new Size(100, 21);
            this.taxBox.TextChanged += this.UpdateFinalAmount;
            this.AddLabel(this.topPanel, "مبلغ نهایی", 350, 108);
            this.finalAmountBox.Location = new Point(440, 108);
            this.finalAmountBox.ReadOnly = true;
            this.finalAmountBox.Size = new Size(100, 21);
            this.topPanel.Controls.AddRange(new Control[] { this.partyCombo, this.datePicker, this.cbRegular, this.productCombo, this.quantityBox, this.unitPriceBox, this.totalBox, this.discountPercentBox, this.discountBox, this.taxPercentBox, this.taxBox, this.finalAmountBox });

            this.itemsListView.Columns.Add("ردیف", 40);
            this.itemsListView.Columns.Add("کالا", 150);
            this.itemsListView.Columns.Add("تعداد", 60);
            this.itemsListView.Columns.Add("فی", 80);
            this.itemsListView.Columns.Add("مبلغ کل", 90);
            this.itemsListView.Columns.Add("تخفیف", 80);
            this.itemsListView.Columns.Add("مالیات", 80);
            this.itemsListView.Columns.Add("مبلغ نهایی", 90);
            this.itemsListView.Columns.Add("توضیحات", 120);
            this.itemsListView.Columns.Add("یادداشت", 120);
            this.itemsListView.Dock = DockStyle.Fill;
            this.itemsListView.FullRowSelect = true;
            this.itemsListView.GridLines = true;
            this.itemsListView.HideSelection = false;
            this.itemsListView.RightToLeftLayout = true;
            this.itemsListView.View = View.Details;

            this.pickListView.Columns.Add("ردیف", 40);
            this.pickListView.Columns.Add("شرح", 200);
            this.pickListView.Columns.Add("مبلغ", 100);
            this.pickListView.Dock = DockStyle.Bottom;
            this.pickListView.FullRowSelect = true;
            this.pickListView.GridLines = true;
            this.pickListView.HideSelection = false;
            this.pickListView.RightToLeftLayout = true;
            this.pickListView.Size = new Size(760, 110);
            this.pickListView.View = View.Details;
            this.pickListView.ColumnWidthChanged += this.lVShow_ColumnWidthChanged;
            this.pickListView.SelectedIndexChanged += this.lVShow_SelectedIndexChanged;
            this.pickListView.ItemSelectionChanged += this.lVShow_ItemSelectionChanged;

            this.bottomPanel.Dock = DockStyle.Bottom;
            this.bottomPanel.Size = new Size(760, 70);
            this.AddLabel(this.bottomPanel, "توضیحات", 12, 10);
            this.descriptionBox.Location = new Point(100, 10);
            this.descriptionBox.Size = new Size(440, 21);
            this.selectButton.Enabled = false;
            this.selectButton.Location = new Point(12, 38);
            this.selectButton.Size = new Size(90, 26);
            this.selectButton.Text = "انتخاب";
            this.selectButton.UseVisualStyleBackColor = true;
            this.bottomPanel.Controls.AddRange(new Control[] { this.descriptionBox, this.selectButton });

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(760, 520);
            this.Controls.Add(this.itemsListView);
            this.Controls.Add(this.pickListView);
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

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Classes;
using ValdaLor.Controls;
using ValdaLor.EasyLock;

namespace EasyAsset.Products
{
    public partial class ProductAddForm
    {
        private IContainer components;
        private ValidatorExtender validator;
        private TextBox NameBox;
        private TextBox AmountBox;
        private TextBox MaxPriceBox;
        private TextBox CeilingBox;
        private TextBox MinPriceBox;
        private TextBox LowerBoundBox;
        private TextBox UpperBoundBox;
        private TextBox QuantityBox;
        private TextBox ProductNameBox;
        private TextBox ProductClassBox;
        private TextBox CountBox;
        private TextBox WeightBox;
        private TextBox ExtraBox;
        private ComboBox CategoryComboBox;
        private ComboBox OrderComboBox;
        private ComboBox ItemComboBox;

        /// <summary>
        /// Id of the record being edited; 0 for a new one. The duplicate checks skip this id.
        /// </summary>
        private int EditedProductId;

        /// <summary>
        /// The entries of ItemComboBox, in the same order.
        /// </summary>
        private List<ProductItem> ItemEntries = new List<ProductItem>();

        /// <summary>
        /// The entries of OrderComboBox, in the same order.
        /// </summary>
        private List<ProductItem> OrderEntries = new List<ProductItem>();

        public ProductAddForm()
        {
            InitializeComponent();
        }

        public ProductAddForm(int id)
            : this()
        {
            EditedProductId = id;
        }

        private int nextRow;

        private T AddField<T>(T control, string name, string label) where T : Control, new()
        {
            Label caption = new Label();
            caption.AutoSize = true;
            caption.Location = new Point(12, 15 + nextRow * 28);
            caption.Text = label;
            control.Location = new Point(140, 12 + nextRow * 28);
            control.Name = name;
            control.Size = new Size(220, 21);
            this.validator.SetRequired(control, true);
            this.Controls.Add(caption);
            this.Controls.Add(control);
            nextRow++;
            return control;
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.validator = new ValidatorExtender(this.components);
            this.SuspendLayout();
            // Off the form and not required: the model, tonnage, power, quantity, count and price
            // boxes have no column in Products, and their checks throw (ProductAddForm.cs:82, 137).
            this.OrderComboBox = new ComboBox();
            this.OrderComboBox.SelectedIndexChanged += this.LoadItems;
            this.ItemComboBox = new ComboBox();
            this.NameBox = new TextBox();
            this.AmountBox = new TextBox();
            this.MaxPriceBox = new TextBox();
            this.CeilingBox = new TextBox();
            this.MinPriceBox = new TextBox();
            this.LowerBoundBox = new TextBox();
            this.UpperBoundBox = new TextBox();
            this.QuantityBox = new TextBox();
            this.CountBox = new TextBox();
            this.WeightBox = new TextBox();
            this.ExtraBox = new TextBox();
            this.CategoryComboBox = this.AddField(new ComboBox(), "cboProductBrand", "گروه");
            this.CategoryComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.txtProductId = this.AddField(new TextBox(), "txtProductId", "کد کالا");
            this.ProductNameBox = this.AddField(new TextBox(), "txtProductName", "نام کالا");
            this.ProductClassBox = this.AddField(new TextBox(), "txtProductClassName", "دسته کالا");
            Button btnOk = new Button();
            btnOk.Location = new Point(204, 12 + nextRow * 28);
            btnOk.Size = new Size(75, 28);
            btnOk.Text = "ثبت";
            btnOk.Click += new EventHandler(this.btnOk_Click);
            Button btnCancel = new Button();
            btnCancel.Location = new Point(285, 12 + nextRow * 28);
            btnCancel.Size = new Size(75, 28);
            btnCancel.Text = "انصراف";
            btnCancel.DialogResult = DialogResult.Cancel;
            this.Controls.Add(btnOk);
            this.Controls.Add(btnCancel);
            this.AcceptButton = btnOk;
            this.CancelButton = btnCancel;
            nextRow++;
            this.validator.ValidatePro += new EventHandler<ValidateProEventArgs>(this.ValidateControl);
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(380, 24 + nextRow * 28);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "مشخصات کالا";
            this.ResumeLayout(false);
            this.PerformLayout();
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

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
        private TextBox SerialNumberBox;
        private TextBox ConfirmSerialNumberBox;
        private TextBox CountBox;
        private TextBox WeightBox;
        private TextBox ExtraBox;
        private ComboBox CategoryComboBox;
        private ComboBox OrderComboBox;
        private ComboBox ItemComboBox;

        /// <summary>
        /// Id of the record being edited; 0 for a new one. The duplicate checks skip this id.
        /// </summary>
        private int CurrentUserId;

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
            this.OrderComboBox = this.AddField(new ComboBox(), "mcboModelClassName", "گروه");
            this.OrderComboBox.SelectedIndexChanged += this.LoadItems;
            this.ItemComboBox = this.AddField(new ComboBox(), "mcboModelBrand", "برند");
            this.NameBox = this.AddField(new TextBox(), "txtModelName", "مدل");
            this.AmountBox = this.AddField(new TextBox(), "txtTonnageMin", "حداقل ظرفیت");
            this.MaxPriceBox = this.AddField(new TextBox(), "txtTonnageMax", "حداکثر ظرفیت");
            this.CeilingBox = this.AddField(new TextBox(), "txtTonnageDefault", "ظرفیت پیش فرض");
            this.MinPriceBox = this.AddField(new TextBox(), "txtPowerMin", "حداقل توان");
            this.LowerBoundBox = this.AddField(new TextBox(), "txtPowerMax", "حداکثر توان");
            this.UpperBoundBox = this.AddField(new TextBox(), "txtPowerDefault", "توان پیش فرض");
            this.QuantityBox = this.AddField(new TextBox(), "txtQuantity", "مقدار");
            this.CategoryComboBox = this.AddField(new ComboBox(), "cboProductBrand", "برند کالا");
            this.txtProductId = this.AddField(new TextBox(), "txtProductId", "کد کالا");
            this.SerialNumberBox = this.AddField(new TextBox(), "txtProductName", "نام کالا");
            this.ConfirmSerialNumberBox = this.AddField(new TextBox(), "txtProductClassName", "دسته کالا");
            this.CountBox = this.AddField(new TextBox(), "txtWorkingHour", "تعداد");
            this.WeightBox = this.AddField(new TextBox(), "txtPrice", "قیمت خرید");
            this.ExtraBox = this.AddField(new TextBox(), "txtPriceModel", "قیمت فروش");
            this.validator.ValidatePro += new EventHandler<ValidateProEventArgs>(this.ValidateControl);
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(380, 24 + nextRow * 28);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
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

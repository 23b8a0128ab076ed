using ValdaLor.Classes;
namespace EasyAsset.Factor
{
    partial class ShowPriceForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShowPriceForm));
            this.lstPrice = new System.Windows.Forms.ListView();
            this.LV_ColumnHeadTitle = new System.Windows.Forms.ColumnHeader();
            this.LV_ColumnHeadValue = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // lstPrice
            // 
            this.lstPrice.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.LV_ColumnHeadTitle,
            this.LV_ColumnHeadValue,
            this.columnHeader1});
            this.lstPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstPrice.FullRowSelect = true;
            this.lstPrice.GridLines = true;
            this.lstPrice.HideSelection = false;
            this.lstPrice.Location = new System.Drawing.Point(0, 0);
            this.lstPrice.MultiSelect = false;
            this.lstPrice.Name = "lstPrice";
            this.lstPrice.RightToLeftLayout = true;
            this.lstPrice.Size = new System.Drawing.Size(484, 211);
            this.lstPrice.TabIndex = 31;
            this.lstPrice.UseCompatibleStateImageBehavior = false;
            this.lstPrice.View = System.Windows.Forms.View.Details;
            // 
            // LV_ColumnHeadTitle
            // 
            this.LV_ColumnHeadTitle.Text = "عناون";
            this.LV_ColumnHeadTitle.Width = 210;
            // 
            // LV_ColumnHeadValue
            // 
            this.LV_ColumnHeadValue.Text = "قیمت خرید";
            this.LV_ColumnHeadValue.Width = 120;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "قیمت فروش";
            this.columnHeader1.Width = 120;
            // 
            // ShowPriceForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 211);
            this.Controls.Add(this.lstPrice);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(500, 250);
            this.Name = "ShowPriceForm";
            this.Text = "قیمت هر کیلوگرم از این جنس";
            this.Load += new System.EventHandler(this.ShowPriceForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ShowPriceForm_KeyDown);
            this.ResumeLayout(false);

        }

        #endregion

        internal System.Windows.Forms.ListView lstPrice;
        private System.Windows.Forms.ColumnHeader LV_ColumnHeadTitle;
        private System.Windows.Forms.ColumnHeader LV_ColumnHeadValue;
        private System.Windows.Forms.ColumnHeader columnHeader1;
    }
}

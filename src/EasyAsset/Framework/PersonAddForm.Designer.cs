using System;
using System.Drawing;
using System.Windows.Forms;

namespace EasyAsset.Framework
{
    public partial class PersonAddForm
    {
        // The post box stays off the form: its column is hidden text (PersonAddForm.cs:124, RowMatcher.MatchesId).
        private TextBox postBox;
        private TextBox nameBox;
        private TextBox mobileBox;
        private ComboBox groupBox;

        public PersonAddForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            Button btnOk = new Button();
            Button btnCancel = new Button();
            this.SuspendLayout();
            this.nameBox = this.AddField(new TextBox(), "نام", 0);
            this.mobileBox = this.AddField(new TextBox(), "موبایل", 1);
            this.groupBox = this.AddField(new ComboBox(), "گروه", 2);
            this.groupBox.DropDownStyle = ComboBoxStyle.DropDownList;
            btnOk.Location = new Point(164, 96);
            btnOk.Size = new Size(75, 28);
            btnOk.Text = "ثبت";
            btnOk.Click += new EventHandler(this.btnOk_Click);
            btnCancel.Location = new Point(245, 96);
            btnCancel.Size = new Size(75, 28);
            btnCancel.Text = "انصراف";
            btnCancel.DialogResult = DialogResult.Cancel;
            this.AcceptButton = btnOk;
            this.CancelButton = btnCancel;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(340, 136);
            this.Controls.Add(btnOk);
            this.Controls.Add(btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "مشخصات شخص";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private T AddField<T>(T control, string label, int row) where T : Control
        {
            Label caption = new Label();
            caption.AutoSize = true;
            caption.Location = new Point(12, 15 + row * 28);
            caption.Text = label;
            control.Location = new Point(100, 12 + row * 28);
            control.Size = new Size(220, 21);
            this.Controls.Add(caption);
            this.Controls.Add(control);
            return control;
        }
    }
}

using System.Drawing;
using System.Windows.Forms;

namespace EasyAsset.Framework
{
    public partial class PersonAddForm
    {
        private TextBox jonXjHwcEic;

        public PersonAddForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            Label caption = new Label();
            this.jonXjHwcEic = new TextBox();
            this.SuspendLayout();
            caption.AutoSize = true;
            caption.Location = new Point(12, 15);
            caption.Text = "سمت";
            this.jonXjHwcEic.Location = new Point(100, 12);
            this.jonXjHwcEic.Size = new Size(220, 21);
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(340, 48);
            this.Controls.Add(caption);
            this.Controls.Add(this.jonXjHwcEic);
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

using System.Drawing;
using System.Windows.Forms;

namespace EasyAsset.Tools
{
    partial class AutoProgressForm
    {
        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoProgressForm));
            this.SuspendLayout();
            // 
            // AutoProgressForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(0, 192, 0);
            this.ClientSize = new Size(494, 42);
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AutoProgressForm";
            this.Text = "";
            this.Load += new System.EventHandler(this.AutoProgressForm_Load);
            this.ResumeLayout(false);
        }
    }
}

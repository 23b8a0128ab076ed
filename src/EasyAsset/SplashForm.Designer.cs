using System.Drawing;
using System.Windows.Forms;

namespace EasyAsset
{
    partial class SplashForm
    {
        private System.ComponentModel.IContainer components;
        private PictureBox picLogo;
        private Label lblFooter;
        private Panel pnlFooter;
        private ProgressBar pgbProgress;
        private Label lblStatus;
        protected Button btnClose;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SplashForm));
            this.pnlFooter = new Panel();
            this.lblFooter = new Label();
            this.picLogo = new PictureBox();
            this.pgbProgress = new ProgressBar();
            this.lblStatus = new Label();
            this.btnClose = new Button();
            this.pnlFooter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlFooter
            // 
            this.pnlFooter.BackColor = Color.FromArgb(0, 50, 100);
            this.pnlFooter.Controls.Add(this.lblFooter);
            this.pnlFooter.Dock = DockStyle.Bottom;
            this.pnlFooter.Location = new Point(0, 260);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new Size(500, 40);
            this.pnlFooter.TabIndex = 23;
            // 
            // lblFooter
            // 
            this.lblFooter.AutoSize = true;
            this.lblFooter.Font = new Font("", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblFooter.ForeColor = Color.White;
            this.lblFooter.Location = new Point(132, 13);
            this.lblFooter.Name = "lblFooter";
            this.lblFooter.Size = new Size(236, 14);
            this.lblFooter.TabIndex = 22;
            this.lblFooter.Text = "";
            // 
            // picLogo
            // 
            this.picLogo.Image = EasyAsset.Properties.Resources.ES_White_128;
            this.picLogo.Location = new Point(175, 40);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new Size(150, 150);
            this.picLogo.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picLogo.TabIndex = 9;
            this.picLogo.TabStop = false;
            // 
            // pgbProgress
            // 
            this.pgbProgress.Dock = DockStyle.Bottom;
            this.pgbProgress.Location = new Point(0, 250);
            this.pgbProgress.Maximum = 6;
            this.pgbProgress.Name = "pgbProgress";
            this.pgbProgress.Size = new Size(500, 10);
            this.pgbProgress.TabIndex = 24;
            // 
            // lblStatus
            // 
            this.lblStatus.ForeColor = Color.White;
            this.lblStatus.Location = new Point(12, 224);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(313, 23);
            this.lblStatus.TabIndex = 25;
            this.lblStatus.Text = "";
            this.lblStatus.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnClose.BackColor = Color.Black;
            this.btnClose.BackgroundImage = EasyAsset.Properties.Resources.CloseWhite_10;
            this.btnClose.BackgroundImageLayout = ImageLayout.Center;
            this.btnClose.FlatAppearance.BorderColor = Color.White;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseDownBackColor = Color.MidnightBlue;
            this.btnClose.FlatAppearance.MouseOverBackColor = SystemColors.HotTrack;
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.ForeColor = Color.White;
            this.btnClose.Location = new Point(450, 0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(50, 25);
            this.btnClose.TabIndex = 26;
            this.btnClose.TabStop = false;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // SplashForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(0, 50, 100);
            this.ClientSize = new Size(500, 300);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.pgbProgress);
            this.Controls.Add(this.pnlFooter);
            this.Controls.Add(this.picLogo);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SplashForm";
            this.Text = "";
            this.pnlFooter.ResumeLayout(false);
            this.pnlFooter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

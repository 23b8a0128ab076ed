using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValdaLor.Forms
{
    /// <summary>
    /// A borderless form with its own title bar: the form's name, a close button and a
    /// separator line. Subclasses call Init() after InitializeComponent, once Text is set.
    /// </summary>
    public class LocalProForm : LocalForm
    {
        protected Label lblFormName;
        protected Button btnClose;
        protected Label lblSep;

        public LocalProForm()
        {
            this.lblFormName = new Label();
            this.btnClose = new Button();
            this.lblSep = new Label();

            this.lblFormName.Name = "lblFormName";
            // RightToLeft reverses the alignment, so the title sits at the right.
            this.lblFormName.TextAlign = ContentAlignment.MiddleLeft;

            this.btnClose.Name = "btnClose";
            this.btnClose.Text = "×";
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.TabStop = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);

            this.lblSep.Name = "lblSep";
            this.lblSep.BorderStyle = BorderStyle.Fixed3D;

            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Controls.Add(this.lblFormName);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblSep);
        }

        /// <summary>
        /// Lays the title bar out across the top of the form, with the form's Text as its title.
        /// The form is mirrored (RightToLeftLayout), so the title reads from the right and the
        /// close button sits at the left.
        /// </summary>
        protected void Init()
        {
            int width = this.ClientSize.Width;

            this.btnClose.Size = new Size(30, 30);
            this.btnClose.Location = new Point(width - 38, 8);
            this.btnClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;

            this.lblFormName.Text = this.Text;
            this.lblFormName.Location = new Point(8, 8);
            this.lblFormName.Size = new Size(width - 54, 30);
            this.lblFormName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

            this.lblSep.Location = new Point(8, 46);
            this.lblSep.Size = new Size(width - 16, 2);
            this.lblSep.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}

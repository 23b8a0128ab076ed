/*
 * A small fixed-border green form with no control box, caption text or added controls. Its Load
 * handler is empty, and Dispose releases the designer's component container.
 */
using System;
using System.Windows.Forms;
using ValdaLor.Forms;

namespace EasyAsset.Tools
{
    public partial class AutoProgressForm : LocalForm
    {
        public AutoProgressForm()
        {
            InitializeComponent();
        }

        void AutoProgressForm_Load(object sender, EventArgs e)
        {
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

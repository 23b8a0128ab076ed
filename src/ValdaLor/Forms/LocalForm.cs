using System;
using System.Windows.Forms;
using ValdaLor.Classes;

namespace ValdaLor.Forms
{
    /// <summary>
    /// Base of the program's forms: right-to-left layout and the software font. Forms that
    /// close on Escape handle the key themselves.
    /// </summary>
    public class LocalForm : Form
    {
        public LocalForm()
        {
            this.RightToLeft = RightToLeft.Yes;
            this.RightToLeftLayout = true;
        }

        protected override void OnLoad(EventArgs e)
        {
            ControlTools.SetFormFont(this);
            base.OnLoad(e);
        }
    }
}

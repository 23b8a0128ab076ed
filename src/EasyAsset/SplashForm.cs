/*
 * A borderless splash window with a logo, a status label and a progress bar. The start-up code
 * calls IncreaseProgress from its own thread while this form runs a modal loop on another thread.
 * Exceptions from advancing the bar or closing are ignored.
 */
using System;
using System.Windows.Forms;
using ValdaLor.Forms;
using ThreadSafeUi;

namespace EasyAsset
{
    public partial class SplashForm : LocalForm
    {
        public SplashForm()
        {
            InitializeComponent();
        }

        public void IncreaseProgress()
        {
            try
            {
                // RunStartup makes six calls on its success path, which matches the bar's designer
                // Maximum of 6.
                UiHelper.IncreaseProgress(pgbProgress);
            }
            catch { }
        }

        void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch
            { }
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

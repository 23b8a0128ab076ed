using System;
using System.Windows.Forms;

namespace EasyAsset
{
    public partial class MainForm
    {
        System.Windows.Forms.ToolStripMenuItem secondPdfMenu;
        System.Windows.Forms.ToolStripMenuItem profileMenu;
        System.Windows.Forms.ToolStripMenuItem commentsMenu;
        System.Windows.Forms.ToolStripMenuItem mainSettingsMenu;
        System.Windows.Forms.ToolStripMenuItem assetAllocMenu;
        System.Windows.Forms.ToolStripMenuItem backFactorReportMenu;
        System.Windows.Forms.ToolStripMenuItem factorReportMenu;

        /// <summary>
        /// The last right-aligned item of the menu bar; the same item as mainSettingsMenu.
        /// </summary>
        System.Windows.Forms.ToolStripMenuItem XQIAGForcK
        {
            get { return mainSettingsMenu; }
        }

        private void ShowRegisterDialog(object sender, EventArgs e)
        {
            ShowExtensionLicenseDialog(sender, e);
        }

        private void ShowContactDialog(object sender, EventArgs e)
        {
            OnValdaLorItemClick(sender, e);
        }

        private void OpenProductList(object sender, EventArgs e)
        {
            OnProductsItemClick(sender, e);
        }

        /// <summary>
        /// Restarting brings the login form back, which logs the current user off.
        /// </summary>
        private void LogOffUser(object sender, EventArgs e)
        {
            RestartApplication(sender, e);
        }

        private void ShowSmsSettingsDialog(object sender, EventArgs e)
        {
            OpenSettingsPageSeven(sender, e);
        }

        private void ShowOtherSettingsDialog(object sender, EventArgs e)
        {
            OpenSettingsPageEight(sender, e);
        }

        private void ShowAccountReport(object sender, EventArgs e)
        {
            ShowFullReport(sender, e);
        }
    }
}

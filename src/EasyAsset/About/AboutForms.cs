/*
 * Builds four small fixed-size screens (program info, the maker's contact details, the new-version
 * notice and the update state), all placed on AboutText's row grid. Labels sit at x = 12 and
 * buttons against the right edge, each at Top(row). SetDialog sizes the client area to one row
 * past the last row. AboutForm reads its licence data from Launcher.Startup.License, so that
 * object must exist before the form is built. UpdateForm asks VersionChecker only when its caller
 * has not already reported a newer version.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using AssetManager.Setup;
using CommonHelpers;
using ValdaLor.Forms;
using Versioning;

namespace EasyAsset.About
{
    /// <summary>
    /// The program's version, its copyright, the licence's customer code and expiry date.
    /// </summary>
    public class AboutForm : LocalForm
    {
        Label lblVersion;
        Label lblCopyRight;
        Label lblCustomer;
        Label lblExpiry;
        Button btnOk;

        public AboutForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rows 0–3 hold the four text lines and row 4 the OK button; SetDialog(this, 4) makes the
        /// client area 380 × Top(5) = 380 × 165 pixels.
        /// </summary>
        void InitializeComponent()
        {
            LicenseChecker license = Launcher.Startup.License;
            lblVersion = AboutText.NewLabel("نسخه برنامه: " + AboutText.Version, 0);
            lblCopyRight = AboutText.NewLabel(LicenseChecker.CopyRight, 1);
            lblCustomer = AboutText.NewLabel("کد مشتری: " + license.CustomerCodeInfo, 2);
            // A licence that was never read carries no expiry date either.
            lblExpiry = AboutText.NewLabel("تاریخ انقضای مجوز: " + (license.HasNoExpiry || license.ExpiryDate == DateTime.MinValue
                ? "نامحدود" : ValdaLor.ToolStripEasyDateTime.FormatPersian(license.ExpiryDate)), 3);
            btnOk = AboutText.NewButton("تایید", 4);
            btnOk.DialogResult = DialogResult.OK;

            SuspendLayout();
            Controls.Add(lblVersion);
            Controls.Add(lblCopyRight);
            Controls.Add(lblCustomer);
            Controls.Add(lblExpiry);
            Controls.Add(btnOk);
            AcceptButton = btnOk;
            CancelButton = btnOk;
            AboutText.SetDialog(this, 4);
            Name = "AboutMDG";
            Text = "درباره برنامه";
            ResumeLayout(false);
        }
    }

    /// <summary>
    /// The company's name, support phone, e-mail and web site, with a button that opens the site.
    /// </summary>
    public class ValdaLorForm : LocalForm
    {
        Label lblCompany;
        Label lblPhone;
        Label lblEmail;
        Label lblWebsite;
        Button btnWebsite;
        Button btnOk;

        public ValdaLorForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Both buttons are created on row 4 at x = Width − 87 = 293. Moving the web-site button
        /// 100 pixels left (to 193) and widening it from 75 to 95 puts its right edge at 288, 5
        /// pixels clear of OK.
        /// </summary>
        void InitializeComponent()
        {
            lblCompany = AboutText.NewLabel("نام شرکت: " + AppSettings.CompanyName, 0);
            lblPhone = AboutText.NewLabel("تلفن پشتیبانی: " + AppSettings.SupportPhone, 1);
            lblEmail = AboutText.NewLabel("پست الکترونیک: " + AppSettings.SupportEmail, 2);
            lblWebsite = AboutText.NewLabel("وب سایت: " + AppSettings.WebsiteUrl, 3);
            btnWebsite = AboutText.NewButton("وب سایت", 4);
            btnWebsite.Left -= 100;
            btnWebsite.Width += 20;
            btnWebsite.Click += new EventHandler(btnWebsite_Click);
            btnOk = AboutText.NewButton("تایید", 4);
            btnOk.DialogResult = DialogResult.OK;

            SuspendLayout();
            Controls.Add(lblCompany);
            Controls.Add(lblPhone);
            Controls.Add(lblEmail);
            Controls.Add(lblWebsite);
            Controls.Add(btnWebsite);
            Controls.Add(btnOk);
            AcceptButton = btnOk;
            CancelButton = btnOk;
            AboutText.SetDialog(this, 4);
            Name = "ValdaLorForm";
            Text = "درباره سازنده";
            ResumeLayout(false);
        }

        /// <summary>
        /// As MainForm's OpenWebsite, a failure to start the browser is ignored.
        /// </summary>
        void btnWebsite_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(AppSettings.WebsiteUrl);
            }
            catch
            {
            }
        }
    }

    /// <summary>
    /// The tab that the first start of a new version opens. MainForm_Load shows it while the
    /// connection is open, so it reads no data.
    /// </summary>
    public class HistoryForm : LocalForm
    {
        Label lblVersion;
        Button btnClose;

        public HistoryForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets only ClientSize, 380 × Top(2) = 380 × 75, and no border, taskbar or start position.
        /// Its close button has no DialogResult, so the Click handler closes the form.
        /// </summary>
        void InitializeComponent()
        {
            lblVersion = AboutText.NewLabel("برنامه به نسخه " + AboutText.Version + " به روز شد", 0);
            btnClose = AboutText.NewButton("بستن", 1);
            btnClose.Click += new EventHandler(btnClose_Click);

            SuspendLayout();
            Controls.Add(lblVersion);
            Controls.Add(btnClose);
            ClientSize = new Size(AboutText.Width, AboutText.Top(2));
            Name = Strings.StringTable.DecodeString(-1406327102 ^ -1781117245 ^ 972592945);
            Text = "تاریخچه نسخه‌ها";
            ResumeLayout(false);
        }

        void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }

    /// <summary>
    /// The current version and whether a newer one has been published.
    /// </summary>
    public class UpdateForm : LocalForm
    {
        Label lblVersion;
        Label lblState;
        Button btnClose;

        public UpdateForm(bool newVersion)
        {
            // Because || short-circuits, VersionChecker is asked only when newVersion is false;
            // passing true skips that check.
            InitializeComponent(newVersion || VersionChecker.IsNewVersionAvailable(Assembly.GetExecutingAssembly().GetName().Version));
        }

        void InitializeComponent(bool newVersion)
        {
            lblVersion = AboutText.NewLabel("نسخه فعلی برنامه: " + AboutText.Version, 0);
            lblState = AboutText.NewLabel(newVersion ? "نسخه جدید برنامه منتشر شده است" : "برنامه به روز است", 1);
            btnClose = AboutText.NewButton("بستن", 2);
            btnClose.DialogResult = DialogResult.Cancel;

            SuspendLayout();
            Controls.Add(lblVersion);
            Controls.Add(lblState);
            Controls.Add(btnClose);
            CancelButton = btnClose;
            AboutText.SetDialog(this, 2);
            Text = "به‌روزرسانی برنامه";
            ResumeLayout(false);
        }
    }

    /// <summary>
    /// The layout these screens share: one line of text per row, the buttons on the last row.
    /// </summary>
    static class AboutText
    {
        /// <summary>
        /// 380 − 87 = 293 for a 75-pixel button leaves a 12-pixel right margin, the same as the
        /// labels' left margin.
        /// </summary>
        public const int Width = 380;

        public static string Version
        {
            get { return Assembly.GetExecutingAssembly().GetName().Version.ToString(); }
        }

        /// <summary>
        /// Rows are 30 pixels apart below a 15-pixel margin: row 0 at 15, row 4 at 135.
        /// </summary>
        public static int Top(int row)
        {
            return 15 + row * 30;
        }

        public static Label NewLabel(string text, int row)
        {
            return new Label { AutoSize = true, Location = new Point(12, Top(row)), Text = text };
        }

        public static Button NewButton(string text, int row)
        {
            return new Button { Location = new Point(Width - 87, Top(row)), Size = new Size(75, 28), Text = text };
        }

        public static void SetDialog(Form form, int lastRow)
        {
            // The height reaches the top of the row after the last one; for example, lastRow 2
            // gives Top(3) = 105.
            form.ClientSize = new Size(Width, Top(lastRow + 1));
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.MaximizeBox = false;
            form.MinimizeBox = false;
            form.ShowInTaskbar = false;
            form.StartPosition = FormStartPosition.CenterParent;
        }
    }
}

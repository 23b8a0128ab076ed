/*
 * Two dialogs over the Setting rows and the current user. PrintSettingForm fills its controls from
 * DatabaseHelper.ReadSetting when it is built. On OK it checks that all four margins are numbers
 * before it writes any setting, then closes with DialogResult.OK. ProfileForm shows
 * User.CurrentUser's names and reads the user name from Users once, while its controls are built.
 */
using System;
using System.Data.OleDb;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using PersianCalendarUtils;
using Persistence;
using ValdaLor.Classes;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace EasyAsset.Setting
{
    /// <summary>
    /// The print rows that Utils.CorrectItemValues creates in Setting: the page size, the four
    /// margins and whether the page is set before printing. «تایید» writes them, «انصراف» nothing.
    /// </summary>
    public class PrintSettingForm : LocalForm
    {
        /// <summary>
        /// MarginNames and MarginTexts are parallel: index i names the setting and labels the box
        /// of the same margin.
        /// </summary>
        static readonly string[] MarginNames = { "PrinterMarginLeft", "PrinterMarginRight", "PrinterMarginTop", "PrinterMarginBottom" };
        static readonly string[] MarginTexts = { "حاشیه چپ:", "حاشیه راست:", "حاشیه بالا:", "حاشیه پایین:" };

        Label lblPageSize;
        ComboBox cmbPageSize;
        Label[] lblMargins;
        TextBox[] txtMargins;
        CheckBox chkPageSetup;
        Button btnOk;
        Button btnCancel;

        public PrintSettingForm()
        {
            InitializeComponent();
            LoadSettings();
        }

        void InitializeComponent()
        {
            lblPageSize = new Label();
            cmbPageSize = new ComboBox();
            lblMargins = new Label[MarginNames.Length];
            txtMargins = new TextBox[MarginNames.Length];
            chkPageSetup = new CheckBox();
            btnOk = new Button();
            btnCancel = new Button();
            SuspendLayout();

            lblPageSize.AutoSize = true;
            lblPageSize.Location = new Point(12, 15);
            lblPageSize.Text = "اندازه کاغذ:";

            cmbPageSize.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbPageSize.Items.AddRange(new object[] { "A4", "A5" });
            cmbPageSize.Location = new Point(120, 12);
            cmbPageSize.Size = new Size(100, 24);
            Controls.Add(lblPageSize);
            Controls.Add(cmbPageSize);

            for (int i = 0; i < MarginNames.Length; i++)
            {
                lblMargins[i] = new Label { AutoSize = true, Location = new Point(12, 48 + i * 30), Text = MarginTexts[i] };
                txtMargins[i] = new TextBox { Location = new Point(120, 45 + i * 30), Size = new Size(100, 24), RightToLeft = RightToLeft.No };
                Controls.Add(lblMargins[i]);
                Controls.Add(txtMargins[i]);
            }

            chkPageSetup.AutoSize = true;
            chkPageSetup.Location = new Point(12, 168);
            chkPageSetup.Text = "تنظیم صفحه پیش از چاپ";

            btnOk.Location = new Point(12, 200);
            btnOk.Size = new Size(75, 28);
            btnOk.Text = "تایید";
            btnOk.Click += new EventHandler(btnOk_Click);

            btnCancel.Location = new Point(93, 200);
            btnCancel.Size = new Size(75, 28);
            btnCancel.Text = "انصراف";
            btnCancel.Click += new EventHandler(btnCancel_Click);

            AcceptButton = btnOk;
            CancelButton = btnCancel;
            ClientSize = new Size(300, 240);
            Controls.Add(chkPageSetup);
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "تنظیمات چاپ";
            ResumeLayout(false);
            PerformLayout();
        }

        void LoadSettings()
        {
            // OpenIfClosed and CloseIfOpened pair up, so a connection that was already open stays
            // open after the reads.
            bool opened = DatabaseHelper.OpenIfClosed();
            // A stored size other than A4 or A5 selects nothing.
            cmbPageSize.SelectedItem = DatabaseHelper.ReadSetting("FactorPageSize");
            for (int i = 0; i < MarginNames.Length; i++)
                txtMargins[i].Text = DatabaseHelper.ReadSetting(MarginNames[i]);
            // Compared with "True", the text that bool.ToString writes in btnOk_Click; any other
            // value leaves the box unchecked.
            chkPageSetup.Checked = DatabaseHelper.ReadSetting("PrinterSetPageSetup") == "True";
            DatabaseHelper.CloseIfOpened(opened);
        }

        void btnOk_Click(object sender, EventArgs e)
        {
            string[] margins = new string[MarginNames.Length];
            for (int i = 0; i < MarginNames.Length; i++)
            {
                double margin;
                // The trimmed Latin-digit text is what gets written, not the parsed number; "12"
                // passes, while "12mm" stops the save at that margin and focuses its box.
                margins[i] = PersianDateConverter.ToLatinDigits(txtMargins[i].Text.Trim());
                if (!double.TryParse(margins[i], NumberStyles.Float, CultureInfo.InvariantCulture, out margin))
                {
                    MessageBoxFa.Show(MarginTexts[i].TrimEnd(':') + " باید عدد باشد", Text, MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                    txtMargins[i].Focus();
                    return;
                }
            }

            bool opened = DatabaseHelper.OpenIfClosed();
            // Writes the combo's text, which is empty when no size is selected.
            DatabaseHelper.WriteSetting("FactorPageSize", cmbPageSize.Text);
            for (int i = 0; i < MarginNames.Length; i++)
                DatabaseHelper.WriteSetting(MarginNames[i], margins[i]);
            DatabaseHelper.WriteSetting("PrinterSetPageSetup", chkPageSetup.Checked.ToString());
            DatabaseHelper.CloseIfOpened(opened);
            DialogResult = DialogResult.OK;
            Close();
        }

        void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }

    /// <summary>
    /// The logged-in account, read-only: first and last name and user name.
    /// </summary>
    public class ProfileForm : LocalForm
    {
        Label lblFirstName;
        Label lblLastName;
        Label lblUserName;
        TextBox txtFirstName;
        TextBox txtLastName;
        TextBox txtUserName;
        Button btnClose;

        public ProfileForm()
        {
            // Builds the controls at once, so User.CurrentUser must be set before the form is
            // created.
            InitializeComponent();
        }

        void InitializeComponent()
        {
            lblFirstName = new Label { AutoSize = true, Location = new Point(12, 15), Text = "نام:" };
            lblLastName = new Label { AutoSize = true, Location = new Point(12, 45), Text = "نام خانوادگی:" };
            lblUserName = new Label { AutoSize = true, Location = new Point(12, 75), Text = "نام کاربری:" };
            txtFirstName = new TextBox { Location = new Point(110, 12), Size = new Size(170, 24), ReadOnly = true, Text = User.CurrentUser.FirstName };
            txtLastName = new TextBox { Location = new Point(110, 42), Size = new Size(170, 24), ReadOnly = true, Text = User.CurrentUser.LastName };
            txtUserName = new TextBox { Location = new Point(110, 72), Size = new Size(170, 24), ReadOnly = true, Text = ReadUserName(), RightToLeft = RightToLeft.No };
            btnClose = new Button { Location = new Point(12, 108), Size = new Size(75, 28), Text = "بستن", DialogResult = DialogResult.Cancel };
            SuspendLayout();

            CancelButton = btnClose;
            ClientSize = new Size(292, 148);
            Controls.Add(lblFirstName);
            Controls.Add(lblLastName);
            Controls.Add(lblUserName);
            Controls.Add(txtFirstName);
            Controls.Add(txtLastName);
            Controls.Add(txtUserName);
            Controls.Add(btnClose);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = Strings.StringTable.DecodeString(965402119 ^ 965288389);
            Text = "حساب کاربری";
            ResumeLayout(false);
        }

        static string ReadUserName()
        {
            bool opened = DatabaseHelper.OpenIfClosed();
            OleDbCommand cmd = new OleDbCommand("SELECT UserName FROM Users WHERE ID = ?", DatabaseHelper.Connection);
            cmd.Parameters.AddWithValue("@ID", User.CurrentUser.ID);
            object userName = cmd.ExecuteScalar();
            DatabaseHelper.CloseIfOpened(opened);
            // When no row matches, ExecuteScalar returns null and the box stays empty.
            return userName == null ? "" : userName.ToString();
        }
    }
}

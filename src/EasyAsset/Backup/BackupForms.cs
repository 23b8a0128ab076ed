/*
 * Provides the dialogs for copying the data file to a folder, restoring it from a copy, prompting
 * when a backup is due, editing the automatic and web backup settings, and listing backup log
 * rows. PathDialogForm builds the layout shared by BackupForm and RestoreForm and leaves both
 * button handlers to them. The settings forms load Utils.DisplayData in their constructors and
 * write it back only in their save or send handlers, so closing a form any other way changes
 * nothing. A successful manual backup adds a Log row of Type 1, which is the type BackupReportForm
 * filters on.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using AssetManager.Setup;
using Persistence;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace EasyAsset.Backup
{
    /// <summary>
    /// A path with a browse button over one action button: the backup folder and the restore
    /// file.
    /// </summary>
    public abstract class PathDialogForm : LocalForm
    {
        /// <summary>
        /// Protected so subclasses can set its starting text in their constructors and read it in
        /// their handlers.
        /// </summary>
        protected TextBox txtPath;
        Button btnBrowse;
        Button btnAction;

        /// <summary>
        /// The controls are built here, before the subclass constructor body runs, so txtPath
        /// already exists when a subclass assigns it.
        /// </summary>
        protected PathDialogForm(string label, string action, string title)
        {
            InitializeComponent(label, action, title);
        }

        void InitializeComponent(string label, string action, string title)
        {
            Label lblPath = new Label();
            txtPath = new TextBox();
            btnBrowse = new Button();
            btnAction = new Button();
            SuspendLayout();

            lblPath.AutoSize = true;
            lblPath.Location = new Point(12, 15);
            lblPath.Text = label;

            txtPath.Location = new Point(12, 40);
            txtPath.Size = new Size(400, 24);
            txtPath.RightToLeft = RightToLeft.No;

            btnBrowse.Location = new Point(418, 39);
            btnBrowse.Size = new Size(34, 26);
            btnBrowse.Text = "...";
            btnBrowse.Click += new EventHandler(btnBrowse_Click);

            btnAction.Location = new Point(332, 78);
            btnAction.Size = new Size(120, 28);
            btnAction.Text = action;
            btnAction.Click += new EventHandler(btnAction_Click);

            AcceptButton = btnAction;
            ClientSize = new Size(464, 118);
            Controls.Add(lblPath);
            Controls.Add(txtPath);
            Controls.Add(btnBrowse);
            Controls.Add(btnAction);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = title;
            ResumeLayout(false);
            PerformLayout();
        }

        protected abstract void btnBrowse_Click(object sender, EventArgs e);

        /// <summary>
        /// Wired to the action button, which is also the AcceptButton, so pressing Enter in the
        /// path box runs this handler too.
        /// </summary>
        protected abstract void btnAction_Click(object sender, EventArgs e);
    }

    /// <summary>
    /// Copies the data file into a folder the user picks (the last one used, else Backup beside
    /// the program) and logs the copy as WebBackupLoadingForm logs its manual copies.
    /// </summary>
    public class BackupForm : PathDialogForm
    {
        public BackupForm()
            : base("مسیر پشتیبان:", "پشتیبان گیری", "پشتیبان‌گیری")
        {
            // Reopens in the last folder that backed up successfully, or, while none is stored
            // (empty string), in a Backup folder under the program directory.
            txtPath.Text = Utils.DisplayData.ManualBackupPath != "" ? Utils.DisplayData.ManualBackupPath : Path.Combine(AppSettings.AppDirectory, "Backup");
        }

        protected override void btnBrowse_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                // The folder picker opens at whatever path is currently typed in the box.
                dialog.SelectedPath = txtPath.Text;
                if (dialog.ShowDialog() == DialogResult.OK)
                    txtPath.Text = dialog.SelectedPath;
            }
        }

        protected override void btnAction_Click(object sender, EventArgs e)
        {
            // The trimmed text is used for the backup, written to the log and remembered, so all
            // three hold the same value.
            string folder = txtPath.Text.Trim();
            // A false return shows an error and keeps the dialog open, with no log row and no
            // change to the remembered folder.
            if (!DatabaseHelper.CreateBackupInPath(DatabaseHelper.BackupKind.Manual, folder, true))
            {
                MessageBoxFa.Show("خطا در پشتیبان گیری. مسیر انتخاب شده قابل نوشتن نیست.", Text, MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }
            // Logged only after the copy succeeds. Type 1 is the value BackupReportForm lists, and
            // Desc records the target folder.
            Log.Insert(new Log()
            {
                Name = "سیستم پشتیبان گیری",
                Type = 1,
                Desc = folder
            });
            // Stored so the next BackupForm starts in this folder.
            Utils.DisplayData.ManualBackupPath = folder;
            MessageBoxFa.Show("پشتیبان گیری با موفقیت انجام شد.", Text, MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
            // Setting DialogResult closes the modal dialog.
            DialogResult = DialogResult.OK;
        }
    }

    /// <summary>
    /// Restores the data file from a copy: a safety copy of the current file first, then the
    /// chosen file over it, and the program restarts. The system file is not touched.
    /// </summary>
    public class RestoreForm : PathDialogForm
    {
        public RestoreForm()
            : base("فایل پشتیبان:", "بازیابی", "بازیابی پشتیبان")
        {
            // The key that MainForm's OnRestoreItemClick checks.
            Name = "RestoreForm";
        }

        protected override void btnBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                // Only .sqlite files are offered, and browsing always starts in the Backup folder,
                // whatever is typed in the box.
                dialog.Filter = "SQLite|*.sqlite";
                dialog.InitialDirectory = Path.Combine(AppSettings.AppDirectory, "Backup");
                if (dialog.ShowDialog() == DialogResult.OK)
                    txtPath.Text = dialog.FileName;
            }
        }

        protected override void btnAction_Click(object sender, EventArgs e)
        {
            string file = txtPath.Text.Trim();
            // Checked before the confirmation prompt, so a bad path never reaches the overwrite
            // steps.
            if (!File.Exists(file))
            {
                MessageBoxFa.Show("فایل پشتیبان انتخاب شده وجود ندارد.", Text, MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }
            // Any answer other than Yes leaves every file untouched.
            if (MessageBoxFa.Show("اطلاعات فعلی با اطلاعات فایل پشتیبان جایگزین می شود. آیا مطمئن هستید؟", Text, MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Question) != MBFDialogResult.Yes)
                return;
            // Makes a copy of the current data before it is replaced, so the state before the
            // restore can still be recovered.
            DatabaseHelper.CreateBackup(DatabaseHelper.BackupKind.Automatic, false);
            // Closed so the data file is not held open while File.Copy replaces it.
            DatabaseHelper.Connection.Close();
            try
            {
                // The true argument lets File.Copy replace the existing data file.
                File.Copy(file, DatabaseHelper.DatabaseFile, true);
            }
            catch (Exception ex)
            {
                // On failure the exception text is shown and the form stays open.
                MessageBoxFa.Show("خطا در بازیابی اطلاعات\n\n" + ex.Message, Text, MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }
            MessageBoxFa.Show("بازیابی اطلاعات با موفقیت انجام شد. نرم افزار بسته می شود.", Text, MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
            // Restarts so the program reopens against the restored file.
            Utils.RestartApp();
        }
    }

    /// <summary>
    /// MainForm_Load opens this when a backup is due: the days since the last one, and a choice
    /// between a backup now and later.
    /// </summary>
    public class CheckBackupForm : LocalForm
    {
        Label lblDays;
        Button btnBackup;
        Button btnLater;

        public CheckBackupForm()
        {
            InitializeComponent();
            // The day count from CheckBackupStatus starts the message. For example, a return of 7
            // makes the label open with "7".
            lblDays.Text = DatabaseHelper.CheckBackupStatus() + " روز از آخرین پشتیبان گیری گذشته است. آیا مایلید اکنون پشتیبان گیری کنید؟";
        }

        void InitializeComponent()
        {
            lblDays = new Label();
            btnBackup = new Button();
            btnLater = new Button();
            SuspendLayout();

            lblDays.Location = new Point(12, 15);
            lblDays.Size = new Size(440, 50);

            btnBackup.Location = new Point(252, 78);
            btnBackup.Size = new Size(120, 28);
            btnBackup.Text = "پشتیبان گیری";
            btnBackup.Click += new EventHandler(btnBackup_Click);

            btnLater.Location = new Point(377, 78);
            btnLater.Size = new Size(75, 28);
            btnLater.Text = "بعدا";
            btnLater.DialogResult = DialogResult.Cancel;

            AcceptButton = btnBackup;
            CancelButton = btnLater;
            ClientSize = new Size(464, 118);
            Controls.Add(lblDays);
            Controls.Add(btnBackup);
            Controls.Add(btnLater);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "بررسی فایل پشتیبان";
            ResumeLayout(false);
            PerformLayout();
        }

        void btnBackup_Click(object sender, EventArgs e)
        {
            // This form closes with OK whatever BackupForm returned, because the result of
            // ShowDialog is not checked.
            new BackupForm().ShowDialog();
            DialogResult = DialogResult.OK;
        }
    }

    /// <summary>
    /// The automatic backup settings (DisplayData.BackupAuto and BackupDays) for the running
    /// program: their save is hidden SQL.
    /// </summary>
    public class AutoBackupForm : LocalForm
    {
        CheckBox chkAuto;
        NumericUpDown numDays;
        Button btnSave;

        public AutoBackupForm()
        {
            InitializeComponent();
            chkAuto.Checked = Utils.DisplayData.BackupAuto;
            // numDays accepts only 1 to 365, and NumericUpDown throws ArgumentOutOfRangeException
            // for a stored value outside that range.
            numDays.Value = Utils.DisplayData.BackupDays;
        }

        void InitializeComponent()
        {
            chkAuto = new CheckBox();
            Label lblDays = new Label();
            numDays = new NumericUpDown();
            btnSave = new Button();
            SuspendLayout();

            chkAuto.AutoSize = true;
            chkAuto.Location = new Point(12, 15);
            chkAuto.Text = "پشتیبان گیری خودکار هنگام خروج از نرم افزار";

            lblDays.AutoSize = true;
            lblDays.Location = new Point(12, 48);
            lblDays.Text = "فاصله پشتیبان گیری (روز):";

            numDays.Location = new Point(180, 46);
            numDays.Size = new Size(70, 24);
            numDays.Minimum = 1;
            numDays.Maximum = 365;

            btnSave.Location = new Point(252, 84);
            btnSave.Size = new Size(75, 28);
            btnSave.Text = "ثبت";
            btnSave.Click += new EventHandler(btnSave_Click);

            AcceptButton = btnSave;
            ClientSize = new Size(340, 124);
            Controls.Add(chkAuto);
            Controls.Add(lblDays);
            Controls.Add(numDays);
            Controls.Add(btnSave);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "پشتیبان‌گیری خودکار";
            ResumeLayout(false);
            PerformLayout();
        }

        void btnSave_Click(object sender, EventArgs e)
        {
            Utils.DisplayData.BackupAuto = chkAuto.Checked;
            // The control keeps the value within 1 to 365.
            Utils.DisplayData.BackupDays = (int)numDays.Value;
            DialogResult = DialogResult.OK;
        }
    }

    /// <summary>
    /// The web backup settings (DisplayData.BackupWeb*, for the running program: their save is
    /// hidden SQL); «ارسال» applies them and sends the data file by FTP or mail.
    /// </summary>
    public class WebBackupForm : LocalForm
    {
        RadioButton rdoFtp;
        RadioButton rdoMail;
        TextBox txtFtpServer;
        TextBox txtFtpUser;
        TextBox txtFtpPass;
        TextBox txtMailServer;
        NumericUpDown numPort;
        CheckBox chkSsl;
        TextBox txtMailUser;
        TextBox txtMailPass;
        TextBox txtSender;
        TextBox txtReceiver;
        CheckBox chkAuto;
        NumericUpDown numDays;
        Button btnSend;
        /// <summary>
        /// Layout cursor: each Add helper places its controls at top and moves it down 30 pixels.
        /// </summary>
        int top;

        public WebBackupForm()
        {
            InitializeComponent();
            DisplayInfo data = Utils.DisplayData;
            // A BackupWebType of 0 means FTP, and any other value selects mail.
            rdoFtp.Checked = data.BackupWebType == 0;
            rdoMail.Checked = data.BackupWebType != 0;
            txtFtpServer.Text = data.BackupWebFtpServer;
            txtFtpUser.Text = data.BackupWebFtpUser;
            txtFtpPass.Text = data.BackupWebFtpPass;
            txtMailServer.Text = data.BackupWebMailServer;
            // numPort allows only 1 to 65535, so a stored port of 0 would throw here.
            numPort.Value = data.BackupWebPort;
            chkSsl.Checked = data.BackupWebSsl;
            txtMailUser.Text = data.BackupWebMailUser;
            txtMailPass.Text = data.BackupWebMailPass;
            txtSender.Text = data.BackupWebMailSender;
            txtReceiver.Text = data.BackupWebMailReceiver;
            chkAuto.Checked = data.BackupWebAuto;
            numDays.Value = data.BackupWebDays;
        }

        /// <summary>
        /// Puts the label at x 12 and the box at x 150 on the current row. The label sits 3 pixels
        /// lower so its text lines up with the box.
        /// </summary>
        TextBox AddBox(string label, bool password)
        {
            Label lbl = new Label();
            lbl.AutoSize = true;
            lbl.Location = new Point(12, top + 3);
            lbl.Text = label;
            TextBox box = new TextBox();
            box.Location = new Point(150, top);
            box.Size = new Size(300, 24);
            box.RightToLeft = RightToLeft.No;
            box.UseSystemPasswordChar = password;
            Controls.Add(lbl);
            Controls.Add(box);
            top += 30;
            return box;
        }

        NumericUpDown AddNumber(string label, int maximum)
        {
            Label lbl = new Label();
            lbl.AutoSize = true;
            lbl.Location = new Point(12, top + 3);
            lbl.Text = label;
            NumericUpDown number = new NumericUpDown();
            number.Location = new Point(150, top);
            number.Size = new Size(80, 24);
            number.Minimum = 1;
            number.Maximum = maximum;
            Controls.Add(lbl);
            Controls.Add(number);
            top += 30;
            return number;
        }

        CheckBox AddCheck(string text)
        {
            CheckBox check = new CheckBox();
            check.AutoSize = true;
            check.Location = new Point(12, top);
            check.Text = text;
            Controls.Add(check);
            top += 30;
            return check;
        }

        /// <summary>
        /// The call order fixes the vertical order. For example, top starts at 12 and becomes 46
        /// after the radio row, then the three FTP boxes land at 46, 76 and 106, and after the
        /// 8-pixel gap the mail server box lands at 144.
        /// </summary>
        void InitializeComponent()
        {
            SuspendLayout();
            top = 12;
            rdoFtp = new RadioButton();
            rdoFtp.AutoSize = true;
            rdoFtp.Location = new Point(12, top);
            rdoFtp.Text = "FTP";
            rdoMail = new RadioButton();
            rdoMail.AutoSize = true;
            rdoMail.Location = new Point(150, top);
            rdoMail.Text = "ایمیل";
            Controls.Add(rdoFtp);
            Controls.Add(rdoMail);
            top += 34;
            txtFtpServer = AddBox("سرور FTP:", false);
            txtFtpUser = AddBox("نام کاربری FTP:", false);
            txtFtpPass = AddBox("رمز عبور FTP:", true);
            top += 8;
            txtMailServer = AddBox("سرور ایمیل:", false);
            numPort = AddNumber("پورت:", 65535);
            chkSsl = AddCheck("SSL");
            txtMailUser = AddBox("نام کاربری ایمیل:", false);
            txtMailPass = AddBox("رمز عبور ایمیل:", true);
            txtSender = AddBox("ایمیل فرستنده:", false);
            txtReceiver = AddBox("ایمیل گیرنده:", false);
            top += 8;
            chkAuto = AddCheck("پشتیبان گیری اینترنتی خودکار هنگام خروج از نرم افزار");
            numDays = AddNumber("فاصله پشتیبان گیری (روز):", 365);

            btnSend = new Button();
            btnSend.Location = new Point(375, top + 4);
            btnSend.Size = new Size(75, 28);
            btnSend.Text = "ارسال";
            btnSend.Click += new EventHandler(btnSend_Click);
            Controls.Add(btnSend);

            AcceptButton = btnSend;
            ClientSize = new Size(464, top + 44);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "پشتیبان‌گیری اینترنتی";
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Every field is saved to DisplayData before the send, so the settings are kept even if
        /// the send is cancelled or fails. Passwords are not trimmed, while all other text is.
        /// </summary>
        void btnSend_Click(object sender, EventArgs e)
        {
            DisplayInfo data = Utils.DisplayData;
            data.BackupWebType = rdoFtp.Checked ? 0 : 1;
            data.BackupWebFtpServer = txtFtpServer.Text.Trim();
            data.BackupWebFtpUser = txtFtpUser.Text.Trim();
            data.BackupWebFtpPass = txtFtpPass.Text;
            data.BackupWebMailServer = txtMailServer.Text.Trim();
            data.BackupWebPort = (int)numPort.Value;
            data.BackupWebSsl = chkSsl.Checked;
            data.BackupWebMailUser = txtMailUser.Text.Trim();
            data.BackupWebMailPass = txtMailPass.Text;
            data.BackupWebMailSender = txtSender.Text.Trim();
            data.BackupWebMailReceiver = txtReceiver.Text.Trim();
            data.BackupWebAuto = chkAuto.Checked;
            data.BackupWebDays = (int)numDays.Value;
            // Picks the FTP or the mail constructor from the type just saved.
            WebBackupLoadingForm form = data.BackupWebType == 0
                ? new WebBackupLoadingForm(data.BackupWebFtpServer, data.BackupWebFtpUser, data.BackupWebFtpPass, true)
                : new WebBackupLoadingForm(data.BackupWebMailServer, data.BackupWebPort, data.BackupWebSsl, data.BackupWebMailUser, data.BackupWebMailPass, data.BackupWebMailSender, data.BackupWebMailReceiver, true);
            // LastBackupWeb moves to today only when the sending form returns OK.
            if (form.ShowDialog() == DialogResult.OK)
                data.LastBackupWeb = DateTime.Today;
        }
    }

    /// <summary>
    /// The log's backup rows (Type 1), newest first.
    /// </summary>
    public class BackupReportForm : ListViewForm
    {
        public BackupReportForm()
            : base("گزارش پشتیبان‌ها", "تاریخ", "ساعت", "نام", "توضیحات")
        {
        }

        /// <summary>
        /// Clears the list and rebuilds it from the full log list on each load, keeping only Type 1
        /// rows.
        /// </summary>
        protected override void LoadRows()
        {
            ClearRows();
            foreach (Log log in Log.GetList())
            {
                // The time column uses the 24-hour HH:mm:ss format, and the date goes through the
                // Date helper.
                if (log.Type == 1)
                    AddRow(log.ID, Date(log.DateAndTime), log.DateAndTime.ToString("HH:mm:ss"), log.Name, log.Desc);
            }
        }
    }
}

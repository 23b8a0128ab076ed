/*
 * Small modal dialogs that each carry out one destructive or heavy job on the data file: empty the
 * invoice tables, empty nearly all data, or compact the file. The base constructor builds the
 * label and button, and the click handler runs the steps in order. It asks the Yes/No question,
 * copies the data file, opens the shared connection if needed, calls the subclass's Run, and
 * restores the connection to its earlier state. It then calls Done, which subclasses may extend
 * with work of their own after the database step.
 */
using System;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using AssetManager.Setup;
using Persistence;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace EasyAsset.Tools
{
    /// <summary>
    /// Base of the maintenance screens: a text over one button that, after Yes/No and a safety
    /// copy of the data file, runs the job on the shared connection and closes it again.
    /// </summary>
    public abstract class MaintenanceForm : LocalForm
    {
        /// <summary>
        /// Protected so a subclass can replace the text after construction, as the optimise form
        /// does with the file size.
        /// </summary>
        protected Label lblText;
        Button btnRun;
        /// <summary>
        /// Asked before anything is copied or deleted; any answer but Yes leaves everything
        /// untouched.
        /// </summary>
        readonly string question;

        protected MaintenanceForm(string title, string text, string button, string question)
        {
            this.question = question;
            lblText = new Label();
            btnRun = new Button();
            SuspendLayout();

            lblText.Location = new Point(12, 15);
            lblText.Size = new Size(440, 60);
            lblText.Text = text;

            btnRun.Location = new Point(312, 84);
            btnRun.Size = new Size(140, 28);
            btnRun.Text = button;
            btnRun.Click += new EventHandler(btnRun_Click);

            ClientSize = new Size(464, 124);
            Controls.Add(lblText);
            Controls.Add(btnRun);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = title;
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Called with Connection open and after the safety copy; an override must leave the
        /// connection open, because the click handler closes it afterwards.
        /// </summary>
        protected abstract void Run();

        /// <summary>
        /// Empties the tables one by one in array order; if a statement throws, the loop stops, and
        /// tables emptied before it stay empty.
        /// </summary>
        protected static void DeleteTables(string[] tables)
        {
            foreach (string table in tables)
                new OleDbCommand("DELETE FROM [" + table + "]", DatabaseHelper.Connection).ExecuteNonQuery();
        }

        void btnRun_Click(object sender, EventArgs e)
        {
            if (MessageBoxFa.Show(question, Text, MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Question) != MBFDialogResult.Yes)
                return;
            // The copy is taken before Run so the deleted rows can be recovered; record is false,
            // so the last-backup date that the exit backup checks is left unchanged.
            DatabaseHelper.CreateBackup(DatabaseHelper.BackupKind.Automatic, false);
            // Remembers whether this click opened the connection, so the close after Run only
            // undoes its own open.
            bool opened = DatabaseHelper.OpenIfClosed();
            Run();
            DatabaseHelper.CloseIfOpened(opened);
            Done();
        }

        /// <summary>
        /// Default ending: reports success, then sets DialogResult to OK, which closes the modal
        /// dialog.
        /// </summary>
        protected virtual void Done()
        {
            MessageBoxFa.Show("عملیات با موفقیت انجام شد.", Text, MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
            DialogResult = DialogResult.OK;
        }
    }

    /// <summary>
    /// Starts a new financial year: the invoice tables are emptied; persons, products, assets,
    /// prices, users and settings stay.
    /// </summary>
    public class NewYearForm : MaintenanceForm
    {
        static readonly string[] InvoiceTables =
        {
            "Factor", "frmBuy", "frmSell", "frmRBuy", "frmRSell", "frmPreSell",
            "frmBuyDetails", "frmSellDetails", "frmRBuyDetails", "frmRSellDetails", "frmPreSellDetails",
            "SellFactorPercent", "BackFactorPercent", "DocDetail", "BuyFactorDetail", "ReturnFactorDetail",
            "BackFactorDetail", "FloorDoc"
        };

        public NewYearForm()
            : base("شروع سال مالی جدید",
                "همه فاکتورها و اسناد حذف می شوند. اشخاص، کالاها، اموال، قیمت ها، کاربران و تنظیمات باقی می مانند.",
                "شروع سال جدید",
                "همه فاکتورها حذف می شوند. آیا مطمئن هستید؟")
        {
        }

        protected override void Run()
        {
            DeleteTables(InvoiceTables);
        }
    }

    /// <summary>
    /// Empties every data table but the users, their access, the settings and the terminals, and
    /// every person group but group 1 (عمومی), which new persons get; then the person pictures.
    /// </summary>
    public class DatabaseResetForm : MaintenanceForm
    {
        static readonly string[] DataTables =
        {
            "Factor", "frmBuy", "frmSell", "frmRBuy", "frmRSell", "frmPreSell",
            "frmBuyDetails", "frmSellDetails", "frmRBuyDetails", "frmRSellDetails", "frmPreSellDetails",
            "SellFactorPercent", "BackFactorPercent", "DocDetail", "BuyFactorDetail", "ReturnFactorDetail",
            "BackFactorDetail", "tb_PriceSell", "TableVorudAnbar", "TablePreviewVorudAnbar", "TableCoal",
            "tb_Print", "tb_PrintDone", "tb_PrintUp", "tb_contpart", "sj_Assets", "sj_Assets_Types",
            "pr_Categories", "pr_Departments", "pr_Currency", "sj_Assets_Status", "Persons",
            "FloorDoc", "subtitle", "ModelClasses", "ModelStyles", "Products", "Reminder", "Note", "Log"
        };

        public DatabaseResetForm()
            : base("پاک کردن اطلاعات",
                "همه اطلاعات نرم افزار حذف می شود. کاربران و تنظیمات باقی می مانند.",
                "پاک کردن اطلاعات",
                "همه اطلاعات حذف می شود. آیا مطمئن هستید؟")
        {
        }

        protected override void Run()
        {
            DeleteTables(DataTables);
            // Group 1 is kept because new persons are given it; all other groups go along with the
            // persons emptied above.
            OleDbCommand cmd = new OleDbCommand("DELETE FROM PersonGroups WHERE ID <> ?", DatabaseHelper.Connection);
            cmd.Parameters.AddWithValue("@ID", 1);
            cmd.ExecuteNonQuery();
        }

        protected override void Done()
        {
            // Runs after the connection is closed; the pictures are deleted only when their folder
            // exists, then the base shows success and closes.
            if (Directory.Exists(Path.Combine(AppSettings.AppDirectory, AppSettings.PersonPicturesFolder)))
                Utils.DeletePersonPics();
            base.Done();
        }
    }

    /// <summary>
    /// Compacts the data file (VACUUM) and shows its size before and after.
    /// </summary>
    public class DatabaseOptimiseForm : MaintenanceForm
    {
        public DatabaseOptimiseForm()
            : base("بهینه‌سازی پایگاه داده", "", "فشرده سازی", "بانک اطلاعاتی فشرده می شود. آیا مطمئن هستید؟")
        {
            // The base receives an empty text because the size can only be read once the file path
            // is known; the label shows the size before compaction.
            lblText.Text = SizeText();
        }

        static string SizeText()
        {
            // Whole kilobytes by integer division, for example 2,560,000 bytes gives 2500 and
            // 1,500 bytes gives 1.
            return "حجم فایل اطلاعات: " + Utils.ToNumberStringList(new FileInfo(DatabaseHelper.DatabaseFile).Length / 1024, false) + " کیلوبایت";
        }

        protected override void Run()
        {
            new OleDbCommand("VACUUM", DatabaseHelper.Connection).ExecuteNonQuery();
        }

        /// <summary>
        /// Reads the size again after VACUUM and shows it; DialogResult is not set, so the dialog
        /// stays open with the new size.
        /// </summary>
        protected override void Done()
        {
            lblText.Text = SizeText();
            MessageBoxFa.Show("فشرده سازی انجام شد.\n" + lblText.Text, Text, MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
        }
    }
}

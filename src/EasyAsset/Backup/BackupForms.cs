// Not yet joined: these forms are placeholders with their callers' constructors; a later issue makes them work.
using ValdaLor.Forms;

namespace EasyAsset.Backup
{
    public class BackupForm : LocalForm
    {
        public BackupForm()
        {
            this.Text = "پشتیبان‌گیری";
        }
    }

    public class RestoreForm : LocalForm
    {
        public RestoreForm()
        {
            this.Text = "بازیابی پشتیبان";
        }
    }

    public class CheckBackupForm : LocalForm
    {
        public CheckBackupForm()
        {
            this.Text = "بررسی فایل پشتیبان";
        }
    }

    public class AutoBackupForm : LocalForm
    {
        public AutoBackupForm()
        {
            this.Text = "پشتیبان‌گیری خودکار";
        }
    }

    public class WebBackupForm : LocalForm
    {
        public WebBackupForm()
        {
            this.Text = "پشتیبان‌گیری اینترنتی";
        }
    }

    public class BackupReportForm : LocalForm
    {
        public BackupReportForm()
        {
            this.Text = "گزارش پشتیبان‌ها";
        }
    }
}

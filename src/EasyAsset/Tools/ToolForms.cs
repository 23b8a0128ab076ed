// Not yet joined: these forms are placeholders with their callers' constructors; a later issue makes them work.
using ValdaLor.Forms;

namespace EasyAsset.Tools
{
    public class ReminderForm : LocalForm
    {
        public ReminderForm()
        {
            this.Text = "یادآور";
        }
    }

    public class ReminderListForm : LocalForm
    {
        public ReminderListForm()
        {
            this.Text = "فهرست یادآورها";
        }
    }

    public class CommentListForm : LocalForm
    {
        public CommentListForm()
        {
            this.Text = "یادداشت‌ها";
        }
    }

    public class GameToolsForm : LocalForm
    {
        public GameToolsForm()
        {
            this.Text = "سرگرمی";
        }
    }

    public class MainToolsForm : LocalForm
    {
        public MainToolsForm()
        {
            this.Text = "ابزارها";
        }
    }

    public class NewYearForm : LocalForm
    {
        public NewYearForm()
        {
            this.Text = "شروع سال مالی جدید";
        }
    }

    public class DatabaseResetForm : LocalForm
    {
        public DatabaseResetForm()
        {
            this.Text = "پاک کردن اطلاعات";
        }
    }

    public class DatabaseOptimiseForm : LocalForm
    {
        public DatabaseOptimiseForm()
        {
            this.Text = "بهینه‌سازی پایگاه داده";
        }
    }
}

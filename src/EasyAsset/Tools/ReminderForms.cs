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
}

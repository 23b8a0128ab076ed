// Not yet joined: these forms are placeholders with their callers' constructors; a later issue makes them work.
using ValdaLor.Forms;

namespace EasyAsset.Framework
{
    public class PersonListForm : LocalForm
    {
        public PersonListForm()
        {
            this.Text = "فهرست اشخاص";
        }
    }

    public class UserListForm : LocalForm
    {
        public UserListForm()
        {
            this.Text = "فهرست کاربران";
        }
    }

    public class PersonGroupListForm : LocalForm
    {
        public PersonGroupListForm()
        {
            this.Text = "گروه‌های اشخاص";
        }
    }

    public class UserPassForm : LocalForm
    {
        public UserPassForm(int userId)
        {
            this.Text = "تغییر رمز عبور";
        }
    }

    public class SubListForm : LocalForm
    {
        public SubListForm()
        {
            this.Text = "فهرست معین‌ها";
        }
    }

    public class TellListForm : LocalForm
    {
        public TellListForm()
        {
            this.Text = "دفترچه تلفن";
        }
    }
}

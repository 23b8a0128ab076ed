// Not yet joined: these forms are placeholders with their callers' constructors; a later issue makes them work.
using ValdaLor.Forms;

namespace EasyAsset.Products
{
    public class ProductListForm : LocalForm
    {
        public ProductListForm()
        {
            this.Text = "فهرست کالاها";
        }
    }

    public class GroupListForm : LocalForm
    {
        public GroupListForm()
        {
            this.Text = "گروه‌های کالا";
        }
    }

    public class UnitListForm : LocalForm
    {
        public UnitListForm()
        {
            this.Text = "واحدهای کالا";
        }
    }

    public class ServiceListForm : LocalForm
    {
        public ServiceListForm()
        {
            this.Text = "فهرست خدمات";
        }
    }
}

// Not yet joined: these forms are placeholders with their callers' constructors; a later issue makes them work.
using ValdaLor.Forms;

namespace EasyAsset.Factor
{
    public class BuyAddForm : LocalForm
    {
        public BuyAddForm(int id, string title)
        {
            this.Text = "فاکتور خرید";
        }
    }

    public class SellAddForm : LocalForm
    {
        public SellAddForm(int id, string title)
        {
            this.Text = "فاکتور فروش";
        }
    }

    public class ReturnAddForm : LocalForm
    {
        public ReturnAddForm(int id, string title)
        {
            this.Text = "فاکتور برگشت";
        }
    }

    public class PreSellAddForm : LocalForm
    {
        public PreSellAddForm(int id, string title)
        {
            this.Text = "پیش‌فاکتور";
        }
    }

    public class SellAddFastForm : LocalForm
    {
        public SellAddFastForm()
        {
            this.Text = "فروش سریع";
        }
    }
}

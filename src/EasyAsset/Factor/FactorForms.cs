// Placeholders with their callers' constructors. The four add forms open only from the invoice
// lists, whose query is hidden text (README, "Blocked by hidden SQL or text": the invoice lists);
// no file of the program says what the fast sell holds (README, "Not joined": SellAddFastForm).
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

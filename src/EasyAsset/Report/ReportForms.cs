// Not yet joined: these forms are placeholders with their callers' constructors; a later issue makes them work.
using ValdaLor.Forms;

namespace EasyAsset.Report
{
    public class KardeksReportForm : LocalForm
    {
        public KardeksReportForm()
        {
            this.Text = "کاردکس کالا";
        }
    }

    public class FullReportForm : LocalForm
    {
        public FullReportForm()
        {
            this.Text = "گزارش جامع";
        }
    }

    public class ServiceReportForm : LocalForm
    {
        public ServiceReportForm()
        {
            this.Text = "گزارش خدمات";
        }
    }

    public class ProfitFactorReportForm : LocalForm
    {
        public ProfitFactorReportForm(int id)
        {
            this.Text = "سود فاکتورها";
        }
    }

    public class ProductPriceReportForm : LocalForm
    {
        public ProductPriceReportForm()
        {
            this.Text = "گزارش قیمت کالاها";
        }
    }

    public class ProductReportForm : LocalForm
    {
        public ProductReportForm()
        {
            this.Text = "گزارش کالاها";
        }
    }

    public class PersonReportForm : LocalForm
    {
        public PersonReportForm()
        {
            this.Text = "گزارش اشخاص";
        }
    }

    public class UserLogReportForm : LocalForm
    {
        public UserLogReportForm()
        {
            this.Text = "گزارش فعالیت کاربران";
        }
    }

    public class GardeshReportForm : LocalForm
    {
        public GardeshReportForm(int id)
        {
            this.Text = "گردش حساب";
        }
    }

    public class ProfitSellReportForm : LocalForm
    {
        public ProfitSellReportForm(int factorId, string customerShare)
        {
            this.Text = "سود فاکتور فروش";
        }
    }
}

using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Windows.Forms;
using InvoiceFigures;
using Persistence;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Forms;

namespace EasyAsset.Report
{
    /// <summary>
    /// What the reports share: the rows of a query, the invoice kinds as FactorPrintForm titles
    /// them, and the date range of the reports whose running figures count the earlier rows too.
    /// </summary>
    public class ListReportForm : ListViewForm
    {
        protected ListReportForm(string text, params string[] columns)
            : base(text, columns)
        {
        }

        /// <summary>
        /// Every row of the command, read on the shared connection.
        /// </summary>
        protected static List<object[]> Read(OleDbCommand command)
        {
            List<object[]> result = new List<object[]>();
            bool opened = DatabaseHelper.OpenIfClosed();
            command.Connection = DatabaseHelper.Connection;
            OleDbDataReader dr = command.ExecuteReader();
            while (dr.Read())
            {
                object[] values = new object[dr.FieldCount];
                dr.GetValues(values);
                result.Add(values);
            }
            dr.Close();
            DatabaseHelper.CloseIfOpened(opened);
            return result;
        }

        protected static List<object[]> Read(string query, params object[] values)
        {
            OleDbCommand command = new OleDbCommand(query);
            foreach (object value in values)
                command.Parameters.AddWithValue("@p" + command.Parameters.Count, value);
            return Read(command);
        }

        protected static double ToDouble(object value)
        {
            return value == DBNull.Value ? 0d : Convert.ToDouble(value);
        }

        protected static string Caption(DocTypes kind)
        {
            switch (kind)
            {
                case DocTypes.BuyFactor:
                    return "خرید";
                case DocTypes.SellFactor:
                    return "فروش";
                case DocTypes.ReturnFactor:
                    return "برگشت از فروش";
                case DocTypes.BackFactor:
                    return "برگشت از خرید";
                case DocTypes.PreSellFactor:
                    return "پیش فاکتور فروش";
            }
            return "";
        }

        /// <summary>
        /// Whether the date is within the from and to dates, as DateCondition keeps it.
        /// </summary>
        protected bool InRange(DateTime date)
        {
            return (!fromDate.Value.HasValue || date >= fromDate.Value.Value)
                && (!toDate.Value.HasValue || date < toDate.Value.Value.AddDays(1));
        }

        /// <summary>
        /// A combo of the rows' names (second value) whose ids (first value) are kept in ids.
        /// </summary>
        protected ToolStripComboBox AddChoice(string label, List<object[]> rows, List<int> ids)
        {
            ToolStripComboBox box = AddComboBox(label, 160, false);
            foreach (object[] row in rows)
            {
                ids.Add((int)row[0]);
                box.Items.Add(row[1].ToString());
            }
            return box;
        }
    }

    /// <summary>
    /// A product's lines by date then invoice, with the stock after each; the lines before the
    /// range count in the stock but are not shown.
    /// </summary>
    public class KardeksReportForm : ListReportForm
    {
        readonly List<int> productIds = new List<int>();
        readonly ToolStripComboBox productBox;

        public KardeksReportForm()
            : base("کاردکس کالا", "تاریخ", "نوع", "شماره فاکتور", "ورود", "خروج", "موجودی")
        {
            productBox = AddChoice("کالا", Read("SELECT ID, ProductName FROM Products WHERE IsService = ? ORDER BY ProductName", false), productIds);
            AddReportButtons(true);
        }

        protected override void LoadRows()
        {
            ClearRows();
            if (productBox.SelectedIndex < 0)
                return;
            int productId = productIds[productBox.SelectedIndex];
            // Sales and pre-sells share DocDetail; a pre-sell moves no stock.
            List<object[]> lines = new List<object[]>();
            foreach (object[] table in new object[][] {
                new object[] { "BuyFactorDetail", DocTypes.BuyFactor, 1 },
                new object[] { "ReturnFactorDetail", DocTypes.ReturnFactor, 1 },
                new object[] { "DocDetail", DocTypes.SellFactor, -1 },
                new object[] { "BackFactorDetail", DocTypes.BackFactor, -1 } })
            {
                foreach (object[] row in Read("SELECT f.DocDate, f.DocNumber, d.ItemQuantity FROM " + table[0] + " d INNER JOIN Factor f ON f.DocNumber = d.DocNumber WHERE d.ItemID = ? AND f.DocType <> ?", productId, (int)DocTypes.PreSellFactor))
                    lines.Add(new object[] { row[0], row[1], table[1], (int)table[2] * ToDouble(row[2]) });
            }
            lines.Sort((a, b) => a[0].Equals(b[0]) ? ((int)a[1]).CompareTo((int)b[1]) : ((DateTime)a[0]).CompareTo((DateTime)b[0]));
            double stock = 0;
            foreach (object[] line in lines)
            {
                double quantity = (double)line[3];
                stock += quantity;
                if (InRange((DateTime)line[0]))
                    AddRow(line[1], Date(line[0]), Caption((DocTypes)line[2]), line[1].ToString(),
                        quantity > 0 ? Number(quantity) : "", quantity < 0 ? Number(-quantity) : "", Number(stock));
            }
        }
    }

    /// <summary>
    /// Per invoice kind in the date range: the count, the sums, the payments and what remains.
    /// </summary>
    public class FullReportForm : ListReportForm
    {
        public FullReportForm()
            : base("گزارش جامع", "نوع فاکتور", "تعداد", "جمع فاکتورها", "دریافتی", "مانده")
        {
            AddReportButtons(true);
        }

        protected override void LoadRows()
        {
            ClearRows();
            foreach (DocTypes kind in new[] { DocTypes.BuyFactor, DocTypes.SellFactor, DocTypes.ReturnFactor, DocTypes.BackFactor, DocTypes.PreSellFactor })
            {
                OleDbCommand command = new OleDbCommand();
                command.Parameters.AddWithValue("@DocType", (int)kind);
                command.CommandText = "SELECT COUNT(*), SUM(FactorSum), SUM(GottenPay) FROM Factor WHERE DocType = ?" + DateCondition(command, "DocDate");
                object[] row = Read(command)[0];
                AddRow(kind, Caption(kind), row[0].ToString(), Number(row[1]), Number(row[2]), Number(ToDouble(row[1]) - ToDouble(row[2])));
            }
        }
    }

    /// <summary>
    /// Per service sold in the date range: the quantity and the amount, and their total.
    /// </summary>
    public class ServiceReportForm : ListReportForm
    {
        public ServiceReportForm()
            : base("گزارش خدمات", "کد خدمت", "نام خدمت", "تعداد", "مبلغ")
        {
            AddReportButtons(true);
        }

        protected override void LoadRows()
        {
            ClearRows();
            OleDbCommand command = new OleDbCommand();
            command.Parameters.AddWithValue("@IsService", true);
            command.Parameters.AddWithValue("@DocType", (int)DocTypes.SellFactor);
            command.CommandText = "SELECT p.ID, p.ProductId, p.ProductName, SUM(d.ItemQuantity), SUM(d.ItemQuantity * d.ItemSellPrice - d.Takhfif)"
                + " FROM (DocDetail d INNER JOIN Factor f ON f.DocNumber = d.DocNumber) INNER JOIN Products p ON p.ID = d.ItemID"
                + " WHERE p.IsService = ? AND f.DocType = ?" + DateCondition(command, "f.DocDate")
                + " GROUP BY p.ID, p.ProductId, p.ProductName ORDER BY p.ProductName";
            double total = 0;
            List<object[]> rows = Read(command);
            foreach (object[] row in rows)
            {
                AddRow(row[0], row[1].ToString(), row[2].ToString(), Number(row[3]), Number(row[4]));
                total += ToDouble(row[4]);
            }
            if (rows.Count > 0)
                AddTotalRow(3, total);
        }
    }

    /// <summary>
    /// Per sell invoice in the date range (only the given one when id is not 0): the sale, its
    /// cost at the products' buy prices (0 without a price row) and the profit, and their total.
    /// </summary>
    public class ProfitFactorReportForm : ListReportForm
    {
        readonly int factorId;

        public ProfitFactorReportForm(int id)
            : base("سود فاکتورها", "شماره فاکتور", "تاریخ", "فروش", "بهای تمام شده", "سود")
        {
            factorId = id;
            AddReportButtons(true);
        }

        protected override void LoadRows()
        {
            ClearRows();
            OleDbCommand command = new OleDbCommand();
            command.Parameters.AddWithValue("@DocType", (int)DocTypes.SellFactor);
            command.Parameters.AddWithValue("@ID", factorId);
            command.Parameters.AddWithValue("@ID", factorId);
            command.CommandText = "SELECT f.DocNumber, f.DocDate, SUM(d.ItemQuantity * d.ItemSellPrice - d.Takhfif), SUM(d.ItemQuantity * c.Col_kharidPrice)"
                + " FROM (Factor f INNER JOIN DocDetail d ON d.DocNumber = f.DocNumber) LEFT JOIN TableCoal c ON c.Col_ID = d.ItemID"
                + " WHERE f.DocType = ? AND (? = 0 OR f.DocNumber = ?)" + DateCondition(command, "f.DocDate")
                + " GROUP BY f.DocNumber, f.DocDate ORDER BY f.DocDate, f.DocNumber";
            double total = 0;
            foreach (object[] row in Read(command))
            {
                double sale = ToDouble(row[2]), cost = ToDouble(row[3]);
                AddRow(row[0], row[0].ToString(), Date(row[1]), Number(sale), Number(cost), Number(sale - cost));
                total += sale - cost;
            }
            AddTotalRow(4, total);
        }
    }

    /// <summary>
    /// Every product with its buy and sell price and their difference; empty without a price row.
    /// </summary>
    public class ProductPriceReportForm : ListReportForm
    {
        public ProductPriceReportForm()
            : base("گزارش قیمت کالاها", "کد کالا", "نام کالا", "قیمت خرید", "قیمت فروش", "تفاوت")
        {
            AddReportButtons(false);
        }

        protected override void LoadRows()
        {
            ClearRows();
            foreach (object[] row in Read("SELECT p.ID, p.ProductId, p.ProductName, c.Col_kharidPrice, c.Col_ForooshPrice, c.Col_ForooshPrice - c.Col_kharidPrice"
                + " FROM Products p LEFT JOIN TableCoal c ON c.Col_ID = p.ID ORDER BY p.ProductId"))
                AddRow(row[0], row[1].ToString(), row[2].ToString(), Number(row[3]), Number(row[4]), Number(row[5]));
        }
    }

    /// <summary>
    /// Every product that is not a service, with its stock.
    /// </summary>
    public class ProductReportForm : ListReportForm
    {
        public ProductReportForm()
            : base("گزارش کالاها", "کد کالا", "نام کالا", "گروه", "موجودی")
        {
            AddReportButtons(false);
        }

        protected override void LoadRows()
        {
            ClearRows();
            foreach (object[] row in Read("SELECT ID, ProductId, ProductName, Brand FROM Products WHERE IsService = ? ORDER BY ProductId", false))
                AddRow(row[0], row[1].ToString(), row[2].ToString(), row[3].ToString(), Number(ItemNameBuilder.GetStock((int)row[0])));
        }
    }

    /// <summary>
    /// Every person by name, with his balance (below zero he owes).
    /// </summary>
    public class PersonReportForm : ListReportForm
    {
        public PersonReportForm()
            : base("گزارش اشخاص", "نام", "موبایل", "مانده حساب")
        {
            AddReportButtons(false);
        }

        protected override void LoadRows()
        {
            ClearRows();
            foreach (object[] row in Read("SELECT SerialNo, Name, Mobil FROM Persons ORDER BY Name"))
                AddRow(row[0], row[1].ToString(), row[2].ToString(), Number(ItemNameBuilder.GetCustomerBalance((int)row[0])));
        }
    }

    /// <summary>
    /// The users' actions, newest first, with the user's first and last name.
    /// </summary>
    public class UserLogReportForm : ListReportForm
    {
        public UserLogReportForm()
            : base("گزارش فعالیت کاربران", "تاریخ", "ساعت", "کاربر", "عملیات", "توضیحات")
        {
            AddReportButtons(false);
        }

        protected override void LoadRows()
        {
            ClearRows();
            Dictionary<int, string> names = new Dictionary<int, string>();
            foreach (object[] row in Read("SELECT ID, FirstName, LastName FROM Users"))
                names[(int)row[0]] = (row[1] + " " + row[2]).Trim();
            foreach (Log log in Log.GetList())
                AddRow(log.ID, Date(log.DateAndTime), log.DateAndTime.ToString("HH:mm"),
                    names.ContainsKey(log.UserID) ? names[log.UserID] : "", log.Name, log.Desc);
        }
    }

    /// <summary>
    /// A person's invoices (pre-sell aside) by date then number, with his balance after each as
    /// ItemNameBuilder.GetCustomerBalance counts it; the invoices before the range count in the
    /// balance but are not shown.
    /// </summary>
    public class GardeshReportForm : ListReportForm
    {
        readonly List<int> personIds = new List<int>();
        readonly ToolStripComboBox personBox;

        public GardeshReportForm(int id)
            : base("گردش حساب", "تاریخ", "نوع", "شماره فاکتور", "مبلغ فاکتور", "دریافتی", "مانده حساب")
        {
            personBox = AddChoice("شخص", Read("SELECT SerialNo, Name FROM Persons ORDER BY Name"), personIds);
            personBox.SelectedIndex = personIds.IndexOf(id);
            AddReportButtons(true);
        }

        protected override void LoadRows()
        {
            ClearRows();
            if (personBox.SelectedIndex < 0)
                return;
            double balance = 0;
            foreach (object[] row in Read("SELECT DocNumber, DocDate, DocType, FactorSum, GottenPay FROM Factor WHERE PersonID = ? AND DocType IN (?, ?, ?, ?) ORDER BY DocDate, DocNumber",
                personIds[personBox.SelectedIndex], (int)DocTypes.BuyFactor, (int)DocTypes.SellFactor, (int)DocTypes.ReturnFactor, (int)DocTypes.BackFactor))
            {
                DocTypes kind = (DocTypes)(int)row[2];
                double sum = ToDouble(row[3]), paid = ToDouble(row[4]);
                // A sale or a purchase return puts him in debt, a purchase or a sales return in credit.
                balance += kind == DocTypes.SellFactor || kind == DocTypes.BackFactor ? paid - sum : sum - paid;
                if (InRange((DateTime)row[1]))
                    AddRow(row[0], Date(row[1]), Caption(kind), row[0].ToString(), Number(sum), Number(paid), Number(balance));
            }
        }
    }

    // A placeholder with its caller's constructor: only the invoice lists open it (README, "Blocked
    // by hidden SQL or text": the invoice lists).
    public class ProfitSellReportForm : LocalForm
    {
        public ProfitSellReportForm(int factorId, string customerShare)
        {
            this.Text = "سود فاکتور فروش";
        }
    }
}

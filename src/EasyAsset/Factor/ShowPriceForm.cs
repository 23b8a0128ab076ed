/*
 * Builds a read-only price summary for one record id. The load handler opens the shared connection
 * and runs five reader queries in turn: a summed TableVorudAnbar row, the latest
 * TablePreviewVorudAnbar row for each of two Anbar values, and the TableCoal row, which is read
 * twice. It then closes the connection and passes six title/value pairs to LVadd, which turns each
 * pair into a three-column row colored by its group. The KeyDown handler closes the form on
 * Escape.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;

namespace EasyAsset.Factor
{
	public partial class ShowPriceForm : ValdaLor.Forms.LocalForm
	{

		#region Variables

		/// <summary>
		/// Record id set once by the constructor and concatenated into every query's WHERE clause
		/// during Load.
		/// </summary>
		private int _id;

		#endregion

		# region Initialize

		public ShowPriceForm(int id)
		{
			InitializeComponent();
			ValdaLor.Classes.ControlTools.SetFormFont(this);
            // Passed by ref, so EditListViewCurrency can adjust or replace lstPrice before Load
            // adds any rows.
            ValdaLor.Code.Utils.EditListViewCurrency(ref lstPrice);
            _id = id;
		}

		#endregion

        private void ShowPriceForm_Load(object sender, EventArgs e)
		{

            double satherVorudanbar = 0;
            double meghdarVorodanbar = 0;
            double satharVorudAsli = 0;
            double meghdarVorodAsli = 0;

            // -1 means no row was found. LVadd checks only its first value against -1, so any
            // first value equal to -1 shows placeholders in both value columns.
            double lastVorod = -1;
            double lastVorodPrice = -1;
            double lastFactorKharid = -1;
            double lastKharidPrice = -1;
            double lastFactorAanbar = -1;
            double lastAanbarPrice = -1;
            double coalPrice = -1;
            double coalPriceDifference = -1;

            // These defaults reach a title only when the matching last* value has left -1, so
            // today's date is never displayed.
            DateTime v = DateTime.Today;
            DateTime k = DateTime.Today;

            ValdaLor.Code.Utils.OpenConnection();
            
            OleDbDataReader dr = new OleDbCommand("SELECT Sum(Count) as Sum_Count, Sum(Fee) as Sum_Fee, Sum(EtmamMoghadamat) as Sum_EtmamMoghadamat FROM TableVorudAnbar WHERE Col_ID = " + _id, Persistence.DatabaseHelper.Connection).ExecuteReader();
            // An empty Sum_Fee means the sums came back null because no rows matched. The four
            // totals then stay 0 rather than -1, so this row always shows numbers.
            if (dr.Read() && dr["Sum_Fee"].ToString() != "")
            {
                satherVorudanbar = double.Parse(dr["Sum_Fee"].ToString());
                // Each second value is the first minus the summed EtmamMoghadamat. For example,
                // Sum_Fee 500 and Sum_EtmamMoghadamat 50 give 500 and 450.
                meghdarVorodanbar = double.Parse(dr["Sum_Fee"].ToString()) - double.Parse(dr["Sum_EtmamMoghadamat"].ToString());

                satharVorudAsli = double.Parse(dr["Sum_Count"].ToString());
                meghdarVorodAsli = double.Parse(dr["Sum_Count"].ToString()) - double.Parse(dr["Sum_EtmamMoghadamat"].ToString());
            }
            dr.Close();


            // Grouping by factor code and values, then ordering by the group's max date
            // descending, puts the newest entry first, so a single Read is enough.
            dr = new OleDbCommand("SELECT max([TablePreviewVorudAnbar].[Col_Date]) AS lD, TablePreviewVorudAnbar.Col_FactorCode,  Fee, Count, EtmamMoghadamat FROM TablePreviewVorudAnbar WHERE Reverse=False AND Anbar ='ورود اولیه' AND Col_ColID= " + _id.ToString() + @" GROUP BY TablePreviewVorudAnbar.Col_FactorCode, Fee, Count, EtmamMoghadamat ORDER BY max([TablePreviewVorudAnbar].[Col_Date]) DESC", Persistence.DatabaseHelper.Connection).ExecuteReader();
            if (dr.Read())
            {
                lastVorod = double.Parse(dr["Fee"].ToString());
                lastVorodPrice = double.Parse(dr["Fee"].ToString()) - double.Parse(dr["EtmamMoghadamat"].ToString());

                // lD comes from max(Col_Date), which is why it is cast straight to DateTime.
                v = (DateTime)dr["lD"];
            }
            dr.Close();

            dr = new OleDbCommand("SELECT max([TablePreviewVorudAnbar].[Col_Date]) AS lD, TablePreviewVorudAnbar.Col_FactorCode,  Fee, Count, EtmamMoghadamat FROM TablePreviewVorudAnbar WHERE Reverse=False AND Anbar ='خرید' AND Col_ColID= " + _id.ToString() + @" GROUP BY TablePreviewVorudAnbar.Col_FactorCode, Fee, Count, EtmamMoghadamat ORDER BY max([TablePreviewVorudAnbar].[Col_Date]) DESC", Persistence.DatabaseHelper.Connection).ExecuteReader();
            if (dr.Read())
            {
                lastFactorKharid = double.Parse(dr["Fee"].ToString());
                lastKharidPrice = double.Parse(dr["Fee"].ToString()) - double.Parse(dr["EtmamMoghadamat"].ToString());
                
                k = (DateTime)dr["lD"];
            }
            dr.Close();

            dr = new OleDbCommand("SELECT * FROM TableCoal WHERE Col_ID = " + this._id.ToString(), Persistence.DatabaseHelper.Connection).ExecuteReader();
            // A missing row or an empty Col_ForooshPrice leaves both values at -1, so LVadd prints
            // its placeholder.
            if (dr.Read() && dr["Col_ForooshPrice"].ToString() != "")
            {
                lastFactorAanbar = double.Parse(dr["Col_ForooshPrice"].ToString());
                lastAanbarPrice = double.Parse(dr["Col_ForooshPrice"].ToString()) - double.Parse(dr["Col_kharidPrice"].ToString());
            }
            dr.Close();



            dr = new OleDbCommand("SELECT * FROM TableCoal WHERE Col_ID = " + _id.ToString(), Persistence.DatabaseHelper.Connection).ExecuteReader();
            if (dr.Read() && dr["Col_ForooshPrice"].ToString() != "")
            {
                coalPrice = double.Parse(dr["Col_ForooshPrice"].ToString());
                coalPriceDifference = double.Parse(dr["Col_ForooshPrice"].ToString()) - double.Parse(dr["Col_kharidPrice"].ToString());
            }
            dr.Close();

            // The connection is closed only after every reader is closed, because all five readers
            // share it.
            Persistence.DatabaseHelper.Connection.Close();


            // The date is appended only when the matching query returned a row, and it is
            // formatted with the Persian calendar converter.
            string vDate = "قیمت ورودی ";
            if (lastVorod != -1)
                vDate = vDate + "در تاریخ " + PersianCalendarUtils.PersianDateConverter.FormatDisplayDate(v) + " ";

            string kDate = "قیمت خریدی ";
            if (lastFactorKharid != -1)
                kDate = kDate + "در تاریخ " + PersianCalendarUtils.PersianDateConverter.FormatDisplayDate(k) + " ";


            // The call order is the display order. Alarm 1 rows form the green group and alarm 2
            // rows the pink group.
            LVadd("تعداد ورودی (ورود اولیه)", satherVorudanbar, meghdarVorodanbar,1);
            LVadd(vDate, lastVorod, lastVorodPrice,1);
            LVadd("قیمت ورودی (بدون مقدمات)", lastFactorAanbar, lastAanbarPrice,1);
            LVadd("تعداد خریداری شده", satharVorudAsli, meghdarVorodAsli, 2);
            LVadd(kDate, lastFactorKharid, lastKharidPrice,2);
            LVadd("مبلغ خریداری شده", coalPrice, coalPriceDifference,2);

        }

        private void LVadd(string title, double firstValue, double secondValue, int alarm)
        {
            // Any alarm value other than 2 keeps the green color and the first label.
            Color backcolor = Color.LightGreen;
            string tText = "ورودی";
            if (alarm == 2)
            {
                backcolor = Color.Pink;
                tText = "خروجی";
            }

            string[] strList = new string[3];
            strList[0] = title;
            if (firstValue == -1)
            {
                // The placeholder is a dash plus the group label, and it ignores secondValue.
                strList[1] = "-" + tText;
                strList[2] = "-" + tText;
            }
            else
            {
                // Columns follow the designer headers: the title, then the first value, then the
                // second.
                strList[1] = ValdaLor.Code.Utils.ToNumberStringList(firstValue, true);
                strList[2] = ValdaLor.Code.Utils.ToNumberStringList(secondValue, true);
            }
            ListViewItem item = new ListViewItem(strList);

            item.BackColor = backcolor;

            lstPrice.Items.Add(item);
        }

        private void ShowPriceForm_KeyDown(object sender, KeyEventArgs e)
        {
            // This also works while a child control has focus, because the designer sets
            // KeyPreview.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

    }
}

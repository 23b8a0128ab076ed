/*
 * Builds a tab-separated text listing of the items on one print record, reading from one of four
 * tables through the shared DatabaseHelper connection. Each row becomes a line of name, formatted
 * quantity and branch name, and the lines follow a fixed heading.
 */
namespace InvoicePrinting {
    using System;
    using System.Data.OleDb;
    using ValdaLor.Code;
    using Persistence;
    using ReceiptPrinting;

    internal partial class InvoiceTextBuilder : ReceiptPrinter
    {
        /// <summary>
        /// Builds the listing for print record printId; source picks the table: 1 pending, 2 done,
        /// 3 upgrade, 19 installed parts. Any other source leaves the query text empty.
        /// </summary>
        public static string BuildPrintRecordList(int printId, int source)
        {
            // str2 gathers one line per row, each ending in CRLF, so the return step can strip
            // exactly the last two characters.
            string str2 = "";
            string cmdText = "";
            if (source == 1)
            {
                cmdText = "select * from tb_Print where PrintID = " + printId;
            }
            else if (source == 2)
            {
                cmdText = "select * from tb_PrintDone where PrintID = " + printId;
            }
            else if (source == 3)
            {
                cmdText = "select * from tb_PrintUp where PrintID = " + printId;
            }
            else if (source == 19)
            {
                cmdText = "select * from tb_contpart where printidinstall = " + printId;
            }
            // ExecuteReader needs DatabaseHelper.Connection to be open already; this method does
            // not open it.
            OleDbDataReader reader = new OleDbCommand(cmdText, DatabaseHelper.Connection).ExecuteReader();
            while (reader.Read())
            {
                // Source 19 reads the name from sName because it queries tb_contpart, while the
                // other three tables are read through AssetName.
                if (source == 19)
                {
                    // A null or non-numeric AssetQuantity makes double.Parse throw, which aborts
                    // the listing. For example, a row Pump, 2, North yields "Pump", a tab, 2 as
                    // formatted by ToNumberString, a tab, "North" and CRLF.
                    str2 = str2 + reader["sName"] + "\t" + Utils.ToNumberString(double.Parse(reader["AssetQuantity"].ToString()), false) + "\t" + reader["AssetBranchName"] + "\r\n";
                }
                else
                {
                    str2 = str2 + reader["AssetName"].ToString() + "\t" + Utils.ToNumberString(double.Parse(reader["AssetQuantity"].ToString()), false) + "\t" + reader["AssetBranchName"].ToString() + "\r\n";
                }
            }
            // The reader is closed only on this path after all rows are read.
            reader.Close();
            // Drops the trailing CRLF of the last line. With no rows, str2 is empty and is
            // appended as is.
            return ("\r\n\r\nبه شرح زیر:\r\n"+(str2.Length >= 2 ? str2.Substring(0, str2.Length - 2) : str2));
        }

        #region "Nested Types"
        /// <summary>
        /// Holds one report line as plain public fields, with text fields first and numeric amounts
        /// after.
        /// </summary>
        private class ReportRow
        {
            public int Index;
            public string Category;
            public string Subcategory;
            public string Description;
            public string Code;
            public string Title;
            public string Remark;
            public string Owner;
            public double Amount;
            public double Budget;
            public double Tax;
            public double Discount;
            public double Total;
            public double Balance;
            public double Quantity;
            public double UnitPrice;
            public double Rate;
            public double Weight;
            public double Volume;
            public string Notes;
            public string Reference;
        }
        #endregion
    }
}

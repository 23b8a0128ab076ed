using System;
using System.Data.OleDb;
using Persistence;
using ValdaLor.Code;

namespace InvoiceFigures
{
    /// <summary>
    /// Item names for invoices, and the balance and stock figures that invoices and SMS texts show.
    /// </summary>
    public static class ItemNameBuilder
    {
        /// <summary>
        /// The stock that the last CalculateStock call found.
        /// </summary>
        public static double CalculatedStock;

        /// <summary>
        /// Joins the non-empty parts, trimmed, with a space between them.
        /// </summary>
        public static string BuildItemName(string part1, string part2, string part3, string part4, string part5)
        {
            string result = "";
            foreach (string part in new string[] { part1, part2, part3, part4, part5 })
            {
                if (!string.IsNullOrWhiteSpace(part))
                    result += (result == "" ? "" : " ") + part.Trim();
            }
            return result;
        }

        /// <summary>
        /// What the person has paid less what he owes: a sale or a purchase return puts him in debt
        /// by its sum, a purchase or a sales return in credit, and the payment counts the other
        /// way; pre-sell invoices don't count. Below zero the person owes.
        /// </summary>
        public static double GetCustomerBalance(int personId)
        {
            string query = "SELECT SUM(GottenPay - FactorSum) FROM Factor WHERE PersonID = ? AND (DocType = ? OR DocType = ?)";
            return ReadDouble(query, personId, (int)DocTypes.SellFactor, (int)DocTypes.BackFactor)
                - ReadDouble(query, personId, (int)DocTypes.BuyFactor, (int)DocTypes.ReturnFactor);
        }

        /// <summary>
        /// What was paid on the sell invoice less its total: below zero the buyer still owes.
        /// </summary>
        public static double CalculateSellDocMali(int docNumber)
        {
            return ReadDouble("SELECT GottenPay - FactorSum FROM Factor WHERE DocNumber = ?", docNumber);
        }

        /// <summary>
        /// Sets CalculatedStock to the product's stock plus the given quantity. The store is not
        /// kept with the invoice rows, so the stock is the product's in all stores.
        /// </summary>
        public static void CalculateStock(int productId, int storeId, double quantity)
        {
            CalculatedStock = GetStock(productId) + quantity;
        }

        /// <summary>
        /// Bought and returned by buyers, less sold and returned to sellers. The lines of pre-sell
        /// invoices, kept in DocDetail with the sales, move no stock.
        /// </summary>
        public static double GetStock(int productId)
        {
            return SumQuantity("BuyFactorDetail", productId) + SumQuantity("ReturnFactorDetail", productId)
                - ReadDouble("SELECT SUM(ItemQuantity) FROM DocDetail WHERE ItemID = ? AND DocNumber NOT IN (SELECT DocNumber FROM Factor WHERE DocType = ?)", productId, (int)DocTypes.PreSellFactor)
                - SumQuantity("BackFactorDetail", productId);
        }

        static double SumQuantity(string table, int productId)
        {
            return ReadDouble("SELECT SUM(ItemQuantity) FROM " + table + " WHERE ItemID = ?", productId);
        }

        /// <summary>
        /// The first value of the first row, 0 when there is none. The values bind to the ? marks
        /// in order. The connection is left open or closed as it was found.
        /// </summary>
        static double ReadDouble(string query, params int[] values)
        {
            bool opened = DatabaseHelper.OpenIfClosed();
            OleDbCommand command = new OleDbCommand(query, DatabaseHelper.Connection);
            for (int i = 0; i < values.Length; i++)
                command.Parameters.AddWithValue("@p" + i, values[i]);
            object result = command.ExecuteScalar();
            DatabaseHelper.CloseIfOpened(opened);
            return result == null || result == DBNull.Value ? 0d : Convert.ToDouble(result);
        }
    }
}

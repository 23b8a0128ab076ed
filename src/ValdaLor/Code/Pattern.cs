/*
 * Stores numbering patterns in AppSettings.BarcodePatterns as one delimited text value in the
 * ServerName column of the LocalConnect row with ID 29, and turns a pattern into a number string.
 * ReadDB copies the stored settings onto matching in-memory patterns, and SaveDB writes every
 * pattern back. GetFactorNumber fills date and counter tokens into a pattern string. UpdateNumber
 * copies a pattern's TempNumber into MaxNumber, stamps today's date and saves all patterns, so the
 * list must already be loaded.
 */
using System;
using System.Collections.Generic;
using ValdaLor.Classes;
using Persistence;
using AssetManager.Setup;

namespace ValdaLor.Code
{
	public class Pattern
	{
		public int ID;
		public string Name;
		public string PatternCode;
		public string ResetCode;
		public int Start;
		/// <summary>
		/// -1 and the 2010-01-01 date are used when no stored counter or date is read, and ReadDB
		/// resets to them before parsing each row.
		/// </summary>
		public int MaxNumber = -1;
		public DateTime MaxDate = new DateTime(2010, 1, 1);
		/// <summary>
		/// Working counter: ReadDB copies MaxNumber into it, and UpdateNumber copies it back into
		/// MaxNumber.
		/// </summary>
		public int TempNumber = -1;

		public Pattern(int id, string name, string pattern, string reset, int start)
		{
			ID = id;
			Name = name;
			PatternCode = pattern;
			ResetCode = reset;
			Start = start;
		}
        public static string GetResetString(int id)
        {
            // The index must be 0 to 7, and GetResetID maps these same eight labels back to their
            // indexes.
            string[] ret = new string[8] { "تغییر نیافته در هر سال", "تغییر یافته در هر ماه سال", "تغییر یافته در هر روز", "تغییر یافته در هر ماه", "تغییر نیافته در هر دوره مالی", "تغییر یافته در هر سال مالی", "تغییر یافته در هر سال جلالی", "تغییر یافته در هر ماه جلالی" };
            return ret[id];
        }
        public static int GetResetID(string str)
        {
            switch(str)
            {
                case "تغییر نیافته در هر سال": return 0;
                case "تغییر یافته در هر ماه سال": return 1;
                case "تغییر یافته در هر روز": return 2;
                case "تغییر یافته در هر ماه": return 3;
                case "تغییر نیافته در هر دوره مالی": return 4;
                case "تغییر یافته در هر سال مالی": return 5;
                case "تغییر یافته در هر سال جلالی": return 6;
                case "تغییر یافته در هر ماه جلالی": return 7;
            }
            // Any other label, including null, gives 0.
            return 0;
        }
        public static void ReadDB()
        {
            Utils.OpenConnection();
            System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand("SELECT d.ServerName FROM dbo.LocalConnect AS d WHERE d.ID=29", DatabaseHelper.Connection);
            System.Data.OleDb.OleDbDataReader dr = cmd.ExecuteReader();
            // The result of Read is not checked, so the ServerName field is read straight away on
            // the assumption that the row with ID 29 exists.
            dr.Read();

            string str = dr["ServerName"].ToString();
            dr.Close();
            DatabaseHelper.Connection.Close();

            foreach (string row in str.Split(Utils.SepRows, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] cols = row.Split(Utils.SepCols, StringSplitOptions.None);
                int ind;
                // A row whose first column is not an integer ends the whole load, so later rows
                // are not applied.
                if (!int.TryParse(cols[0], out ind)) return;
                int id = int.Parse(cols[0]);

                foreach (Pattern p in AppSettings.BarcodePatterns)
                {
                    if (p.ID == id)
                    {
                        p.PatternCode = cols[1];
                        p.ResetCode = cols[2];
                        p.Start = 1;
                        // With fewer than four columns, Start stays 1.
                        if (cols.Length > 3)
                            p.Start = int.Parse(cols[3]);
                        p.MaxNumber = -1;
                        p.MaxDate = new DateTime(2010, 1, 1);
                        // MaxNumber and MaxDate are read only when there are exactly six columns.
                        // If the date cannot be parsed, it stays 2010-01-01 while the number is
                        // still applied.
                        if (cols.Length == 6)
                        {
                            p.MaxNumber = int.Parse(cols[4]);
                            try
                            {
                                p.MaxDate = DateTime.Parse(cols[5]);
                            }
                            catch { }
                        }
                        p.TempNumber = p.MaxNumber;
                        break;
                    }
                }
            }
        }
        public static void SaveDB()
        {
            string sep = "\n";

            Utils.OpenConnection();
            string str = "";
            foreach (Pattern p in AppSettings.BarcodePatterns)
            {
                // Rows are joined by CRLF and fields by LF, giving six fields per pattern: ID,
                // PatternCode, ResetCode, Start, MaxNumber, MaxDate.
                if (str != "") str += "\r\n";
                str += p.ID.ToString() + sep;
                str += p.PatternCode + sep;
                str += p.ResetCode + sep;
                str += p.Start.ToString() + sep;
                str += p.MaxNumber.ToString() + sep;
                // MaxDate is written in the current culture's default format, which ReadDB reads
                // back with DateTime.Parse.
                str += p.MaxDate.ToString();
            }
            System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand("UPDATE dbo.LocalConnect SET ServerName=@ServerName WHERE ID=29", DatabaseHelper.Connection);
            cmd.Parameters.AddWithValue("@ServerName", str);
            cmd.ExecuteNonQuery();
            DatabaseHelper.Connection.Close();
        }

        public static string GetFactorNumber(DateTime dt, int number, string pat)
        {
            string[] pattern = { "%YY%", "%YYYY%", "%MM%", "%DD%", "%HH%", "%hh%", "%mm%", "%dd%", "%NN%", "%nn%", "%NNN%", "%nnn%", "%KK%", "%kk%", "%SS%", "%ss%" };
            System.Globalization.PersianCalendar p = new System.Globalization.PersianCalendar();
            // Entries match the tokens by index. The first four are Gregorian, the next four come
            // from PersianCalendar, and the rest pad the counter to two, three or four digits. For
            // example, dt 2020-03-05, number 7 and pattern "%YYYY%-%NN%" give "2020-07".
            string[] strs = { (dt.Year % 100).ToString("00"), dt.Year.ToString("0000"), dt.Month.ToString("00"), dt.Day.ToString("00"), (p.GetYear(dt) % 100).ToString("00"), p.GetYear(dt).ToString("0000"), p.GetMonth(dt).ToString("00"), p.GetDayOfMonth(dt).ToString("00"),
                                number.ToString("00"), number.ToString("000"), number.ToString("0000"),
                                number.ToString("00"), number.ToString("000"), number.ToString("0000"),
                                number.ToString("00"), number.ToString("000")};
            string ret = pat;
            // No token is a substring of another, so the order of replacement does not change the
            // result.
            for (int i = 0; i < pattern.Length; i++)
            {
                ret = ret.Replace(pattern[i], strs[i]);
            }

            return ret;
        }
        public static void UpdateNumber(Constants.FactorPatterns pat)
        {
            // If no pattern has the given ID, ind stays 0 and the first pattern is updated.
            int ind = 0;
            for (int i = 0; i < AppSettings.BarcodePatterns.Length; i++)
            {
                if (AppSettings.BarcodePatterns[i].ID == (int)pat)
                {
                    ind = i;
                    break;
                }
            }
            AppSettings.BarcodePatterns[ind].MaxNumber = AppSettings.BarcodePatterns[ind].TempNumber;
            AppSettings.BarcodePatterns[ind].MaxDate = DateTime.Today;
            SaveDB();
        }

	}
}

/*
 * Persists CustomShow rows, each tying a form name to a column name and its ColumnNameFa text,
 * through the shared DatabaseHelper.Connection. Every read builds objects from rows of the
 * CustomShow table with GetFromReader. Every write turns an object into a DBQueryField list with
 * GetFields and hands that list to DatabaseHelper. InsertGroup replaces the whole set of rows for
 * one form in a single pass, numbering the new rows after the current highest ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ValdaLor.Code;
using ValdaLor.Entities;
using System.Data.OleDb;
using Persistence;

namespace ValdaLor.Classes
{
    public class CustomShow : IEntity
    {
        int id;
        string name;
        string formName;
        string columnName;
        string columnNameFa;
        DateTime regTime;
        DateTime editTime;
        int userID;

        public int ID
        {
            get { return id; }
            set { id = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string FormName
        {
            get { return formName; }
            set { formName = value; }
        }

        public string ColumnName
        {
            get { return columnName; }
            set { columnName = value; }
        }

        public string ColumnNameFa
        {
            get { return columnNameFa; }
            set { columnNameFa = value; }
        }

        public DateTime RegTime
        {
            get { return regTime; }
            set { regTime = value; }
        }

        public DateTime EditTime
        {
            get { return editTime; }
            set { editTime = value; }
        }

        public int UserID
        {
            get { return userID; }
            set { userID = value; }
        }

        /// <summary>
        /// ColumnIndex is neither read by GetFromReader nor written by GetFields, so it lives only
        /// in memory and is zero on every loaded object.
        /// </summary>
        public int ColumnIndex { get; set; }

        public CustomShow()
        {
        }

        /// <summary>
        /// Name doubles as FormName here, so rows built by GetFromReader take both from the
        /// FormName column.
        /// </summary>
        public CustomShow(int id, string name)
        {
            this.ID = id;
            this.FormName = this.Name = name;
        }

        public override string ToString()
        {
            return FormName;
        }

        /// <summary>
        /// Both short overloads sort by FormName descending, because asc is passed as false; this
        /// one applies no form filter and returns every row.
        /// </summary>
        public static List<CustomShow> GetList()
        {
            return GetList("FormName", false, null);
        }

        public static List<CustomShow> GetList(string formName)
        {
            return GetList("FormName", false, formName);
        }

        /// <summary>
        /// sort is placed into ORDER BY exactly as given, and asc false appends DESC. A null or
        /// empty formName drops the WHERE clause and returns all rows. Otherwise formName is bound
        /// to the single ? placeholder, which OleDb matches by position, so the parameter name
        /// plays no part.
        /// </summary>
        public static List<CustomShow> GetList(string sort, bool asc, string formName)
        {
            List<CustomShow> lst = new List<CustomShow>();

            // The flag returned here is handed to CloseIfOpened once the reader is closed, so the
            // close at the end is paired with this open.
            bool handled = DatabaseHelper.OpenIfClosed();
            OleDbCommand command = new OleDbCommand("SELECT * FROM [CustomShow]" + (string.IsNullOrEmpty(formName) ? "" : " WHERE [FormName]=?") + " ORDER BY " + sort + (asc ? "" : " DESC"), DatabaseHelper.Connection);
            if (!string.IsNullOrEmpty(formName))
                command.Parameters.AddWithValue("@FormName", formName);
            OleDbDataReader dataReader = command.ExecuteReader();
            while (dataReader.Read())
            {
                lst.Add(GetFromReader(dataReader));
            }
            dataReader.Close();
            DatabaseHelper.CloseIfOpened(handled);

            return lst;
        }

        /// <summary>
        /// Returns the first row whose ID matches, or null when no row does. Unlike GetList, it
        /// closes the connection at the end whatever state it was in before the call.
        /// </summary>
        public static CustomShow Get(int id)
        {
            CustomShow item = null;

            ValdaLor.Code.Utils.OpenConnection();
            OleDbDataReader dataReader = (new OleDbCommand(string.Format("SELECT * FROM [{0}] WHERE [{1}]={2}", "CustomShow", "ID", id), DatabaseHelper.Connection)).ExecuteReader();
            if (dataReader.Read())
            {
                item = GetFromReader(dataReader);
            }
            dataReader.Close();
            DatabaseHelper.Connection.Close();

            return item;
        }

        /// <summary>
        /// The direct casts throw if ID, RegTime, EditTime or UserID holds DBNull, while the string
        /// columns go through ToString instead.
        /// </summary>
        static CustomShow GetFromReader(OleDbDataReader dataReader)
        {
            return new CustomShow((int)dataReader["ID"], dataReader["FormName"].ToString())
            {
                ColumnName = dataReader["ColumnName"].ToString(),
                ColumnNameFa = dataReader["ColumnNameFa"].ToString(),
                RegTime = (DateTime)dataReader["RegTime"],
                EditTime = (DateTime)dataReader["EditTime"],
                UserID = (int)dataReader["UserID"]
            };
        }

        /// <summary>
        /// EditTime and UserID are taken from the clock and the current user, not from item, so
        /// whatever item holds for them is ignored on write.
        /// </summary>
        static List<DBQueryField> GetFields(CustomShow item, bool edit)
        {
            List<DBQueryField> lstFields = new List<DBQueryField>();
            lstFields.Add(new DBQueryField("ID", item.ID, DBDataType.Integer));
            lstFields.Add(new DBQueryField("FormName", item.FormName, DBDataType.StringTrim));
            lstFields.Add(new DBQueryField("ColumnName", item.ColumnName, DBDataType.StringTrim));
            lstFields.Add(new DBQueryField("ColumnNameFa", item.ColumnNameFa, DBDataType.StringTrim));
            lstFields.Add(new DBQueryField("EditTime", DateTime.Now, DBDataType.Now));
            lstFields.Add(new DBQueryField("UserID", User.CurrentUser.ID, DBDataType.Integer));
            return lstFields;
        }

        /// <summary>
        /// Insert goes through InsertWithNextId and returns its result, while InsertPartial writes
        /// the same fields through InsertRecord, with item.ID included as it stands.
        /// </summary>
        public static int Insert(CustomShow item)
        {
            return DatabaseHelper.InsertWithNextId(GetFields(item, false), "CustomShow");
        }

        public static void InsertPartial(CustomShow item)
        {
            DatabaseHelper.InsertRecord(GetFields(item, false), "CustomShow");
        }

        /// <summary>
        /// Replaces every row of formName. The old rows are deleted first, so an empty items list
        /// simply clears the form. New IDs continue from MAX(ID), and on an empty table MAX gives
        /// DBNull, so the cast throws and id stays 1. With a current maximum of 7 and three items,
        /// they get IDs 8, 9 and 10. Each item's ID is overwritten in place.
        /// </summary>
        public static void InsertGroup(string formName, List<CustomShow> items)
        {
            ValdaLor.Code.Utils.OpenConnection();
            // Single quotes are doubled so that a form name containing an apostrophe stays inside
            // the string literal.
            DatabaseHelper.ExecuteCommand("DELETE [CustomShow] WHERE [FormName]='" + (formName == null ? null : formName.Replace("'", "''")) + "'");
            // The connection is closed here as well, since this return skips the close at the end.
            if (items.Count < 1)
            {
                DatabaseHelper.Connection.Close();
                return;
            }
            OleDbCommand cmd = new OleDbCommand("SELECT MAX(ID) FROM [CustomShow]", DatabaseHelper.Connection);
            int id = 1;
            try
            {
                id = (int)cmd.ExecuteScalar() + 1;
            }
            catch { }
            foreach (var item in items)
            {
                item.ID = id++;
                DatabaseHelper.InsertRecord(GetFields(item, false), "CustomShow");
            }
            DatabaseHelper.Connection.Close();
        }

        public static int Update(CustomShow item)
        {
            return DatabaseHelper.UpdateRecord(GetFields(item, true), "CustomShow");
        }

        public static void UpdatePartial(CustomShow item)
        {
            DatabaseHelper.UpdateRecordFields(GetFields(item, true), "CustomShow");
        }
    }
}

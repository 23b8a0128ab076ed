/*
 * Stores per-form sort settings in the CustomSort table. Each setting holds, for one FormName, a
 * first and a second sort column name, each with its own ascending flag, plus a UseCustomShow
 * flag. Reads build objects through GetFromReader, and writes build a DBQueryField list through
 * GetFields for DatabaseHelper; both use the shared DatabaseHelper.Connection. Get(string) looks a
 * setting up by form name, while Get(int) works by ID and GetList works over many rows.
 */
using System;
using System.Collections.Generic;
using ValdaLor.Code;
using ValdaLor.Entities;
using System.Data.OleDb;
using Persistence;

namespace ValdaLor.Classes
{
    public class CustomSort : IEntity
    {
        int id;
        string name;
        string formName;
        string level1Name;
        /// <summary>
        /// True means ascending for the Level1Name column; Level2Asc plays the same role for
        /// Level2Name.
        /// </summary>
        bool level1Asc;
        string level2Name;
        bool level2Asc;
        bool useCustomShow;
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

        public string Level1Name
        {
            get { return level1Name; }
            set { level1Name = value; }
        }

        public bool Level1Asc
        {
            get { return level1Asc; }
            set { level1Asc = value; }
        }

        public string Level2Name
        {
            get { return level2Name; }
            set { level2Name = value; }
        }

        public bool Level2Asc
        {
            get { return level2Asc; }
            set { level2Asc = value; }
        }

        public bool UseCustomShow
        {
            get { return useCustomShow; }
            set { useCustomShow = value; }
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

        public CustomSort()
        {
        }

        /// <summary>
        /// FormName is filled from the name argument; rows read back set it from the FormName column.
        /// </summary>
        public CustomSort(int id, string name)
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
        /// one returns every row.
        /// </summary>
        public static List<CustomSort> GetList()
        {
            return GetList("FormName", false, null);
        }

        public static List<CustomSort> GetList(string formName)
        {
            return GetList("FormName", false, formName);
        }

        /// <summary>
        /// sort is placed into ORDER BY as given, and asc false appends DESC. A null or empty
        /// formName drops the WHERE clause; otherwise formName is bound by position to the ?
        /// placeholder. This overload closes the connection at the end whatever its state was
        /// before.
        /// </summary>
        public static List<CustomSort> GetList(string sort, bool asc, string formName)
        {
            List<CustomSort> lst = new List<CustomSort>();

            ValdaLor.Code.Utils.OpenConnection();
            OleDbCommand command = new OleDbCommand("SELECT * FROM [CustomSort]" + (string.IsNullOrEmpty(formName) ? "" : " WHERE [FormName]=?") + " ORDER BY " + sort + (asc ? "" : " DESC"), DatabaseHelper.Connection);
            if (!string.IsNullOrEmpty(formName))
                command.Parameters.AddWithValue("@FormName", formName);
            OleDbDataReader dataReader = command.ExecuteReader();
            while (dataReader.Read())
            {
                lst.Add(GetFromReader(dataReader));
            }
            dataReader.Close();
            DatabaseHelper.Connection.Close();

            return lst;
        }

        /// <summary>
        /// Returns the first row with a matching ID, or null when there is none, and then closes
        /// the connection.
        /// </summary>
        public static CustomSort Get(int id)
        {
            CustomSort item = null;

            ValdaLor.Code.Utils.OpenConnection();
            OleDbDataReader dataReader = (new OleDbCommand(string.Format("SELECT * FROM [{0}] WHERE [{1}]={2}", "CustomSort", "ID", id), DatabaseHelper.Connection)).ExecuteReader();
            if (dataReader.Read())
            {
                item = GetFromReader(dataReader);
            }
            dataReader.Close();
            DatabaseHelper.Connection.Close();

            return item;
        }

        /// <summary>
        /// A null formName is sent as DBNull.Value, and an equality test against NULL matches no
        /// row, so the result is null. When several rows share a form name, only the first row the
        /// reader returns is used. The query has no ORDER BY, so the database decides which row
        /// that is.
        /// </summary>
        public static CustomSort Get(string formName)
        {
            CustomSort item = null;

            // The flag from this call is handed back to CloseIfOpened after the reader is closed,
            // pairing the close with this open.
            bool handled = DatabaseHelper.OpenIfClosed();
            OleDbCommand command = new OleDbCommand("SELECT * FROM [CustomSort] WHERE [FormName]=?", DatabaseHelper.Connection);
            command.Parameters.AddWithValue("@FormName", (object)formName ?? DBNull.Value);
            OleDbDataReader dataReader = command.ExecuteReader();
            if (dataReader.Read())
            {
                item = GetFromReader(dataReader);
            }
            dataReader.Close();
            DatabaseHelper.CloseIfOpened(handled);

            return item;
        }

        /// <summary>
        /// The int, bool and DateTime casts throw if their column holds DBNull; the two level names
        /// and FormName go through ToString instead.
        /// </summary>
        static CustomSort GetFromReader(OleDbDataReader dataReader)
        {
            return new CustomSort((int)dataReader["ID"], dataReader["FormName"].ToString())
            {
                Level1Name = dataReader["Level1Name"].ToString(),
                Level1Asc = (bool)dataReader["Level1Asc"],
                Level2Name = dataReader["Level2Name"].ToString(),
                Level2Asc = (bool)dataReader["Level2Asc"],
                UseCustomShow = (bool)dataReader["UseCustomShow"],
                RegTime = (DateTime)dataReader["RegTime"],
                EditTime = (DateTime)dataReader["EditTime"],
                UserID = (int)dataReader["UserID"]
            };
        }

        /// <summary>
        /// EditTime and UserID come from the clock and the current user rather than from item, so
        /// the values held on item are not written.
        /// </summary>
        static List<DBQueryField> GetFields(CustomSort item, bool edit)
        {
            List<DBQueryField> lstFields = new List<DBQueryField>();
            lstFields.Add(new DBQueryField("ID", item.ID, DBDataType.Integer));
            lstFields.Add(new DBQueryField("FormName", item.FormName, DBDataType.StringTrim));
            lstFields.Add(new DBQueryField("Level1Name", item.Level1Name, DBDataType.StringTrim));
            lstFields.Add(new DBQueryField("Level1Asc", item.Level1Asc, DBDataType.Boolean));
            lstFields.Add(new DBQueryField("Level2Name", item.Level2Name, DBDataType.StringTrim));
            lstFields.Add(new DBQueryField("Level2Asc", item.Level2Asc, DBDataType.Boolean));
            lstFields.Add(new DBQueryField("UseCustomShow", item.UseCustomShow, DBDataType.Boolean));
            lstFields.Add(new DBQueryField("EditTime", DateTime.Now, DBDataType.Now));
            lstFields.Add(new DBQueryField("UserID", User.CurrentUser.ID, DBDataType.Integer));
            return lstFields;
        }

        /// <summary>
        /// Insert returns what InsertWithNextId gives back; Update below passes edit as true and
        /// returns UpdateRecord's result.
        /// </summary>
        public static int Insert(CustomSort item)
        {
            return DatabaseHelper.InsertWithNextId(GetFields(item, false), "CustomSort");
        }

        public static int Update(CustomSort item)
        {
            return DatabaseHelper.UpdateRecord(GetFields(item, true), "CustomSort");
        }
    }
}

using ValdaLor.Code;
using Persistence;
using System;
using System.Collections.Generic;

namespace ValdaLor.Classes
{
    /// <summary>
    /// مربوط به اکتیویتی لاگ کاربران
    /// </summary>
    public class Log : Entities.IEntity
    {
        public int ID { get; set; }//شماره یکتای رکورد

        public string Name { get; set; }//اسم

        public int Type { get; set; }//نوع عملیات

        public DateTime DateAndTime { get; set; }//تاریخ و زمان رخداد فعالیت

        public string Desc { get; set; }//توضیح فعالیت

        public int UserID { get; set; }//شماره کاربر 

        public string UserName { get; set; }//نام کاربری کاربر

        public string UserFullName { get; set; }//نام و نام خانوادگی کاربر

        public Log()
        {
            UserID = User.CurrentUser.ID;

        }

        public Log(int id, string name)
        {
            ID = id;
            Name = name;
            UserID = User.CurrentUser.ID;
        }

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// لیست همه رکوردها را بر می گرداند
        /// </summary>
        /// <returns></returns>
        public static List<Log> GetList()
        {
            return GetList("DateAndTime", false, null, null, null);
        }

        

        /// <summary>
        /// لیست همه رکوردها را بر می گرداند
        /// </summary>
        /// <param name="sort">فیلد مرتب سازی</param>
        /// <returns></returns>
        public static List<Log> GetList(string sort, bool asc, DateTime? from, DateTime? to, int? userID)
        {
            // Rows come back ordered by the sort argument, descending unless asc is true; sort is
            // placed into the SQL as given, so it must be a column name such as one listed in
            // SortItems.
            List<Log> list = new List<Log>();
            // تنظیمات مربوط به قابلیت جستجو
            Utils.OpenConnection();
            // The UserName and FullName subqueries take each row's own user, and when userID has
            // a value only that user's rows are kept. From and to are handed to
            // Utils.GetDateCmd with an empty second argument.
            var dr = Utils.GetDateCmd("SELECT * , (SELECT  X.UserName FROM  Users X WHERE  X.ID = Log.UserID) AS UserName , (SELECT  X.FullName FROM  Users X WHERE  X.ID = Log.UserID) As FullName "
            + " FROM Log " + " ORDER BY " + sort + (asc ? "" : " DESC "), "", from, to).ExecuteReader();
            while (dr.Read())
            {
                var item = ExecuteReader(dr);
                if (!userID.HasValue || item.UserID == userID.Value)
                    list.Add(item);
            }
            dr.Close();
            // The connection is closed here whether or not it was open before this call, unlike
            // Insert, which closes only what it opened.
            DatabaseHelper.Connection.Close();
            return list;
        }

      

        /// <summary>
        /// یک رکورد را بر می گرداند
        /// </summary>
        /// <param name="id">شماره یکتای رکورد مورد نظر</param>
        /// <returns></returns>
        public static Log Get(int id)
        {
            Log Result = null;

            Utils.OpenConnection();
            // The id is formatted into the WHERE clause as a quoted literal. The result is null
            // when no row matches.
            System.Data.OleDb.OleDbDataReader dr = new System.Data.OleDb.OleDbCommand(
            string.Format("SELECT * , (SELECT  X.UserName FROM  Users X WHERE  X.ID = {0}.UserID) AS UserName , (SELECT  X.FullName FROM  Users X WHERE  X.ID = {0}.UserID) As FullName FROM {0} WHERE {1}='{2}'", "Log", "ID", id)
            , DatabaseHelper.Connection).ExecuteReader(); ;
            if (dr.Read())
                Result = ExecuteReader(dr);
            dr.Close();
            DatabaseHelper.Connection.Close();
            // Return the result
            return Result;
        }

        /// <summary>
        /// ذخیره رکورد جدید در لاگ
        /// </summary>
        /// <param name="userLog"></param>
        /// <returns></returns>
        public static int Insert(Log item)
        {
            

            // OpenIfClosed reports whether this call opened the connection, so that CloseIfOpened
            // leaves an already open connection open for the caller.
            bool opened = DatabaseHelper.OpenIfClosed();
            int id = DatabaseHelper.GetNextId("Log", "ID");
            var fields = GetDBFields(item);
            // The first field is the ID, so the next id from the Log table replaces item.ID before
            // the insert, and that new id is returned.
            fields[0].Value = id;
            DatabaseHelper.InsertRecord(fields, "LOG");
            DatabaseHelper.CloseIfOpened(opened);
            return id;
        }

        /// <summary>
        /// به روز رسانی رکورد
        /// </summary>
        /// <param name="item">رکورد دریافتی</param>
        /// <returns></returns>
        public static int Update(Log item)
        {
            // With update set, no DateAndTime field is passed, so the time the record was first
            // written is kept.
            return DatabaseHelper.UpdateRecord(GetDBFields(item, true), "LOG");
        }

        private static Log ExecuteReader(System.Data.OleDb.OleDbDataReader dr)
        {
            // This constructor fills UserID from the current user, but it is overwritten below
            // with the stored value.
            Log result = new Log((int)dr["ID"], dr["Name"].ToString());
            result.Type = (int)dr["Type"];
            result.DateAndTime = (DateTime)dr["DateAndTime"];
            result.Desc = dr["Desc"].ToString();
            result.UserID = (int)dr["UserID"];
            // The reader must have UserName and FullName columns or the indexer throws.
            result.UserName = dr["UserName"].ToString();
            result.UserFullName = dr["FullName"].ToString().Trim();

            return result;
        }

        

       
        


        private static List<DBQueryField> GetDBFields(Log item, bool update = false)
        {


            List<DBQueryField> fields = new List<DBQueryField>();
            fields.Add(new DBQueryField("Id", item.ID, DBDataType.Integer));
            // Name must not be null, because Trim is called on it.
            fields.Add(new DBQueryField("Name", item.Name.Trim(), DBDataType.String));
            fields.Add(new DBQueryField("Type", item.Type, DBDataType.Integer));
            fields.Add(new DBQueryField("Desc", item.Desc, DBDataType.String));

            fields.Add(new DBQueryField("UserID", item.UserID, DBDataType.Integer));

            if (!update)
                fields.Add(new DBQueryField("DateAndTime", DateTime.Now, DBDataType.Now));

            return fields;

        }
        /// <summary>
        /// آیتم های مرتب سازی این کلاس
        /// </summary>
        public static SortItem[] SortItems = new SortItem[] {
            new SortItem("ID", "ID", true),
            new SortItem("DateAndTime", "DateAndTime", true),
            new SortItem("Name", "Name", true),
            new SortItem("Type", "Type", true)
        };
    }
}

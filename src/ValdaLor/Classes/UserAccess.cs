/*
 * Models per-form permissions as bit flags and reads and writes them in the access-control table
 * through OleDb. Each stored row's Value is a mask over the flag values in AccessTypes. FillData
 * expands that mask into the Types list and TypesEnable array when a row is read, and HasAccess
 * tests one rule against it. The static lookups go from a form name to its tag through
 * AccessForms, then from the tag to the current user's row in User.CurrentUser.AccessList. Most
 * database methods capture ConnectionGuard.IsLocked() before a query and pass that flag to
 * ConnectionGuard.OnQuery afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.OleDb;
using ValdaLor.Code;
using ValdaLor.Entities;
using Persistence;

namespace ValdaLor.Classes
{
    /// <summary>
    /// Links a display name and a bit value to one AccessRules member; in AccessTypes each Value is
    /// that rule's own integer.
    /// </summary>
    public class AccessType
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public int Value { get; set; }

        public AccessRules Rule { get; set; }

        public AccessType(int id, string name, int value, AccessRules rule)
        {
            this.Id = id;
            this.Name = name;
            this.Value = value;
            this.Rule = rule;
        }
    }

    /// <summary>
    /// One entry of the AccessForms table; GetTag matches Name ignoring case and returns Tag.
    /// </summary>
    public class AccessForm
    {
        #region Properties
        public int Id { get; set; }

        public string Name { get; set; }

        public string Tag { get; set; }

        public string NameFa { get; set; }

        public int AccessValue { get; set; }
        #endregion

        #region ctor 

        public AccessForm(int id, string name, string tag, string fa, int value)
        {
            this.Id = id;
            this.Name = name;
            this.Tag = tag;
            this.NameFa = fa;
            this.AccessValue = value;
        }
        #endregion
    }

    public class UserAccess : IEntity
    {
        #region Static Members
        public const string AccessErrorText = "شما به این بخش دسترسی ندارید.";
        /// <summary>
        /// Array order is the index order used by GetAccessTypeIndex and by the bool arrays from
        /// GetTypesEnabled.
        /// </summary>
        public static readonly AccessType[] AccessTypes = {
                new AccessType(1,"مشاهده",(int)AccessRules.View,AccessRules.View),
                new AccessType(2,"افزودن",(int)AccessRules.Add,AccessRules.Add),
                new AccessType(3,"ویرایش",(int)AccessRules.Edit,AccessRules.Edit),
                new AccessType(4,"حذف",(int)AccessRules.Delete,AccessRules.Delete)
            };

        /// <summary>
        /// Not assigned here; GetTag dereferences it, so it must be set before any tag lookup.
        /// </summary>
        public static AccessForm[] AccessForms;
        #endregion

        #region Static Methods
        public static int GetAccessTypeValue(string name)
        {
            foreach (AccessType item in AccessTypes)
                if (item.Name == name)
                    return item.Value;

            // Unknown names give 0, a mask that matches no rule.
            return 0;
        }

        public static int GetAccessTypeIndex(string name)
        {
            for (int i = 0; i < AccessTypes.Length; i++)
                if (AccessTypes[i].Name == name)
                    return i;

            // -1 when no entry's Name matches exactly.
            return -1;
        }

        /// <summary>
        /// Collects each access type whose bit is set in value, in array order; a value holding the
        /// View and Delete bits yields those two entries, and 0 yields an empty list.
        /// </summary>
        public static List<AccessType> GetTypes(int value)
        {
            List<AccessType> result = new List<AccessType>();
            for (int i = 0; i < AccessTypes.Length; i++)
                if ((AccessTypes[i].Value & value) > 0)
                    result.Add( AccessTypes[i]);
            return result;
        }

        /// <summary>
        /// Same mask test as GetTypes, but as one flag per AccessTypes position, so index i is true
        /// only when type i is granted.
        /// </summary>
        public static bool[] GetTypesEnabled(int value)
        {
            bool[] result = new bool[AccessTypes.Length];
            for (int i = 0; i < AccessTypes.Length; i++)
                if ((AccessTypes[i].Value & value) > 0)
                    result[i] = true;
            return result;
        }

        public static UserAccess GetFromTag(object tag)
        {
            // A fresh UserAccess has Value 0, so for a missing tag or no matching row every
            // HasAccess check on the fallback returns false.
            if (tag == null || String.IsNullOrEmpty(tag.ToString()))
                return new UserAccess();
            // The match is an exact, case-sensitive comparison of the tag text with FormTag, and
            // needs User.CurrentUser already loaded.
            return User.CurrentUser.AccessList.Find(f => f.FormTag == tag.ToString()) ?? new UserAccess();
        }

        public static string GetTag(string formName)
        {
            // Returns an empty string when no form has that name.
            return AccessForms.FirstOrDefault(f => String.Equals(f.Name, formName, StringComparison.CurrentCultureIgnoreCase))?.Tag ?? "";
        }

        public static bool HasAccess(string tag, AccessRules rule, bool displayError)
        {
            return GetFromTag(tag).HasAccess(rule, displayError);
        }
        #endregion

        #region Properties
        public int ID { get; set; }

        public string Name { get; set; }

        public int UserID { get; set; }

        public int FormID { get; set; }

        public string FormTag { get; set; }

        public int Value { get; set; }

        public DateTime RegTime { get; set; }

        /// <summary>
        /// Types and TypesEnable are computed from Value only in FillData; setting Value later
        /// leaves them unchanged.
        /// </summary>
        public List<AccessType> Types { get; set; }

        public bool[] TypesEnable { get; set; }

        #endregion

        #region ctor
        public UserAccess()
        {

        }
        #endregion

        #region Database Methods

        public static List<UserAccess> GetList()
        {
            return GetList(null);
        }

        /// <summary>
        /// A null userID drops the WHERE clause and returns every row; the reader is closed before
        /// the guard flag goes back to OnQuery.
        /// </summary>
        public static List<UserAccess> GetList(int? userID)
        {
            var result = new List<UserAccess>();
            bool l = ConnectionGuard.IsLocked();
            OleDbDataReader data = new OleDbCommand("SELECT * FROM Tbl060AccessControl " + (userID == null ? "" : string.Format(" Where UserID = {0}", userID)), DatabaseHelper.Connection).ExecuteReader();
            while (data.Read())
                result.Add(FillData(data));
            data.Close();
            ConnectionGuard.OnQuery(l);
            return result;
        }

        public static UserAccess Get(int id)
        {
            // Stays null when no row has that ID; only the first row read is used.
            UserAccess result = null;
            bool l = ConnectionGuard.IsLocked();
            OleDbDataReader data = new OleDbCommand(string.Format("SELECT * FROM {0} Where {1} = {2}",
                QueryManager.Tables.AccessControl, QueryManager.Column.ID, id), DatabaseHelper.Connection).ExecuteReader();
            if (data.Read())
                result = FillData(data);
            data.Close();
            ConnectionGuard.OnQuery(l);
            return result;
        }

        public static int Insert(UserAccess item)
        {
            // Passes the FillFields columns, ID included, to InsertWithNextId and returns its
            // result.
            return DatabaseHelper.InsertWithNextId(FillFields(item, false), QueryManager.Tables.AccessControl);
        }

        public static void InsertGroup(List<UserAccess> items, int userId)
        {
            bool l = ConnectionGuard.IsLocked();
            // The new IDs continue from the table's current maximum. On an empty table MAX(ID)
            // gives DBNull, the cast throws, and numbering starts after 1; a failed query is not
            // swallowed.
            OleDbCommand cmd = new OleDbCommand("Select Max(ID) From " + QueryManager.Tables.AccessControl, DatabaseHelper.Connection);
            int id = 1;
            try
            {
                id = (int)cmd.ExecuteScalar();
            }
            catch (InvalidCastException)
            {

            }
            // Each item is changed in place: its ID and UserID are overwritten. With a maximum ID
            // of 7 and three items, they get 8, 9 and 10.
            foreach (UserAccess item in items)
            {
                id++;
                item.ID = id;
                item.UserID = userId;
                DatabaseHelper.InsertRecord(FillFields(item, false), QueryManager.Tables.AccessControl);
            }
            ConnectionGuard.OnQuery(l);
        }

        public static void DeleteGroup(int userId)
        {
            bool l = ConnectionGuard.IsLocked();
            // Removes every row whose UserID matches, whatever its form.
            DatabaseHelper.ExecuteCommand(string.Format("DELETE FROM Tbl060AccessControl WHERE {0} = {1} ", QueryManager.Column.UserID, userId));
            ConnectionGuard.OnQuery(l);
        }

        private static UserAccess FillData(OleDbDataReader data)
        {
            // Direct casts need each of these columns to be non-null; a DBNull value throws
            // InvalidCastException.
            UserAccess result = new UserAccess()
            {
                ID = (int)data[QueryManager.Column.ID],
                UserID = (int)data[QueryManager.Column.UserID],
                FormID = (int)data[QueryManager.Column.FormID],
                FormTag = data[QueryManager.Column.FormTag].ToString(),
                Value = (int)data[QueryManager.Column.Value],
                Types = GetTypes((int)data[QueryManager.Column.Value]),
                TypesEnable = GetTypesEnabled((int)data[QueryManager.Column.Value]),
                RegTime = (DateTime)data[QueryManager.Column.RegTime]
            };
            return result;
        }

        private static List<DBQueryField> FillFields(UserAccess ac, bool forUpdate)
        {
            // RegTime and Name are not among the written columns.
            List<DBQueryField> result = new List<DBQueryField>();
            result.Add(new DBQueryField(QueryManager.Column.ID, ac.ID, DBDataType.Integer));
            result.Add(new DBQueryField(QueryManager.Column.UserID, ac.UserID, DBDataType.Integer));
            result.Add(new DBQueryField(QueryManager.Column.FormID, ac.FormID, DBDataType.Integer));
            result.Add(new DBQueryField(QueryManager.Column.FormTag, ac.FormTag, DBDataType.String));
            result.Add(new DBQueryField(QueryManager.Column.Value, ac.Value, DBDataType.Integer));
            return result;
        }
        #endregion

        #region Inside Methods

        public bool HasAccess(AccessRules rule)
        {
            // Checks without ever showing the message box.
            return HasAccess(rule, false);
        }

        public bool HasAccess(AccessRules rule, bool displayError)
        {
            // A Value of exactly 1 grants every rule; otherwise the rule's bit must be set, so
            // Value 6 grants a rule whose flag is 2 or 4 but not 1.
            if (this.Value == 1 || ((Value & (int)rule) > 0))
                return true;
            else
            {
                // The message box appears only on denial and only when displayError is true; the
                // method still returns false.
                if (displayError)
                    ValdaLor.Controls.MessageBoxFa.Show("شما مجوز دسترسی به این بخش را ندارید.", "", ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
            }
            return false;

        }
        #endregion

    }
}

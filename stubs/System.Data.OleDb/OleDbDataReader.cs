// Stand-in for the OLE DB provider (System.Data.OleDb) over SQLite: reads SQLite rows and gives
// back the .NET types Jet would, driven by the declared column types.
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbDataReader : DbDataReader
    {
        private enum JetKind
        {
            None,
            Other,
            Integer,
            Boolean,
            Date,
            Double,
            Text
        }

        private readonly SqliteCommand command;
        private readonly SqliteDataReader inner;

        internal OleDbDataReader(SqliteCommand command, SqliteDataReader inner)
        {
            this.command = command;
            this.inner = inner;
        }

        public override object this[int ordinal]
        {
            get { return GetValue(ordinal); }
        }

        public override object this[string name]
        {
            get { return GetValue(GetOrdinal(name)); }
        }

        public override int Depth
        {
            get { return inner.Depth; }
        }

        public override int FieldCount
        {
            get { return inner.FieldCount; }
        }

        public override bool HasRows
        {
            get { return inner.HasRows; }
        }

        public override bool IsClosed
        {
            get { return inner.IsClosed; }
        }

        public override int RecordsAffected
        {
            get { return inner.RecordsAffected; }
        }

        public override bool Read()
        {
            try
            {
                return inner.Read();
            }
            catch (SqliteException ex)
            {
                throw new OleDbException(ex);
            }
        }

        public override bool NextResult()
        {
            try
            {
                return inner.NextResult();
            }
            catch (SqliteException ex)
            {
                throw new OleDbException(ex);
            }
        }

        public override void Close()
        {
            inner.Close();
            command.Dispose();
        }

        public override string GetName(int ordinal)
        {
            return inner.GetName(ordinal);
        }

        public override int GetOrdinal(string name)
        {
            int ordinal = inner.GetOrdinal(name);
            if (ordinal < 0)
                throw new IndexOutOfRangeException(name);
            return ordinal;
        }

        public override string GetDataTypeName(int ordinal)
        {
            return inner.GetDataTypeName(ordinal);
        }

        public override Type GetFieldType(int ordinal)
        {
            switch (KindOf(ordinal))
            {
                case JetKind.Integer:
                    return typeof(int);
                case JetKind.Boolean:
                    return typeof(bool);
                case JetKind.Date:
                    return typeof(DateTime);
                case JetKind.Double:
                    return typeof(double);
                case JetKind.Text:
                    return typeof(string);
            }
            Type type = inner.GetFieldType(ordinal);
            if (type == typeof(long))
                return typeof(int);
            if (type == typeof(float))
                return typeof(double);
            return type;
        }

        public override DataTable GetSchemaTable()
        {
            return inner.GetSchemaTable();
        }

        /// <summary>
        /// INTEGER gives Int32, BIT Boolean, DATETIME DateTime, MONEY Double (the code casts money
        /// to double), TEXT/MEMO String. Columns with
        /// no declared type (COUNT, MAX, SUM ...) give Int32 for integers that fit, Double for reals,
        /// and DateTime for text in the stored date form (MAX over a date column).
        /// </summary>
        public override object GetValue(int ordinal)
        {
            if (inner.IsDBNull(ordinal))
                return DBNull.Value;
            switch (KindOf(ordinal))
            {
                case JetKind.Integer:
                    return ToInt32(inner.GetValue(ordinal));
                case JetKind.Boolean:
                    object flag = inner.GetValue(ordinal);
                    return flag is bool ? flag : Convert.ToInt64(flag, CultureInfo.InvariantCulture) != 0;
                case JetKind.Date:
                    return GetStoredDate(ordinal);
                case JetKind.Double:
                    return inner.GetDouble(ordinal);
                case JetKind.Text:
                    object text = inner.GetValue(ordinal);
                    return text is string ? text : Convert.ToString(text, CultureInfo.InvariantCulture);
            }
            object value = inner.GetValue(ordinal);
            if (value is long)
                return ToInt32(value);
            if (value is float || value is decimal)
                return inner.GetDouble(ordinal);
            DateTime date;
            if (value is string && KindOf(ordinal) == JetKind.None && AccessSql.TryParseStoredDate((string)value, out date))
                return date;
            return value;
        }

        public override int GetValues(object[] values)
        {
            int count = Math.Min(values.Length, FieldCount);
            for (int i = 0; i < count; i++)
                values[i] = GetValue(i);
            return count;
        }

        public override bool IsDBNull(int ordinal)
        {
            return inner.IsDBNull(ordinal);
        }

        /// <summary>
        /// The real reader's typed getters throw InvalidCastException when the column holds another
        /// type; these run the converted GetValue through Convert instead, so GetInt32 on a Double
        /// column holding 2.6 gives 3 and GetBoolean on an Int32 column gives a value rather than
        /// throwing.
        /// </summary>
        public override bool GetBoolean(int ordinal)
        {
            return Convert.ToBoolean(GetValue(ordinal));
        }

        public override byte GetByte(int ordinal)
        {
            return Convert.ToByte(GetValue(ordinal));
        }

        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length)
        {
            return inner.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length);
        }

        public override char GetChar(int ordinal)
        {
            return Convert.ToChar(GetValue(ordinal));
        }

        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length)
        {
            return inner.GetChars(ordinal, dataOffset, buffer, bufferOffset, length);
        }

        public override DateTime GetDateTime(int ordinal)
        {
            return Convert.ToDateTime(GetValue(ordinal));
        }

        public override decimal GetDecimal(int ordinal)
        {
            return Convert.ToDecimal(GetValue(ordinal));
        }

        public override double GetDouble(int ordinal)
        {
            return Convert.ToDouble(GetValue(ordinal));
        }

        public override float GetFloat(int ordinal)
        {
            return Convert.ToSingle(GetValue(ordinal));
        }

        public override Guid GetGuid(int ordinal)
        {
            return inner.GetGuid(ordinal);
        }

        public override short GetInt16(int ordinal)
        {
            return Convert.ToInt16(GetValue(ordinal));
        }

        public override int GetInt32(int ordinal)
        {
            return Convert.ToInt32(GetValue(ordinal));
        }

        public override long GetInt64(int ordinal)
        {
            return Convert.ToInt64(GetValue(ordinal));
        }

        public override string GetString(int ordinal)
        {
            return (string)GetValue(ordinal);
        }

        public override IEnumerator GetEnumerator()
        {
            return new DbEnumerator(this);
        }

        private JetKind KindOf(int ordinal)
        {
            string declared = inner.GetDataTypeName(ordinal) ?? "";
            int paren = declared.IndexOf('(');
            if (paren >= 0)
                declared = declared.Substring(0, paren);
            switch (declared.Trim().ToUpperInvariant())
            {
                case "":
                    return JetKind.None;
                case "INTEGER":
                    return JetKind.Integer;
                case "BIT":
                    return JetKind.Boolean;
                case "DATETIME":
                    return JetKind.Date;
                case "MONEY":
                    return JetKind.Double;
                case "TEXT":
                case "MEMO":
                    return JetKind.Text;
            }
            return JetKind.Other;
        }

        private static object ToInt32(object value)
        {
            long number = Convert.ToInt64(value, CultureInfo.InvariantCulture);
            if (number >= int.MinValue && number <= int.MaxValue)
                return (int)number;
            return number;
        }

        /// <summary>Dates are stored as text; text in another form is read as the current culture does.</summary>
        private DateTime GetStoredDate(int ordinal)
        {
            try
            {
                return inner.GetDateTime(ordinal);
            }
            catch (FormatException)
            {
                return DateTime.Parse(inner.GetString(ordinal), CultureInfo.CurrentCulture);
            }
        }
    }
}

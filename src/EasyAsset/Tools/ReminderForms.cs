/*
 * Date-ordered lists of short texts read from the Reminder and Note tables. One list is read-only
 * and shows only the due reminders. The other is an editable list shared by both tables through a
 * constructor that takes the table name. Each date is kept as the row's raw DateTime, so editing a
 * row restores the exact stored value rather than the displayed text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EasyAsset.Framework;
using Persistence;
using ValdaLor;
using ValdaLor.Forms;

namespace EasyAsset.Tools
{
    /// <summary>
    /// The reminders that are due (NextDate up to today), by date; MainForm_Load opens it.
    /// </summary>
    public class ReminderForm : ListViewForm
    {
        public ReminderForm()
            : base("یادآور", "متن", "تاریخ")
        {
        }

        protected override void LoadRows()
        {
            ClearRows();
            // Rows whose NextDate is NULL fail the comparison and are never shown as due.
            ReadRows("SELECT ID, Note1, NextDate FROM Reminder WHERE NextDate <= ? ORDER BY NextDate", reader => AddRow((int)reader["ID"], reader["Note1"].ToString(), Date(reader["NextDate"])), DateTime.Today);
        }
    }

    /// <summary>
    /// A list of texts with a date (Note1, NextDate), edited in place; the text is required.
    /// </summary>
    public abstract class DatedTextListForm : EditListForm
    {
        readonly string table;
        readonly ToolStripEasyDateTime dateBox;

        protected DatedTextListForm(string text, string table)
            : base(text, table, "ID", "متن", "متن", "تاریخ")
        {
            this.table = table;
            dateBox = AddDate("تاریخ", DateTime.Today);
            AddEditButtons();
        }

        protected override List<DBQueryField> Fields()
        {
            return new List<DBQueryField>
            {
                new DBQueryField("Note1", nameBox.Text, DBDataType.StringTrim),
                new DBQueryField("NextDate", dateBox.Value, DBDataType.String)
            };
        }

        protected override void ShowRow(ListViewItem item)
        {
            base.ShowRow(item);
            // Takes the DateTime that LoadRows stored in the date subitem's Tag; null leaves the
            // box without a date.
            dateBox.Value = (DateTime?)item.SubItems[1].Tag;
        }

        protected override void ClearInputs()
        {
            base.ClearInputs();
            // Matches the constructor's default, so a new entry starts dated today.
            dateBox.Value = DateTime.Today;
        }

        protected override void LoadRows()
        {
            ClearRows();
            ReadRows("SELECT ID, Note1, NextDate FROM [" + table + "] ORDER BY NextDate", reader =>
            {
                ListViewItem item = AddRow((int)reader["ID"], reader["Note1"].ToString(), Date(reader["NextDate"]));
                // A NULL NextDate is kept as a null Tag, and Fields then writes a null value back
                // as DBNull.
                item.SubItems[1].Tag = reader["NextDate"] == DBNull.Value ? null : (DateTime?)reader["NextDate"];
            });
        }
    }

    public class ReminderListForm : DatedTextListForm
    {
        public ReminderListForm()
            : base("فهرست یادآورها", "Reminder")
        {
            Name = Strings.StringTable.DecodeString(1914569522 ^ 1914677208);
        }
    }

    public class CommentListForm : DatedTextListForm
    {
        public CommentListForm()
            : base("یادداشت‌ها", "Note")
        {
            Name = Strings.StringTable.DecodeString(1085373796 << 3 ^ 92804202);
        }
    }
}

/*
 * Adds or edits a row in the Persons table and lets the user pick its group from PersonGroups. The
 * constructor stores the serial number, OnLoad fills the group list and, when editing, the name
 * and mobile fields, and the OK handler checks the name before it inserts or updates. A serialNo
 * of 0 means a new person.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Persistence;
using System.Management;
using System.IO.Ports;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Data.OleDb;
using System.Net.Sockets;
using ValdaLor.Forms;
using ValdaLor.Controls;
using System.Data.SqlClient;
using System.Data.Odbc;
using System.Security.Cryptography;
using System.Runtime.CompilerServices;
namespace EasyAsset.Framework
{
    public partial class PersonAddForm : LocalForm
    {
        /// <summary>
        /// The person's SerialNo; 0 for a new one.
        /// </summary>
        private int serialNo;

        public PersonAddForm(int serialNo)
            : this()
        {
            this.serialNo = serialNo;
        }

        /// <summary>
        /// Fills the groups from PersonGroups and, for an edit, the person's row; a new person
        /// gets group 1.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            int group = 1;
            // opened records whether this call opened the connection, so CloseIfOpened closes only
            // a connection it opened itself.
            bool opened = DatabaseHelper.OpenIfClosed();
            // Groups are added in ID order, and ComboItem.ToString supplies the name the list
            // shows.
            OleDbDataReader reader = new OleDbCommand("SELECT ID, Name FROM PersonGroups ORDER BY ID", DatabaseHelper.Connection).ExecuteReader();
            while (reader.Read())
                groupBox.Items.Add(new ComboItem { Id = (int)reader["ID"], Name = reader["Name"].ToString() });
            // The group reader is closed before the person query runs on the same connection.
            reader.Close();
            if (serialNo != 0)
            {
                // OleDb binds ? placeholders by position, so only the order of added parameters
                // matters, not their names.
                OleDbCommand cmd = new OleDbCommand("SELECT Name, Mobil, BondType FROM Persons WHERE SerialNo = ?", DatabaseHelper.Connection);
                cmd.Parameters.AddWithValue("@SerialNo", serialNo);
                reader = cmd.ExecuteReader();
                // If no row matches, the fields stay empty and group stays 1.
                if (reader.Read())
                {
                    nameBox.Text = reader["Name"].ToString();
                    mobileBox.Text = reader["Mobil"].ToString();
                    group = (int)reader["BondType"];
                }
                reader.Close();
            }
            DatabaseHelper.CloseIfOpened(opened);
            // Selection runs after both queries so group holds its final value; BondType 3 selects
            // the item with Id 3, and an Id with no item leaves nothing selected, which saves as
            // 1.
            foreach (ComboItem item in groupBox.Items)
                if (item.Id == group)
                    groupBox.SelectedItem = item;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // A name of only spaces counts as empty, and the form stays open.
            if (nameBox.Text.Trim() == "")
            {
                MessageBoxFa.Show("نام شخص را وارد کنید", Text, MessageBoxFaButtons.OK, MessageBoxFaIcon.Warning);
                return;
            }
            List<DBQueryField> fields = new List<DBQueryField>
            {
                new DBQueryField("SerialNo", serialNo, DBDataType.Integer),
                new DBQueryField("Name", nameBox.Text, DBDataType.StringTrim),
                new DBQueryField("Mobil", mobileBox.Text, DBDataType.StringTrim),
                new DBQueryField("BondType", groupBox.SelectedItem == null ? 1 : ((ComboItem)groupBox.SelectedItem).Id, DBDataType.Integer)
            };
            // A zero serialNo goes to InsertWithNextId; any other value sends the same fields to
            // UpdateRecord.
            if (serialNo == 0)
                DatabaseHelper.InsertWithNextId(fields, "Persons");
            else
                DatabaseHelper.UpdateRecord(fields, "Persons");
            // This is reached only after a successful save and reports OK to the caller.
            DialogResult = DialogResult.OK;
        }

        private bool predicate(ComboItem c)
        {
            return c.Name == postBox.Text;
        }

        private struct ComboItem
        {
            public int Id;

            public string Name;

            public int Order;

            public override string ToString()
            {
                return this.Name;
            }
        }

        private sealed class RowMatcher
        {
            public OleDbDataReader Reader;

            public RowMatcher()
            {
            }

            /// <summary>
            /// Compares the item's Id with the integer parsed from a column of the reader's current
            /// row; int.Parse throws if that value is not an integer.
            /// </summary>
            internal bool MatchesId(ComboItem x)
            {
                return x.Id == int.Parse(this.Reader[Strings.StringTable.DecodeString(-515668498 ^ -515689922)].ToString());
            }
        }
    }
}

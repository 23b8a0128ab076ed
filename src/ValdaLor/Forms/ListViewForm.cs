using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using Persistence;
using ValdaLor.Code;
using ValdaLor.Controls;

namespace ValdaLor.Forms
{
    /// <summary>
    /// Base of the list screens built in code: a ToolStrip of inputs and buttons over a ListView
    /// (Details, FullRowSelect). LoadRows fills the list when the form loads; the cells shown are
    /// kept, so that the Excel button writes what the list shows.
    /// </summary>
    public class ListViewForm : LocalForm
    {
        protected ToolStrip toolStrip;
        protected ListView listView;
        protected ToolStripEasyDateTime fromDate;
        protected ToolStripEasyDateTime toDate;
        readonly List<string> titles = new List<string>();
        readonly List<string[]> rows = new List<string[]>();

        public ListViewForm(string text, params string[] columns)
        {
            toolStrip = new ToolStrip();
            listView = new ListView();
            SuspendLayout();

            toolStrip.Dock = DockStyle.Top;
            toolStrip.GripStyle = ToolStripGripStyle.Hidden;

            listView.Dock = DockStyle.Fill;
            listView.View = View.Details;
            listView.FullRowSelect = true;
            listView.HideSelection = false;
            listView.RightToLeftLayout = true;
            foreach (string column in columns)
                listView.Columns.Add(column, 130);
            titles.AddRange(columns);

            ClientSize = new Size(800, 480);
            Controls.Add(listView);
            Controls.Add(toolStrip);
            Text = text;
            ResumeLayout(false);
            PerformLayout();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            LoadRows();
        }

        /// <summary>
        /// Fills the list; ClearRows first, then AddRow for each row.
        /// </summary>
        protected virtual void LoadRows()
        {
        }

        protected ToolStripButton AddButton(string text, EventHandler click)
        {
            ToolStripButton button = new ToolStripButton(text);
            button.Click += click;
            toolStrip.Items.Add(button);
            return button;
        }

        protected void AddLabel(string text)
        {
            toolStrip.Items.Add(new ToolStripLabel(text));
        }

        protected ToolStripTextBox AddTextBox(string label, int width)
        {
            AddLabel(label);
            ToolStripTextBox box = new WideTextBox(width);
            toolStrip.Items.Add(box);
            return box;
        }

        protected ToolStripComboBox AddComboBox(string label, int width, bool editable)
        {
            AddLabel(label);
            ToolStripComboBox box = new ToolStripComboBox();
            box.Size = new Size(width, 25);
            box.DropDownStyle = editable ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            toolStrip.Items.Add(box);
            return box;
        }

        protected ToolStripEasyDateTime AddDate(string label, DateTime? value)
        {
            AddLabel(label);
            ToolStripEasyDateTime date = new ToolStripEasyDateTime();
            date.UsePersianFormat = true;
            date.CalendarRightToLeft = RightToLeft.Yes;
            date.Size = new Size(110, 25);
            date.Value = value;
            toolStrip.Items.Add(date);
            return date;
        }

        /// <summary>
        /// A report's inputs: the from and to dates (blank = open) and the show and Excel buttons.
        /// </summary>
        protected void AddReportButtons(bool dateRange)
        {
            if (dateRange)
            {
                fromDate = AddDate("از تاریخ", null);
                toDate = AddDate("تا تاریخ", null);
            }
            AddButton("نمایش", delegate { LoadRows(); });
            AddButton("اکسل", ExportExcel);
        }

        /// <summary>
        /// The SQL condition that keeps field within the date range, whole days with both ends
        /// included (" AND field >= ? AND field < ?", for the ends that are set), and its values
        /// added to the command in that order.
        /// </summary>
        protected string DateCondition(OleDbCommand command, string field)
        {
            string condition = "";
            if (fromDate != null && fromDate.Value.HasValue)
            {
                condition += " AND " + field + " >= ?";
                command.Parameters.AddWithValue("@From", fromDate.Value.Value);
            }
            if (toDate != null && toDate.Value.HasValue)
            {
                condition += " AND " + field + " < ?";
                command.Parameters.AddWithValue("@To", toDate.Value.Value.AddDays(1));
            }
            return condition;
        }

        /// <summary>
        /// Reads the rows of the query (its values as ? parameters) on the shared connection and
        /// hands each to row.
        /// </summary>
        protected static void ReadRows(string query, Action<OleDbDataReader> row, params object[] values)
        {
            bool opened = DatabaseHelper.OpenIfClosed();
            OleDbCommand command = new OleDbCommand(query, DatabaseHelper.Connection);
            foreach (object value in values)
                command.Parameters.AddWithValue("@p" + command.Parameters.Count, value);
            OleDbDataReader reader = command.ExecuteReader();
            while (reader.Read())
                row(reader);
            reader.Close();
            DatabaseHelper.CloseIfOpened(opened);
        }

        protected void ClearRows()
        {
            listView.Items.Clear();
            rows.Clear();
        }

        protected ListViewItem AddRow(object tag, params string[] cells)
        {
            ListViewItem item = new ListViewItem(cells);
            item.Tag = tag;
            listView.Items.Add(item);
            rows.Add(cells);
            return item;
        }

        /// <summary>
        /// The last row, «جمع», with the total in the given column.
        /// </summary>
        protected void AddTotalRow(int column, double total)
        {
            string[] cells = new string[titles.Count];
            for (int i = 0; i < cells.Length; i++)
                cells[i] = "";
            cells[0] = "جمع";
            cells[column] = Utils.ToNumberStringList(total, true);
            AddRow(null, cells).Font = new Font(listView.Font, FontStyle.Bold);
        }

        protected static string Number(object value)
        {
            return value == DBNull.Value ? "" : Utils.ToNumberStringList(Convert.ToDouble(value), true);
        }

        protected static string Date(object value)
        {
            return value == DBNull.Value ? "" : ToolStripEasyDateTime.FormatPersian((DateTime)value);
        }

        /// <summary>
        /// A tool-strip text box of a set width: Mono's ToolStripTextBox asks its layout for no
        /// width, whatever Size says, and cannot be typed in.
        /// </summary>
        class WideTextBox : ToolStripTextBox
        {
            readonly int width;

            public WideTextBox(int width)
            {
                this.width = width;
            }

            public override Size GetPreferredSize(Size constrainingSize)
            {
                return new Size(width, base.GetPreferredSize(constrainingSize).Height);
            }
        }

        void ExportExcel(object sender, EventArgs e)
        {
            if (rows.Count == 0)
            {
                MessageBoxFa.Show("داده ای برای دخیره سازی وجود ندارد.", "ذخیره سازی اطلاعات", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "Excel|*.xlsx";
                if (dialog.ShowDialog() == DialogResult.OK)
                    Utils.ExportExcel(dialog.FileName, titles, rows);
            }
        }
    }
}

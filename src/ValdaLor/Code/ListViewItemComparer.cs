/*
 * Orders ListView items by the text of one column, ascending or descending. Both cells are
 * compared as numbers when both parse, and as strings otherwise. UpdateComparer flips the
 * direction when the same column is chosen again and resets to ascending for a new column.
 */
using System.Collections;
using System.Windows.Forms;

namespace ValdaLor.Code
{
	public class ListViewItemComparer : IComparer
	{
		private int col;

		private bool sortDirection = true;
		public ListViewItemComparer()
		{
			col = 0;
		}
		public ListViewItemComparer(int column)
		{
			sortDirection = true;
			col = column;
		}
		public void UpdateComparer(int column)
		{
            if (col == column)
                sortDirection = !sortDirection;
            else
                sortDirection = true;

            col = column;
		}
		public int Compare(object x, object y)
		{
			if (x == null && y == null)
				return 0;
			// A null item goes first when ascending and last when descending.
			if (x == null) {
				if (!sortDirection)
					return 1;
				else
					return -1;
			}
			if (y == null) {
				if (!sortDirection)
					return -1;
				else
					return 1;
			}
			string mm1 = ((ListViewItem)x).SubItems[col].Text;
			string mm2 = ((ListViewItem)y).SubItems[col].Text;
			// A trailing minus is moved to the front, so "12-" becomes "-12" and parses as a
			// negative number.
			if (mm1.Length > 0) {
				if (mm1[mm1.Length - 1] == '-')
					mm1 = "-" + mm1.Remove(mm1.Length - 1);
			}
			if (mm2.Length > 0) {
				if (mm2[mm2.Length - 1] == '-')
					mm2 = "-" + mm2.Remove(mm2.Length - 1);
			}
			double m1;
			double m2;
			if (double.TryParse(mm1, out m1) && double.TryParse(mm2, out m2)) {
				int r = -1;
				if (m1 == m2)
					r = 0;
				else if (m1 > m2)
					r = 1;

				if (!sortDirection)
					return r * -1;
				else
					return r;
			} else {
                // The string comparison uses the texts as shown, not the ones with the minus
                // moved.
                int r = string.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text);
				if (!sortDirection)
					return r * -1;
				else
					return r;
			}
		}
	}
}

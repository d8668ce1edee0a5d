using System;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;

namespace om
{
	/// <summary>
	/// Sorts the student list by the text of one column, ignoring case, or by date where both hold
	/// one. Order None leaves the items as they are, so the first click on column 0 flips it to
	/// Ascending.
	/// </summary>
	public class ListViewColumnSorter : IComparer
	{
		private int nSortColumn = 0;
		private SortOrder soOrder = SortOrder.None;
		private CaseInsensitiveComparer ciCompare = new CaseInsensitiveComparer();

		public int Compare(object x, object y)
		{
			string strX = ColumnText((ListViewItem)x);
			string strY = ColumnText((ListViewItem)y);
			DateTime dtX, dtY;
			int nResult = ciCompare.Compare(strX, strY);
			// Birth dates (mm/dd/yyyy) sort by date rather than by their text.
			if (DateTime.TryParseExact(strX.Trim(), "M/d/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out dtX) &&
				DateTime.TryParseExact(strY.Trim(), "M/d/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out dtY))
			{
				nResult = dtX.CompareTo(dtY);
			}

			if (soOrder == SortOrder.Ascending)
			{
				return nResult;
			}
			if (soOrder == SortOrder.Descending)
			{
				return -nResult;
			}
			return 0;
		}

		/// <summary>
		/// Ctrl+5 asks for a fifth column the list does not have; a missing column reads as empty.
		/// </summary>
		private string ColumnText(ListViewItem item)
		{
			if (nSortColumn < item.SubItems.Count)
			{
				return item.SubItems[nSortColumn].Text;
			}
			return string.Empty;
		}

		public int SortColumn
		{
			get { return nSortColumn; }
			set { nSortColumn = value; }
		}

		public SortOrder Order
		{
			get { return soOrder; }
			set { soOrder = value; }
		}
	}
}

using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace om.Tests
{
	/// <summary>
	/// The student list sorts through its own column click handler (ListViewSortEvent) and
	/// ListViewColumnSorter.
	/// </summary>
	public class StdListSortTests
	{
		StdList stdList;
		ListView stdListView;

		void NewList()
		{
			TestEnv.Init();
			stdList = new StdList();
			stdListView = (ListView)typeof(StdList).GetField("stdListView", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(stdList);
			// A list sorts only once its window exists, as it does on screen.
			Assert.NotEqual(System.IntPtr.Zero, stdListView.Handle);
			stdListView.Items.Add(new ListViewItem(new string[] { "Brown", "Amy", "K", "12/01/2009" }));
			stdListView.Items.Add(new ListViewItem(new string[] { "adams", "Cole", "B", "01/09/2010" }));
			stdListView.Items.Add(new ListViewItem(new string[] { "Cruz", "Ben", "A", "03/15/2011" }));
		}

		void Click(int nColumn)
		{
			typeof(StdList).GetMethod("ListViewSortEvent", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(stdList, new object[] { nColumn });
		}

		string Column(int nColumn)
		{
			string strList = "";
			foreach (ListViewItem item in stdListView.Items)
			{
				strList += item.SubItems[nColumn].Text + " ";
			}
			return strList.Trim();
		}

		[Fact]
		public void ColumnClick_SortsAscendingThenDescending()
		{
			NewList();

			// The list starts unsorted on column 0, so the first click there sorts ascending.
			Click(0);
			Assert.Equal("adams Brown Cruz", Column(0));
			Click(0);
			Assert.Equal("Cruz Brown adams", Column(0));
			// Another column starts ascending again.
			Click(1);
			Assert.Equal("Amy Ben Cole", Column(1));
			Click(1);
			Assert.Equal("Cole Ben Amy", Column(1));
		}

		[Fact]
		public void BirthDateColumn_SortsByDate()
		{
			NewList();

			Click(3);
			Assert.Equal("12/01/2009 01/09/2010 03/15/2011", Column(3));
		}

		[Fact]
		public void ReloadAfterSort_SelectsTheCurrentStudent()
		{
			// The file holds Lee, Brown and Cruz, with Cruz current; sorted, Cruz is second.
			StdDoc StdObj = StdDocTests.NewStudent();
			StdDocTests.EnterStudent(StdObj, true, "Brown", "Amy");
			string strID = StdDocTests.EnterStudent(StdObj, true, "Cruz", "Ben");

			NewList();
			typeof(StdList).GetField("StdObj", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(stdList, StdObj);
			// Without the main window, the selection handler is taken off and the selection read.
			stdListView.SelectedIndexChanged -= (System.EventHandler)System.Delegate.CreateDelegate(typeof(System.EventHandler), stdList, "stdListView_SelectedIndexChanged");
			Click(0);
			typeof(StdList).GetMethod("LoadStdList", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(stdList, null);

			Assert.Equal("Brown Cruz Lee", Column(0));
			Assert.Equal(strID, ((ListViewItem)Assert.Single(stdListView.SelectedItems)).Name);
		}

		[Fact]
		public void CtrlFive_SortsByAMissingColumnWithoutError()
		{
			NewList();

			// Ctrl+5 asks for column 4; the list has four columns.
			Click(4);

			Assert.Equal(3, stdListView.Items.Count);
		}
	}
}

/*
 * Shows the student records held by StdObj in a sortable four-column list and lets the user add,
 * edit, remove, import and export them. The owner sets MainForm, StdClass and UserClass, and
 * whichever of the two documents arrives second triggers LoadData. LoadData sizes the columns from
 * UserObj and fills the rows from StdObj. Every change goes through StdObj, then SetStudentList,
 * then LoadStdList, so the list is rebuilt. The blank record is a placeholder: while it is
 * current, the list is disabled and a name is demanded. Set MainForm first, because the dialog and
 * selection handlers call mainFrm without a null check.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace om
{
	public class StdList : Form
	{
		/// <summary>
		/// Shared helper for theming, layout, folders and dialog owners. ThemeBase must run before
		/// InitializeComponent and ThemeUpdate after it.
		/// </summary>
		private lanvofen.AppStatic AppObj = new lanvofen.AppStatic();

		/// <summary>
		/// Supplied through StdClass and read by nearly every handler, so the form cannot be used
		/// until it is set.
		/// </summary>
		private StdDoc StdObj;
		private UserDoc UserObj;
		private ListViewColumnSorter lvwColumnSorter;
		private MainFormOM mainFrm;

		/// <summary>
		/// Keeps the designer caption for the main form's status text, because Text is blanked and
		/// later replaced by the student title.
		/// </summary>
		private string strTitle = String.Empty;

		private string strUserID = String.Empty;

		/// <summary>
		/// The \n splits the balloon over two lines.
		/// </summary>
		private string strExportTooltip = "Create student data file to\n share with another instructor.";
		private string strImportTooltip = "Load new student data file\n shared by another instructor.";

		private IContainer components;
		private ListView stdListView;
		private Button editBookletBtn;
		private ColumnHeader columnHeader1;
		private ColumnHeader columnHeader2;
		private ColumnHeader columnHeader3;
		private Button stdAddBtn;
		private Button stdUpdateBtn;
		private Button stdRemoveBtn;
		private Label stdListLabel;
		private Button stdExportbtn;
		private Button stdImportbtn;
		private ColumnHeader columnHeader4;
		private ToolTip exportToolTip;
		private ToolTip importToolTip;
		private Button backBtn;

		public StdList()
		{
			AppObj.ThemeBase(this);

			InitializeComponent();

			AppObj.ThemeUpdate(this);

			strTitle = Text;
			Text = " ";

			// The list takes its accessible name from the label above it.
			stdListView.AccessibleName = AppObj.LabelFilter(stdListLabel);
			lvwColumnSorter = new ListViewColumnSorter();
			stdListView.ListViewItemSorter = lvwColumnSorter;

			stdAddBtn.AccessibleName = AppObj.LabelFilter(stdAddBtn);
			stdUpdateBtn.AccessibleName = AppObj.LabelFilter(stdUpdateBtn);
			stdRemoveBtn.AccessibleName = AppObj.LabelFilter(stdRemoveBtn);
			stdExportbtn.AccessibleName = AppObj.LabelFilter(stdExportbtn);
			stdImportbtn.AccessibleName = AppObj.LabelFilter(stdImportbtn);
			editBookletBtn.AccessibleName = AppObj.LabelFilter(editBookletBtn);
		}

		/// <summary>
		/// Guards against Activated firing before MainForm has been assigned.
		/// </summary>
		private void SetMainUI()
		{
			if (mainFrm != null)
			{
				mainFrm.SetWindowIndex(ScrID.StudentList);
				mainFrm.SetWindowStatusText(strTitle);
			}
		}

		private void StdList_Activated(object sender, EventArgs e)
		{
			SetMainUI();
		}

		/// <summary>
		/// Requires both StdObj and UserObj. StdObj.Initialized stays false while the columns and
		/// rows are rebuilt.
		/// </summary>
		private void LoadData()
		{
			Text = StdObj.StudentTitle();

			StdObj.Initialized = false;

			LoadListColumns();

			LoadStdList();

			StdObj.Initialized = true;

			// A blank current record opens the edit dialog with the name required, so the
			// placeholder gets a real name.
			if (StdObj.StudentID == StdObj.StudentBlankID)
			{
				StudentShowInfoDlg(false, true);
			}
			else
			{
				stdListView.Focus();
			}

			strUserID = UserObj.LastLogin;

			StdObj.Initialized = true;

			SetMainUI();
		}

		/// <summary>
		/// The columns are matched in order to UIStdListView values. Those below MaxValue take
		/// their stored widths, and any later column takes the width left over. For example, if
		/// MaxValue comes after three columns, a 600-pixel list with stored widths 150, 150 and 80
		/// gives the fourth column 600 - 380 = 220.
		/// </summary>
		private void LoadListColumns()
		{
			// UserObj.Initialized is false while widths are assigned, so the ColumnWidthChanged
			// events that fire meanwhile reach StdListViewSetColumn, which keeps none of them.
			UserObj.Initialized = false;

			int nWidth = stdListView.Width;
			UIStdListView nUI = UIStdListView.ColumnOne;

			foreach (ColumnHeader hColumn in stdListView.Columns)
			{
				if (nUI < UIStdListView.MaxValue)
				{
					hColumn.Width = UserObj.StdListViewGetColumn(nUI);
					nWidth -= hColumn.Width;
				}
				else
				{
					hColumn.Width = nWidth;
				}

				nUI += 1;
			}

			UserObj.Initialized = true;
		}

		/// <summary>
		/// Only StdObj is checked, so call this after UserClass has also been set.
		/// </summary>
		public void UpdateData()
		{
			if (StdObj != null)
			{
				LoadData();
			}
		}

		/// <summary>
		/// GetStudentList fills five parallel arrays by ref and returns the row count. Each array
		/// is indexed up to that count. The list is enabled only when it has rows and the current
		/// student is not the blank record.
		/// </summary>
		private void LoadStdList()
		{
			string[] strID = null;
			string[] strLast = null;
			string[] strFirst = null;
			string[] strMiddle = null;
			string[] strBirthDate = null;

			int nListCount = StdObj.GetStudentList(ref strID, ref strLast, ref strFirst, ref strMiddle, ref strBirthDate);

			stdListView.Items.Clear();

			if (nListCount > 0)
			{
				for (int nStdList = 0; nStdList < nListCount; nStdList++)
				{
					ListViewItem hItem = AddListItem(strID[nStdList], strLast[nStdList], strFirst[nStdList], strMiddle[nStdList], strBirthDate[nStdList]);

					// Only the item whose ID matches the current student is selected. If no ID
					// matches, nothing is selected, and the list disables itself when the current
					// student is the blank record. The item itself is selected, since the sorter
					// may have placed it at another index.
					if (strID[nStdList] == StdObj.StudentID)
					{
						hItem.Selected = true;
						hItem.EnsureVisible();
					}
				}

				if (StdObj.StudentID != StdObj.StudentBlankID)
				{
					stdListView.Enabled = true;
				}
				else
				{
					stdListView.Enabled = false;
				}
			}
			else
			{
				stdListView.Enabled = false;
			}
		}

		/// <summary>
		/// SizeChanged calls LoadListColumns, so UserObj must be set before the form is shown or
		/// resized. The list width is the client width minus one button width minus a 60-pixel
		/// margin: a 1000-pixel client with 120-pixel buttons gives 820.
		/// </summary>
		private void StdList_SizeChanged(object sender, EventArgs e)
		{
			AppObj.PositionButtonRowRight(editBookletBtn);
			AppObj.PositionButtonRowNext(backBtn, editBookletBtn);

			AppObj.PositionButtonColumnTop(stdAddBtn);
			AppObj.PositionButtonColumnNext(stdUpdateBtn, stdAddBtn);
			AppObj.PositionButtonColumnNext(stdRemoveBtn, stdUpdateBtn);
			AppObj.PositionButtonColumnNext(stdExportbtn, stdRemoveBtn);
			AppObj.PositionButtonColumnNext(stdImportbtn, stdExportbtn);

			stdListView.Width = ClientRectangle.Width - stdAddBtn.Width - 60;

			LoadListColumns();
		}

		/// <summary>
		/// Item.Name carries the student ID, and the selection handler reads it back as the key.
		/// The subitems must stay in column order: last, first, middle, birth date.
		/// </summary>
		private ListViewItem AddListItem(string strID, string strLast, string strFirst, string strMI, string strBirthDate)
		{
			ListViewItem hItem = new ListViewItem(strLast);
			hItem.Name = strID;
			hItem.SubItems.Add(strFirst);
			hItem.SubItems.Add(strMI);
			hItem.SubItems.Add(strBirthDate);

			stdListView.Items.Add(hItem);

			return hItem;
		}

		/// <summary>
		/// Puts keyboard focus on the selected row. If nothing is selected, it selects the first
		/// row, which makes that row's student current through SelectedIndexChanged.
		/// </summary>
		private void stdListView_Enter(object sender, EventArgs e)
		{
			if (stdListView.SelectedItems.Count > 0)
			{
				ListViewItem hItem = stdListView.SelectedItems[0];

				if (hItem != null)
				{
					hItem.Focused = true;
				}
			}
			else if (stdListView.Items.Count > 0)
			{
				stdListView.Items[0].Selected = true;
			}
		}

		private void stdAddBtn_Click(object sender, EventArgs e)
		{
			StudentShowInfoDlg(true, false);
		}

		/// <summary>
		/// New entries start with empty names and a birth date from DateBeforeNow(12).
		/// </summary>
		private void StudentShowInfoDlg(bool bAdd, bool bRequired)
		{
			StudentShowInfoDlg(bAdd, bRequired, String.Empty, String.Empty, String.Empty, AppObj.DateBeforeNow(12));
		}

		/// <summary>
		/// Cancel leaves StdObj untouched. The dialog is disposed on either result, because a form
		/// shown with ShowDialog is not disposed when it closes.
		/// </summary>
		private void StudentShowInfoDlg(bool bAdd, bool bRequired, string strLast, string strFirst, string strMiddle, string strBirthDate)
		{
			StdListInfo stdListInfo = new StdListInfo();
			stdListInfo.Owner = this;
			stdListInfo.Icon = this.Icon;
			stdListInfo.AddStudent = bAdd;
			stdListInfo.NameRequired = bRequired;
			stdListInfo.NameLast = strLast;
			stdListInfo.NameFirst = strFirst;
			stdListInfo.NameMiddle = strMiddle;
			stdListInfo.BirthDate = strBirthDate;
			stdListInfo.ShowDialog();

			if (stdListInfo.DialogResult == DialogResult.OK)
			{
				string strListID = String.Empty;
				string strListLast = stdListInfo.NameLast.Trim();
				string strListFirst = stdListInfo.NameFirst.Trim();
				string strListMiddle = stdListInfo.NameMiddle.Trim();
				string strListBirthDate = stdListInfo.BirthDate;

				if (bAdd)
				{
					// Adding builds the ID from the trimmed names.
					strListID = StdObj.CreateID(strListLast, strListFirst, strListMiddle);

					StdObj.StudentCreate(strListID);
				}
				else
				{
					// Editing the blank record gives it a real ID. StudentCreate runs if
					// StudentUpdateBlank returns false. The new ID is then stored as
					// LastStudentID.
					if (StdObj.StudentID == StdObj.StudentBlankID)
					{
						strListID = StdObj.CreateID(strListLast, strListFirst, strListMiddle);

						if (!StdObj.StudentUpdateBlank(strListID))
						{
							StdObj.StudentCreate(strListID);
						}

						UserObj.SetText(UI.LastStudentID, strListID);
					}
					else
					{
						strListID = StdObj.StudentID;
					}
				}

				// The edited or new record becomes current before its fields are written, so these
				// SetText calls apply to it.
				StdObj.StudentID = strListID;
				StdObj.SetText(SI.StudentLastName, strListLast, StdToken.LastName);
				StdObj.SetText(SI.StudentFirstName, strListFirst, StdToken.FirstName);
				StdObj.SetText(SI.StudentMiddle, strListMiddle, StdToken.MiddleName);
				StdObj.StudentBirthDate = strListBirthDate;

				// Rebuilds StdObj's list and item lists before LoadStdList reads them back.
				StdObj.SetStudentList();

				StdObj.EyeConditionSetLists();
				StdObj.StrategiesSetItemLists();
				StdObj.ActivitiesSetItemLists();

				LoadStdList();

				mainFrm.StudentBlankDisableMenus();
				Text = StdObj.StudentTitle();
			}
			stdListInfo.Dispose();

			stdListView.Focus();
		}

		/// <summary>
		/// Starts in the saved SaveAsPath, or in PersonalFolder if that folder is missing. The list
		/// is refreshed only when StudentImport returns true.
		/// </summary>
		private void stdImportbtn_Click(object sender, EventArgs e)
		{
			string strImportDir = UserObj.GetText(UI.SaveAsPath);

			if (!AppObj.FolderExists(strImportDir, false))
			{
				strImportDir = AppObj.PersonalFolder;
			}

			OpenFileDialog fileDialog = new OpenFileDialog();

			fileDialog.FileName = String.Empty;
			fileDialog.Filter = "XML Document (*.xml)|*.xml";
			fileDialog.FilterIndex = 0;
			fileDialog.InitialDirectory = strImportDir;
			fileDialog.Title = "Import Student Record from File";
			fileDialog.CheckPathExists = true;
			fileDialog.ValidateNames = true;

			if (fileDialog.ShowDialog(AppObj.Wnd) == DialogResult.OK)
			{
				if (StdObj.StudentImport(fileDialog.FileName, UserObj.LastLogin))
				{
					StdObj.SetStudentList();
					LoadStdList();
					StdObj.StudentSetTokensData();
				}
			}

			stdListView.Focus();
		}

		private void stdRemoveBtn_Click(object sender, EventArgs e)
		{
			StudentRemove();
		}

		/// <summary>
		/// Acts on StdObj.StudentID, not on a row index. Removing the only student first makes a
		/// blank record current, so a current record always remains. After the reload, the blank
		/// record triggers the required-name dialog. With an empty list, nothing is deleted: a
		/// blank record is made and the add dialog opens with the name required.
		/// </summary>
		private void StudentRemove()
		{
			if (stdListView.Items.Count > 0)
			{
				string strID = StdObj.StudentID;
				// An empty middle name leaves a double space in the prompt.
				string strPrompt = StdObj.GetText(SI.StudentFirstName) + " " + StdObj.GetText(SI.StudentMiddle) + " " + StdObj.GetText(SI.StudentLastName);

				if (MessageBox.Show(AppObj.Wnd, "Do you want to remove " + strPrompt + " from the student list and delete her/his data?", AppObj.AssemblyTitle, MessageBoxButtons.YesNo) == DialogResult.Yes)
				{
					if (StdObj.StudentListCount() == 1)
					{
						StdObj.StudentCreateBlank();
						StdObj.StudentID = StdObj.StudentBlankID;
						UserObj.SetText(UI.LastStudentID, StdObj.StudentBlankID);
					}

					StdObj.DeleteStudent(strID);
					StdObj.SetStudentList();
					LoadStdList();

					if (StdObj.StudentID == StdObj.StudentBlankID)
					{
						StudentShowInfoDlg(false, true);
					}

					stdListView.Focus();
				}
			}
			else
			{
				StdObj.StudentCreateBlank();
				StdObj.StudentID = StdObj.StudentBlankID;
				UserObj.SetText(UI.LastStudentID, StdObj.StudentBlankID);

				StudentShowInfoDlg(true, true);
			}
		}

		/// <summary>
		/// Does nothing when the list is empty. The suggested file name is the ID plus "_Record",
		/// and AddExtension appends .xml.
		/// </summary>
		private void stdExportbtn_Click(object sender, EventArgs e)
		{
			string strExportDir = UserObj.GetText(UI.SaveAsPath);

			if (stdListView.Items.Count > 0)
			{
				if (!AppObj.FolderExists(strExportDir, false))
				{
					strExportDir = AppObj.PersonalFolder;
				}

				SaveFileDialog fileDialog = new SaveFileDialog();
				fileDialog.FileName = StdObj.StudentID + "_Record";
				fileDialog.Filter = "XML Document (*.xml)|*.xml";
				fileDialog.FilterIndex = 0;
				fileDialog.InitialDirectory = strExportDir;
				fileDialog.Title = "Export Student Record to File";
				fileDialog.AddExtension = true;
				fileDialog.CheckPathExists = true;
				fileDialog.ValidateNames = true;
				fileDialog.OverwritePrompt = true;

				if (fileDialog.ShowDialog(AppObj.Wnd) == DialogResult.OK)
				{
					StdObj.StudentExport(fileDialog.FileName);
				}
				else
				{
					stdListView.Focus();
				}
			}
		}

		/// <summary>
		/// Pre-fills the dialog with the current student's fields, with no name requirement.
		/// </summary>
		private void stdUpdateBtn_Click(object sender, EventArgs e)
		{
			StudentShowInfoDlg(false, false, StdObj.GetText(SI.StudentLastName), StdObj.GetText(SI.StudentFirstName), StdObj.GetText(SI.StudentMiddle), StdObj.GetText(SI.StudentBirthDate));
		}

		/// <summary>
		/// Ignored while the blank record is current. With MultiSelect off, the loop sees at most
		/// one item. It writes LastStudentID and StudentID only when they differ. Tokens are
		/// refreshed and other windows closed on every change, deselection included.
		/// </summary>
		private void stdListView_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (StdObj.StudentID != StdObj.StudentBlankID)
			{
				ListView.SelectedListViewItemCollection items = stdListView.SelectedItems;

				if (items.Count > 0)
				{
					foreach (ListViewItem item in items)
					{
						if (UserObj.GetText(UI.LastStudentID) != item.Name)
						{
							UserObj.SetText(UI.LastStudentID, item.Name);
						}

						if (StdObj.StudentID != item.Name)
						{
							StdObj.StudentID = item.Name;
						}
					}
				}
			}

			StdObj.StudentSetTokensData();
			mainFrm.CloseWindows();
		}

		/// <summary>
		/// Saves only the widths that differ for columns below MaxValue, so a trailing fill column
		/// is never stored.
		/// </summary>
		private void stdListView_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
		{
			UIStdListView nUI = UIStdListView.ColumnOne;

			foreach (ColumnHeader hColumn in stdListView.Columns)
			{
				if (nUI < UIStdListView.MaxValue && UserObj.StdListViewGetColumn(nUI) != hColumn.Width)
				{
					UserObj.StdListViewSetColumn(nUI, hColumn.Width);
				}

				nUI += 1;
			}
		}

		private void stdListView_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			ListViewSortEvent(e.Column);
		}

		/// <summary>
		/// Clicking the same column flips the order, and a new column starts ascending. After
		/// sorting, the view scrolls back to the selected row. With no selection, IndexOf(null)
		/// returns -1 and nothing scrolls.
		/// </summary>
		private void ListViewSortEvent(int nColumn)
		{
			if (nColumn == lvwColumnSorter.SortColumn)
			{
				if (lvwColumnSorter.Order == SortOrder.Ascending)
				{
					lvwColumnSorter.Order = SortOrder.Descending;
				}
				else
				{
					lvwColumnSorter.Order = SortOrder.Ascending;
				}
			}
			else
			{
				lvwColumnSorter.SortColumn = nColumn;
				lvwColumnSorter.Order = SortOrder.Ascending;
			}

			stdListView.Sort();

			ListViewItem selectItem = null;

			foreach (ListViewItem item in stdListView.SelectedItems)
			{
				selectItem = item;
			}

			int nListIndex = stdListView.Items.IndexOf(selectItem);

			if (nListIndex >= 0)
			{
				stdListView.EnsureVisible(nListIndex);
			}
		}

		/// <summary>
		/// Ctrl plus 1 to 5, from either the number row or the keypad, sorts by column index 0 to
		/// 4. Insert adds a student and Delete removes the current one.
		/// </summary>
		private void stdListView_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.Control)
			{
				if (e.KeyCode == Keys.NumPad1 || e.KeyCode == Keys.D1) ListViewSortEvent(0);
				if (e.KeyCode == Keys.NumPad2 || e.KeyCode == Keys.D2) ListViewSortEvent(1);
				if (e.KeyCode == Keys.NumPad3 || e.KeyCode == Keys.D3) ListViewSortEvent(2);
				if (e.KeyCode == Keys.NumPad4 || e.KeyCode == Keys.D4) ListViewSortEvent(3);
				if (e.KeyCode == Keys.NumPad5 || e.KeyCode == Keys.D5) ListViewSortEvent(4);
			}

			if (e.KeyCode == Keys.Insert)
			{
				StudentShowInfoDlg(true, false);
			}

			if (e.KeyCode == Keys.Delete)
			{
				StudentRemove();
			}
		}

		/// <summary>
		/// Wired to editBookletBtn, which is also the AcceptButton, so Enter moves to the next
		/// screen and closes this one.
		/// </summary>
		private void nextBtn_Click(object sender, EventArgs e)
		{
			mainFrm.ShowWindow(ScrID.Next);
			Close();
		}

		private void backBtn_Click(object sender, EventArgs e)
		{
			mainFrm.ShowWindow(ScrID.Overview);
			Close();
		}

		/// <summary>
		/// Each assignment reloads once UserObj is present as well.
		/// </summary>
		public StdDoc StdClass
		{
			set
			{
				StdObj = value;

				if (UserObj != null)
				{
					LoadData();
				}
			}
		}

		public UserDoc UserClass
		{
			set
			{
				UserObj = value;

				if (StdObj != null)
				{
					LoadData();
				}
			}
		}

		public MainFormOM MainForm
		{
			set
			{
				mainFrm = value;
			}
		}

		/// <summary>
		/// The balloon appears 35 pixels right of and 50 above the button's origin, for 4000 ms.
		/// MouseEnter moves focus to the button, so hovering shows the same tip, and Leave hides
		/// it.
		/// </summary>
		private void stdExportbtn_Enter(object sender, EventArgs e)
		{
			Point controlPoint = new Point();
			controlPoint.Y = -50;
			controlPoint.X = 35;

			exportToolTip.Show(strExportTooltip, stdExportbtn, controlPoint, 4000);
		}

		private void stdExportbtn_Leave(object sender, EventArgs e)
		{
			exportToolTip.Hide(stdExportbtn);
		}

		private void stdExportbtn_MouseEnter(object sender, EventArgs e)
		{
			stdExportbtn.Focus();
		}

		private void stdImportbtn_Enter(object sender, EventArgs e)
		{
			Point controlPoint = new Point();
			controlPoint.Y = -50;
			controlPoint.X = 35;

			importToolTip.Show(strImportTooltip, stdImportbtn, controlPoint, 4000);
		}

		private void stdImportbtn_Leave(object sender, EventArgs e)
		{
			importToolTip.Hide(stdImportbtn);
		}

		private void stdImportbtn_MouseEnter(object sender, EventArgs e)
		{
			stdImportbtn.Focus();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the controls from resources and wires every handler. SizeChanged is attached
		/// only after WindowState is set, so no resize reaches LoadListColumns during construction.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StdList));
			stdListView = new System.Windows.Forms.ListView();
			columnHeader1 = new System.Windows.Forms.ColumnHeader();
			columnHeader2 = new System.Windows.Forms.ColumnHeader();
			columnHeader3 = new System.Windows.Forms.ColumnHeader();
			columnHeader4 = new System.Windows.Forms.ColumnHeader();
			stdAddBtn = new System.Windows.Forms.Button();
			stdUpdateBtn = new System.Windows.Forms.Button();
			stdRemoveBtn = new System.Windows.Forms.Button();
			stdExportbtn = new System.Windows.Forms.Button();
			stdImportbtn = new System.Windows.Forms.Button();
			editBookletBtn = new System.Windows.Forms.Button();
			stdListLabel = new System.Windows.Forms.Label();
			exportToolTip = new System.Windows.Forms.ToolTip(components);
			importToolTip = new System.Windows.Forms.ToolTip(components);
			backBtn = new System.Windows.Forms.Button();
			SuspendLayout();
			stdListView.Columns.AddRange(new ColumnHeader[] { columnHeader1, columnHeader2, columnHeader3, columnHeader4 });
			stdListView.FullRowSelect = true;
			stdListView.HideSelection = false;
			resources.ApplyResources(stdListView, "stdListView");
			stdListView.MultiSelect = false;
			stdListView.Name = "stdListView";
			stdListView.UseCompatibleStateImageBehavior = false;
			stdListView.View = System.Windows.Forms.View.Details;
			stdListView.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(stdListView_ColumnWidthChanged);
			stdListView.SelectedIndexChanged += new System.EventHandler(stdListView_SelectedIndexChanged);
			stdListView.Enter += new System.EventHandler(stdListView_Enter);
			stdListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(stdListView_ColumnClick);
			stdListView.KeyDown += new System.Windows.Forms.KeyEventHandler(stdListView_KeyDown);
			resources.ApplyResources(columnHeader1, "columnHeader1");
			resources.ApplyResources(columnHeader2, "columnHeader2");
			resources.ApplyResources(columnHeader3, "columnHeader3");
			resources.ApplyResources(columnHeader4, "columnHeader4");
			resources.ApplyResources(stdAddBtn, "stdAddBtn");
			stdAddBtn.Name = "stdAddBtn";
			stdAddBtn.UseVisualStyleBackColor = true;
			stdAddBtn.Click += new System.EventHandler(stdAddBtn_Click);
			resources.ApplyResources(stdUpdateBtn, "stdUpdateBtn");
			stdUpdateBtn.Name = "stdUpdateBtn";
			stdUpdateBtn.UseVisualStyleBackColor = true;
			stdUpdateBtn.Click += new System.EventHandler(stdUpdateBtn_Click);
			resources.ApplyResources(stdRemoveBtn, "stdRemoveBtn");
			stdRemoveBtn.Name = "stdRemoveBtn";
			stdRemoveBtn.UseVisualStyleBackColor = true;
			stdRemoveBtn.Click += new System.EventHandler(stdRemoveBtn_Click);
			resources.ApplyResources(stdExportbtn, "stdExportbtn");
			stdExportbtn.Name = "stdExportbtn";
			stdExportbtn.UseVisualStyleBackColor = true;
			stdExportbtn.Click += new System.EventHandler(stdExportbtn_Click);
			stdExportbtn.Leave += new System.EventHandler(stdExportbtn_Leave);
			stdExportbtn.Enter += new System.EventHandler(stdExportbtn_Enter);
			stdExportbtn.MouseEnter += new System.EventHandler(stdExportbtn_MouseEnter);
			resources.ApplyResources(stdImportbtn, "stdImportbtn");
			stdImportbtn.Name = "stdImportbtn";
			stdImportbtn.UseVisualStyleBackColor = true;
			stdImportbtn.Click += new System.EventHandler(stdImportbtn_Click);
			stdImportbtn.Leave += new System.EventHandler(stdImportbtn_Leave);
			stdImportbtn.Enter += new System.EventHandler(stdImportbtn_Enter);
			stdImportbtn.MouseEnter += new System.EventHandler(stdImportbtn_MouseEnter);
			editBookletBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(editBookletBtn, "editBookletBtn");
			editBookletBtn.Name = "editBookletBtn";
			editBookletBtn.UseVisualStyleBackColor = true;
			editBookletBtn.Click += new System.EventHandler(nextBtn_Click);
			resources.ApplyResources(stdListLabel, "stdListLabel");
			stdListLabel.Name = "stdListLabel";
			exportToolTip.AutomaticDelay = 5000;
			exportToolTip.AutoPopDelay = 5000;
			exportToolTip.InitialDelay = 5000;
			exportToolTip.IsBalloon = true;
			exportToolTip.ReshowDelay = 1000;
			importToolTip.AutoPopDelay = 5000;
			importToolTip.InitialDelay = 500;
			importToolTip.IsBalloon = true;
			importToolTip.ReshowDelay = 100;
			backBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(backBtn, "backBtn");
			backBtn.Name = "backBtn";
			backBtn.UseVisualStyleBackColor = true;
			backBtn.Click += new System.EventHandler(backBtn_Click);
			AcceptButton = editBookletBtn;
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			ControlBox = false;
			Controls.Add(backBtn);
			Controls.Add(stdExportbtn);
			Controls.Add(stdImportbtn);
			Controls.Add(stdListLabel);
			Controls.Add(editBookletBtn);
			Controls.Add(stdListView);
			Controls.Add(stdRemoveBtn);
			Controls.Add(stdUpdateBtn);
			Controls.Add(stdAddBtn);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			Name = "StdList";
			ShowInTaskbar = false;
			WindowState = System.Windows.Forms.FormWindowState.Maximized;
			SizeChanged += new System.EventHandler(StdList_SizeChanged);
			Activated += new System.EventHandler(StdList_Activated);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}

/*
 * Shows a caller-supplied array of names in an owner-drawn list box and returns the chosen
 * position. Before showing the form, the caller sets ListTitle, ListLabel, NameList and ListCount.
 * Load copies the first ListCount names into the list and selects the first one. The DrawItem
 * handler paints each row from the NameList array by index. OK stores the selected index in
 * ListIndex for the caller to read after the form closes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace om
{
	public class StdListSelectDlg : Form
	{
		private lanvofen.AppStatic		AppObj				= new lanvofen.AppStatic();

		private string				strTitle			= string.Empty;
		private string				strListLabel		= string.Empty;


		private System.ComponentModel.IContainer components;
		private int					nSelectedIndex;
		private bool				bListFocus;
		private string[]			sNameList;
		private int					nListCount;
		private int					nListIndex;
		private Button				okBtn;
		private Button				cancelBtn;
		private Label				selectListLabel;
		private ListBox				selectListLB;

		public StdListSelectDlg()
		{
			AppObj.ThemeBase(this);
			InitializeComponent();
			AppObj.ThemeUpdate(this);

			okBtn.AccessibleName			= AppObj.LabelFilter(okBtn);
			cancelBtn.AccessibleName		= AppObj.LabelFilter(cancelBtn);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		#region Form Initialization Contents
		private void StdListSelectDlg_Load(object sender, EventArgs e)
		{
			// The caption joins the title and the label. The label control starts as "Select "
			// from the designer, so it becomes "Select <label>:".
			Text = strTitle + " " + strListLabel;
			selectListLabel.Text += strListLabel + ":";
			selectListLabel.AccessibleName = AppObj.LabelFilter(selectListLabel);
			// The list takes its accessible name from the label, so both announce the same text.
			selectListLB.AccessibleName = AppObj.LabelFilter(selectListLabel);

			// ListCount must be at least 1 and no larger than the array length, because rows 0 to
			// ListCount-1 are read and row 0 is then selected.
			if (sNameList != null)
			{
				for (int i = 0; i < nListCount; i++)
					selectListLB.Items.Add(sNameList[i]);
				selectListLB.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Text is drawn from sNameList, not from Items, so the array must stay in step with the
		/// list contents. Selected rows use HighlightText on the highlight background that
		/// DrawBackground paints.
		/// </summary>
		private void selectListLB_DrawItem(object sender, DrawItemEventArgs e)
		{
			int nFocus = 0;
			if (selectListLB.Items.Count == 0)
				return;
			if (e.Index < 0)
				return;

			// Draw the background
			e.DrawBackground();

			// Draw the ListBox items programmatically using DrawString
			if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
			{
				e.Graphics.DrawString(sNameList[e.Index],
					Font,
					SystemBrushes.HighlightText, e.Bounds);
				// Records the index of the last selected row that was painted.
				nSelectedIndex = e.Index;
			}
			else
				e.Graphics.DrawString(sNameList[e.Index],
					Font,
					SystemBrushes.WindowText, e.Bounds);

			if (bListFocus)
			{
				nFocus = e.Index;
			}
			else
			{
				if (nFocus == -1)
					nFocus = 0;
				else
					nFocus = nSelectedIndex;
			}
			// The focus rectangle is drawn only on the row that Windows marks as focused.
			if ((e.State & DrawItemState.Focus) == DrawItemState.Focus)
				e.DrawFocusRectangle();
		}

		private void selectListLB_Enter(object sender, System.EventArgs e)
		{
			bListFocus = true;
		}

		private void selectListLB_Leave(object sender, System.EventArgs e)
		{
			bListFocus = false;
		}

		private void selectListLB_MouseEnter(object sender, System.EventArgs e)
		{
			bListFocus = true;
		}

		private void selectListLB_MouseLeave(object sender, System.EventArgs e)
		{
			bListFocus = false;
		}
		#endregion
		
		private void okBtn_Click(object sender, EventArgs e)
		{
			// The value is -1 when the list has no selection, per ListBox.SelectedIndex.
			ListIndex = selectListLB.SelectedIndex;
			DialogResult = DialogResult.OK;
			Close();
		}
		
		private void cancelBtn_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		#region Windows generated code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources =
				new System.ComponentModel.ComponentResourceManager(typeof(StdListSelectDlg));
			okBtn = new Button();
			cancelBtn = new Button();
			selectListLabel = new Label();
			selectListLB = new ListBox();
			SuspendLayout();
			// 
			// okBtn
			// 
			okBtn.Location = new Point(111, 241);
			okBtn.Margin = new Padding(4);
			okBtn.Name = "okBtn";
			okBtn.Size = new Size(112, 30);
			okBtn.TabIndex = 10;
			okBtn.Text = "OK";
			okBtn.UseVisualStyleBackColor = true;
			okBtn.Click += new EventHandler(okBtn_Click);
			// 
			// cancelBtn
			// 
			cancelBtn.DialogResult = DialogResult.Cancel;
			cancelBtn.Location = new Point(240, 241);
			cancelBtn.Margin = new Padding(4);
			cancelBtn.Name = "cancelBtn";
			cancelBtn.Size = new Size(112, 30);
			cancelBtn.TabIndex = 11;
			cancelBtn.Text = "Cancel";
			cancelBtn.UseVisualStyleBackColor = true;
			cancelBtn.Click += new EventHandler(cancelBtn_Click);
			// 
			// selectListLabel
			// 
			selectListLabel.AutoSize = true;
			selectListLabel.ImeMode = ImeMode.NoControl;
			selectListLabel.Location = new Point(20, 20);
			selectListLabel.Name = "selectListLabel";
			selectListLabel.Size = new Size(64, 18);
			selectListLabel.TabIndex = 0;
			selectListLabel.Text = "Select ";
			selectListLabel.TextAlign = ContentAlignment.MiddleRight;
			// 
			// selectListLB
			// 
			selectListLB.DrawMode = DrawMode.OwnerDrawFixed;
			selectListLB.FormattingEnabled = true;
			selectListLB.ItemHeight = 18;
			selectListLB.Location = new Point(23, 39);
			selectListLB.Margin = new Padding(1);
			selectListLB.Name = "selectListLB";
			selectListLB.Size = new Size(329, 184);
			selectListLB.TabIndex = 1;
			selectListLB.DrawItem += new DrawItemEventHandler(this.selectListLB_DrawItem);
			selectListLB.MouseEnter += new EventHandler(this.selectListLB_MouseEnter);
			selectListLB.MouseLeave += new EventHandler(this.selectListLB_MouseLeave);
			// 
			// StdListSelectDlg
			// 
			AcceptButton = okBtn;
			AutoScaleMode = AutoScaleMode.None;
			CancelButton = cancelBtn;
			ClientSize = new Size(376, 287);
			Controls.Add(selectListLabel);
			Controls.Add(selectListLB);
			Controls.Add(okBtn);
			Controls.Add(cancelBtn);
			Font = new Font("Verdana", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            Icon = ((Icon)(resources.GetObject("$this.Icon")));
			KeyPreview = true;
			Margin = new Padding(4);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "StdListSelectDlg";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "List";
			Load += new EventHandler(this.StdListSelectDlg_Load);
			ResumeLayout(false);
			PerformLayout();

		}
		#endregion

		#region Property Set/Get Functions
		public string ListTitle
		{
			set
			{
				strTitle = value;
			}
		}

		public string ListLabel
		{
			set
			{
				strListLabel = value;
			}
		}

		public string[] NameList
		{
			set
			{
				sNameList = value;
			}
		}

		public int ListCount
		{
			set
			{
				nListCount = value;
			}
		}

		/// <summary>
		/// Read after ShowDialog returns OK; it is meaningful only when OK was used.
		/// </summary>
		public int ListIndex
		{
			get
			{
				return nListIndex;
			}
			set
			{
				nListIndex = value;
			}
		}
		#endregion
	}
}

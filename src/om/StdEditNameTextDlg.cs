/*
 * Collects a name and a description for one new item in a modal form whose caption and field
 * labels are built from strings the caller supplies. The caller sets the write-only text
 * properties, the seed values and ShareShow before showing the form. Load turns them into the
 * caption, the labels, the box contents and the checkbox visibility. OK copies the boxes and both
 * checkboxes back into the fields, and the caller reads ItemName, ItemDesc and the two share flags
 * once ShowDialog returns OK.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using lanvofen;

namespace om
{
	/// <summary>
	/// Edits the name and description of a new eye condition or strategy. The two share boxes,
	/// shown only for strategies, also add the item to the instructor's own libraries.
	/// </summary>
	public class StdEditNameTextDlg : Form
	{
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Button okBtn;
		private System.Windows.Forms.Button cancelBtn;
		private System.Windows.Forms.Label nameLabel;
		private System.Windows.Forms.Label descLabel;
		private lanvofen.TextBoxEx nameTB;
		private lanvofen.RichTextBoxEx descRTB;
		private System.Windows.Forms.CheckBox shareVisionCB;
		private System.Windows.Forms.CheckBox shareAdditionalCB;

		private AppStatic AppObj = new AppStatic();

		private string strEditTitle = string.Empty;
		private string strEditType = string.Empty;
		private string strEditLabel = string.Empty;
		private string strItemName = string.Empty;
		private string strItemDesc = string.Empty;
		private bool bShareShow = false;
		private bool bShareVision = false;
		private bool bShareAdditional = false;

		public StdEditNameTextDlg()
		{
			// ThemeBase is given the form before any control exists, and ThemeUpdate runs after
			// InitializeComponent has created them all.
			AppObj.ThemeBase( this );
			InitializeComponent();
			AppObj.ThemeUpdate( this );

			shareVisionCB.AccessibleName = AppObj.LabelFilter( shareVisionCB );
			shareAdditionalCB.AccessibleName = AppObj.LabelFilter( shareAdditionalCB );
			okBtn.AccessibleName = AppObj.LabelFilter( okBtn );
			cancelBtn.AccessibleName = AppObj.LabelFilter( cancelBtn );
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Cancel is the form's CancelButton, so Escape runs cancelBtn_Click; no AcceptButton is
		/// set, so Enter does not press OK.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			this.okBtn = new System.Windows.Forms.Button();
			this.cancelBtn = new System.Windows.Forms.Button();
			this.nameLabel = new System.Windows.Forms.Label();
			this.nameTB = new lanvofen.TextBoxEx();
			this.descLabel = new System.Windows.Forms.Label();
			this.descRTB = new lanvofen.RichTextBoxEx();
			this.shareVisionCB = new System.Windows.Forms.CheckBox();
			this.shareAdditionalCB = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// nameLabel
			// 
			this.nameLabel.AutoSize = true;
			this.nameLabel.Location = new System.Drawing.Point(20, 20);
			this.nameLabel.Name = "nameLabel";
			this.nameLabel.TabIndex = 0;
			// 
			// nameTB
			// 
			this.nameTB.Location = new System.Drawing.Point(20, 44);
			this.nameTB.Name = "nameTB";
			this.nameTB.Size = new System.Drawing.Size(710, 27);
			this.nameTB.TabIndex = 1;
			// 
			// descLabel
			// 
			this.descLabel.AutoSize = true;
			this.descLabel.Location = new System.Drawing.Point(20, 86);
			this.descLabel.Name = "descLabel";
			this.descLabel.TabIndex = 2;
			// 
			// descRTB
			// 
			this.descRTB.Font = new System.Drawing.Font("Verdana", 12F);
			this.descRTB.Location = new System.Drawing.Point(20, 110);
			this.descRTB.Name = "descRTB";
			this.descRTB.Size = new System.Drawing.Size(710, 200);
			this.descRTB.TabIndex = 3;
			this.descRTB.Text = "";
			// 
			// shareVisionCB
			// 
			this.shareVisionCB.AutoSize = true;
			this.shareVisionCB.Location = new System.Drawing.Point(20, 324);
			this.shareVisionCB.Name = "shareVisionCB";
			this.shareVisionCB.TabIndex = 4;
			this.shareVisionCB.Text = "Add to my vision strategies";
			this.shareVisionCB.UseVisualStyleBackColor = true;
			// 
			// shareAdditionalCB
			// 
			this.shareAdditionalCB.AutoSize = true;
			this.shareAdditionalCB.Location = new System.Drawing.Point(20, 354);
			this.shareAdditionalCB.Name = "shareAdditionalCB";
			this.shareAdditionalCB.TabIndex = 5;
			this.shareAdditionalCB.Text = "Add to my additional impairment strategies";
			this.shareAdditionalCB.UseVisualStyleBackColor = true;
			// 
			// okBtn
			// 
			this.okBtn.Location = new System.Drawing.Point(488, 392);
			this.okBtn.Margin = new System.Windows.Forms.Padding(4);
			this.okBtn.Name = "okBtn";
			this.okBtn.Size = new System.Drawing.Size(112, 30);
			this.okBtn.TabIndex = 10;
			this.okBtn.Text = "OK";
			this.okBtn.UseVisualStyleBackColor = true;
			this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
			// 
			// cancelBtn
			// 
			this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelBtn.Location = new System.Drawing.Point(618, 392);
			this.cancelBtn.Margin = new System.Windows.Forms.Padding(4);
			this.cancelBtn.Name = "cancelBtn";
			this.cancelBtn.Size = new System.Drawing.Size(112, 30);
			this.cancelBtn.TabIndex = 11;
			this.cancelBtn.Text = "Cancel";
			this.cancelBtn.UseVisualStyleBackColor = true;
			this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
			// 
			// StdEditNameTextDlg
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.cancelBtn;
			this.ClientSize = new System.Drawing.Size(754, 436);
			this.Controls.Add(this.nameLabel);
			this.Controls.Add(this.nameTB);
			this.Controls.Add(this.descLabel);
			this.Controls.Add(this.descRTB);
			this.Controls.Add(this.shareVisionCB);
			this.Controls.Add(this.shareAdditionalCB);
			this.Controls.Add(this.okBtn);
			this.Controls.Add(this.cancelBtn);
			this.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.KeyPreview = true;
			this.Margin = new System.Windows.Forms.Padding(4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "StdEditNameTextDlg";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Edit";
			this.Load += new System.EventHandler(StdEditNameTextDlg_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// The properties are read here, so they must be set before ShowDialog. Type "New" and
		/// title "Strategy" give the caption "New Strategy".
		/// </summary>
		private void StdEditNameTextDlg_Load(object sender, System.EventArgs e)
		{
			// Markup line breaks become spaces so a two-line label reads on one line: "Vision<br
			// />strategy" gives "Vision strategy name:" and "Vision strategy description:".
			string strLabel = strEditLabel.Replace("<br />", " ");

			// An empty EditType leaves the caption starting with a space.
			this.Text = strEditType + " " + strEditTitle.Replace("<br />", " ");
			nameLabel.Text = strLabel + " name:";
			descLabel.Text = strLabel + " description:";
			// These must follow the two label assignments above, because the designer gives both
			// labels no text.
			nameTB.AccessibleName = AppObj.LabelFilter( nameLabel );
			descRTB.AccessibleName = AppObj.LabelFilter( descLabel );
			nameTB.Text = strItemName;
			descRTB.Text = strItemDesc;
			// Only visibility changes here; both boxes start unchecked from the designer.
			shareVisionCB.Visible = bShareShow;
			shareAdditionalCB.Visible = bShareShow;
		}

		private void okBtn_Click(object sender, System.EventArgs e)
		{
			// The values change only on OK. On Cancel they keep what the caller set.
			strItemName = nameTB.Text;
			strItemDesc = descRTB.Text;
			bShareVision = shareVisionCB.Checked;
			bShareAdditional = shareAdditionalCB.Checked;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void cancelBtn_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		public string EditTitle
		{
			set { strEditTitle = value; }
		}

		public string EditType
		{
			set { strEditType = value; }
		}

		public string EditLabel
		{
			set { strEditLabel = value; }
		}

		public string ItemName
		{
			get { return strItemName; }
			set { strItemName = value; }
		}

		public string ItemDesc
		{
			get { return strItemDesc; }
			set { strItemDesc = value; }
		}

		/// <summary>
		/// The share boxes are hidden for eye conditions, so both share flags stay false there.
		/// </summary>
		public bool ShareShow
		{
			set { bShareShow = value; }
		}

		public bool ShareVisionItem
		{
			get { return bShareVision; }
		}

		public bool ShareAdditionalItem
		{
			get { return bShareAdditional; }
		}
	}
}

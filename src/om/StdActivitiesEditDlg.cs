/*
 * Modal dialog for editing one activity's name, purpose, activity text and share flag. The caller
 * sets ItemName, ItemPurpose, ItemActivity, ShareItem and optionally EditLable before showing it.
 * The Load handler copies those values into the controls. OK copies the control values back into
 * the same properties and closes with DialogResult.OK, so the caller should read them only after
 * an OK result. Cancel closes without touching the properties, which keep whatever the caller set.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using lanvofen;

namespace om
{
	/// <summary>
	/// Summary description for StdActivitiesEditDlg.
	/// </summary>
	public class StdActivitiesEditDlg : Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Button okBtn;
		private System.Windows.Forms.Button cancelBtn;
		private System.Windows.Forms.Label activeNameLabel;
		private System.Windows.Forms.Label activePurposeLabel;
		private System.Windows.Forms.Label activeActivityLabel;
		private lanvofen.TextBoxEx activeNameTB;
		private lanvofen.RichTextBoxEx activePurposeRTB;
		private lanvofen.RichTextBoxEx activeActivityRTB;
		private System.Windows.Forms.CheckBox shareItemCB;

		AppStatic AppObj = new AppStatic();

		public StdActivitiesEditDlg()
		{
			//
			// Required for Windows Form Designer support
			//
			AppObj.ThemeBase( this );
			// ThemeBase runs before any control exists, and ThemeUpdate runs only after
			// InitializeComponent has created them.
			InitializeComponent();
			AppObj.ThemeUpdate( this );

			// Each input takes its accessible name from its paired label, passed through
			// LabelFilter; the check box and buttons pass themselves because they have no separate
			// label.
			activeNameTB.AccessibleName = AppObj.LabelFilter( activeNameLabel );
			activePurposeRTB.AccessibleName = AppObj.LabelFilter( activePurposeLabel );
			activeActivityRTB.AccessibleName = AppObj.LabelFilter( activeActivityLabel );
			shareItemCB.AccessibleName = AppObj.LabelFilter( shareItemCB );
			okBtn.AccessibleName = AppObj.LabelFilter( okBtn );
			cancelBtn.AccessibleName = AppObj.LabelFilter( cancelBtn );
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StdActivitiesEditDlg));
			this.okBtn = new System.Windows.Forms.Button();
			this.cancelBtn = new System.Windows.Forms.Button();
			this.activeNameLabel = new System.Windows.Forms.Label();
			this.activeNameTB = new lanvofen.TextBoxEx();
			this.activePurposeLabel = new System.Windows.Forms.Label();
			this.activePurposeRTB = new lanvofen.RichTextBoxEx();
			this.activeActivityLabel = new System.Windows.Forms.Label();
			this.activeActivityRTB = new lanvofen.RichTextBoxEx();
			this.shareItemCB = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// okBtn
			// 
			resources.ApplyResources(this.okBtn, "okBtn");
			this.okBtn.Name = "okBtn";
			this.okBtn.UseVisualStyleBackColor = true;
			this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
			// 
			// cancelBtn
			// 
			this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.cancelBtn, "cancelBtn");
			this.cancelBtn.Name = "cancelBtn";
			this.cancelBtn.UseVisualStyleBackColor = true;
			this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
			// 
			// activeNameLabel
			// 
			resources.ApplyResources(this.activeNameLabel, "activeNameLabel");
			this.activeNameLabel.Name = "activeNameLabel";
			// 
			// activeNameTB
			// 
			resources.ApplyResources(this.activeNameTB, "activeNameTB");
			this.activeNameTB.Name = "activeNameTB";
			// 
			// activePurposeLabel
			// 
			resources.ApplyResources(this.activePurposeLabel, "activePurposeLabel");
			this.activePurposeLabel.Name = "activePurposeLabel";
			// 
			// activePurposeRTB
			// 
			resources.ApplyResources(this.activePurposeRTB, "activePurposeRTB");
			this.activePurposeRTB.Name = "activePurposeRTB";
			// 
			// activeActivityLabel
			// 
			resources.ApplyResources(this.activeActivityLabel, "activeActivityLabel");
			this.activeActivityLabel.Name = "activeActivityLabel";
			// 
			// activeActivityRTB
			// 
			resources.ApplyResources(this.activeActivityRTB, "activeActivityRTB");
			this.activeActivityRTB.Name = "activeActivityRTB";
			// 
			// shareItemCB
			// 
			resources.ApplyResources(this.shareItemCB, "shareItemCB");
			this.shareItemCB.Name = "shareItemCB";
			this.shareItemCB.UseVisualStyleBackColor = true;
			// 
			// StdActivitiesEditDlg
			// 
			this.AcceptButton = this.okBtn;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelBtn;
			this.Controls.Add(this.shareItemCB);
			this.Controls.Add(this.activeNameLabel);
			this.Controls.Add(this.activeNameTB);
			this.Controls.Add(this.activePurposeLabel);
			this.Controls.Add(this.activePurposeRTB);
			this.Controls.Add(this.activeActivityLabel);
			this.Controls.Add(this.activeActivityRTB);
			this.Controls.Add(this.cancelBtn);
			this.Controls.Add(this.okBtn);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "StdActivitiesEditDlg";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.StdActivitiesEditDlg_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		/// <summary>
		/// The defaults mean a dialog shown without any property set loads empty text boxes and an
		/// unchecked share box.
		/// </summary>
		private string strLabel = string.Empty;
		private string strName = string.Empty;
		private string strPurpose = string.Empty;
		private string strActivity = string.Empty;
		private bool bShareActivity = false;

		/// <summary>
		/// This property is write-only and is read only in the Load handler, so it must be set
		/// before the dialog is shown to affect the title.
		/// </summary>
		public string EditLable
		{
			set
			{
				strLabel = value;
			}
		}

		public string ItemName
		{
			get
			{
				return strName;
			}
			set
			{
				strName = value;
			}
		}

		public string ItemPurpose
		{
			get
			{
				return strPurpose;
			}
			set
			{
				strPurpose = value;
			}
		}

		public string ItemActivity
		{
			get
			{
				return strActivity;
			}
			set
			{
				strActivity = value;
			}
		}

		public bool ShareItem
		{
			get
			{
				return bShareActivity;
			}
			set
			{
				bShareActivity = value;
			}
		}

		private void StdActivitiesEditDlg_Load(object sender, System.EventArgs e)
		{
			// The label is prefixed to the resource title, so EditLable "Edit " with a title of
			// "Activity" gives "Edit Activity".
			this.Text = strLabel + this.Text;
			activeNameTB.Text			= ItemName;
			activePurposeRTB.Text		= ItemPurpose;
			activeActivityRTB.Text		= ItemActivity;
			shareItemCB.Checked			= ShareItem;
		}

		private void okBtn_Click(object sender, System.EventArgs e)
		{
			// The properties are updated only here, so closing by Cancel, Escape or the close box
			// leaves them as the caller set them.
			ItemName		= activeNameTB.Text;
			ItemPurpose		= activePurposeRTB.Text;
			ItemActivity	= activeActivityRTB.Text;
			ShareItem		= shareItemCB.Checked;
			
			this.DialogResult		= DialogResult.OK;
			this.Close();
		}

		private void cancelBtn_Click(object sender, System.EventArgs e)
		{
			this.DialogResult		= DialogResult.Cancel;
			this.Close();
		}
	}
}

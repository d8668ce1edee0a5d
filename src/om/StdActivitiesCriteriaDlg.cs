/*
 * Lets the user edit an integer of CriteriaFilter bit flags through three groups of checkboxes:
 * vision type, location and grade. The caller sets Criteria, and optionally Title, before showing
 * the form. On Load, each flag present in Criteria checks its box. On OK, the checked boxes are
 * summed back into Criteria. The form closes with DialogResult.OK only when each of the three
 * masks tested by the Validate methods matches at least one bit.
 */
using System;
using System.Windows.Forms;

namespace om
{
	public class StdActivitiesCriteriaDlg : Form
	{
		private lanvofen.AppStatic			AppObj			= new lanvofen.AppStatic();

		private string					strTitle		= string.Empty;
		/// <summary>
		/// Holds the flag integer in both directions: it seeds the checkboxes on Load and holds the
		/// result after OK.
		/// </summary>
		private int						nCriteria		= 0;

		private System.ComponentModel.IContainer components;
		private Button					okBtn;
		private Button					cancelBtn;
		private GroupBox				criteriaTypeGB;
		private CheckBox				criteriaTypeNoVisionCB;
		private CheckBox				criteriaTypeVICB;
		private GroupBox				criteriaLocationGB;
		private CheckBox				criteriaLocationHomeCB;
		private CheckBox				criteriaLocationCommunityCB;
		private GroupBox				criteriaGradeGB;
		private CheckBox				criteriaGrade9To12TCB;
		private CheckBox				criteriaGrade4To8CB;
		private CheckBox				criteriaGrade1To3CB;
		private CheckBox				criteriaGradePreToKCB;

		public StdActivitiesCriteriaDlg()
		{
			AppObj.ThemeBase(this);
			InitializeComponent();
			AppObj.ThemeUpdate(this);

			criteriaTypeGB.AccessibleName			= AppObj.LabelFilter(criteriaTypeGB);
			criteriaTypeNoVisionCB.AccessibleName	= AppObj.LabelFilter(criteriaTypeNoVisionCB);
			criteriaTypeVICB.AccessibleName			= AppObj.LabelFilter(criteriaTypeVICB);
			criteriaLocationGB.AccessibleName		= AppObj.LabelFilter(criteriaLocationGB);
			criteriaLocationHomeCB.AccessibleName	= AppObj.LabelFilter(criteriaLocationHomeCB);
			criteriaLocationCommunityCB.AccessibleName = AppObj.LabelFilter(
				criteriaLocationCommunityCB);
			criteriaGradeGB.AccessibleName			= AppObj.LabelFilter(criteriaGradeGB);
			criteriaGradePreToKCB.AccessibleName	= AppObj.LabelFilter(criteriaGradePreToKCB);
			criteriaGrade1To3CB.AccessibleName		= AppObj.LabelFilter(criteriaGrade1To3CB);
			criteriaGrade4To8CB.AccessibleName		= AppObj.LabelFilter(criteriaGrade4To8CB);
			criteriaGrade9To12TCB.AccessibleName	= AppObj.LabelFilter(criteriaGrade9To12TCB);
			okBtn.AccessibleName					= AppObj.LabelFilter(okBtn);
			cancelBtn.AccessibleName				= AppObj.LabelFilter(cancelBtn);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		#region Form Initialization Contents
		/// <summary>
		/// Title is appended to the caption loaded from resources, so it must be set before the
		/// form is shown.
		/// </summary>
		private void StdActivitiesCriteriaDlg_Load(object sender, EventArgs e)
		{
			this.Text += strTitle;

			ActivitiesSetCriteriaOptions();
		}

		public void ActivitiesSetCriteriaOptions()
		{
			SetCriteriaItem(CriteriaFilter.FunctionalVision, criteriaTypeVICB);
			SetCriteriaItem(CriteriaFilter.Blind, criteriaTypeNoVisionCB);
			SetCriteriaItem(CriteriaFilter.Home, criteriaLocationHomeCB);
			SetCriteriaItem(CriteriaFilter.Community, criteriaLocationCommunityCB);
			SetCriteriaItem(CriteriaFilter.PreK, criteriaGradePreToKCB);
			SetCriteriaItem(CriteriaFilter.OneToThree, criteriaGrade1To3CB);
			SetCriteriaItem(CriteriaFilter.FourToEight, criteriaGrade4To8CB);
			SetCriteriaItem(CriteriaFilter.NineToT, criteriaGrade9To12TCB);
		}

		/// <summary>
		/// A box is checked only when every bit of cf is set in nCriteria, and it is never cleared
		/// here. For example, nCriteria 5 with cf 4 gives 5 &amp; 4 = 4, so the box is checked.
		/// With cf 2 it gives 0, so the box keeps its designer state.
		/// </summary>
		private void SetCriteriaItem(CriteriaFilter cf, CheckBox cb)
		{
			if ((nCriteria & (int)cf) == (int)cf)
				cb.Checked = true;
		}

		/// <summary>
		/// Adding the values gives the same result as OR-ing them only when each CriteriaFilter
		/// value is a distinct bit. For example, boxes worth 1 and 4 sum to 5.
		/// </summary>
		public int ActivitiesGetCreiteriaOptions()
		{
			// This local shadows the field, so Criteria stays unchanged until okBtn_Click assigns
			// the result.
			int nCriteria = 0;
			nCriteria += GetCriteriaValue(CriteriaFilter.Blind, criteriaTypeNoVisionCB);
			nCriteria += GetCriteriaValue(CriteriaFilter.FunctionalVision, criteriaTypeVICB);
			nCriteria += GetCriteriaValue(CriteriaFilter.Home, criteriaLocationHomeCB);
			nCriteria += GetCriteriaValue(CriteriaFilter.Community, criteriaLocationCommunityCB);
			nCriteria += GetCriteriaValue(CriteriaFilter.PreK, criteriaGradePreToKCB);
			nCriteria += GetCriteriaValue(CriteriaFilter.OneToThree, criteriaGrade1To3CB);
			nCriteria += GetCriteriaValue(CriteriaFilter.FourToEight, criteriaGrade4To8CB);
			nCriteria += GetCriteriaValue(CriteriaFilter.NineToT, criteriaGrade9To12TCB);
			return nCriteria;
		}

		private int GetCriteriaValue(CriteriaFilter cf, CheckBox cb)
		{
			if (cb.Checked)
				return ((int)cf);
			return 0;
		}

		/// <summary>
		/// The Validate methods read Criteria, not the checkboxes, so okBtn_Click must store the
		/// current selection first. The mask 12 covers bits 4 and 8, and any one of them passes.
		/// </summary>
		private bool ValidateVision()
		{
			bool bOK = false;
			int nVision = 12;
			if ((Criteria & nVision) != 0)
				bOK = true;
			return bOK;
		}

		private bool ValidateLocation()
		{
			bool bOK = false;
			// The mask 3 covers bits 1 and 2.
			int nLocation = 3;
			if ((Criteria & nLocation) != 0)
				bOK = true;
			return bOK;
		}

		private bool	ValidateGrade()
		{
			bool bOK = false;
			// The mask 240 covers bits 16, 32, 64 and 128, and any one of them passes.
			int nGrade = 240;
			if ((Criteria & nGrade) != 0)
				bOK = true;
			return bOK;
		}
		#endregion

		private void okBtn_Click(object sender, EventArgs e)
		{
			// Criteria is overwritten here even when validation then fails and the form stays
			// open.
			Criteria = ActivitiesGetCreiteriaOptions();
			if (ValidateVision() && ValidateLocation() && ValidateGrade())
			{
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
			else
			{
				// Each failing group gets its own message, so up to three messages can appear in a
				// row.
				if (!ValidateVision())
					AppObj.ShowMsg("Please select at least one vision type.", this.Text);
				if (!ValidateLocation())
					AppObj.ShowMsg("Please select at least one location.", this.Text);
				if (!ValidateGrade())
					AppObj.ShowMsg("Please select one or more grade levels.", this.Text);
			}
		}

		private void cancelBtn_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		#region windows generated code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources =
				new System.ComponentModel.ComponentResourceManager(typeof(StdActivitiesCriteriaDlg));
			this.okBtn = new System.Windows.Forms.Button();
			this.cancelBtn = new System.Windows.Forms.Button();
			this.criteriaTypeGB = new System.Windows.Forms.GroupBox();
			this.criteriaTypeNoVisionCB = new System.Windows.Forms.CheckBox();
			this.criteriaTypeVICB = new System.Windows.Forms.CheckBox();
			this.criteriaLocationGB = new System.Windows.Forms.GroupBox();
			this.criteriaLocationHomeCB = new System.Windows.Forms.CheckBox();
			this.criteriaLocationCommunityCB = new System.Windows.Forms.CheckBox();
			this.criteriaGradeGB = new System.Windows.Forms.GroupBox();
			this.criteriaGradePreToKCB = new System.Windows.Forms.CheckBox();
			this.criteriaGrade1To3CB = new System.Windows.Forms.CheckBox();
			this.criteriaGrade4To8CB = new System.Windows.Forms.CheckBox();
			this.criteriaGrade9To12TCB = new System.Windows.Forms.CheckBox();
			this.criteriaTypeGB.SuspendLayout();
			this.criteriaLocationGB.SuspendLayout();
			this.criteriaGradeGB.SuspendLayout();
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
			// criteriaTypeGB
			// 
			this.criteriaTypeGB.Controls.Add(this.criteriaTypeNoVisionCB);
			this.criteriaTypeGB.Controls.Add(this.criteriaTypeVICB);
			resources.ApplyResources(this.criteriaTypeGB, "criteriaTypeGB");
			this.criteriaTypeGB.Name = "criteriaTypeGB";
			this.criteriaTypeGB.TabStop = false;
			// 
			// criteriaTypeNoVisionCB
			// 
			resources.ApplyResources(this.criteriaTypeNoVisionCB, "criteriaTypeNoVisionCB");
			this.criteriaTypeNoVisionCB.Name = "criteriaTypeNoVisionCB";
			this.criteriaTypeNoVisionCB.UseVisualStyleBackColor = true;
			// 
			// criteriaTypeVICB
			// 
			resources.ApplyResources(this.criteriaTypeVICB, "criteriaTypeVICB");
			this.criteriaTypeVICB.Name = "criteriaTypeVICB";
			this.criteriaTypeVICB.UseVisualStyleBackColor = true;
			// 
			// criteriaLocationGB
			// 
			this.criteriaLocationGB.Controls.Add(this.criteriaLocationHomeCB);
			this.criteriaLocationGB.Controls.Add(this.criteriaLocationCommunityCB);
			resources.ApplyResources(this.criteriaLocationGB, "criteriaLocationGB");
			this.criteriaLocationGB.Name = "criteriaLocationGB";
			this.criteriaLocationGB.TabStop = false;
			// 
			// criteriaLocationHomeCB
			// 
			resources.ApplyResources(this.criteriaLocationHomeCB, "criteriaLocationHomeCB");
			this.criteriaLocationHomeCB.Name = "criteriaLocationHomeCB";
			this.criteriaLocationHomeCB.UseVisualStyleBackColor = true;
			// 
			// criteriaLocationCommunityCB
			// 
			resources.ApplyResources(this.criteriaLocationCommunityCB, "criteriaLocationCommunityCB");
			this.criteriaLocationCommunityCB.Name = "criteriaLocationCommunityCB";
			this.criteriaLocationCommunityCB.UseVisualStyleBackColor = true;
			// 
			// criteriaGradeGB
			// 
			this.criteriaGradeGB.Controls.Add(this.criteriaGradePreToKCB);
			this.criteriaGradeGB.Controls.Add(this.criteriaGrade1To3CB);
			this.criteriaGradeGB.Controls.Add(this.criteriaGrade4To8CB);
			this.criteriaGradeGB.Controls.Add(this.criteriaGrade9To12TCB);
			resources.ApplyResources(this.criteriaGradeGB, "criteriaGradeGB");
			this.criteriaGradeGB.Name = "criteriaGradeGB";
			this.criteriaGradeGB.TabStop = false;
			// 
			// criteriaGradePreToKCB
			// 
			resources.ApplyResources(this.criteriaGradePreToKCB, "criteriaGradePreToKCB");
			this.criteriaGradePreToKCB.Name = "criteriaGradePreToKCB";
			this.criteriaGradePreToKCB.UseVisualStyleBackColor = true;
			// 
			// criteriaGrade1To3CB
			// 
			resources.ApplyResources(this.criteriaGrade1To3CB, "criteriaGrade1To3CB");
			this.criteriaGrade1To3CB.Name = "criteriaGrade1To3CB";
			this.criteriaGrade1To3CB.UseVisualStyleBackColor = true;
			// 
			// criteriaGrade4To8CB
			// 
			resources.ApplyResources(this.criteriaGrade4To8CB, "criteriaGrade4To8CB");
			this.criteriaGrade4To8CB.Name = "criteriaGrade4To8CB";
			this.criteriaGrade4To8CB.UseVisualStyleBackColor = true;
			// 
			// criteriaGrade9To12TCB
			// 
			resources.ApplyResources(this.criteriaGrade9To12TCB, "criteriaGrade9To12TCB");
			this.criteriaGrade9To12TCB.Name = "criteriaGrade9To12TCB";
			this.criteriaGrade9To12TCB.UseVisualStyleBackColor = true;
			// 
			// StdActivitiesCriteriaDlg
			// 
			this.AcceptButton = this.okBtn;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelBtn;
			this.Controls.Add(this.criteriaGradeGB);
			this.Controls.Add(this.criteriaLocationGB);
			this.Controls.Add(this.criteriaTypeGB);
			this.Controls.Add(this.cancelBtn);
			this.Controls.Add(this.okBtn);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "StdActivitiesCriteriaDlg";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.StdActivitiesCriteriaDlg_Load);
			this.criteriaTypeGB.ResumeLayout(false);
			this.criteriaTypeGB.PerformLayout();
			this.criteriaLocationGB.ResumeLayout(false);
			this.criteriaLocationGB.PerformLayout();
			this.criteriaGradeGB.ResumeLayout(false);
			this.criteriaGradeGB.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		#region Property Set/Get Functions
		public string Title
		{
			set
			{
				strTitle = value;
			}
		}

		/// <summary>
		/// Read this after ShowDialog returns OK to get the validated flags.
		/// </summary>
		public int Criteria
		{
			set
			{
				nCriteria = value;
			}
			get
			{
				return nCriteria;
			}
		}
		#endregion
	}
}

/*
 * Asks the user to answer a stored challenge question and reports OK only when the typed phrase
 * matches. The caller must set UserClass first and then UserID. Setting UserID loads the question
 * and presets DialogResult to Cancel. The OK button compares the typed phrase with the stored one
 * and closes the form whether or not it matches.
 */
using System;
using System.Windows.Forms;

namespace om
{
	public class UserChallengeDlg : Form
	{
		private lanvofen.AppStatic	AppObj				= new lanvofen.AppStatic();

		private UserDoc			UserObj;
		private string			strUserID			= string.Empty;

		private System.ComponentModel.IContainer components;
		private Button			okBtn;
		private Button			cancelBtn;
		private RichTextBox		aboutForgotRTB;
		private Label			challengeQuestionLabel;
		private Label			challengePhraseLabel;
		private TextBox			challengeQuestionTB;
		private TextBox			challengePhraseTB;

		public UserChallengeDlg()
		{
			AppObj.ThemeBase(this);
			InitializeComponent();
			AppObj.ThemeUpdate(this);

			aboutForgotRTB.AccessibleName =
				"Forget password challenge phrase intro";
			challengeQuestionTB.AccessibleName		= AppObj.LabelFilter(challengeQuestionLabel);
			challengePhraseTB.AccessibleName		= AppObj.LabelFilter(challengePhraseLabel);
			okBtn.AccessibleName					= AppObj.LabelFilter(okBtn);
			cancelBtn.AccessibleName				= AppObj.LabelFilter(cancelBtn);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		#region Data Handling Contents
		/// <summary>
		/// Presetting Cancel means any close without a matching phrase, including the Cancel
		/// button, reports Cancel.
		/// </summary>
		private void LoadData()
		{
			DialogResult = DialogResult.Cancel;
			challengeQuestionTB.Text = UserObj.GetChallengeQuestion(UserID);
		}
		
		private void okBtn_Click(object sender, EventArgs e)
		{
			string strChallengePhrase = challengePhraseTB.Text;
			// The string == comparison is exact and case-sensitive, so "Blue" does not match
			// "blue".
			if (strChallengePhrase == UserObj.GetChallengePhrase(UserID))
				DialogResult = DialogResult.OK;
			this.Close();
		}

		private void cancelBtn_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		#endregion

		#region windows generated code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources =
				new System.ComponentModel.ComponentResourceManager(typeof(UserChallengeDlg));
			this.okBtn = new System.Windows.Forms.Button();
			this.cancelBtn = new System.Windows.Forms.Button();
			this.aboutForgotRTB = new lanvofen.RichTextBoxEx();
			this.challengeQuestionLabel = new System.Windows.Forms.Label();
			this.challengePhraseLabel = new System.Windows.Forms.Label();
			this.challengeQuestionTB = new lanvofen.TextBoxEx();
			this.challengePhraseTB = new lanvofen.TextBoxEx();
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
			// aboutForgotRTB
			// 
			resources.ApplyResources(this.aboutForgotRTB, "aboutForgotRTB");
			this.aboutForgotRTB.Name = "aboutForgotRTB";
			this.aboutForgotRTB.ReadOnly = true;
			// 
			// challengeQuestionLabel
			// 
			resources.ApplyResources(this.challengeQuestionLabel, "challengeQuestionLabel");
			this.challengeQuestionLabel.Name = "challengeQuestionLabel";
			// 
			// challengePhraseLabel
			// 
			resources.ApplyResources(this.challengePhraseLabel, "challengePhraseLabel");
			this.challengePhraseLabel.Name = "challengePhraseLabel";
			// 
			// challengeQuestionTB
			// 
			resources.ApplyResources(this.challengeQuestionTB, "challengeQuestionTB");
			this.challengeQuestionTB.Name = "challengeQuestionTB";
			this.challengeQuestionTB.ReadOnly = true;
			// 
			// challengePhraseTB
			// 
			resources.ApplyResources(this.challengePhraseTB, "challengePhraseTB");
			this.challengePhraseTB.Name = "challengePhraseTB";
			// 
			// UserChallengeDlg
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.cancelBtn;
			this.ControlBox = false;
			this.Controls.Add(this.aboutForgotRTB);
			this.Controls.Add(this.challengeQuestionLabel);
			this.Controls.Add(this.challengeQuestionTB);
			this.Controls.Add(this.challengePhraseLabel);
			this.Controls.Add(this.challengePhraseTB);
			this.Controls.Add(this.okBtn);
			this.Controls.Add(this.cancelBtn);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "UserChallengeDlg";
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region Property Set/Get Functions
		public UserDoc UserClass
		{
			set
			{
				UserObj = value;
			}
			get
			{
				return UserObj;
			}
		}

		/// <summary>
		/// The load runs only if UserObj is already set. Assigning UserID before UserClass leaves
		/// the question box empty.
		/// </summary>
		public string UserID
		{
			set
			{
				strUserID = value;
				if (UserObj != null)
					LoadData();
			}
			get
			{
				return strUserID;
			}
		}
		#endregion
	}
}

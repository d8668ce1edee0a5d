/*
 * Builds a password dialog in code with four label and text box rows and OK and Cancel buttons,
 * themed around construction. Each box takes its accessible name from its label through
 * LabelFilter. OK closes with DialogResult.OK only when both password boxes match; otherwise a
 * message shows and the password box gets focus. Callers preset and read the challenge question
 * and phrase, and read Password after OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using lanvofen;

namespace om
{
	/// <summary>
	/// Sets an instructor's password, with its repeat, and the challenge question and phrase that
	/// clear a forgotten password. Laid out in code.
	/// </summary>
	public class UserPasswordDlg : Form
	{
		private Label passwordLabel = new Label();
		private Label repeatLabel = new Label();
		private Label questionLabel = new Label();
		private Label phraseLabel = new Label();
		private TextBox passwordTB = new TextBox();
		private TextBox repeatTB = new TextBox();
		private TextBox questionTB = new TextBox();
		private TextBox phraseTB = new TextBox();
		private Button okBtn = new Button();
		private Button cancelBtn = new Button();

		private AppStatic AppObj = new AppStatic();

		public UserPasswordDlg()
		{
			AppObj.ThemeBase( this );
			InitializeComponent();
			AppObj.ThemeUpdate( this );

			passwordTB.AccessibleName = AppObj.LabelFilter( passwordLabel );
			repeatTB.AccessibleName = AppObj.LabelFilter( repeatLabel );
			questionTB.AccessibleName = AppObj.LabelFilter( questionLabel );
			phraseTB.AccessibleName = AppObj.LabelFilter( phraseLabel );
			okBtn.AccessibleName = AppObj.LabelFilter( okBtn );
			cancelBtn.AccessibleName = AppObj.LabelFilter( cancelBtn );
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			AddRow(passwordLabel, passwordTB, "&Password:", 20);
			AddRow(repeatLabel, repeatTB, "&Repeat password:", 60);
			AddRow(questionLabel, questionTB, "Challenge &question:", 100);
			AddRow(phraseLabel, phraseTB, "Challenge p&hrase:", 140);
			this.passwordTB.UseSystemPasswordChar = true;
			this.repeatTB.UseSystemPasswordChar = true;
			// 
			// okBtn
			// 
			this.okBtn.Location = new Point(318, 190);
			this.okBtn.Size = new Size(112, 30);
			this.okBtn.TabIndex = 10;
			this.okBtn.Text = "OK";
			this.okBtn.Click += new EventHandler(this.okBtn_Click);
			// 
			// cancelBtn
			// 
			this.cancelBtn.DialogResult = DialogResult.Cancel;
			this.cancelBtn.Location = new Point(448, 190);
			this.cancelBtn.Size = new Size(112, 30);
			this.cancelBtn.TabIndex = 11;
			this.cancelBtn.Text = "Cancel";
			// 
			// UserPasswordDlg
			// 
			this.AcceptButton = this.okBtn;
			this.AutoScaleMode = AutoScaleMode.None;
			this.CancelButton = this.cancelBtn;
			this.ClientSize = new Size(580, 240);
			this.Controls.Add(this.okBtn);
			this.Controls.Add(this.cancelBtn);
			this.Font = new Font("Verdana", 12F);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "UserPasswordDlg";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Set Password";
			this.ResumeLayout(false);
		}

		/// <summary>
		/// One label and its text box on a row at nTop.
		/// </summary>
		private void AddRow(Label lbl, TextBox tb, string strLabel, int nTop)
		{
			lbl.AutoSize = true;
			lbl.Location = new Point(20, nTop + 3);
			lbl.Text = strLabel;
			// Tab indexes come from Controls.Count before the pair is added, so the first row gets
			// 0 and 1 and the fourth 6 and 7, and the buttons follow at 10 and 11.
			lbl.TabIndex = Controls.Count;
			tb.Location = new Point(220, nTop);
			tb.Size = new Size(340, 27);
			tb.TabIndex = Controls.Count + 1;
			this.Controls.Add(lbl);
			this.Controls.Add(tb);
		}

		/// <summary>
		/// The dialog stays open until both password boxes hold the same text.
		/// </summary>
		private void okBtn_Click(object sender, EventArgs e)
		{
			if (passwordTB.Text != repeatTB.Text)
			{
				AppObj.ShowMsg("The two passwords do not match.", Text);
				passwordTB.Focus();
				return;
			}
			// okBtn has no DialogResult of its own, unlike cancelBtn, so it is set here.
			DialogResult = DialogResult.OK;
			Close();
		}

		public string Password
		{
			// Password has no setter, so both password boxes always open empty.
			get { return passwordTB.Text; }
		}

		public string ChallengeQuestion
		{
			get { return questionTB.Text; }
			set { questionTB.Text = value; }
		}

		public string ChallengePhrase
		{
			get { return phraseTB.Text; }
			set { phraseTB.Text = value; }
		}
	}
}

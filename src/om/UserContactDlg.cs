/*
 * Edits the user's office, cell and home contact fields held in a UserDoc. Setting UserClass
 * copies the stored values into the text boxes, so it must be set with a non-null UserDoc before
 * the dialog is shown. Leaving a phone, fax or cell box reformats its text when PhoneNumber
 * reports it as NANP-valid. OK writes back only the fields whose text differs from the stored
 * value, then closes with DialogResult.OK. Cancel, or the Esc key through CancelButton, closes
 * with DialogResult.Cancel and saves nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using lanvofen;

namespace om
{
    public class UserContactDlg : System.Windows.Forms.Form
	{
		private lanvofen.AppStatic AppObj = new lanvofen.AppStatic();
		private UserDoc UserObj;
		
		public UserContactDlg()
		{
			AppObj.ThemeBase( this );
			InitializeComponent();
			AppObj.ThemeUpdate( this );

			workPhoneTB.AccessibleName = AppObj.LabelFilter( w_phoneLabel );
			workPhoneTimeTB.AccessibleName = AppObj.LabelFilter( w_callTimeLabel );
			workFaxTB.AccessibleName = AppObj.LabelFilter( w_faxLabel );
			workEmailTB.AccessibleName = AppObj.LabelFilter( w_emailLlabel );
			workCellTB.AccessibleName = AppObj.LabelFilter( w_cellLabel );
			workCellTimeTB.AccessibleName = AppObj.LabelFilter( w_cellTimeLabel );
			
			homePhoneTB.AccessibleName = AppObj.LabelFilter( h_phoneLabel );
			homePhoneTimeTB.AccessibleName = AppObj.LabelFilter( h_phoneTimeLabel );
			// The home e-mail box is named from two labels joined together, so a screen reader
			// also announces the optional note.
			homeEmailTB.AccessibleName = AppObj.LabelFilter( h_emailLabel ) +
				AppObj.LabelFilter( h_emailOptLabel );

			okBtn.AccessibleName = AppObj.LabelFilter( okBtn );
			cancelBtn.AccessibleName = AppObj.LabelFilter( cancelBtn );
		}
		
		/// <summary>
		/// Reads every field from UserObj, which must already be assigned.
		/// </summary>
		private void LoadData()
		{
			workPhoneTB.Text = UserObj.GetText( UI.OfficePhone );
			workPhoneTimeTB.Text = UserObj.GetText( UI.OfficeCallTime );
			workFaxTB.Text = UserObj.GetText( UI.Fax );
			workEmailTB.Text = UserObj.GetText( UI.OfficeEmail );
			workCellTB.Text = UserObj.GetText( UI.CellPhone );
			workCellTimeTB.Text = UserObj.GetText( UI.CellCallTime );
			homePhoneTB.Text = UserObj.GetText( UI.HomePhone );
			homePhoneTimeTB.Text = UserObj.GetText( UI.HomeCallTime );
			homeEmailTB.Text = UserObj.GetText( UI.HomeEmail );
		}

        /// <summary>
        /// The text is replaced with the formatted number only when it is NANP-valid; anything else
        /// is left exactly as typed. The call-time and e-mail boxes have no such handler.
        /// </summary>
        private void workPhoneTB_Leave(object sender, System.EventArgs e)
        {
            PhoneNumber objPN = new PhoneNumber(workPhoneTB.Text, true);
            if (objPN.IsNanpValid == true)
            {
                workPhoneTB.Text = objPN.ToString();
            }
        }

        private void workFaxTB_Leave(object sender, System.EventArgs e)
        {
            PhoneNumber objPN = new PhoneNumber(workFaxTB.Text, true);
            if (objPN.IsNanpValid == true)
            {
                workFaxTB.Text = objPN.ToString();
            }
        }

        private void workCellTB_Leave(object sender, System.EventArgs e)
        {
            PhoneNumber objPN = new PhoneNumber(workCellTB.Text, true);
            if (objPN.IsNanpValid == true)
            {
                workCellTB.Text = objPN.ToString();
            }
        }

        private void homePhoneTB_Leave(object sender, System.EventArgs e)
        {
            PhoneNumber objPN = new PhoneNumber(homePhoneTB.Text, true);
            if (objPN.IsNanpValid == true)
            {
                homePhoneTB.Text = objPN.ToString();
            }
        }

        /// <summary>
        /// Each box is compared, untrimmed, with the stored value, and SetText is called only when
        /// they differ. For example, stored "555-1234" and typed "555-1234 " differ, so the trimmed
        /// "555-1234" is written.
        /// </summary>
        private void okBtn_Click(object sender, System.EventArgs e)
        {
			if(workPhoneTB.Text != UserObj.GetText(UI.OfficePhone))
			{
                UserObj.SetText(UI.OfficePhone, workPhoneTB.Text.Trim(),
					UserTokens.OfficePhone);
			}
			if(workPhoneTimeTB.Text != UserObj.GetText(UI.OfficeCallTime))
			{
				UserObj.SetText(UI.OfficeCallTime, workPhoneTimeTB.Text.Trim(),
					UserTokens.OfficeCallTime);
			}
			// Fax is saved untrimmed and without a UserTokens argument, unlike the phone fields.
			if(workFaxTB.Text != UserObj.GetText(UI.Fax))
			{
				UserObj.SetText(UI.Fax, workFaxTB.Text);
			}
			if(workEmailTB.Text != UserObj.GetText(UI.OfficeEmail))
			{
                UserObj.SetText(UI.OfficeEmail, workEmailTB.Text,
					UserTokens.OfficeEmail);
			}
			if(workCellTB.Text != UserObj.GetText(UI.CellPhone))
			{
                UserObj.SetText(UI.CellPhone, workCellTB.Text,
					UserTokens.CellPhone);
			}
			if(workCellTimeTB.Text != UserObj.GetText(UI.CellCallTime))
			{
				UserObj.SetText(UI.CellCallTime, workCellTimeTB.Text.Trim(),
					UserTokens.CellCallTime);
			}
			if(homePhoneTB.Text != UserObj.GetText(UI.HomePhone))
			{
				UserObj.SetText(UI.HomePhone, homePhoneTB.Text, UserTokens.HomePhone);
			}
			if(homePhoneTimeTB.Text != UserObj.GetText(UI.HomeCallTime))
			{
                UserObj.SetText(UI.HomeCallTime, homePhoneTimeTB.Text.Trim(),
					UserTokens.HomeCallTime);
			}
			if(homeEmailTB.Text != UserObj.GetText(UI.HomeEmail))
            {
                UserObj.SetText(UI.HomeEmail, homeEmailTB.Text, UserTokens.HomeEmail);
			}

			// Setting DialogResult before Close makes ShowDialog return OK to the caller, which
			// then refreshes its preview.
			DialogResult = DialogResult.OK;
			Close();
		}

		private void cancelBtn_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		public UserDoc UserClass
		{
			// Assigning the UserDoc fills the boxes immediately.
			set
			{
				UserObj = value;
				LoadData();
			}
		}
		
		#region Dispose
		
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		#endregion
		#region Windows Form Designer generated code
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button okBtn;
		private System.Windows.Forms.Button cancelBtn;
        private System.Windows.Forms.Label w_phoneLabel;
        /// <summary>
        /// TextBoxEx selects all of its text on focus and on Ctrl-A, so typing replaces the
        /// previous value.
        /// </summary>
        private TextBoxEx workPhoneTB;
        private System.Windows.Forms.Label w_callTimeLabel;
        private TextBoxEx workPhoneTimeTB;
        private System.Windows.Forms.Label w_faxLabel;
        private TextBoxEx workFaxTB;
        private System.Windows.Forms.Label w_emailLlabel;
        private TextBoxEx workEmailTB;
        private System.Windows.Forms.Label w_cellLabel;
        private TextBoxEx workCellTB;
        private System.Windows.Forms.Label w_cellOptLabel;
        private System.Windows.Forms.Label w_cellTimeLabel;
        private TextBoxEx workCellTimeTB;
		private System.Windows.Forms.Label h_phoneLabel;
        private TextBoxEx homePhoneTB;
        private System.Windows.Forms.Label w_homeOptLabel;
		private System.Windows.Forms.Label h_phoneTimeLabel;
        private TextBoxEx homePhoneTimeTB;
		private System.Windows.Forms.Label h_emailLabel;
        private TextBoxEx homeEmailTB;
		private System.Windows.Forms.Label h_emailOptLabel;
		
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserContactDlg));
            this.okBtn = new System.Windows.Forms.Button();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.w_phoneLabel = new System.Windows.Forms.Label();
            this.w_callTimeLabel = new System.Windows.Forms.Label();
            this.w_faxLabel = new System.Windows.Forms.Label();
            this.w_emailLlabel = new System.Windows.Forms.Label();
            this.w_cellLabel = new System.Windows.Forms.Label();
            this.w_cellOptLabel = new System.Windows.Forms.Label();
            this.w_cellTimeLabel = new System.Windows.Forms.Label();
            this.h_phoneLabel = new System.Windows.Forms.Label();
            this.w_homeOptLabel = new System.Windows.Forms.Label();
            this.h_phoneTimeLabel = new System.Windows.Forms.Label();
            this.h_emailLabel = new System.Windows.Forms.Label();
            this.h_emailOptLabel = new System.Windows.Forms.Label();
            this.workPhoneTB = new lanvofen.TextBoxEx();
            this.workPhoneTimeTB = new lanvofen.TextBoxEx();
            this.workFaxTB = new lanvofen.TextBoxEx();
            this.workEmailTB = new lanvofen.TextBoxEx();
            this.workCellTB = new lanvofen.TextBoxEx();
            this.workCellTimeTB = new lanvofen.TextBoxEx();
            this.homePhoneTB = new lanvofen.TextBoxEx();
            this.homePhoneTimeTB = new lanvofen.TextBoxEx();
            this.homeEmailTB = new lanvofen.TextBoxEx();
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
            // w_phoneLabel
            // 
            resources.ApplyResources(this.w_phoneLabel, "w_phoneLabel");
            this.w_phoneLabel.Name = "w_phoneLabel";
            // 
            // w_callTimeLabel
            // 
            resources.ApplyResources(this.w_callTimeLabel, "w_callTimeLabel");
            this.w_callTimeLabel.Name = "w_callTimeLabel";
            // 
            // w_faxLabel
            // 
            resources.ApplyResources(this.w_faxLabel, "w_faxLabel");
            this.w_faxLabel.Name = "w_faxLabel";
            // 
            // w_emailLlabel
            // 
            resources.ApplyResources(this.w_emailLlabel, "w_emailLlabel");
            this.w_emailLlabel.Name = "w_emailLlabel";
            // 
            // w_cellLabel
            // 
            resources.ApplyResources(this.w_cellLabel, "w_cellLabel");
            this.w_cellLabel.Name = "w_cellLabel";
            // 
            // w_cellOptLabel
            // 
            resources.ApplyResources(this.w_cellOptLabel, "w_cellOptLabel");
            this.w_cellOptLabel.Name = "w_cellOptLabel";
            // 
            // w_cellTimeLabel
            // 
            resources.ApplyResources(this.w_cellTimeLabel, "w_cellTimeLabel");
            this.w_cellTimeLabel.Name = "w_cellTimeLabel";
            // 
            // h_phoneLabel
            // 
            resources.ApplyResources(this.h_phoneLabel, "h_phoneLabel");
            this.h_phoneLabel.Name = "h_phoneLabel";
            // 
            // w_homeOptLabel
            // 
            resources.ApplyResources(this.w_homeOptLabel, "w_homeOptLabel");
            this.w_homeOptLabel.Name = "w_homeOptLabel";
            // 
            // h_phoneTimeLabel
            // 
            resources.ApplyResources(this.h_phoneTimeLabel, "h_phoneTimeLabel");
            this.h_phoneTimeLabel.Name = "h_phoneTimeLabel";
            // 
            // h_emailLabel
            // 
            resources.ApplyResources(this.h_emailLabel, "h_emailLabel");
            this.h_emailLabel.Name = "h_emailLabel";
            // 
            // h_emailOptLabel
            // 
            resources.ApplyResources(this.h_emailOptLabel, "h_emailOptLabel");
            this.h_emailOptLabel.Name = "h_emailOptLabel";
            // 
            // workPhoneTB
            // 
            resources.ApplyResources(this.workPhoneTB, "workPhoneTB");
            this.workPhoneTB.Name = "workPhoneTB";
            this.workPhoneTB.Leave += new System.EventHandler(this.workPhoneTB_Leave);
            // 
            // workPhoneTimeTB
            // 
            resources.ApplyResources(this.workPhoneTimeTB, "workPhoneTimeTB");
            this.workPhoneTimeTB.Name = "workPhoneTimeTB";
            // 
            // workFaxTB
            // 
            resources.ApplyResources(this.workFaxTB, "workFaxTB");
            this.workFaxTB.Name = "workFaxTB";
            this.workFaxTB.Leave += new System.EventHandler(this.workFaxTB_Leave);
            // 
            // workEmailTB
            // 
            resources.ApplyResources(this.workEmailTB, "workEmailTB");
            this.workEmailTB.Name = "workEmailTB";
            // 
            // workCellTB
            // 
            resources.ApplyResources(this.workCellTB, "workCellTB");
            this.workCellTB.Name = "workCellTB";
            this.workCellTB.Leave += new System.EventHandler(this.workCellTB_Leave);
            // 
            // workCellTimeTB
            // 
            resources.ApplyResources(this.workCellTimeTB, "workCellTimeTB");
            this.workCellTimeTB.Name = "workCellTimeTB";
            // 
            // homePhoneTB
            // 
            resources.ApplyResources(this.homePhoneTB, "homePhoneTB");
            this.homePhoneTB.Name = "homePhoneTB";
            this.homePhoneTB.Leave += new System.EventHandler(this.homePhoneTB_Leave);
            // 
            // homePhoneTimeTB
            // 
            resources.ApplyResources(this.homePhoneTimeTB, "homePhoneTimeTB");
            this.homePhoneTimeTB.Name = "homePhoneTimeTB";
            // 
            // homeEmailTB
            // 
            resources.ApplyResources(this.homeEmailTB, "homeEmailTB");
            this.homeEmailTB.Name = "homeEmailTB";
            // 
            // UserContactDlg
            // 
            this.AcceptButton = this.okBtn;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelBtn;
            this.Controls.Add(this.w_phoneLabel);
            this.Controls.Add(this.workPhoneTB);
            this.Controls.Add(this.w_callTimeLabel);
            this.Controls.Add(this.workPhoneTimeTB);
            this.Controls.Add(this.w_faxLabel);
            this.Controls.Add(this.workFaxTB);
            this.Controls.Add(this.w_emailLlabel);
            this.Controls.Add(this.workEmailTB);
            this.Controls.Add(this.w_cellLabel);
            this.Controls.Add(this.workCellTB);
            this.Controls.Add(this.w_cellOptLabel);
            this.Controls.Add(this.w_cellTimeLabel);
            this.Controls.Add(this.workCellTimeTB);
            this.Controls.Add(this.h_phoneLabel);
            this.Controls.Add(this.homePhoneTB);
            this.Controls.Add(this.w_homeOptLabel);
            this.Controls.Add(this.h_phoneTimeLabel);
            this.Controls.Add(this.homePhoneTimeTB);
            this.Controls.Add(this.h_emailLabel);
            this.Controls.Add(this.homeEmailTB);
            this.Controls.Add(this.h_emailOptLabel);
            this.Controls.Add(this.okBtn);
            this.Controls.Add(this.cancelBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserContactDlg";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}

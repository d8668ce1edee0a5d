/*
 * Dialog for editing a user's first, middle and last name, certification option, NFB flag and
 * other-introduction text, all stored in a UserDoc. The caller should set ShowInfoButtons before
 * UserClass, because assigning UserClass loads the data at once. That load hides the address,
 * contact and photo buttons and shrinks the form whenever ShowInfoButtons is still false. OK
 * writes back only the fields whose control value differs from the document, then rebuilds the
 * certification text if the document reports a change. The three info buttons hand this form to
 * UserDoc's own dialogs.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using lanvofen;

namespace om
{
	/// <summary>
	/// Summary description for UserNameCertDlg.
	/// </summary>
	public class UserNameCertDlg : Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Button okBtn;
		private System.Windows.Forms.Button cancelBtn;
		private System.Windows.Forms.Label firstLabel;
		/// <summary>
		/// This text box is public, unlike the other controls, so code outside the dialog can reach
		/// it directly.
		/// </summary>
		public lanvofen.TextBoxEx firstTB;
		private lanvofen.TextBoxEx initialTB;
		private lanvofen.TextBoxEx lastTB;
		private System.Windows.Forms.Label initialLabel;
		private System.Windows.Forms.Label initOptLabel;
		private System.Windows.Forms.Label lastLabel;
		private System.Windows.Forms.GroupBox certificationGB;
		private System.Windows.Forms.RadioButton certificationRB1;
		private System.Windows.Forms.RadioButton certificationRB2;
		private System.Windows.Forms.RadioButton certificationRB3;
		private System.Windows.Forms.CheckBox cert_NFB_CB;
		private System.Windows.Forms.Button addressBtn;
		private System.Windows.Forms.Button contactBtn;
		private System.Windows.Forms.Button photoBtn;
		private System.Windows.Forms.Label introOtherLabel;
		private lanvofen.TextBoxEx introOtherTB;

		private UserDoc UserObj;
		private AppStatic AppObj = new AppStatic();

		public UserNameCertDlg()
		{
			//
			// Required for Windows Form Designer support
			//
			AppObj.ThemeBase( this );
			InitializeComponent();
			AppObj.ThemeUpdate( this );

			// The resource title is captured once, so each UpdateTitle call appends its suffix to
			// this base instead of to a title that already has one.
			strTitle = this.Text;
			firstTB.AccessibleName = AppObj.LabelFilter( firstLabel );
			initialTB.AccessibleName = AppObj.LabelFilter( initialLabel );
			lastTB.AccessibleName = AppObj.LabelFilter( lastLabel );
			certificationGB.AccessibleName = AppObj.LabelFilter( certificationGB );
			certificationRB1.AccessibleName = AppObj.LabelFilter( certificationRB1 );
			certificationRB2.AccessibleName = AppObj.LabelFilter( certificationRB2 );
			certificationRB3.AccessibleName = AppObj.LabelFilter( certificationRB3 );
			cert_NFB_CB.AccessibleName = AppObj.LabelFilter( cert_NFB_CB );
			introOtherTB.AccessibleName = AppObj.LabelFilter( introOtherLabel );
			okBtn.AccessibleName = AppObj.LabelFilter( okBtn );
			cancelBtn.AccessibleName = AppObj.LabelFilter( cancelBtn );
			addressBtn.AccessibleName = AppObj.LabelFilter( addressBtn );
			contactBtn.AccessibleName = AppObj.LabelFilter( contactBtn );
			photoBtn.AccessibleName = AppObj.LabelFilter( photoBtn );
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserNameCertDlg));
			this.okBtn = new System.Windows.Forms.Button();
			this.cancelBtn = new System.Windows.Forms.Button();
			this.firstLabel = new System.Windows.Forms.Label();
			this.initialLabel = new System.Windows.Forms.Label();
			this.initOptLabel = new System.Windows.Forms.Label();
			this.lastLabel = new System.Windows.Forms.Label();
			this.certificationGB = new System.Windows.Forms.GroupBox();
			this.certificationRB1 = new System.Windows.Forms.RadioButton();
			this.certificationRB2 = new System.Windows.Forms.RadioButton();
			this.certificationRB3 = new System.Windows.Forms.RadioButton();
			this.cert_NFB_CB = new System.Windows.Forms.CheckBox();
			this.addressBtn = new System.Windows.Forms.Button();
			this.contactBtn = new System.Windows.Forms.Button();
			this.photoBtn = new System.Windows.Forms.Button();
			this.introOtherLabel = new System.Windows.Forms.Label();
			this.introOtherTB = new lanvofen.TextBoxEx();
			this.firstTB = new lanvofen.TextBoxEx();
			this.initialTB = new lanvofen.TextBoxEx();
			this.lastTB = new lanvofen.TextBoxEx();
			this.certificationGB.SuspendLayout();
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
			// firstLabel
			// 
			resources.ApplyResources(this.firstLabel, "firstLabel");
			this.firstLabel.Name = "firstLabel";
			// 
			// initialLabel
			// 
			resources.ApplyResources(this.initialLabel, "initialLabel");
			this.initialLabel.Name = "initialLabel";
			// 
			// initOptLabel
			// 
			resources.ApplyResources(this.initOptLabel, "initOptLabel");
			this.initOptLabel.Name = "initOptLabel";
			// 
			// lastLabel
			// 
			resources.ApplyResources(this.lastLabel, "lastLabel");
			this.lastLabel.Name = "lastLabel";
			// 
			// certificationGB
			// 
			this.certificationGB.Controls.Add(this.certificationRB1);
			this.certificationGB.Controls.Add(this.certificationRB2);
			this.certificationGB.Controls.Add(this.certificationRB3);
			resources.ApplyResources(this.certificationGB, "certificationGB");
			this.certificationGB.Name = "certificationGB";
			this.certificationGB.TabStop = false;
			// 
			// certificationRB1
			// 
			resources.ApplyResources(this.certificationRB1, "certificationRB1");
			this.certificationRB1.Name = "certificationRB1";
			this.certificationRB1.TabStop = true;
			this.certificationRB1.UseVisualStyleBackColor = true;
			// 
			// certificationRB2
			// 
			resources.ApplyResources(this.certificationRB2, "certificationRB2");
			this.certificationRB2.Name = "certificationRB2";
			this.certificationRB2.TabStop = true;
			this.certificationRB2.UseVisualStyleBackColor = true;
			// 
			// certificationRB3
			// 
			resources.ApplyResources(this.certificationRB3, "certificationRB3");
			this.certificationRB3.Name = "certificationRB3";
			this.certificationRB3.TabStop = true;
			this.certificationRB3.UseVisualStyleBackColor = true;
			// 
			// cert_NFB_CB
			// 
			resources.ApplyResources(this.cert_NFB_CB, "cert_NFB_CB");
			this.cert_NFB_CB.Name = "cert_NFB_CB";
			this.cert_NFB_CB.UseVisualStyleBackColor = true;
			// 
			// addressBtn
			// 
			resources.ApplyResources(this.addressBtn, "addressBtn");
			this.addressBtn.Name = "addressBtn";
			this.addressBtn.UseVisualStyleBackColor = true;
			this.addressBtn.Click += new System.EventHandler(this.addressBtn_Click);
			// 
			// contactBtn
			// 
			resources.ApplyResources(this.contactBtn, "contactBtn");
			this.contactBtn.Name = "contactBtn";
			this.contactBtn.UseVisualStyleBackColor = true;
			this.contactBtn.Click += new System.EventHandler(this.contactBtn_Click);
			// 
			// photoBtn
			// 
			resources.ApplyResources(this.photoBtn, "photoBtn");
			this.photoBtn.Name = "photoBtn";
			this.photoBtn.UseVisualStyleBackColor = true;
			this.photoBtn.Click += new System.EventHandler(this.photoBtn_Click);
			// 
			// introOtherLabel
			// 
			resources.ApplyResources(this.introOtherLabel, "introOtherLabel");
			this.introOtherLabel.Name = "introOtherLabel";
			// 
			// introOtherTB
			// 
			resources.ApplyResources(this.introOtherTB, "introOtherTB");
			this.introOtherTB.Name = "introOtherTB";
			// 
			// firstTB
			// 
			resources.ApplyResources(this.firstTB, "firstTB");
			this.firstTB.Name = "firstTB";
			// 
			// initialTB
			// 
			resources.ApplyResources(this.initialTB, "initialTB");
			this.initialTB.Name = "initialTB";
			// 
			// lastTB
			// 
			resources.ApplyResources(this.lastTB, "lastTB");
			this.lastTB.Name = "lastTB";
			// 
			// UserNameCertDlg
			// 
			this.AcceptButton = this.okBtn;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelBtn;
			this.Controls.Add(this.introOtherLabel);
			this.Controls.Add(this.introOtherTB);
			this.Controls.Add(this.firstLabel);
			this.Controls.Add(this.firstTB);
			this.Controls.Add(this.initialLabel);
			this.Controls.Add(this.initialTB);
			this.Controls.Add(this.initOptLabel);
			this.Controls.Add(this.lastLabel);
			this.Controls.Add(this.lastTB);
			this.Controls.Add(this.certificationGB);
			this.Controls.Add(this.cert_NFB_CB);
			this.Controls.Add(this.addressBtn);
			this.Controls.Add(this.contactBtn);
			this.Controls.Add(this.photoBtn);
			this.Controls.Add(this.okBtn);
			this.Controls.Add(this.cancelBtn);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "UserNameCertDlg";
			this.ShowInTaskbar = false;
			this.certificationGB.ResumeLayout(false);
			this.certificationGB.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private string strTitle = string.Empty;
		/// <summary>
		/// If ShowInfoButtons is never set, UpdateTitle never runs and the title stays the bare
		/// resource title.
		/// </summary>
		private bool bShowInfoButtons = false;

		private void UpdateTitle()
		{
			if( ShowInfoButtons )
			{
				this.Text = strTitle + " Information";
			}
			else
			{
				this.Text = strTitle + " Name";
			}
		}

		/// <summary>
		/// The setter calls LoadData at once, so the value must not be null, and ShowInfoButtons
		/// should already hold its final value.
		/// </summary>
		public UserDoc UserClass
		{
			set
			{
				UserObj = value;
				LoadData();
			}
		}

		/// <summary>
		/// Setting this property changes only the title; the buttons are hidden only in LoadData.
		/// </summary>
		public bool ShowInfoButtons
		{
			get
			{
				return bShowInfoButtons;
			}
			set
			{
				bShowInfoButtons = value;
				UpdateTitle();
			}
		}

		private void LoadData()
		{
			UserObj.Initialized = false;
			firstTB.Text			= UserObj.GetText( UI.NameFirst );		
			initialTB.Text			= UserObj.GetText( UI.NameMiddle );
			lastTB.Text				= UserObj.GetText( UI.NameLast );

			// Stored options 0, 1 and 2 map to the three radio buttons; any other value leaves
			// none checked.
			switch( UserObj.GetInt( UI.CertOption ) )
			{
				case 0:
					certificationRB1.Checked	= true;
					break;
				case 1:
					certificationRB2.Checked	= true;
					break;
				case 2:
					certificationRB3.Checked	= true;
					break;
			}

			cert_NFB_CB.Checked		= UserObj.GetBoolean( UI.CertNFB );
			introOtherTB.Text		= UserObj.GetText( UI.CertOther );

			HideInfoButtons();

			UserObj.Initialized = true;
		}

		private void HideInfoButtons()
		{
			if( !ShowInfoButtons )
			{
				addressBtn.Hide();
				contactBtn.Hide();
				photoBtn.Hide();
				// The info buttons' row is removed by moving OK and Cancel up 50 and shrinking the
				// form by 50, so an OK button at Top 300 moves to 250.
				okBtn.Top = okBtn.Top - 50;
				cancelBtn.Top = cancelBtn.Top - 50;
				this.Height -= 50;
			}
		}

		private void okBtn_Click(object sender, System.EventArgs e)
		{
			// The untrimmed control text is compared against the stored text, but the trimmed text
			// is stored. So "Ann " against a stored "Ann" counts as a change and writes "Ann"
			// again.
			if( firstTB.Text != UserObj.GetText( UI.NameFirst ) )
			{
				// Each name field passes its matching UserTokens value; the CertOther write below
				// passes none.
				UserObj.SetText( UI.NameFirst, firstTB.Text.Trim(), UserTokens.NameFirst );
			}
			if( initialTB.Text != UserObj.GetText( UI.NameMiddle ) )
			{
				UserObj.SetText( UI.NameMiddle, initialTB.Text.Trim(), UserTokens.NameMiddle );
			}
			if( lastTB.Text != UserObj.GetText( UI.NameLast ) )
			{
				UserObj.SetText( UI.NameLast, lastTB.Text.Trim(), UserTokens.NameLast );
			}
			// Only the checked button whose index differs from the stored option writes; if no
			// button is checked, the option is left alone.
			if( certificationRB1.Checked && UserObj.GetInt( UI.CertOption ) != 0 )
			{
				UserObj.SetInt( UI.CertOption, 0 );
			}
			if( certificationRB2.Checked && UserObj.GetInt( UI.CertOption ) != 1 )
			{
				UserObj.SetInt( UI.CertOption, 1 );
			}
			if( certificationRB3.Checked && UserObj.GetInt( UI.CertOption ) != 2 )
			{
				UserObj.SetInt( UI.CertOption, 2 );
			}
			if( cert_NFB_CB.Checked != UserObj.GetBoolean( UI.CertNFB ) )
			{
				UserObj.SetBoolean( UI.CertNFB, cert_NFB_CB.Checked );
			}
			if( UserObj.GetText( UI.CertOther ) != introOtherTB.Text )
			{
				UserObj.SetText( UI.CertOther, introOtherTB.Text.Trim() );
			}
			
			// CertText is rebuilt after all field writes so CertificationText sees the new values;
			// it is skipped when Modified is false.
			if( UserObj.Modified )
				UserObj.SetText( UI.CertText, UserObj.CertificationText() );

			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void cancelBtn_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		/// <summary>
		/// Each info button passes this form to the matching UserDoc method and does nothing else.
		/// </summary>
		private void addressBtn_Click(object sender, System.EventArgs e)
		{
			UserObj.ShowAddressDlg( this );
		}

		private void contactBtn_Click(object sender, System.EventArgs e)
		{
			UserObj.ShowContactDlg( this );
		}

		private void photoBtn_Click(object sender, System.EventArgs e)
		{
			UserObj.ShowPhotoDlg( this );
		}
	}
}

/*
 * Shows a preview of the family contact form for the current student in an embedded browser, and
 * lets the instructor edit the name, address and contact details that fill it. The owner sets
 * mainForm, UserClass and StdClass. Once both data objects are set, LoadData puts the student
 * title in the caption and registers the screen with the main form, which Activated repeats. Load
 * navigates to a local HTML page, and DocumentCompleted injects StdDoc.ContactBookHtml into its
 * mainDiv. The editor dialogs, F5 (through a short timer) and UpdateData render into the same page
 * again. Back and Next hand navigation to the main form and close this screen.
 */
using System;
using System.Windows.Forms;

namespace om
{
    /// <summary>
    /// Screen that previews the family contact form. The instructor's name, address and contact
    /// numbers reach the page through tokens, so each editor that returns OK re-renders it.
    /// </summary>
    public class StdContact : System.Windows.Forms.Form
	{
		private lanvofen.AppStatic AppObj = new lanvofen.AppStatic();
		private lanvofen.WebStyle WebObj = new lanvofen.WebStyle();
		private string strDivName = "mainDiv";
		private string strTitle = string.Empty;
		private MainFormOM mainFrm;
		private UserDoc UserObj;
		private StdDoc StdObj;
		/// <summary>
		/// Runs the delayed render after F5. Its Tick handler is attached only in
		/// DocumentCompleted.
		/// </summary>
		private Timer reloadTimer = new Timer();
		
		public StdContact()
		{
			AppObj.ThemeBase( this );
			InitializeComponent();
			AppObj.ThemeUpdate( this );

			// The designer caption is kept for the status bar and the accessible name before the
			// caption is blanked. LoadData later sets the caption to the student title.
			strTitle = Text;
			Text = " ";

			userNameBtn.AccessibleName = AppObj.LabelFilter(userNameBtn);
			addressBtn.AccessibleName = AppObj.LabelFilter(addressBtn);
			contactBtn.AccessibleName = AppObj.LabelFilter(contactBtn);
			printBtn.AccessibleName = AppObj.LabelFilter(printBtn);
			backBtn.AccessibleName = AppObj.LabelFilter(backBtn);
			nextBtn.AccessibleName = AppObj.LabelFilter(nextBtn);
			contactReviewWB.AccessibleName = strTitle;
		}

		private void StdContact_Load(object sender, System.EventArgs e)
		{
			// The preview HTML is put into mainDiv only after DocumentCompleted fires.
			WebObj.WebCtrl = contactReviewWB;
			contactReviewWB.IsWebBrowserContextMenuEnabled = false;
			contactReviewWB.AllowWebBrowserDrop = AppObj.IsDemo;
			contactReviewWB.Navigate("file:///" + AppObj.AppPath + AppObj.Code + "_form.htm");
		}

		private void StdContact_Activated(object sender, System.EventArgs e)
		{
			SetMainUI();
		}

		private void SetMainUI()
		{
			if(mainFrm != null)
			{
				mainFrm.SetWindowIndex(ScrID.ContactForm);
				mainFrm.SetWindowStatusText(strTitle);
			}
		}
		
		public void UpdateData()
		{
			if(StdObj != null)
			{
				LoadData();
			}

			// When WebObj is not yet Ready, rendering is left to DocumentCompleted, which always
			// renders.
			if(WebObj.Ready)
			{
				ContactReviewUpdate();
			}
		}

		private void LoadData()
		{
			Text = StdObj.StudentTitle();
			if(AppObj.IsDemo)
			{
				printBtn.Enabled = false;
			}

			SetMainUI();
		}
		
		private void StdContact_SizeChanged(object sender, System.EventArgs e)
		{
			AppObj.PositionButtonRowRight(nextBtn);
			AppObj.PositionButtonRowNext(backBtn,nextBtn);
			AppObj.PositionButtonRowNext(printBtn,backBtn);
			
			AppObj.PositionButtonColumnTop(userNameBtn);
			AppObj.PositionButtonColumnNext(addressBtn,userNameBtn);
			AppObj.PositionButtonColumnNext(contactBtn,addressBtn);

			AppObj.SizeWB(contactReviewWB, printBtn, userNameBtn);
		}

		private void contactReviewWB_DocumentCompleted(object sender, System.Windows.Forms.WebBrowserDocumentCompletedEventArgs e)
		{	
			// Keeps later navigation, such as a clicked link, from replacing the page that holds
			// mainDiv.
			contactReviewWB.AllowNavigation = false;
			WebObj.DocumentComplete_Event();
			
			ContactReviewUpdate();

			// Removing before adding keeps a single Tick handler if DocumentCompleted fires more
			// than once. The 5 ms interval takes effect on the next Start.
			reloadTimer.Tick -= new EventHandler(ReloadTimerHandler);
			reloadTimer.Tick += new EventHandler(ReloadTimerHandler);
			reloadTimer.Interval = 5;
		}

		public void ContactReviewUpdate()
		{
			// Replaces the whole mainDiv content on each call, so rendering can be repeated at any
			// time. StdObj must be set.
			WebObj.SetElementHtml(strDivName, StdObj.ContactBookHtml());
		}

		private void contactReviewWB_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			if(e.KeyCode == Keys.F5)
			{
				// F5 only starts the timer. The render runs from its first Tick, after this key
				// event has returned.
				reloadTimer.Start();
			}
		}

		private void ReloadTimerHandler(object obj, EventArgs e)
		{
			// Stopping first makes each F5 give exactly one render.
			reloadTimer.Stop();
			ContactReviewUpdate();		
		}

		private void nameBtn_Click(object sender, System.EventArgs e)
		{
			if(UserObj.ShowNameCertDlg(this, false) == DialogResult.OK)
			{
				ContactReviewUpdate();
			}
		}

		private void addressBtn_Click(object sender, System.EventArgs e)
		{
			if(UserObj.ShowAddressDlg(this) == DialogResult.OK)
			{
				ContactReviewUpdate();
			}
		}

		private void contactBtn_Click(object sender, System.EventArgs e)
		{
			if(UserObj.ShowContactDlg(this) == DialogResult.OK)
			{
				ContactReviewUpdate();
			}
		}

		private void nextBtn_Click(object sender, System.EventArgs e)
		{
			// The main form opens the next screen before this one closes.
			mainFrm.ShowWindow(ScrID.Next);
			Close();
		}

		private void backBtn_Click(object sender, System.EventArgs e)
		{
			mainFrm.ShowWindow(ScrID.Previous);
			Close();
		}
		
		private void printBtn_Click(object sender, System.EventArgs e)
		{
			WebObj.PrintDlg();
		}

		/// <summary>
		/// Lower case, as MainFormOM.ContactCreate sets it.
		/// </summary>
		public MainFormOM mainForm
		{
			set
			{
				mainFrm = value;
			}
		}

		public UserDoc UserClass
		{
			set
			{
				UserObj = value;
			}
		}

		public StdDoc StdClass
		{
			set
			{
				StdObj = value;
				// LoadData runs here only when UserClass was set first. In the other order, the
				// title waits for UpdateData.
				if(UserObj != null)
				{
					LoadData();
				}
			}
		}
		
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
		
		#region Windows Form Designer generated code
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button nextBtn;
		private System.Windows.Forms.Button backBtn;
		private System.Windows.Forms.Button printBtn;
		private System.Windows.Forms.Button userNameBtn;
		private System.Windows.Forms.Button addressBtn;
		private System.Windows.Forms.Button contactBtn;
		private System.Windows.Forms.WebBrowser contactReviewWB;

		/// <summary>
		/// Buttons get their sizes here and their places in SizeChanged.
		/// </summary>
		private void InitializeComponent()
		{
			this.userNameBtn = new System.Windows.Forms.Button();
			this.addressBtn = new System.Windows.Forms.Button();
			this.contactBtn = new System.Windows.Forms.Button();
			this.nextBtn = new System.Windows.Forms.Button();
			this.backBtn = new System.Windows.Forms.Button();
			this.printBtn = new System.Windows.Forms.Button();
			this.contactReviewWB = new System.Windows.Forms.WebBrowser();
			this.SuspendLayout();
			// 
			// userNameBtn
			// 
			this.userNameBtn.Name = "userNameBtn";
			this.userNameBtn.Size = new System.Drawing.Size(260, 30);
			this.userNameBtn.TabIndex = 1;
			this.userNameBtn.Text = "Name and Certification...";
			this.userNameBtn.UseVisualStyleBackColor = true;
			this.userNameBtn.Click += new System.EventHandler(this.nameBtn_Click);
			// 
			// addressBtn
			// 
			this.addressBtn.Name = "addressBtn";
			this.addressBtn.Size = new System.Drawing.Size(260, 30);
			this.addressBtn.TabIndex = 2;
			this.addressBtn.Text = "Address...";
			this.addressBtn.UseVisualStyleBackColor = true;
			this.addressBtn.Click += new System.EventHandler(this.addressBtn_Click);
			// 
			// contactBtn
			// 
			this.contactBtn.Name = "contactBtn";
			this.contactBtn.Size = new System.Drawing.Size(260, 30);
			this.contactBtn.TabIndex = 3;
			this.contactBtn.Text = "Contact Information...";
			this.contactBtn.UseVisualStyleBackColor = true;
			this.contactBtn.Click += new System.EventHandler(this.contactBtn_Click);
			// 
			// printBtn
			// 
			this.printBtn.Name = "printBtn";
			this.printBtn.Size = new System.Drawing.Size(160, 30);
			this.printBtn.TabIndex = 4;
			this.printBtn.Text = "Print...";
			this.printBtn.UseVisualStyleBackColor = true;
			this.printBtn.Click += new System.EventHandler(this.printBtn_Click);
			// 
			// backBtn
			// 
			this.backBtn.Name = "backBtn";
			this.backBtn.Size = new System.Drawing.Size(160, 30);
			this.backBtn.TabIndex = 5;
			this.backBtn.Text = "< Back";
			this.backBtn.UseVisualStyleBackColor = true;
			this.backBtn.Click += new System.EventHandler(this.backBtn_Click);
			// 
			// nextBtn
			// 
			this.nextBtn.Name = "nextBtn";
			this.nextBtn.Size = new System.Drawing.Size(160, 30);
			this.nextBtn.TabIndex = 6;
			this.nextBtn.Text = "Next >";
			this.nextBtn.UseVisualStyleBackColor = true;
			this.nextBtn.Click += new System.EventHandler(this.nextBtn_Click);
			// 
			// contactReviewWB
			// 
			this.contactReviewWB.Location = new System.Drawing.Point(20, 20);
			this.contactReviewWB.MinimumSize = new System.Drawing.Size(20, 20);
			this.contactReviewWB.Name = "contactReviewWB";
			this.contactReviewWB.Size = new System.Drawing.Size(700, 560);
			this.contactReviewWB.TabIndex = 0;
			this.contactReviewWB.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.contactReviewWB_PreviewKeyDown);
			this.contactReviewWB.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.contactReviewWB_DocumentCompleted);
			// 
			// StdContact
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(1000, 700);
			this.ControlBox = false;
			this.Controls.Add(this.contactReviewWB);
			this.Controls.Add(this.printBtn);
			this.Controls.Add(this.backBtn);
			this.Controls.Add(this.nextBtn);
			this.Controls.Add(this.userNameBtn);
			this.Controls.Add(this.addressBtn);
			this.Controls.Add(this.contactBtn);
			this.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "StdContact";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "Contact Form";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.StdContact_Load);
			this.SizeChanged += new System.EventHandler(this.StdContact_SizeChanged);
			this.Activated += new System.EventHandler(this.StdContact_Activated);
			this.ResumeLayout(false);
		}
		#endregion
	}
}

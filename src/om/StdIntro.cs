/*
 * Shows a maximized screen with an HTML preview of a student's introduction in a WebBrowser,
 * beside a column of buttons that open editing dialogs. Each dialog that returns OK leads to
 * IntroReviewUpdate, which rewrites one element of the loaded page with StdObj.IntroBookHtml().
 * The form works on the MainFormOM, BaseDoc, UserDoc and StdDoc objects passed in through its
 * write-only properties. Set UserClass before StdClass, because the StdClass setter only loads the
 * title when UserObj is already present. The page file is opened on Load, and its contents are
 * filled in once DocumentCompleted fires.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.Xml.XPath;
using lanvofen;

namespace om
{
    public class StdIntro : System.Windows.Forms.Form
	{
		private lanvofen.AppStatic AppObj = new lanvofen.AppStatic();
		private lanvofen.WebStyle WebObj = new lanvofen.WebStyle();
		/// <summary>
		/// Id of the element in the loaded page whose inner HTML IntroReviewUpdate replaces.
		/// </summary>
		private string strDivName = "mainDiv";
		/// <summary>
		/// Keeps the caption set by the designer; the constructor blanks Text, and SetUI shows this
		/// saved caption in the main window's status text instead.
		/// </summary>
		private string strTitle = string.Empty;
		private MainFormOM mainFrm;
		private BaseDoc BaseObj;
		private UserDoc UserObj;
		private StdDoc StdObj;
		/// <summary>
		/// One-shot timer used after F5 to re-apply the preview HTML once the browser has handled
		/// the key.
		/// </summary>
		private Timer reloadTimer = new Timer();
		
		public StdIntro()
		{
			// ThemeBase runs before the designer builds the controls, and ThemeUpdate runs after
			// they exist.
			AppObj.ThemeBase( this );
			InitializeComponent();
			AppObj.ThemeUpdate( this );

			strTitle = Text;
			Text = " ";

			// setup accessiblity labels on all buttons
			userNameBtn.AccessibleName = AppObj.LabelFilter(userNameBtn);
			addressBtn.AccessibleName = AppObj.LabelFilter(addressBtn);
			contactBtn.AccessibleName = AppObj.LabelFilter(contactBtn);
            introBtn.AccessibleName = AppObj.LabelFilter(introBtn);
			photoBtn.AccessibleName = AppObj.LabelFilter(photoBtn);
			lessonBtn.AccessibleName = AppObj.LabelFilter(lessonBtn);
			messageBtn.AccessibleName = AppObj.LabelFilter(messageBtn);
            printBtn.AccessibleName = AppObj.LabelFilter(printBtn);
            backBtn.AccessibleName = AppObj.LabelFilter(backBtn);
			nextBtn.AccessibleName = AppObj.LabelFilter(nextBtn);
		}

		private void StdIntro_Load(object sender, System.EventArgs e)
		{
			WebObj.WebCtrl = introReviewWB;
			introReviewWB.IsWebBrowserContextMenuEnabled = false;
			// Dropping files onto the browser is allowed only in demo mode.
			introReviewWB.AllowWebBrowserDrop = AppObj.IsDemo;
			// The page path is AppPath followed by Code and "_form.htm", so each code value opens
			// its own template file.
			introReviewWB.Navigate("file:///" + AppObj.AppPath + AppObj.Code + "_form.htm");
		}

		private void StdIntro_Activated(object sender, System.EventArgs e)
		{
			SetUI();
		}

		private void SetUI()
		{
			// Activated can fire before MainForm is assigned, so the main window is updated only
			// once the reference exists.
			if(mainFrm != null)
			{
				mainFrm.SetWindowIndex(ScrID.BookletIntroduction);
				mainFrm.SetWindowStatusText(strTitle);
			}
		}
		
		public void UpdateData()
		{
			// Reloads the title only when a StdDoc has been given; the preview is rewritten only
			// after the page has reported complete.
			if(StdObj != null)
			{
			LoadData();
			}

			if(WebObj.Ready)
			{
				IntroReviewUpdate();
			}
		}

		private void LoadData()
		{
			// The student title replaces the blank caption set in the constructor.
			Text = StdObj.StudentTitle();
			if(AppObj.IsDemo)
			{
				printBtn.Enabled = false;
			}

			SetUI();
		}
		
		private void StdIntro_SizeChanged(object sender, System.EventArgs e)
		{
			// Each PositionButton...Next call places a button relative to one already placed, so
			// the anchor buttons must come first. Changing this order would position buttons
			// against stale locations.
			AppObj.PositionButtonRowRight(nextBtn);
			AppObj.PositionButtonRowNext(backBtn,nextBtn);
			AppObj.PositionButtonRowNext(printBtn,backBtn);
			
			AppObj.PositionButtonColumnTop(userNameBtn);
			AppObj.PositionButtonColumnNext(addressBtn,userNameBtn);
			AppObj.PositionButtonColumnNext(contactBtn,addressBtn);
			AppObj.PositionButtonColumnNext(introBtn,contactBtn);
			AppObj.PositionButtonColumnNext(photoBtn,introBtn);
			AppObj.PositionButtonColumnNext(lessonBtn,photoBtn);
			AppObj.PositionButtonColumnNext(messageBtn,lessonBtn);

            // The browser is sized last, from the final positions of printBtn and userNameBtn.
            AppObj.SizeWB(introReviewWB, printBtn, userNameBtn);
		}

		private void introReviewWB_DocumentCompleted(object sender, System.Windows.Forms.WebBrowserDocumentCompletedEventArgs e)
		{	
			// Blocks further navigation, so the preview stays on the loaded template page.
			introReviewWB.AllowNavigation = false;
			WebObj.DocumentComplete_Event();
			
			IntroReviewUpdate();

			// Removing the handler before adding it keeps exactly one subscription, even if
			// DocumentCompleted fires more than once.
			reloadTimer.Tick -= new EventHandler(ReloadTimerHandler);
			reloadTimer.Tick += new EventHandler(ReloadTimerHandler);
            reloadTimer.Interval = 5;
		}

		public void IntroReviewUpdate()
		{
			// Needs StdObj to be set; the whole div is replaced with fresh HTML on every call.
			WebObj.SetElementHtml(strDivName, StdObj.IntroBookHtml());
		}

		private void introReviewWB_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			if(e.KeyCode == Keys.F5)
			{
				reloadTimer.Start();
			}
		}

		private void ReloadTimerHandler(object obj, EventArgs e)
		{
			// Stopping first makes each F5 press cause a single rewrite.
			reloadTimer.Stop();
			IntroReviewUpdate();		
		}

		private void nameBtn_Click(object sender, System.EventArgs e)
		{
			if(UserObj.ShowNameCertDlg(this, false) == DialogResult.OK)
			{
				IntroReviewUpdate();
			}
		}

		private void addressBtn_Click(object sender, System.EventArgs e)
		{
			if(UserObj.ShowAddressDlg(this) == DialogResult.OK)
			{
				IntroReviewUpdate();
			}
		}

		private void contactBtn_Click(object sender, System.EventArgs e)
		{
			if(UserObj.ShowContactDlg(this) == DialogResult.OK)
			{
				IntroReviewUpdate();
			}
		}

		private void introBtn_Click(object sender, System.EventArgs e)
		{
			// The greeting dialog is pre-filled with the stored greeting paragraphs. On OK, its
			// text is saved back as paragraph XML, with blank lines filtered by the dialog.
			StdEditTemplateDlg dlg = new StdEditTemplateDlg();
			dlg.Owner = this;
			dlg.Icon = this.Icon;

			dlg.EditTitle = BaseObj.IntroHeadingText(BIIntroHeading.Section);
			
			dlg.EditTexTemplate = StdObj.GetParagraphsAsString(SI.IntroGreetingText);
			dlg.EditDescription = "Edit " + BaseObj.IntroHeadingText(BIIntroHeading.Greeting);
			dlg.FilterBlanks = true;
			if(dlg.ShowDialog() == DialogResult.OK)
			{
				StdObj.SetParagraphsAsXml(SI.IntroGreetingText, dlg.EditTexTemplate);
				IntroReviewUpdate();
			}
			dlg.Dispose();
		}

		private void pictureBtn_Click(object sender, System.EventArgs e)
		{
			StdIntroPhotoDlg dlg = new StdIntroPhotoDlg();
			dlg.Owner = this;
			dlg.Icon = this.Icon;
			dlg.StdClass = StdObj;
			dlg.UserClass = UserObj;
			
			if(dlg.ShowDialog() == DialogResult.OK)
			{
				IntroReviewUpdate();
			}
			dlg.Dispose();
		}
		
		/// <summary>
		/// Shows a plain text editor titled with the section heading. strText is overwritten only
		/// when the user presses OK, and the dialog's result is returned so callers can decide
		/// whether to save.
		/// </summary>
		private DialogResult EditTextDlg(BIIntroHeading biihLabel, ref string strText)
		{
			
			StdEditTextDlg dlg = new StdEditTextDlg();
			dlg.Owner = this;
			dlg.Icon = this.Icon;

			dlg.TitleText = BaseObj.IntroHeadingText(BIIntroHeading.Section);
			dlg.LabelText = BaseObj.IntroHeadingText(biihLabel);
			dlg.EditText = strText;

			if(dlg.ShowDialog() == DialogResult.OK)
			{
				strText = dlg.EditText;
			}
			dlg.Dispose();

			return dlg.DialogResult;
		}
		
		private void lessonBtn_Click(object sender, System.EventArgs e)
		{
			string strText = StdObj.GetParagraphsAsString(SI.IntroLessonText);
			if(EditTextDlg(BIIntroHeading.Lessons, ref strText) == DialogResult.OK)
			{
				StdObj.SetParagraphsAsXml(SI.IntroLessonText, strText);
				IntroReviewUpdate();
			}			
		}

		private void parentsMsgBtn_Click(object sender, System.EventArgs e)
		{
			string strText = StdObj.GetParagraphsAsString(SI.IntroMessageText);
			if(EditTextDlg(BIIntroHeading.Message, ref strText) == DialogResult.OK)
			{
				StdObj.SetParagraphsAsXml(SI.IntroMessageText, strText);
				IntroReviewUpdate();
			}			
		}

		private void nextBtn_Click(object sender, System.EventArgs e)
		{
			// Requires MainForm to have been set; the main window moves to the next screen before
			// this form closes.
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

		///<summary>
		///Set the MainFormOM refecence we will call
		///</summary>
		public MainFormOM MainForm
		{
			set
			{
				mainFrm = value;
			}
		}

		public BaseDoc BaseClass
		{
			set
			{
				BaseObj = value;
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
			// Setting StdClass loads the title at once, but only if UserClass was assigned
			// earlier.
			set
			{
				StdObj = value;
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
		private System.Windows.Forms.Button userNameBtn;
		private System.Windows.Forms.Button addressBtn;
		private System.Windows.Forms.Button contactBtn;
        private System.Windows.Forms.Button introBtn;
		private System.Windows.Forms.Button photoBtn;
		private System.Windows.Forms.Button lessonBtn;
		private System.Windows.Forms.Button messageBtn;
		private System.Windows.Forms.Button printBtn;
		private System.Windows.Forms.WebBrowser introReviewWB;

		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StdIntro));
            this.userNameBtn = new System.Windows.Forms.Button();
            this.addressBtn = new System.Windows.Forms.Button();
            this.contactBtn = new System.Windows.Forms.Button();
            this.nextBtn = new System.Windows.Forms.Button();
            this.backBtn = new System.Windows.Forms.Button();
            this.introBtn = new System.Windows.Forms.Button();
            this.photoBtn = new System.Windows.Forms.Button();
            this.lessonBtn = new System.Windows.Forms.Button();
            this.messageBtn = new System.Windows.Forms.Button();
            this.printBtn = new System.Windows.Forms.Button();
            this.introReviewWB = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // userNameBtn
            // 
            resources.ApplyResources(this.userNameBtn, "userNameBtn");
            this.userNameBtn.Name = "userNameBtn";
            this.userNameBtn.UseVisualStyleBackColor = true;
            this.userNameBtn.Click += new System.EventHandler(this.nameBtn_Click);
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
            // nextBtn
            // 
            resources.ApplyResources(this.nextBtn, "nextBtn");
            this.nextBtn.Name = "nextBtn";
            this.nextBtn.UseVisualStyleBackColor = true;
            this.nextBtn.Click += new System.EventHandler(this.nextBtn_Click);
            // 
            // backBtn
            // 
            resources.ApplyResources(this.backBtn, "backBtn");
            this.backBtn.Name = "backBtn";
            this.backBtn.UseVisualStyleBackColor = true;
            this.backBtn.Click += new System.EventHandler(this.backBtn_Click);
            // 
            // introBtn
            // 
            resources.ApplyResources(this.introBtn, "introBtn");
            this.introBtn.Name = "introBtn";
            this.introBtn.UseVisualStyleBackColor = true;
            this.introBtn.Click += new System.EventHandler(this.introBtn_Click);
            // 
            // photoBtn
            // 
            resources.ApplyResources(this.photoBtn, "photoBtn");
            this.photoBtn.Name = "photoBtn";
            this.photoBtn.UseVisualStyleBackColor = true;
            this.photoBtn.Click += new System.EventHandler(this.pictureBtn_Click);
            // 
            // lessonBtn
            // 
            resources.ApplyResources(this.lessonBtn, "lessonBtn");
            this.lessonBtn.Name = "lessonBtn";
            this.lessonBtn.UseVisualStyleBackColor = true;
            this.lessonBtn.Click += new System.EventHandler(this.lessonBtn_Click);
            // 
            // messageBtn
            // 
            resources.ApplyResources(this.messageBtn, "messageBtn");
            this.messageBtn.Name = "messageBtn";
            this.messageBtn.UseVisualStyleBackColor = true;
            this.messageBtn.Click += new System.EventHandler(this.parentsMsgBtn_Click);
            // 
            // printBtn
            // 
            resources.ApplyResources(this.printBtn, "printBtn");
            this.printBtn.Name = "printBtn";
            this.printBtn.UseVisualStyleBackColor = true;
            this.printBtn.Click += new System.EventHandler(this.printBtn_Click);
            // 
            // introReviewWB
            // 
            resources.ApplyResources(this.introReviewWB, "introReviewWB");
            this.introReviewWB.MinimumSize = new System.Drawing.Size(20, 20);
            this.introReviewWB.Name = "introReviewWB";
            this.introReviewWB.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.introReviewWB_PreviewKeyDown);
            this.introReviewWB.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.introReviewWB_DocumentCompleted);
            // 
            // StdIntro
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.introReviewWB);
            this.Controls.Add(this.printBtn);
            this.Controls.Add(this.messageBtn);
            this.Controls.Add(this.lessonBtn);
            this.Controls.Add(this.photoBtn);
            this.Controls.Add(this.introBtn);
            this.Controls.Add(this.backBtn);
            this.Controls.Add(this.nextBtn);
            this.Controls.Add(this.userNameBtn);
            this.Controls.Add(this.contactBtn);
            this.Controls.Add(this.addressBtn);
            this.Name = "StdIntro";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.StdIntro_Load);
            this.SizeChanged += new System.EventHandler(this.StdIntro_SizeChanged);
            this.Activated += new System.EventHandler(this.StdIntro_Activated);
            this.ResumeLayout(false);

		}
		#endregion
	}
}

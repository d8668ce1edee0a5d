/*
 * Maximized booklet screen that shows an about page in an embedded browser and lets the user edit
 * its four sections. The page template is loaded from a file named by AppObj.Code. Once that page
 * completes, after each edit, and on F5, StdObj.AboutBookHtml is written into mainDiv. Each
 * section button reads paragraphs from StdObj, edits them in StdEditTextDlg with headings from
 * BaseObj, and stores them back as XML. MainForm receives the screen index and status text and
 * performs next and back navigation. StdClass calls LoadData at once, so StdObj must be valid when
 * it is set, and BaseClass is needed before any edit.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace om
{
    public class StdAbout : System.Windows.Forms.Form
    {
        BaseDoc BaseObj;
        StdDoc StdObj;
        lanvofen.AppStatic AppObj = new lanvofen.AppStatic();
        lanvofen.WebStyle WebObj = new lanvofen.WebStyle();

        MainFormOM mainFrm;

        string strDivName = "mainDiv";
        string strTitle = string.Empty;
        Timer reloadTimer = new Timer();

        System.ComponentModel.IContainer components;
        System.Windows.Forms.Button nextBtn;
        System.Windows.Forms.Button backBtn;
        System.Windows.Forms.Button printBtn;
        System.Windows.Forms.Button whyBookletBtn;
        System.Windows.Forms.Button whatIsIncludedBtn;
        System.Windows.Forms.Button whatIsOmBtn;
        System.Windows.Forms.Button instructionalAreasBtn;
        System.Windows.Forms.WebBrowser aboutReviewWB;

        public StdAbout()
        {
            AppObj.ThemeBase(this);

            InitializeComponent();

            AppObj.ThemeUpdate(this);

            // The designer caption is kept for the main form's status text; the window caption is
            // blanked until LoadData sets the student title.
            strTitle = Text;
            Text = " ";

            whyBookletBtn.AccessibleName = AppObj.LabelFilter(whyBookletBtn);
            whatIsIncludedBtn.AccessibleName = AppObj.LabelFilter(whatIsIncludedBtn);
            whatIsOmBtn.AccessibleName = AppObj.LabelFilter(whatIsOmBtn);
            instructionalAreasBtn.AccessibleName = AppObj.LabelFilter(instructionalAreasBtn);
        }
        
        private void StdAbout_Load(object sender, System.EventArgs e)
        {
            WebObj.WebCtrl = aboutReviewWB;
            aboutReviewWB.IsWebBrowserContextMenuEnabled = false;
            // Dropping onto the browser is allowed only in demo mode.
            aboutReviewWB.AllowWebBrowserDrop = AppObj.IsDemo;
            aboutReviewWB.Navigate("file:///" + AppObj.AppPath + AppObj.Code + "_form.htm");
        }

        private void SetMainUI()
        {
            // Activation can happen before MainForm is set, so the null check keeps it harmless.
            if(mainFrm != null)
            {
                mainFrm.SetWindowIndex(ScrID.AboutThisBooklet);
                mainFrm.SetWindowStatusText(strTitle);
            }
        }

        private void StdAbout_Activated(object sender, System.EventArgs e)
        {
            SetMainUI();
        }

        public void UpdateData()
        {
            if(StdObj != null)
                LoadData();

            // The HTML is written only when WebObj reports ready; otherwise DocumentCompleted
            // writes it once the page has loaded.
            if(WebObj.Ready)
                AboutReviewUpdate();
        }

        private void LoadData()
        {
            Text =  StdObj.StudentTitle();
            // Print is disabled in demo mode, and nothing on this form enables it again.
            if(AppObj.IsDemo)
                printBtn.Enabled = false;

            SetMainUI();
        }

        private void AboutReviewUpdate()
        {
            WebObj.SetElementHtml(strDivName, StdObj.AboutBookHtml());
        }
        
        private void StdAbout_SizeChanged(object sender, System.EventArgs e)
        {
            SizeControls();
        }

        private void SizeControls()
        {
            // The bottom row is laid out right to left: next, back, print. The section buttons
            // stack downward from whyBookletBtn, and the browser is fitted using printBtn and
            // whyBookletBtn.
            AppObj.PositionButtonRowRight(nextBtn);
            AppObj.PositionButtonRowNext(backBtn, nextBtn);
            AppObj.PositionButtonRowNext(printBtn, backBtn);

            AppObj.PositionButtonColumnTop(whyBookletBtn);
            AppObj.PositionButtonColumnNext(whatIsIncludedBtn, whyBookletBtn);
            AppObj.PositionButtonColumnNext(whatIsOmBtn, whatIsIncludedBtn);
            AppObj.PositionButtonColumnNext(instructionalAreasBtn, whatIsOmBtn);

            AppObj.SizeWB(aboutReviewWB, printBtn, whyBookletBtn);
        }

        private void nextBtn_Click(object sender, System.EventArgs e)
        {
            // Navigation goes through MainForm, which must be set; the form then closes itself.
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

        private void aboutReviewWB_DocumentCompleted(object sender, System.Windows.Forms.WebBrowserDocumentCompletedEventArgs e)
            {
                // Navigation is turned off after the template loads, so the page stays in place
                // while its div is rewritten.
                aboutReviewWB.AllowNavigation = false;
                WebObj.DocumentComplete_Event();
                AboutReviewUpdate();

                // work around for a redraw problem: F5 starts
                // a short timer that rewrites the page content
                reloadTimer.Tick -= new EventHandler(ReloadTimerHandler);
                // Removing the handler before adding it keeps a single Tick subscription even when
                // the document completes more than once.
                reloadTimer.Tick += new EventHandler(ReloadTimerHandler);
                reloadTimer.Interval = 5;			
		    }

        private void aboutReviewWB_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
		{
			if(e.KeyCode == Keys.F5)
            {
                reloadTimer.Start();
            }
		}

        private void ReloadTimerHandler(Object obj, EventArgs e)
        {
            // Stopping first makes the timer fire once per F5 press.
            reloadTimer.Stop();
            AboutReviewUpdate();
        }

        private DialogResult AboutEditText(BIAboutHeading biahLabel, ref string strText)
        {
            StdEditTextDlg eDlg = new StdEditTextDlg();
            eDlg.Owner = this;
            eDlg.Icon = Icon;
            // The dialog title always comes from the Section heading; only the label changes per
            // button.
            eDlg.TitleText = BaseObj.AboutHeadingText(BIAboutHeading.Section);
            eDlg.LabelText = BaseObj.AboutHeadingText(biahLabel);
            eDlg.EditText = strText;

            // strText is replaced only on OK. The dialog result is still read after Dispose and
            // returned.
            if(eDlg.ShowDialog() == DialogResult.OK)
                strText = eDlg.EditText;
            eDlg.Dispose();

            return eDlg.DialogResult;
        }

        private void whyBookletBtn_Click(object sender, System.EventArgs e)
        {
            string strText =  StdObj.GetParagraphsAsString(SI.AboutWhyBooklet);
            // On OK the edited text is stored as XML paragraphs for the same section and the page
            // is redrawn. The other three buttons follow the same pattern, each with its own
            // section and heading.
            if(AboutEditText(BIAboutHeading.WHyABooklet, ref strText) == DialogResult.OK)
            {
                StdObj.SetParagraphsAsXml(SI.AboutWhyBooklet, strText);
                AboutReviewUpdate();
            }
        }

        private void whatIsIncludedBtn_Click(object sender, System.EventArgs e)
        {
            string strText =  StdObj.GetParagraphsAsString(SI.AboutBookletIncludes);
            if(AboutEditText(BIAboutHeading.WhatsIncluded, ref strText) == DialogResult.OK)
            {
                StdObj.SetParagraphsAsXml(SI.AboutBookletIncludes, strText);
                AboutReviewUpdate();
            }
        }

        private void whatIsOmBtn_Click(object sender, System.EventArgs e)
        {
            string strText =  StdObj.GetParagraphsAsString(SI.AboutWhatIsOM);
            if(AboutEditText(BIAboutHeading.WhatIsOandM, ref strText) == DialogResult.OK)
            {
                StdObj.SetParagraphsAsXml(SI.AboutWhatIsOM, strText);
                AboutReviewUpdate();
            }
        }

        private void instructionalAreasBtn_Click(object sender, System.EventArgs e)
        {
            string strText =  StdObj.GetParagraphsAsString(SI.AboutINstructionalAreas);
            if(AboutEditText(BIAboutHeading.Instruction, ref strText) == DialogResult.OK)
            {
                StdObj.SetParagraphsAsXml(SI.AboutINstructionalAreas, strText);
                AboutReviewUpdate();
            }
        }

        public BaseDoc BaseClass
        {
            set
            {
                BaseObj = value;
            }
        }

        public StdDoc StdClass
        {
            set
            {
                StdObj = value;
                // Loads immediately, which updates the caption, the print button and the main
                // form; the browser content is left to DocumentCompleted or UpdateData.
                LoadData();
            }
        }

        public MainFormOM MainForm
        {
            set
            {
                mainFrm = value;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if(disposing)
                if(components != null)
                    components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StdAbout));
            this.nextBtn = new System.Windows.Forms.Button();
            this.backBtn = new System.Windows.Forms.Button();
            this.printBtn = new System.Windows.Forms.Button();
            this.whyBookletBtn = new System.Windows.Forms.Button();
            this.whatIsIncludedBtn = new System.Windows.Forms.Button();
            this.whatIsOmBtn = new System.Windows.Forms.Button();
            this.instructionalAreasBtn = new System.Windows.Forms.Button();
            this.aboutReviewWB = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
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
            // printBtn
            // 
            resources.ApplyResources(this.printBtn, "printBtn");
            this.printBtn.Name = "printBtn";
            this.printBtn.UseVisualStyleBackColor = true;
            this.printBtn.Click += new System.EventHandler(this.printBtn_Click);
            // 
            // whyBookletBtn
            // 
            resources.ApplyResources(this.whyBookletBtn, "whyBookletBtn");
            this.whyBookletBtn.Name = "whyBookletBtn";
            this.whyBookletBtn.UseVisualStyleBackColor = true;
            this.whyBookletBtn.Click += new System.EventHandler(this.whyBookletBtn_Click);
            // 
            // whatIsIncludedBtn
            // 
            resources.ApplyResources(this.whatIsIncludedBtn, "whatIsIncludedBtn");
            this.whatIsIncludedBtn.Name = "whatIsIncludedBtn";
            this.whatIsIncludedBtn.UseVisualStyleBackColor = true;
            this.whatIsIncludedBtn.Click += new System.EventHandler(this.whatIsIncludedBtn_Click);
            // 
            // whatIsOmBtn
            // 
            resources.ApplyResources(this.whatIsOmBtn, "whatIsOmBtn");
            this.whatIsOmBtn.Name = "whatIsOmBtn";
            this.whatIsOmBtn.UseVisualStyleBackColor = true;
            this.whatIsOmBtn.Click += new System.EventHandler(this.whatIsOmBtn_Click);
            // 
            // instructionalAreasBtn
            // 
            resources.ApplyResources(this.instructionalAreasBtn, "instructionalAreasBtn");
            this.instructionalAreasBtn.Name = "instructionalAreasBtn";
            this.instructionalAreasBtn.UseVisualStyleBackColor = true;
            this.instructionalAreasBtn.Click += new System.EventHandler(this.instructionalAreasBtn_Click);
            // 
            // aboutReviewWB
            // 
            resources.ApplyResources(this.aboutReviewWB, "aboutReviewWB");
            this.aboutReviewWB.MinimumSize = new System.Drawing.Size(20, 20);
            this.aboutReviewWB.Name = "aboutReviewWB";
            this.aboutReviewWB.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.aboutReviewWB_PreviewKeyDown);
            this.aboutReviewWB.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.aboutReviewWB_DocumentCompleted);
            // 
            // StdAbout
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.aboutReviewWB);
            this.Controls.Add(this.instructionalAreasBtn);
            this.Controls.Add(this.whatIsOmBtn);
            this.Controls.Add(this.whatIsIncludedBtn);
            this.Controls.Add(this.whyBookletBtn);
            this.Controls.Add(this.printBtn);
            this.Controls.Add(this.backBtn);
            this.Controls.Add(this.nextBtn);
            this.Name = "StdAbout";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.StdAbout_Load);
            this.SizeChanged += new System.EventHandler(this.StdAbout_SizeChanged);
            this.Activated += new System.EventHandler(this.StdAbout_Activated);
            this.ResumeLayout(false);

        }
    }
}

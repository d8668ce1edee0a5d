/*
 * Shows a student's concept ratings as an HTML page in an embedded browser, and lets the user edit
 * each of five concept items through a modal options dialog. The owner sets BaseClass, MainForm
 * and StdClass. The StdClass setter loads right away, so setting MainForm first lets that load
 * also update the main window. When the browser finishes loading its local form page, the element
 * named by strDivName is filled with HTML built from the student document, and it is rebuilt after
 * each edit.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace om
{
    public class StdOMSkillConcepts : Form
    {
        private BaseDoc BaseObj;
        private StdDoc StdObj = null;
        private MainFormOM mainFrm = null;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button nextBtn;
        private System.Windows.Forms.Button backBtn;
        private System.Windows.Forms.WebBrowser skillConceptsReviewWB;
        private System.Windows.Forms.Button conceptObjectBtn;
        private System.Windows.Forms.Button conceptPositionBtn;
        private System.Windows.Forms.Button conceptColorBtn;
        private System.Windows.Forms.Button conceptShapesBtn;
        private System.Windows.Forms.Button conceptBodyBtn;
        private System.Windows.Forms.Button printBtn;

        private lanvofen.AppStatic AppObj = new lanvofen.AppStatic();
        private lanvofen.WebStyle WebObj = new lanvofen.WebStyle();

        /// <summary>
        /// Id of the element in the loaded page whose whole content is replaced on each review
        /// update.
        /// </summary>
        private string strDivName = "mainDiv";
        private string strTitle = string.Empty;
        /// <summary>
        /// One-shot timer that refills the page after F5; its Tick handler is attached only once
        /// the page has completed loading.
        /// </summary>
        private System.Windows.Forms.Timer reloadTimer = new System.Windows.Forms.Timer();

        public StdOMSkillConcepts()
        {
            AppObj.ThemeBase(this);
            InitializeComponent();
            AppObj.ThemeUpdate(this);
            // The designer title is kept for the main window's status text, and the caption stays
            // blank until LoadData puts the student title there.
            strTitle = this.Text;
            this.Text = " ";
            conceptBodyBtn.AccessibleName = AppObj.LabelFilter(conceptBodyBtn);
            conceptShapesBtn.AccessibleName = AppObj.LabelFilter(conceptShapesBtn);
            conceptColorBtn.AccessibleName = AppObj.LabelFilter(conceptColorBtn);
            conceptPositionBtn.AccessibleName = AppObj.LabelFilter(conceptPositionBtn);
            conceptObjectBtn.AccessibleName = AppObj.LabelFilter(conceptObjectBtn);
        }

        private void StdOMSkills_Load(object sender, EventArgs e)
        {
            WebObj.WebCtrl = skillConceptsReviewWB;
            skillConceptsReviewWB.IsWebBrowserContextMenuEnabled = false;
            // Drag-and-drop onto the browser is allowed only in demo mode.
            skillConceptsReviewWB.AllowWebBrowserDrop = AppObj.IsDemo;
            // The page path is AppPath followed by Code and "_form.htm", opened as a file URL.
            skillConceptsReviewWB.Navigate("file:///" + AppObj.AppPath + AppObj.Code + "_form.htm");
        }

        private void SetMainUI()
        {
            if (mainFrm != null)
            {
                mainFrm.SetWindowIndex(ScrID.OMSkillConcepts);
                mainFrm.SetWindowStatusText(strTitle);
            }
        }

        private void StdConcepts_Activated(object sender, EventArgs e)
        {
            SetMainUI();
        }

        /// <summary>
        /// Reloads the title if a student is set, and rewrites the HTML only when the browser
        /// reports ready; before that, DocumentCompleted does the first fill.
        /// </summary>
        public void UpdateData()
        {
            if (StdObj != null)
                LoadData();

            if (WebObj.Ready)
                SkillConceptsReviewUpdate();
        }

        private void LoadData()
        {
            this.Text = StdObj.StudentTitle();
            if (AppObj.IsDemo)
                printBtn.Enabled = false;
            SetMainUI();
        }

        private void skillConceptsReviewWB_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Blocks further navigation once the form page is loaded, so the page can't be
            // replaced.
            skillConceptsReviewWB.AllowNavigation = false;

            WebObj.DocumentComplete_Event();
            SkillConceptsReviewUpdate();
            // Removing the handler before adding it keeps exactly one Tick handler, even if
            // DocumentCompleted fires more than once.
            reloadTimer.Tick -= new EventHandler(ReloadTimerHandler);
            reloadTimer.Tick += new EventHandler(ReloadTimerHandler);
            reloadTimer.Interval = 5;
        }

        private void skillConceptsReviewWB_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // F5 reloads the page in the browser and drops the injected HTML, so the timer refills
            // it about 5 ms later.
            if (e.KeyCode == Keys.F5)
                reloadTimer.Start();
        }

        void ReloadTimerHandler(Object obj, EventArgs e)
        {
            // Stopped first so the timer fires once per F5 press.
            reloadTimer.Stop();
            SkillConceptsReviewUpdate();
        }

        private void SkillConceptsReviewUpdate()
        {
            WebObj.SetElementHtml(strDivName, StdObj.OMSkillConceptsBookHtml());
        }

        private void StdConcepts_SizeChanged(object sender, EventArgs e)
        {
            SizeControls();
        }

        private void SizeControls()
        {
            // The row starts at nextBtn, with backBtn and then printBtn each placed beside the one
            // before it. The concept buttons form a column down from conceptBodyBtn. The browser
            // is sized against printBtn and conceptBodyBtn, so it must be sized last.
            AppObj.PositionButtonRowRight(nextBtn);
            AppObj.PositionButtonRowNext(backBtn, nextBtn);
            AppObj.PositionButtonRowNext(printBtn, backBtn);

            AppObj.PositionButtonColumnTop(conceptBodyBtn);
            AppObj.PositionButtonColumnNext(conceptShapesBtn, conceptBodyBtn);
            AppObj.PositionButtonColumnNext(conceptColorBtn, conceptShapesBtn);
            AppObj.PositionButtonColumnNext(conceptPositionBtn, conceptColorBtn);
            AppObj.PositionButtonColumnNext(conceptObjectBtn, conceptPositionBtn);

            AppObj.SizeWB(skillConceptsReviewWB, printBtn, conceptBodyBtn);
        }

         /// <summary>
         /// The ref values go in as the dialog's starting state and are overwritten only on OK, so
         /// Cancel leaves the caller's option and comment unchanged.
         /// </summary>
         private DialogResult SkillOptionsDlg(string strTitle, string strLabelGB, 
		     string strRadioOne, string strRadioTwo, string strRadioThree, string strRadioFour, 
             ref int nRadioSelection, ref string strCommentText)
		 {
             StdOMSkillsOptiosDlg dlg = new StdOMSkillsOptiosDlg();
             dlg.Owner = this;
             dlg.Icon = this.Icon;
             dlg.Title = strTitle;
  			 dlg.LabelGB = strLabelGB;

			 dlg.RadioLabelOne = strRadioOne;
			 dlg.RadioLabelTwo = strRadioTwo;
			 dlg.RadioLabelThree = strRadioThree;
			 dlg.RadioLabelFour = strRadioFour;
			 
			 dlg.RadioSelection = nRadioSelection;
			 dlg.CommentText = strCommentText;
			
			 dlg.ShowDialog();
			 if (dlg.DialogResult == DialogResult.OK)
			 {
				 nRadioSelection = dlg.RadioSelection;
				 strCommentText = dlg.CommentText;
			 }
			 dlg.Dispose();

			 return dlg.DialogResult;
		 }

		 /// <summary>
		 /// The stored option index maps in order to the four labels passed below, from 0 for not
		 /// applicable to 3 for good understanding; for example, a stored 2 opens with the third
		 /// choice checked. The comment is read as a plain string and saved back as paragraph XML.
		 /// </summary>
		 private void SkillConceptDlg(BIConceptItem bicItem, SI siOption, SI siComment)
		 {
             int nOption = StdObj.GetInt(siOption);
             string strComment = StdObj.GetParagraphsAsString(siComment);

			 if (SkillOptionsDlg(BaseObj.ConceptGetItemText(bicItem), "Concept", 
		          BaseObj.ConceptGetOptionText(BIConceptOption.NotApplicableToThisStudent),
                  BaseObj.ConceptGetOptionText(BIConceptOption.NotAddressedYet),
                  BaseObj.ConceptGetOptionText(BIConceptOption.OngoingAssessmentAndInstruction),
                  BaseObj.ConceptGetOptionText(BIConceptOption.HasGoodUnderstanding),
                  ref nOption, ref strComment) == DialogResult.OK)
			 {
                 StdObj.SetInt(siOption, nOption);
                 StdObj.SetParagraphsAsXml(siComment, strComment);
                 SkillConceptsReviewUpdate();
			 }
		 }


        private void conceptBodyBtn_Click(object sender, EventArgs e)
        {
            SkillConceptDlg(BIConceptItem.Body, SI.ConceptBodyOption, SI.ConceptBodyComments);
        }

        private void conceptShapesBtn_Click(object sender, EventArgs e)
        {
            SkillConceptDlg(BIConceptItem.Shapes, SI.ConceptShapeOption, SI.ConceptShapeComments);
        }

        private void conceptColorBtn_Click(object sender, EventArgs e)
        {
            SkillConceptDlg(BIConceptItem.Colors, SI.ConceptColorOption, SI.ConceptColorComments);
        }

        private void conceptPositionBtn_Click(object sender, EventArgs e)
        {
            SkillConceptDlg(BIConceptItem.Position, SI.ConceptPositionOption, SI.ConceptPositionComments);
        }

        private void conceptObjectBtn_Click(object sender, EventArgs e)
        {
            SkillConceptDlg(BIConceptItem.Objects, SI.ConceptObjectsOption, SI.ConceptObjectsComments);
        }

        private void nextBtn_Click(object sender, EventArgs e)
        {
            mainFrm.ShowWindow(ScrID.Next);
            this.Close();
        }

        private void backBtn_Click(object sender, EventArgs e)
        {
            mainFrm.ShowWindow(ScrID.Previous);
            this.Close();
        }

        private void printBtn_Click(object sender, EventArgs e)
        {
            WebObj.PrintDlg();
        }

        public StdDoc StdClass
        {
            // Loading happens inside the setter, so the document must be the last thing the owner
            // assigns if MainForm and BaseClass are to be in place.
            set { StdObj = value; LoadData();}
        }

        public BaseDoc BaseClass
        {
            set { BaseObj = value; }
        }

        public MainFormOM MainForm
        {
            set {mainFrm = value; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StdOMSkillConcepts));
            this.nextBtn = new System.Windows.Forms.Button();
            this.backBtn = new System.Windows.Forms.Button();
            this.conceptBodyBtn = new System.Windows.Forms.Button();
            this.conceptShapesBtn = new System.Windows.Forms.Button();
            this.conceptColorBtn = new System.Windows.Forms.Button();
            this.conceptPositionBtn = new System.Windows.Forms.Button();
            this.conceptObjectBtn = new System.Windows.Forms.Button();
            this.skillConceptsReviewWB = new System.Windows.Forms.WebBrowser();
            this.printBtn = new System.Windows.Forms.Button();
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
            // conceptBodyBtn
            // 
            resources.ApplyResources(this.conceptBodyBtn, "conceptBodyBtn");
            this.conceptBodyBtn.Name = "conceptBodyBtn";
            this.conceptBodyBtn.UseVisualStyleBackColor = true;
            this.conceptBodyBtn.Click += new System.EventHandler(this.conceptBodyBtn_Click);
            // 
            // conceptShapesBtn
            // 
            resources.ApplyResources(this.conceptShapesBtn, "conceptShapesBtn");
            this.conceptShapesBtn.Name = "conceptShapesBtn";
            this.conceptShapesBtn.UseVisualStyleBackColor = true;
            this.conceptShapesBtn.Click += new System.EventHandler(this.conceptShapesBtn_Click);
            // 
            // conceptColorBtn
            // 
            resources.ApplyResources(this.conceptColorBtn, "conceptColorBtn");
            this.conceptColorBtn.Name = "conceptColorBtn";
            this.conceptColorBtn.UseVisualStyleBackColor = true;
            this.conceptColorBtn.Click += new System.EventHandler(this.conceptColorBtn_Click);
            // 
            // conceptPositionBtn
            // 
            resources.ApplyResources(this.conceptPositionBtn, "conceptPositionBtn");
            this.conceptPositionBtn.Name = "conceptPositionBtn";
            this.conceptPositionBtn.UseVisualStyleBackColor = true;
            this.conceptPositionBtn.Click += new System.EventHandler(this.conceptPositionBtn_Click);
            // 
            // conceptObjectBtn
            // 
            resources.ApplyResources(this.conceptObjectBtn, "conceptObjectBtn");
            this.conceptObjectBtn.Name = "conceptObjectBtn";
            this.conceptObjectBtn.UseVisualStyleBackColor = true;
            this.conceptObjectBtn.Click += new System.EventHandler(this.conceptObjectBtn_Click);
            // 
            // skillConceptsReviewWB
            // 
            resources.ApplyResources(this.skillConceptsReviewWB, "skillConceptsReviewWB");
            this.skillConceptsReviewWB.MinimumSize = new System.Drawing.Size(20, 20);
            this.skillConceptsReviewWB.Name = "skillConceptsReviewWB";
            this.skillConceptsReviewWB.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.skillConceptsReviewWB_PreviewKeyDown);
            this.skillConceptsReviewWB.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.skillConceptsReviewWB_DocumentCompleted);
            // 
            // printBtn
            // 
            resources.ApplyResources(this.printBtn, "printBtn");
            this.printBtn.Name = "printBtn";
            this.printBtn.UseVisualStyleBackColor = true;
            this.printBtn.Click += new System.EventHandler(this.printBtn_Click);
            // 
            // StdOMSkillConcepts
            // 
            this.AcceptButton = this.nextBtn;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.printBtn);
            this.Controls.Add(this.conceptObjectBtn);
            this.Controls.Add(this.skillConceptsReviewWB);
            this.Controls.Add(this.conceptPositionBtn);
            this.Controls.Add(this.conceptColorBtn);
            this.Controls.Add(this.conceptShapesBtn);
            this.Controls.Add(this.conceptBodyBtn);
            this.Controls.Add(this.backBtn);
            this.Controls.Add(this.nextBtn);
            this.Name = "StdOMSkillConcepts";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.StdOMSkills_Load);
            this.SizeChanged += new System.EventHandler(this.StdConcepts_SizeChanged);
            this.Activated += new System.EventHandler(this.StdConcepts_Activated);
            this.ResumeLayout(false);
        }
    }
}

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace om
{
    public class StdOMSkillInstruction : Form
    {
        lanvofen.AppStatic AppObj = new lanvofen.AppStatic();
        lanvofen.WebStyle WebObj = new lanvofen.WebStyle();
        BaseDoc BaseObj;
		StdDoc StdObj;
        MainFormOM mainFrm;
        String strDivName = "mainDiv",
               strTitle = String.Empty;
        System.Windows.Forms.Timer reloadTimer = new System.Windows.Forms.Timer();

        public StdOMSkillInstruction()
        {
            AppObj.ThemeBase(this);
            InitializeComponent();
            AppObj.ThemeUpdate(this);
            strTitle = this.Text;
            this.Text = " ";
            instructionMotorBtn.AccessibleName = AppObj.LabelFilter(instructionMotorBtn);
            instructionSensoryBtn.AccessibleName = AppObj.LabelFilter(instructionSensoryBtn);
            instructionVisualBtn.AccessibleName = AppObj.LabelFilter(instructionVisualBtn);
            instructionCaneBtn.AccessibleName = AppObj.LabelFilter(instructionCaneBtn);
            instructionOpticalDevicesBtn.AccessibleName = AppObj.LabelFilter(instructionOpticalDevicesBtn);
            instructionOtherDevicesBtn.AccessibleName = AppObj.LabelFilter(instructionOtherDevicesBtn);
            instructionSocialBtn.AccessibleName = AppObj.LabelFilter(instructionSocialBtn);
            instructionGuideBtn.AccessibleName = AppObj.LabelFilter(instructionGuideBtn);
            instructionIndoorBtn.AccessibleName = AppObj.LabelFilter(instructionIndoorBtn);
            instructionOrientationBtn.AccessibleName = AppObj.LabelFilter(instructionOrientationBtn);
            instructionResidentialBtn.AccessibleName = AppObj.LabelFilter(instructionResidentialBtn);
            instructionCrossingsBtn.AccessibleName = AppObj.LabelFilter(instructionCrossingsBtn);
            instructionBusinessBtn.AccessibleName = AppObj.LabelFilter(instructionBusinessBtn);
            instructionTransportationBtn.AccessibleName = AppObj.LabelFilter(instructionTransportationBtn);
        }

        private void StdOMSkills_Load(object sender, EventArgs e)
        {
            WebObj.WebCtrl = instructionReviewWB;
            instructionReviewWB.IsWebBrowserContextMenuEnabled = false;
            instructionReviewWB.AllowWebBrowserDrop = AppObj.IsDemo;
            instructionReviewWB.Navigate("file:///" + AppObj.AppPath + AppObj.Code + "_form.htm");
        }

        private void SetMainUI()
        {
            if (mainFrm != null)
            {
                mainFrm.SetWindowIndex(ScrID.OMSkillInstruction);
                mainFrm.SetWindowStatusText(strTitle);
            }
        }

        private void StdOMSkillInstruction_Activated(object sender, EventArgs e)
        {
            SetMainUI();
        }

        public void UpdateData()
        {
            if (StdObj != null)
            {
                LoadData();
            }
            if (WebObj.Ready)
            {
                SkillInstructionReviewUpdate();
            }
        }

        private void LoadData()
        {
			this.Text = StdObj.StudentTitle();
			if (AppObj.IsDemo)
				printBtn.Enabled = false;
			SetMainUI();
		}

        private void instructionReviewWB_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            instructionReviewWB.AllowNavigation = false;
            WebObj.DocumentComplete_Event();
            SkillInstructionReviewUpdate();
            reloadTimer.Tick -= new EventHandler(ReloadTimerHandler);
            reloadTimer.Tick += new EventHandler(ReloadTimerHandler);
            reloadTimer.Interval = 5;
        }

        private void instructionReviewWB_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
                reloadTimer.Start();
        }

        private void ReloadTimerHandler(Object obj, EventArgs e)
        {
            reloadTimer.Stop();
            SkillInstructionReviewUpdate();
        }

        private void SkillInstructionReviewUpdate()
        {
            WebObj.SetElementHtml(strDivName, StdObj.OMSkillInstructionBookHtml());
        }

        private void StdOMSkillInstruction_SizeChanged(object sender, EventArgs e)
        {
            AppObj.PositionButtonRowRight(nextBtn);
            AppObj.PositionButtonRowNext(backBtn, nextBtn);
            AppObj.PositionButtonRowNext(printBtn, backBtn);
            AppObj.PanelSizePanel(leftPanel, instructionMotorBtn, printBtn);
            AppObj.PanelButtonColumnTop(instructionMotorBtn);
            AppObj.PanelButtonColumnNext(instructionSensoryBtn, instructionMotorBtn);
            AppObj.PanelButtonColumnNext(instructionVisualBtn, instructionSensoryBtn);
            AppObj.PanelButtonColumnNext(instructionCaneBtn, instructionVisualBtn);
            AppObj.PanelButtonColumnNext(instructionOpticalDevicesBtn, instructionCaneBtn);
            AppObj.PanelButtonColumnNext(instructionOtherDevicesBtn, instructionOpticalDevicesBtn);
            AppObj.PanelButtonColumnNext(instructionSocialBtn, instructionOtherDevicesBtn);
            AppObj.PanelButtonColumnNext(instructionGuideBtn, instructionSocialBtn);
            AppObj.PanelButtonColumnNext(instructionIndoorBtn, instructionGuideBtn);
            AppObj.PanelButtonColumnNext(instructionOrientationBtn, instructionIndoorBtn);
            AppObj.PanelButtonColumnNext(instructionResidentialBtn, instructionOrientationBtn);
            AppObj.PanelButtonColumnNext(instructionCrossingsBtn, instructionResidentialBtn);
            AppObj.PanelButtonColumnNext(instructionBusinessBtn, instructionCrossingsBtn);
            AppObj.PanelButtonColumnNext(instructionTransportationBtn, instructionBusinessBtn);
            AppObj.PanelSizeWB(instructionReviewWB, leftPanel);
        }

        private DialogResult SkillOptionsDlg(string strTitle, String strLabelGB, string strRadioOne, string strRadioTwo,
                                         string strRadioThree, string strRadioFour, ref int nRadioSelection, ref string strCommentText)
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

        private void SkillInstructionDlg(BIInstructionItem biiItem, SI siOption, SI siComment)
        {
            int nOption = StdObj.GetInt(siOption);
            String strComment = StdObj.GetParagraphsAsString(siComment);
            if (SkillOptionsDlg(BaseObj.InstructionGetItemText(biiItem), "Instruction",
                           BaseObj.InstructionGetOptionText(BIInstructionOption.NotApplicableToThisStudent),
                           BaseObj.InstructionGetOptionText(BIInstructionOption.NotAddressedYet),
                           BaseObj.InstructionGetOptionText(BIInstructionOption.ReceivingInstruction),
                           BaseObj.InstructionGetOptionText(BIInstructionOption.DemonstratesProficiency),
                            ref nOption, ref strComment) == DialogResult.OK)
            {
                StdObj.SetInt(siOption, nOption);
                StdObj.SetParagraphsAsXml(siComment, strComment);
                SkillInstructionReviewUpdate();
            }
        }

        private void instructionMotorBtn_Click(object sender, EventArgs e)
        {
            SkillInstructionDlg(BIInstructionItem.Motor, SI.InstructionMotorOption, SI.InstructionMotorComments);
        }

        private void instructionSensoryBtn_Click(object sender, EventArgs e)
        {
            SkillInstructionDlg(BIInstructionItem.Sensory, SI.InstructionSensoryOption, SI.InstructionSensoryComments);
        }

        private void instructionVisualBtn_Click(object sender, EventArgs e)
        {
            SkillInstructionDlg(BIInstructionItem.Visual, SI.InstructionVisualOption, SI.InstructionVisualComments);
        }

        private void instructionCaneBtn_Click(object sender, EventArgs e)
        {
            SkillInstructionDlg(BIInstructionItem.LongCane, SI.InstructionCaneOption, SI.InstructionCaneComments);
        }

        private void instructionDevicesBtn_Click(object sender, EventArgs e)
        {
            SkillInstructionDlg(BIInstructionItem.OpticalDevice, SI.InstructionOpticalDevicesOption, SI.InstructionOpticalDevicesComments);
        }

        private void instructionOtherDevicesBtn_Click(object sender, EventArgs e)
        {
            SkillInstructionDlg(BIInstructionItem.OtherDevice, SI.InstructionOtherDevicesOption, SI.InstructionOtherDevicesComments);
        }
        
        private void instructionSocialBtn_Click(object sender, EventArgs e)
        {
            SkillInstructionDlg(BIInstructionItem.Social, SI.InstructionSocialOption, SI.InstructionSocialComments);
        }

        private void instructionGuideBtn_Click(object sender, EventArgs e)
        {
            SkillInstructionDlg(BIInstructionItem.HumanGuide, SI.InstructionGuideOption, SI.InstructionGuideComments);
        }

        private void instructionIndoorBtn_Click(object sender, EventArgs e)
        {
            SkillInstructionDlg(BIInstructionItem.IndoorTravel, SI.InstructionIndoorOption, SI.InstructionIndoorComments);
        }

        private void instructionOrientationBtn_Click(object sender, EventArgs e)
        {
            SkillInstructionDlg(BIInstructionItem.Orientation, SI.InstructionOrientationOption, SI.InstructionOrientationComments);
        }

        private void instructionResidentialBtn_Click(object sender, EventArgs e)
        {
            SkillInstructionDlg(BIInstructionItem.ResidentialTravel, SI.InstructionResidentialOption, SI.InstructionResidentialComments);
        }

        private void instructionCrossingsBtn_Click(object sender, EventArgs e)
        {
            SkillInstructionDlg(BIInstructionItem.Crossings, SI.InstructionCrossingsOption, SI.InstructionCrossingsComments);
        }

        private void instructionBusinessBtn_Click(object sender, EventArgs e)
        {
            SkillInstructionDlg(BIInstructionItem.SmallBusiness, SI.InstructionBusinessOption, SI.InstructionBusinessComments);
        }

        private void instructionTransportationBtn_Click(object sender, EventArgs e)
        {
            SkillInstructionDlg(BIInstructionItem.PublicTrans, SI.InstructionTransportationOption, SI.InstructionTransportationComments);
        }

        private void nextBtn_Click(object sender, EventArgs e)
        {
            mainFrm.ShowWindow(ScrID.Next);
            Close();
        }

        private void backBtn_Click(object sender, EventArgs e)
        {
            mainFrm.ShowWindow(ScrID.Previous);
            Close();
        }

        private void printBtn_Click(object sender, EventArgs e)
        {
            WebObj.PrintDlg();
        }

        #region Public Properties

        public StdDoc StdClass
        {
            set
            {
                StdObj = value;
                LoadData();
            }
        }

        public BaseDoc BaseClass
        {
            set
            {
                BaseObj = value;
            }
        }

        public MainFormOM MainForm
        {
            set
            {
                mainFrm = value;
            }
        }
        #endregion

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StdOMSkillInstruction));
            this.nextBtn = new System.Windows.Forms.Button();
            this.backBtn = new System.Windows.Forms.Button();
            this.instructionTransportationBtn = new System.Windows.Forms.Button();
            this.instructionBusinessBtn = new System.Windows.Forms.Button();
            this.instructionCrossingsBtn = new System.Windows.Forms.Button();
            this.instructionResidentialBtn = new System.Windows.Forms.Button();
            this.instructionOrientationBtn = new System.Windows.Forms.Button();
            this.instructionIndoorBtn = new System.Windows.Forms.Button();
            this.instructionGuideBtn = new System.Windows.Forms.Button();
            this.instructionSocialBtn = new System.Windows.Forms.Button();
            this.instructionOpticalDevicesBtn = new System.Windows.Forms.Button();
            this.instructionCaneBtn = new System.Windows.Forms.Button();
            this.instructionVisualBtn = new System.Windows.Forms.Button();
            this.instructionSensoryBtn = new System.Windows.Forms.Button();
            this.instructionMotorBtn = new System.Windows.Forms.Button();
            this.instructionReviewWB = new System.Windows.Forms.WebBrowser();
            this.printBtn = new System.Windows.Forms.Button();
            this.instructionOtherDevicesBtn = new System.Windows.Forms.Button();
            this.leftPanel = new System.Windows.Forms.Panel();
            this.leftPanel.SuspendLayout();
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
            // instructionTransportationBtn
            // 
            resources.ApplyResources(this.instructionTransportationBtn, "instructionTransportationBtn");
            this.instructionTransportationBtn.Name = "instructionTransportationBtn";
            this.instructionTransportationBtn.UseVisualStyleBackColor = true;
            this.instructionTransportationBtn.Click += new System.EventHandler(this.instructionTransportationBtn_Click);
            // 
            // instructionBusinessBtn
            // 
            resources.ApplyResources(this.instructionBusinessBtn, "instructionBusinessBtn");
            this.instructionBusinessBtn.Name = "instructionBusinessBtn";
            this.instructionBusinessBtn.UseVisualStyleBackColor = true;
            this.instructionBusinessBtn.Click += new System.EventHandler(this.instructionBusinessBtn_Click);
            // 
            // instructionCrossingsBtn
            // 
            resources.ApplyResources(this.instructionCrossingsBtn, "instructionCrossingsBtn");
            this.instructionCrossingsBtn.Name = "instructionCrossingsBtn";
            this.instructionCrossingsBtn.UseVisualStyleBackColor = true;
            this.instructionCrossingsBtn.Click += new System.EventHandler(this.instructionCrossingsBtn_Click);
            // 
            // instructionResidentialBtn
            // 
            resources.ApplyResources(this.instructionResidentialBtn, "instructionResidentialBtn");
            this.instructionResidentialBtn.Name = "instructionResidentialBtn";
            this.instructionResidentialBtn.UseVisualStyleBackColor = true;
            this.instructionResidentialBtn.Click += new System.EventHandler(this.instructionResidentialBtn_Click);
            // 
            // instructionOrientationBtn
            // 
            resources.ApplyResources(this.instructionOrientationBtn, "instructionOrientationBtn");
            this.instructionOrientationBtn.Name = "instructionOrientationBtn";
            this.instructionOrientationBtn.UseVisualStyleBackColor = true;
            this.instructionOrientationBtn.Click += new System.EventHandler(this.instructionOrientationBtn_Click);
            // 
            // instructionIndoorBtn
            // 
            resources.ApplyResources(this.instructionIndoorBtn, "instructionIndoorBtn");
            this.instructionIndoorBtn.Name = "instructionIndoorBtn";
            this.instructionIndoorBtn.UseVisualStyleBackColor = true;
            this.instructionIndoorBtn.Click += new System.EventHandler(this.instructionIndoorBtn_Click);
            // 
            // instructionGuideBtn
            // 
            resources.ApplyResources(this.instructionGuideBtn, "instructionGuideBtn");
            this.instructionGuideBtn.Name = "instructionGuideBtn";
            this.instructionGuideBtn.UseVisualStyleBackColor = true;
            this.instructionGuideBtn.Click += new System.EventHandler(this.instructionGuideBtn_Click);
            // 
            // instructionSocialBtn
            // 
            resources.ApplyResources(this.instructionSocialBtn, "instructionSocialBtn");
            this.instructionSocialBtn.Name = "instructionSocialBtn";
            this.instructionSocialBtn.UseVisualStyleBackColor = true;
            this.instructionSocialBtn.Click += new System.EventHandler(this.instructionSocialBtn_Click);
            // 
            // instructionOpticalDevicesBtn
            // 
            resources.ApplyResources(this.instructionOpticalDevicesBtn, "instructionOpticalDevicesBtn");
            this.instructionOpticalDevicesBtn.Name = "instructionOpticalDevicesBtn";
            this.instructionOpticalDevicesBtn.UseVisualStyleBackColor = true;
            this.instructionOpticalDevicesBtn.Click += new System.EventHandler(this.instructionDevicesBtn_Click);
            // 
            // instructionCaneBtn
            // 
            resources.ApplyResources(this.instructionCaneBtn, "instructionCaneBtn");
            this.instructionCaneBtn.Name = "instructionCaneBtn";
            this.instructionCaneBtn.UseVisualStyleBackColor = true;
            this.instructionCaneBtn.Click += new System.EventHandler(this.instructionCaneBtn_Click);
            // 
            // instructionVisualBtn
            // 
            resources.ApplyResources(this.instructionVisualBtn, "instructionVisualBtn");
            this.instructionVisualBtn.Name = "instructionVisualBtn";
            this.instructionVisualBtn.UseVisualStyleBackColor = true;
            this.instructionVisualBtn.Click += new System.EventHandler(this.instructionVisualBtn_Click);
            // 
            // instructionSensoryBtn
            // 
            resources.ApplyResources(this.instructionSensoryBtn, "instructionSensoryBtn");
            this.instructionSensoryBtn.Name = "instructionSensoryBtn";
            this.instructionSensoryBtn.UseVisualStyleBackColor = true;
            this.instructionSensoryBtn.Click += new System.EventHandler(this.instructionSensoryBtn_Click);
            // 
            // instructionMotorBtn
            // 
            resources.ApplyResources(this.instructionMotorBtn, "instructionMotorBtn");
            this.instructionMotorBtn.Name = "instructionMotorBtn";
            this.instructionMotorBtn.UseVisualStyleBackColor = true;
            this.instructionMotorBtn.Click += new System.EventHandler(this.instructionMotorBtn_Click);
            // 
            // instructionReviewWB
            // 
            resources.ApplyResources(this.instructionReviewWB, "instructionReviewWB");
            this.instructionReviewWB.MinimumSize = new System.Drawing.Size(20, 20);
            this.instructionReviewWB.Name = "instructionReviewWB";
            this.instructionReviewWB.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.instructionReviewWB_PreviewKeyDown);
            this.instructionReviewWB.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.instructionReviewWB_DocumentCompleted);
            // 
            // printBtn
            // 
            resources.ApplyResources(this.printBtn, "printBtn");
            this.printBtn.Name = "printBtn";
            this.printBtn.UseVisualStyleBackColor = true;
            this.printBtn.Click += new System.EventHandler(this.printBtn_Click);
            // 
            // instructionOtherDevicesBtn
            // 
            resources.ApplyResources(this.instructionOtherDevicesBtn, "instructionOtherDevicesBtn");
            this.instructionOtherDevicesBtn.Name = "instructionOtherDevicesBtn";
            this.instructionOtherDevicesBtn.UseVisualStyleBackColor = true;
            this.instructionOtherDevicesBtn.Click += new System.EventHandler(this.instructionOtherDevicesBtn_Click);
            // 
            // leftPanel
            // 
            resources.ApplyResources(this.leftPanel, "leftPanel");
            this.leftPanel.Controls.Add(this.instructionMotorBtn);
            this.leftPanel.Controls.Add(this.instructionOtherDevicesBtn);
            this.leftPanel.Controls.Add(this.instructionSensoryBtn);
            this.leftPanel.Controls.Add(this.instructionTransportationBtn);
            this.leftPanel.Controls.Add(this.instructionVisualBtn);
            this.leftPanel.Controls.Add(this.instructionBusinessBtn);
            this.leftPanel.Controls.Add(this.instructionCaneBtn);
            this.leftPanel.Controls.Add(this.instructionOpticalDevicesBtn);
            this.leftPanel.Controls.Add(this.instructionCrossingsBtn);
            this.leftPanel.Controls.Add(this.instructionSocialBtn);
            this.leftPanel.Controls.Add(this.instructionGuideBtn);
            this.leftPanel.Controls.Add(this.instructionResidentialBtn);
            this.leftPanel.Controls.Add(this.instructionIndoorBtn);
            this.leftPanel.Controls.Add(this.instructionOrientationBtn);
            this.leftPanel.Name = "leftPanel";
            // 
            // StdOMSkillInstruction
            // 
            this.AcceptButton = this.nextBtn;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.leftPanel);
            this.Controls.Add(this.printBtn);
            this.Controls.Add(this.instructionReviewWB);
            this.Controls.Add(this.backBtn);
            this.Controls.Add(this.nextBtn);
            this.Name = "StdOMSkillInstruction";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.StdOMSkills_Load);
            this.SizeChanged += new System.EventHandler(this.StdOMSkillInstruction_SizeChanged);
            this.Activated += new System.EventHandler(this.StdOMSkillInstruction_Activated);
            this.leftPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button nextBtn;
        private System.Windows.Forms.Button backBtn;
        private System.Windows.Forms.Button instructionMotorBtn;
        private System.Windows.Forms.Button instructionSensoryBtn;
        private System.Windows.Forms.Button instructionVisualBtn;
        private System.Windows.Forms.Button instructionCaneBtn;
        private System.Windows.Forms.Button instructionOpticalDevicesBtn;
        private System.Windows.Forms.Button instructionSocialBtn;
        private System.Windows.Forms.Button instructionGuideBtn;
        private System.Windows.Forms.Button instructionIndoorBtn;
        private System.Windows.Forms.Button instructionOrientationBtn;
        private System.Windows.Forms.Button instructionResidentialBtn;
        private System.Windows.Forms.Button instructionCrossingsBtn;
        private System.Windows.Forms.Button instructionBusinessBtn;
        private System.Windows.Forms.Button instructionTransportationBtn;
        private System.Windows.Forms.WebBrowser instructionReviewWB;
        private System.Windows.Forms.Button printBtn;
        private System.Windows.Forms.Button instructionOtherDevicesBtn;
        private System.Windows.Forms.Panel leftPanel;
    }
}

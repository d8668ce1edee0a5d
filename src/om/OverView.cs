using System;
using System.Collections.Generic;
using System.Windows.Forms;
using lanvofen;

//********************************************************************
namespace om
{
    public partial class OverView : Form
    {
        private AppStatic AppObj = new AppStatic();
        private WebStyle WebObj = new WebStyle();
        private string strDivName = "mainDiv";
        private StdDoc StdObj;
        private MainFormOM mainFrm;
        private HelpBase HlpObj;
        private bool bUserReady;
        private string[] sButtonText = { "Sign In...", "Student List >" };
        private string strTitle = string.Empty;
        private string strTopic = string.Empty;
        private string strCustomID = string.Empty;
        private System.Windows.Forms.Timer reloadTimer = new System.Windows.Forms.Timer();

        //====================================================================
        // OverView Methods
        //
        // Form Constructor.
        public OverView()
        {
            // ThemeBase runs before InitializeComponent and ThemeUpdate after it, so the base
            // theme is in place while the designer builds the controls, and the update reaches the
            // controls once they exist.
            AppObj.ThemeBase(this);
            InitializeComponent();
            AppObj.ThemeUpdate(this);
            // Keeps the designer title so SetMainUI can rebuild the status text as "title - topic"
            // whenever the topic changes.
            strTitle = this.Text;
            overviewBtn.AccessibleName = AppObj.LabelFilter(overviewBtn);
            sampleOneBtn.AccessibleName = AppObj.LabelFilter(sampleOneBtn);
            helpfulReferencesBtn.AccessibleName = AppObj.LabelFilter(helpfulReferencesBtn);
            culturalSensitivityBtn.AccessibleName = AppObj.LabelFilter(culturalSensitivityBtn);
            recreationalProgramsBtn.AccessibleName = AppObj.LabelFilter(recreationalProgramsBtn);
            dogGuideSchoolsBtn.AccessibleName = AppObj.LabelFilter(dogGuideSchoolsBtn);
            studentListBtn.AccessibleName = AppObj.LabelFilter(studentListBtn);
            printBtn.AccessibleName = AppObj.LabelFilter(printBtn);
            // Starts on the Overview topic so the status text has a topic before any button is
            // pressed.
            strTopic = overviewBtn.Text;
        } // End method OverView

        // Event Handling Methods
        //
        // Method to load data once when the form is made visible.
        private void OverView_Load(object sender, EventArgs e)
        {
            // WebObj must be bound to the browser before navigating, because DocumentCompleted
            // calls into WebObj and SetElementHtml writes into this control.
            WebObj.WebCtrl = helpOverviewWB;
            helpOverviewWB.IsWebBrowserContextMenuEnabled = false;
            // Dropping files onto the browser is allowed only in demo mode.
            helpOverviewWB.AllowWebBrowserDrop = AppObj.IsDemo;
            // The page comes from the application folder and is named by the product code, so a
            // code of "xy" loads "xy_form.htm".
            helpOverviewWB.Navigate("file:///" + AppObj.AppPath + AppObj.Code + "_form.htm");
        } // End method OverView_Load

        // Method to set the main window controls, states, and values.
        private void SetMainUI()
        {
            // mainFrm is set from outside through MainClass; until it is set, activation and topic
            // changes leave the main window untouched.
            if (mainFrm != null)
            {
                mainFrm.SetWindowIndex(ScrID.Overview);
                mainFrm.SetWindowStatusText(strTitle + " - " + strTopic);
            }
        } // End method SetMainUI
//********************************************************************
// Form Events
//
// Method to set the main UI when the form is activated.
private void OverView_Activated(object sender, EventArgs e)
{
    SetMainUI();
} // End method OverView_Activated

// Method to manage layout when the form is resized.
private void OverView_SizeChanged(object sender, EventArgs e)
{
    // Order matters: each Next call places a button relative to the one placed before it, so the
    // anchors go first and the browser is sized last from the final button positions.
    AppObj.PositionButtonRowRight(studentListBtn);
    AppObj.PositionButtonRowNext(printBtn, studentListBtn);
    AppObj.PositionButtonColumnTop(overviewBtn);
    AppObj.PositionButtonColumnNext(sampleOneBtn, overviewBtn);
    AppObj.PositionButtonColumnNext(helpfulReferencesBtn, sampleOneBtn);
    AppObj.PositionButtonColumnNext(culturalSensitivityBtn, helpfulReferencesBtn);
    AppObj.PositionButtonColumnNext(recreationalProgramsBtn, culturalSensitivityBtn);
    AppObj.PositionButtonColumnNext(dogGuideSchoolsBtn, recreationalProgramsBtn);
    AppObj.SizeWB(helpOverviewWB, printBtn, overviewBtn);
} // End method OverView_SizeChanged
//********************************************************************
// Button Events
//
// Method to handle Overview button events.
private void overviewBtn_Click(object sender, EventArgs e)
{
    UpdateHelpView(overviewBtn, ScrID.Overview);
} // End method overviewBtn_Click

// Method to handle Sample One button events.
private void sampleOneBtn_Click(object sender, EventArgs e)
{
    UpdateHelpView(sampleOneBtn, ScrID.SampleOne);
} // End method sampleOneBtn_Click

// Method to handle Sample Two button events.
private void sampleTwoBtn_Click(object sender, EventArgs e)
{

} // End method sampleTwoBtn_Click

// Method to handle Helpful References button events.
private void helpfulReferencesBtn_Click(object sender, EventArgs e)
{
    UpdateHelpView(helpfulReferencesBtn, ScrID.HelpfulReferences);
} // End method helpfulReferencesBtn_Click

// Method to handle Cultural Sensitivity button events.
private void culturalSensitivityBtn_Click(object sender, EventArgs e)
{
    UpdateHelpView(culturalSensitivityBtn, ScrID.CulturalSensitivity);
} // End method culturalSensitivityBtn_Click

// Method to handle Recreational Programs button events.
private void recreationalProgramsBtn_Click(object sender, EventArgs e)
{
    UpdateHelpView(recreationalProgramsBtn, ScrID.RecreationalPrograms);
} // End method recreationalProgramsBtn_Click

// Method to handle Dog Guide Schools button events.
private void dogGuideSchoolsBtn_Click(object sender, EventArgs e)
{
    UpdateHelpView(dogGuideSchoolsBtn, ScrID.DogGuideSchools);
} // End method dogGuideSchoolsBtn_Click

//********************************************************************
// Method to handle update of the help view for the selected topic.
private void UpdateHelpView(Button btn, ScrID scrID)
{
    strTopic = btn.Text;
    SetMainUI();
    // The enum name becomes the ID that HelpBase uses to pick the topic's HTML.
    strCustomID = scrID.ToString();

    OverviewReviewUpdate();
} // End method UpdateHelpView
//********************************************************************
// Method to serve as the UI for method UpdateHelpView()
private void OverviewReviewUpdate()
{
    // HlpObj must be set through HelpClass before the page completes or any topic button is
    // pressed. An empty ID asks HelpBase for its default content.
    string strReview = string.Empty;
    // If no additional filter is being used, let HelpBase get the data.
    if (strCustomID != string.Empty)
    {
        strReview = HlpObj.ContextHtml(strCustomID);
    }
    else
    {
        strReview = HlpObj.ContextHtml();
    }
    // Content goes into the "mainDiv" element, so the loaded page must contain an element with
    // that ID.
    WebObj.SetElementHtml(strDivName, strReview);
} // End method OverviewReviewUpdate
//********************************************************************
// Method to handle Student List button events.
private void studentListBtn_Click(object sender, System.EventArgs e)
{
    // Stops any pending F5 refresh so it cannot fire after this form has closed.
    reloadTimer.Stop();
    // Check if user is signed in when living in Access Mode.
    if (UserReady)
    {
        mainFrm.ShowWindow(ScrID.StudentList);
        Close();
    }
    else
    {
        mainFrm.ShowSignInDlg();        // Display user sign-in window.
    }
} // End method studentListBtn_Click
//********************************************************************
// Method to handle Print button events.
private void printBtn_Click(object sender, System.EventArgs e)
{
    WebObj.PrintDlg();
} // End method printBtn_Click
//********************************************************************
    // Method to do special processing after the WebBrowser has fully loaded a document.
    private void helpOverviewWB_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
    {
        // Once the template page has loaded, further navigation is blocked, so links inside help
        // content cannot replace the page that holds mainDiv.
        helpOverviewWB.AllowNavigation = false;
        WebObj.DocumentComplete_Event();
        // Topic content is written only now, because before the document completes there is no
        // element to write into.
        OverviewReviewUpdate();
        reloadTimer.Tick -= new EventHandler(ReloadTimerHandler);
        reloadTimer.Tick += new EventHandler(ReloadTimerHandler);
        // The 5 ms interval pushes the refresh to a later pass of the message loop, after the
        // browser has handled the F5 key itself.
        reloadTimer.Interval = 5;
    } // End method helpOverviewWB_DocumentCompleted
//********************************************************************
        // Method to intercept an F5 press since the webBrowser control won't respond to F5.
        private void helpOverviewWB_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                // The tick handler stops the timer on its first tick, so each F5 press gives a
                // single refresh.
                reloadTimer.Start();
            }
        } // End method helpOverviewWB_PreviewKeyDown
//********************************************************************
        // Method to call the tick event of the reloadTimer.
        private void ReloadTimerHandler(Object obj, EventArgs e)
        {
            reloadTimer.Stop();
            OverviewReviewUpdate();
        } // End method ReloadTimerHandler
//********************************************************************
        //====================================================================
        // Getters and Setters
        public MainFormOM MainClass
        {
            get { return mainFrm; }
            set { mainFrm = value; }
        } // End property MainClass
        public bool UserReady
        {
            get { return bUserReady; }
            set
            {
                // The button names the next step: "Student List >" when signed in, "Sign In..."
                // otherwise. Its accessible name is refreshed to match the new text.
                bUserReady = value;          // Update variable state of whether user is ready.
                if (bUserReady)
                {
                    studentListBtn.Text = sButtonText[1];
                    studentListBtn.AccessibleName = AppObj.LabelFilter(studentListBtn);
                    // The status text in the main window is refreshed once the user becomes ready.
                    SetMainUI();
                }
                else
                {
                    studentListBtn.Text = sButtonText[0];
                    studentListBtn.AccessibleName = AppObj.LabelFilter(studentListBtn);
                }
            }
        } // End property UserReady
        public HelpBase HelpClass
        {
            set { HlpObj = value; }
        } // End property HelpClass
        public StdDoc StdClass
        {
            set { StdObj = value; }
        } // End property StdClass
    } // End class OverView
} // End namespace om

using System;
using System.Windows.Forms;

namespace om
{
    public partial class StdGoals : Form
    {
        private readonly lanvofen.AppStatic AppObj = new lanvofen.AppStatic();
        private readonly lanvofen.WebStyle WebObj = new lanvofen.WebStyle();

        private string strDivName = "mainDiv";
        private string strTitle = string.Empty;

        private BaseDoc BaseObj;
        private StdDoc StdObj;
        private UserDoc UserObj;
        private MainFormOM mainFrm;

        private System.Windows.Forms.Timer reloadTimer = new System.Windows.Forms.Timer();

        /// <summary>
        /// Initializes a new instance of the <see cref="StdGoals"/> class.
        /// </summary>
        public StdGoals()
        {
            // Theming is applied both before and after InitializeComponent. The first call
            // prepares the form, and the second restyles the controls the designer has just
            // created.
            AppObj.ThemeBase(this);
            InitializeComponent();
            AppObj.ThemeUpdate(this);

            // The designer caption is kept as the screen title for the status bar and
            // accessibility. The window caption is blanked until LoadData puts the student title
            // there.
            strTitle = this.Text;
            this.Text = " ";

            goalsReviewWB.AccessibleName = strTitle;
            goalsIntroBtn.AccessibleName = AppObj.LabelFilter(goalsIntroBtn);
            goalsBtn.AccessibleName = AppObj.LabelFilter(goalsBtn);

            nextBtn.AccessibleName = AppObj.LabelFilter(nextBtn);
            backBtn.AccessibleName = AppObj.LabelFilter(backBtn);

            printBtn.AccessibleName = AppObj.LabelFilter(printBtn);
        }
        /// <summary>
        /// Sets the main UI elements.
        /// </summary>
        private void SetMainUI()
        {
            // The main form may not be set yet when the window is first activated, so the main UI
            // update is skipped until it is.
            if (mainFrm != null)
            {
                mainFrm.SetWindowIndex(ScrID.SpecificGoals);
                mainFrm.SetWindowStatusText(strTitle);
            }
        }
        /// <summary>
        /// Handles the Load event of the control.
        /// </summary>
        /// <param name="sender">
        /// The source of the event.
        /// </param>
        /// <param name="e">
        /// The <see cref="System.EventArgs"/> instance containing the event data.
        /// </param>
        private void StdGoals_Load(object sender, EventArgs e)
        {
            WebObj.WebCtrl = goalsReviewWB;

            goalsReviewWB.IsWebBrowserContextMenuEnabled = false;
            // Dropping content onto the browser is allowed only in demo mode.
            goalsReviewWB.AllowWebBrowserDrop = AppObj.IsDemo;
            // The path is joined with no separator, so AppPath must already end with one. The page
            // name is built as Code followed by "_form.htm".
            goalsReviewWB.Navigate("file:///" + AppObj.AppPath + AppObj.Code +
                "_form.htm");
        }
        /// <summary>
        /// Handles the Activated event of the StdGoals control.
        /// </summary>
        /// <param name="sender">
        /// The source of the event.
        /// </param>
        /// <param name="e">
        /// The <see cref="System.EventArgs"/> instance containing the event data.
        /// </param>
        private void StdGoals_Activated(object sender, EventArgs e)
        {
            SetMainUI();
        }
        /// <summary>
        /// Updates the data.
        /// </summary>
        public void UpdateData()
        {
            // Nothing happens until a student document has been supplied, which avoids null access
            // in LoadData and GoalsReviewUpdate.
            if (StdObj != null)
            {
                LoadData();

                GoalsReviewUpdate();

            }
        }
        /// <summary>
        /// Loads the data.
        /// </summary>
        private void LoadData()
        {
            // This requires StdObj to be non-null. The StdClass setter calls it straight after
            // assigning the value.
            this.Text = StdObj.StudentTitle();

            if (AppObj.IsDemo)
            {
                // Printing is turned off in demo mode. It is never turned back on here.
                printBtn.Enabled = false;
            }

            SetMainUI();
        }

        /// <summary>
        /// Handles the DocumentCompleted event of the goalsReviewWB control.
        /// </summary>
        /// <param name="sender">
        /// The source of the event.
        /// </param>
        /// <param name="e">
        /// The <see cref="System.Windows.Forms.WebBrowserDocumentCompletedEventArgs"/>  instance containing the event data.
        /// </param>
        private void goalsReviewWB_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Once the first page has loaded, further navigation is blocked so the view stays on
            // the local form page.
            goalsReviewWB.AllowNavigation = false;
            WebObj.DocumentComplete_Event();

            // The goals are written only after the document exists, because SetElementHtml needs
            // the target element to be present.
            GoalsReviewUpdate();

            // The Tick handler is attached only once the page has finished loading, so an F5
            // pressed before then starts a timer with no handler. It is taken off first, so a
            // further DocumentCompleted does not attach it twice.
            reloadTimer.Tick -= ReloadTimerHandler;
            reloadTimer.Tick += ReloadTimerHandler;
            // The 5 ms interval runs the refill on a later pass of the message loop rather than
            // inside the key event. This lets the browser finish its own handling of F5 before the
            // goals are written back.
            reloadTimer.Interval = 5;
        }
        /// <summary>
        /// Handles the PreviewKeyDown event of the goalsReviewWB control.
        /// </summary>
        /// <param name="sender">
        /// The source of the event.
        /// </param>
        /// <param name="e">
        /// The <see cref="System.Windows.Forms.PreviewKeyDownEventArgs" /> instance containing the event data.
        /// </param>
        private void goalsReviewWB_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                reloadTimer.Start();
            }
        }
        /// <summary>
        /// Handles the Tick event of the reload timer.
        /// </summary>
        /// <param name="obj">
        /// The source of the event.
        /// </param>
        /// <param name="e">
        /// The <see cref="System.EventArgs"/> instance containing the event data.
        /// </param>
        private void ReloadTimerHandler(object obj, EventArgs e)
        {
            reloadTimer.Stop();
            GoalsReviewUpdate();
        }
        /// <summary>
        /// Handles the SizeChanged event of the control.
        /// </summary>
        /// <param name="sender">
        /// The source of the event.
        /// </param>
        /// <param name="e">
        /// The <see cref="System.EventArgs"/> instance containing the event data.
        /// </param>
        private void StdGoals_SizeChanged(object sender, EventArgs e)
        {
            // The order matters here. Each button is placed relative to the one set just before
            // it, and the browser is sized last because its size depends on the print and goals
            // buttons.
            AppObj.PositionButtonRowRight(nextBtn);
            AppObj.PositionButtonRowNext(backBtn, nextBtn);
            AppObj.PositionButtonRowNext(printBtn, backBtn);

            AppObj.PositionButtonColumnTop(goalsIntroBtn);
            AppObj.PositionButtonColumnNext(goalsBtn, goalsIntroBtn);

            AppObj.SizeWB(goalsReviewWB, printBtn, goalsBtn);

        }
        /// <summary>
        /// Updates the goals review.
        /// </summary>
        private void GoalsReviewUpdate()
        {
            // This needs both StdObj and a loaded page. It replaces the whole content of the div,
            // so earlier edits shown there are not kept.
            WebObj.SetElementHtml(strDivName, StdObj.GoalsBookHtml());
        }
        /// <summary>
        /// Edits the goals text in a dialog.
        /// </summary>
        /// <param name="biahLabel">
        /// The heading label.
        /// </param>
        /// <param name="strText">
        /// The string text.
        /// </param>
        /// <returns>
        /// The DialogResult
        /// </returns>
        private DialogResult GoalsEditText(
          BIAddImpairmentsHeadin biahLabel,
          ref string strText)
        {
            StdEditTextDlg msDlg = new StdEditTextDlg();
            msDlg.Owner = this;
            msDlg.Icon = this.Icon;

            msDlg.TitleText = BaseObj.GoalsHeadingText(BIGoalsHeading.Section);
            msDlg.LabelText = AppObj.HashSubstitute(
                BaseObj.GoalsHeadingText(BIGoalsHeading.ThisYear));
            msDlg.EditText = strText;

            // strText keeps its value unless the dialog returns OK.
            if (msDlg.ShowDialog() == DialogResult.OK)
            {
                strText = msDlg.EditText;
            }
            msDlg.Dispose();

            // The caller saves the text only when this result is OK.
            return msDlg.DialogResult;
        }
        /// <summary>
        /// Handles the Click event of the goalsIntroBtn control.
        /// </summary>
        /// <param name="sender">
        /// The source of the event.
        /// </param>
        /// <param name="e">
        /// The <see cref="System.EventArgs"/> instance containing the event data.
        /// </param>
        private void goalsIntroBtn_Click(object sender, EventArgs e)
        {
            StdEditTemplateDlg edtplt = new StdEditTemplateDlg();
            edtplt.Owner = this;
            edtplt.Icon = this.Icon;
            edtplt.EditTitle = AppObj.HashSubstitute(BaseObj.GoalsHeadingText(BIGoalsHeading.ThisYear));
            edtplt.EditTexTemplate = StdObj.GetParagraphsAsString(SI.GoalsIntro);
            edtplt.EditDescription = "Edit " +
                AppObj.HashSubstitute(BaseObj.GoalsHeadingText(BIGoalsHeading.ThisYear));
            edtplt.FilterBlanks = true;

            // A cancelled dialog leaves the stored introduction and the view unchanged.
            if(edtplt.ShowDialog() == DialogResult.OK) 
            { 
                StdObj.SetParagraphsAsXml(SI.GoalsIntro, edtplt.EditTexTemplate);
                GoalsReviewUpdate(); 
            }
            edtplt.Dispose();
        }
        /// <summary>
        /// Handles the Click event of the goalsBtn control.
        /// </summary>
        /// <param name="sender">
        /// The source of the event.
        /// </param>
        /// <param name="e">
        /// The <see cref="System.EventArgs"/> instance containing the event data.
        /// </param>
        private void goalsBtn_Click(object sender, EventArgs e)
        {
            string istrEditValue = StdObj.GetParagraphsAsString(SI.GoalsText);

            // The goals text is saved and the view refreshed only when the edit is confirmed.
            if (GoalsEditText(BIAddImpairmentsHeadin.Description, ref istrEditValue) == DialogResult.OK)
            {
                StdObj.SetParagraphsAsXml(SI.GoalsText, istrEditValue);
                GoalsReviewUpdate();
            }
        }
        /// <summary>
        /// Handles the Click event of the nextBtn control.
        /// </summary>
        /// <param name="sender">
        /// The source of the event.
        /// </param>
        /// <param name="e">
        /// The <see cref="System.EventArgs"/> instance containing the event data.
        /// </param>
        private void nextBtn_Click(object sender, EventArgs e)
        {
            // mainFrm must be set before this window can move on, because there is no null check
            // here.
            mainFrm.ShowWindow(ScrID.Next);
            Close();
        }
        /// <summary>
        /// Handles the Click event of the backBtn control.
        /// </summary>
        /// <param name="sender">
        /// The source of the event.
        /// </param>
        /// <param name="e">
        /// The <see cref="System.EventArgs"/> instance containing the event data.
        /// </param>
        private void backBtn_Click(object sender, EventArgs e)
        {
            mainFrm.ShowWindow(ScrID.Previous);
            Close();
        }
        /// <summary>
        /// Handles the Click event of the printBtn control.
        /// </summary>
        /// <param name="sender">
        /// The source of the event.
        /// </param>
        /// <param name="e">
        /// The <see cref="System.EventArgs"/> instance containing the event data.
        /// </param>
        private void printBtn_Click(object sender, EventArgs e)
        {
            WebObj.PrintDlg();
        }
        /// <summary>
        /// Sets the class.
        /// </summary>
        public BaseDoc BaseClass { set { BaseObj = value; } }
        /// <summary>
        /// Sets the std class.
        /// </summary>
        public StdDoc StdClass { set { StdObj = value; LoadData(); } }
        /// <summary>
        /// Sets the user class.
        /// </summary>
        public UserDoc UserClass { set { UserObj = value; } }
        /// <summary>
        /// Sets the main form.
        /// </summary>
        public MainFormOM MainForm { set { mainFrm = value; } }

    }
}

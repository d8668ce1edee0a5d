/*
 * Shows a maximized screen that displays a student's activity list as HTML in an embedded browser,
 * with buttons that edit the list through modal dialogs. The owner passes in the document objects
 * through write-only properties. Once both the student and user documents are present, LoadData
 * builds the filtered pick list and sets button states. The browser first loads a local form page;
 * when it finishes, the student's activities HTML is written into its mainDiv element, and each
 * later add or remove rewrites that element through ActivitiesReviewUpdate. Next and Back ask the
 * main form to switch screens and then close this one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace om
{
    public class StdActivities : Form
    {
        private lanvofen.AppStatic AppObj = new lanvofen.AppStatic();
        private lanvofen.WebStyle WebObj = new lanvofen.WebStyle();
        /// <summary>
        /// SetElementHtml writes the generated activities HTML into the element with this id in the
        /// loaded page.
        /// </summary>
        private string strDivName = "mainDiv";
        private System.ComponentModel.IContainer components;
        private Button nextBtn;
        private Button backBtn;
        private Button activeSelectListBtn;
        private Button activeNewBtn;
        private Button activeAdaptBtn;
        private Button activeRemoveBtn;
        private Button activeCriteriaBtn;
        private WebBrowser activeReviewWB;
        private Button printBtn;
        private Button adaptingBtn;
        private BaseDoc BaseObj;
        private StdDoc StdObj;
        private UserDoc UserObj;
        private lanvofen.HelpBase HlpObj;
        private MainFormOM mainFrm;
        /// <summary>
        /// Three parallel arrays: index k in each holds the name, purpose and activity text of the
        /// same user activity that passed the criteria filter. Only entries below nFilterListCount
        /// are current; later slots may hold values from an earlier pass.
        /// </summary>
        private string[] sNameFilterList;
        private string[] sPurposeFilterList;
        private string[] sActiveFilterList;
        private int nFilterListCount;
        private string strTitle = string.Empty;
        /// <summary>
        /// Drives the delayed redraw after F5. Its Tick handler is attached only once the page has
        /// finished loading.
        /// </summary>
        private System.Windows.Forms.Timer reloadTimer = new Timer();

        public StdActivities()
        {
            AppObj.ThemeBase(this);
            InitializeComponent();

            AppObj.ThemeUpdate(this);

            // The designer caption is kept as the screen title for the status bar and the
            // browser's accessible name. The caption itself is blanked until LoadData puts the
            // student title there.
            strTitle = Text;
            Text = " ";

            activeReviewWB.AccessibleName = strTitle;
            adaptingBtn.AccessibleName = AppObj.LabelFilter(adaptingBtn);
            activeCriteriaBtn.AccessibleName = AppObj.LabelFilter(activeCriteriaBtn);
            activeSelectListBtn.AccessibleName = AppObj.LabelFilter(activeSelectListBtn);
            activeNewBtn.AccessibleName = AppObj.LabelFilter(activeNewBtn);
            activeAdaptBtn.AccessibleName = AppObj.LabelFilter(activeAdaptBtn);
            activeRemoveBtn.AccessibleName = AppObj.LabelFilter(activeRemoveBtn);
            backBtn.AccessibleName = AppObj.LabelFilter(backBtn);
            nextBtn.AccessibleName = AppObj.LabelFilter(nextBtn);
            printBtn.AccessibleName = AppObj.LabelFilter(printBtn);
        }
        //Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Main UI

        private void SetMainUI()
        {
            // Tells the main window which screen is current and shows the saved title in its
            // status text. Nothing happens when no main form has been attached.
            if (mainFrm != null)
            {
                mainFrm.SetWindowIndex(ScrID.SpecificActivities);
                mainFrm.SetWindowStatusText(strTitle);
            }
        }
        /// <summary>
        /// Runs on each activation, so the main window's index and status text follow this screen
        /// whenever it regains focus.
        /// </summary>
        private void StdActivities_Activated(object sender, EventArgs e)
        {
            SetMainUI();
        }
        private void StdActivities_Load(object sender, EventArgs e)
        {
            // The web helper is pointed at this browser before navigating, so its
            // document-complete handling and later HTML writes act on this page.
            WebObj.WebCtrl = activeReviewWB;
            activeReviewWB.IsWebBrowserContextMenuEnabled = false;
            activeReviewWB.AllowWebBrowserDrop = AppObj.IsDemo;
            // Loads a local page whose path is the application path plus the code plus _form.htm.
            // The activities are injected into it only after it completes.
            activeReviewWB.Navigate("file:///" + AppObj.AppPath + AppObj.Code + "_form.htm");
        }
        /// <summary>
        /// Refreshes the screen from outside. Lists are reloaded only when a student document is
        /// set; LoadData also reads the user document, so that must be set too. The HTML is redrawn
        /// only once the page has reported ready, since writing into it needs a loaded document.
        /// </summary>
        public void UpdateData()
        {
            if (StdObj != null)
            {
                LoadData();
            }
            if (WebObj.Ready)
            {
                ActivitiesReviewUpdate();
            }
        }
        /// <summary>
        /// Needs both StdObj and UserObj. The user's activity lists are set up before
        /// SetFilterLists reads them.
        /// </summary>
        private void LoadData()
        {
            Text = StdObj.StudentTitle();
            if (AppObj.IsDemo)
            {
                printBtn.Enabled = false;
            }
            SetMainUI();

            UserObj.ActivitiesSetLists();
            SetFilterLists();
            StdObj.ActivitiesSetItemLists();
            ButtonsSetState();
        }
        /// <summary>
        /// The four editing buttons stay disabled until criteria have been chosen once; the flag is
        /// set by the criteria dialog. ActivitiesReviewUpdate sets Adapt and Remove again from the
        /// item count, so its state wins whenever it runs after this.
        /// </summary>
        private void ButtonsSetState()
        {
            bool bCriteriaSet = StdObj.GetBoolean(SI.ActivitiesCriteriaFlag);
            activeSelectListBtn.Enabled = bCriteriaSet;
            activeNewBtn.Enabled = bCriteriaSet;
            activeAdaptBtn.Enabled = bCriteriaSet;
            activeRemoveBtn.Enabled = bCriteriaSet;
        }
        /// <summary>
        /// Lays out the bottom row right to left (Next at the right edge, Back to its left, Print
        /// to the left of Back) and the side column top down. Each call places a button relative to
        /// the one placed just before, so the order of calls matters. The browser is sized last
        /// because it fills the space bounded by those buttons.
        /// </summary>
        private void StdActivities_SizeChanged(object sender, EventArgs e)
        {
            AppObj.PositionButtonRowRight(nextBtn);
            AppObj.PositionButtonRowNext(backBtn, nextBtn);
            AppObj.PositionButtonRowNext(printBtn, backBtn);

            AppObj.PositionButtonColumnTop(adaptingBtn);
            AppObj.PositionButtonColumnNext(activeCriteriaBtn, adaptingBtn);
            AppObj.PositionButtonColumnNext(activeSelectListBtn, activeCriteriaBtn);
            AppObj.PositionButtonColumnNext(activeNewBtn, activeSelectListBtn);
            AppObj.PositionButtonColumnNext(activeAdaptBtn, activeNewBtn);
            AppObj.PositionButtonColumnNext(activeRemoveBtn, activeAdaptBtn);

            AppObj.SizeWB(activeReviewWB, printBtn, activeCriteriaBtn);
        }
        /// <summary>
        /// Runs after the local page loads. Navigation is then locked so the page cannot be
        /// replaced, and the activities are written into it. The timer handler is removed before it
        /// is added, so repeated completions leave a single subscription.
        /// </summary>
        private void activeReviewWB_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            activeReviewWB.AllowNavigation = false;
            WebObj.DocumentComplete_Event();
            ActivitiesReviewUpdate();
            reloadTimer.Tick -= new EventHandler( ReloadTimerHandler );
            reloadTimer.Tick += new EventHandler( ReloadTimerHandler );
            // An interval of 5 ms makes the redraw run on a timer tick shortly after F5 rather
            // than inside the key event.
            reloadTimer.Interval = 5;
        }
        /// <summary>
        /// Replaces the contents of the mainDiv element with the student's activities HTML. Adapt
        /// and Remove are then enabled only when there is at least one item to pick; for example, a
        /// count of 0 disables both.
        /// </summary>
        private void ActivitiesReviewUpdate()
        {
            WebObj.SetElementHtml(strDivName, StdObj.ActivitiesBookHtml());
            if (StdObj.ActivitiesItemListCount > 0)
            {
                activeAdaptBtn.Enabled = true;
                activeRemoveBtn.Enabled = true;
            }
            else
            {
                activeAdaptBtn.Enabled = false;
                activeRemoveBtn.Enabled = false;
            }
        }
        /// <summary>
        /// F5 inside the browser starts the timer, and its tick writes the activities HTML again
        /// shortly after the key press.
        /// </summary>
        private void activeReviewWB_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                reloadTimer.Start();
            }
        }
        private void ReloadTimerHandler(object obj, EventArgs e)
        {
            // The timer is stopped first, so each F5 yields one redraw.
            reloadTimer.Stop();
            ActivitiesReviewUpdate();
        }
        /// <summary>
        /// Rebuilds the pick list offered by the Select List dialog from the user's activities,
        /// keeping only those that match the student's saved criteria.
        /// </summary>
        public void SetFilterLists()
        {
            int nListCount = UserObj.ActivitiesListCount;
            // The arrays are reallocated at the size of the user list when the previous pass
            // matched fewer items than the list now holds. Otherwise the old arrays are reused and
            // overwritten from index 0.
            if ((sNameFilterList != null) && (nFilterListCount < nListCount))
            {
                sNameFilterList = null;
                sPurposeFilterList = null;
                sActiveFilterList = null;
            }
            nFilterListCount = 0;
            if (sNameFilterList == null)
            {
                sNameFilterList = new string[nListCount];
                sPurposeFilterList = new string[nListCount];
                sActiveFilterList = new string[nListCount];
            }
            int nFilter = StdObj.GetInt(SI.ActivitiesCriteriaFilter);
            int nUserFilter = 0;
            bool bFlagVision = false;
            bool bFlagSetting = false;
            bool bFlagAge = false;
            // For each user activity, every criteria bit selected in nFilter is tested against the
            // activity's own bits, and each match marks its group: setting, vision or age. An
            // activity is kept only if it matches in all three groups. Example: criteria Home,
            // Blind and PreK against an activity tagged Home and Blind marks setting and vision
            // but not age, so that activity is skipped.
            for (int i = 0; i < nListCount; i++)
            {
                nUserFilter = UserObj.ActivitiesCriteriaGetItem(i);
                int nPow = 1;
                // Visits Home first, then the single-bit values 2, 4, 8 and so on up to NineToT,
                // because nPow starts at 1.
                for (CriteriaFilter c = CriteriaFilter.Home; c <= CriteriaFilter.NineToT; c = (CriteriaFilter)System.Math.Pow(2, nPow++))
                {
                    if ((nFilter & (int)c) > 0)
                    {
                        // Masking with one bit leaves either that bit or None, so the switch sees
                        // one flag at a time.
                        CriteriaFilter cfMatch = (CriteriaFilter)(nUserFilter & (int)c);
                        switch (cfMatch)
                        {
                            case CriteriaFilter.None:
                                break;
                            case CriteriaFilter.Home:
                            case CriteriaFilter.Community:
                                bFlagSetting = true;
                                break;
                            case CriteriaFilter.FunctionalVision:
                            case CriteriaFilter.Blind:
                                bFlagVision = true;
                                break;
                            case CriteriaFilter.PreK:
                            case CriteriaFilter.OneToThree:
                            case CriteriaFilter.FourToEight:
                            case CriteriaFilter.NineToT:
                                bFlagAge = true;
                                break;
                            default:
                                break;
                        }
                    }

                }
                if (bFlagVision && bFlagSetting && bFlagAge)
                {
                    sNameFilterList[nFilterListCount]       = UserObj.ActivitiesNameGetText(i);
                    sPurposeFilterList[nFilterListCount]    = UserObj.ActivitiesPurposeGetText(i);
                    sActiveFilterList[nFilterListCount]     = UserObj.ActivitiesActivityGetText(i);
                    nFilterListCount++;

                }
                // The flags are cleared so each activity is judged only on its own bits.
                bFlagVision = false;
                bFlagSetting = false;
                bFlagAge = false;
            }
        }

        // Handlers: Buttons

        private void adaptingBtn_Click(object sender, EventArgs e)
        {
            HlpObj.ShowHelpDlg(ScrID.SpecificActivities.ToString(), adaptingBtn.Text, ScrID.SpecificActivitiesAdapt.ToString());
        }

        /// <summary>
        /// On OK, the chosen criteria are stored, the flag that unlocks the editing buttons is set,
        /// and the pick list is rebuilt against the new criteria. Cancel changes nothing.
        /// </summary>
        private void activeCriteriaBtn_Click(object sender, EventArgs e)
        {
            StdActivitiesCriteriaDlg dlg = new StdActivitiesCriteriaDlg();
            dlg.Owner = this;
            dlg.Icon = Icon;
            dlg.Criteria = StdObj.GetInt(SI.ActivitiesCriteriaFilter);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                StdObj.SetInt(SI.ActivitiesCriteriaFilter, dlg.Criteria);
                StdObj.SetBoolean(SI.ActivitiesCriteriaFlag, true);
                SetFilterLists();
                ButtonsSetState();
            }
        }
        /// <summary>
        /// Passes the filtered arrays together with their valid count, since slots past
        /// nFilterListCount may hold entries from an earlier filter. The chosen item is copied into
        /// the student's list.
        /// </summary>
        private void activeSelectListBtn_Click(object sender, EventArgs e)
        {
            StdActivitiesListDlg dlg = new StdActivitiesListDlg();
            dlg.Owner = this;
            dlg.Icon = Icon;
            dlg.NameFilterList = sNameFilterList;
            dlg.PurposeFilterList = sPurposeFilterList;
            dlg.ActivityFilterList = sActiveFilterList;
            dlg.FilterListCount = nFilterListCount;

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                StdObj.ActivitiesAddItem(dlg.ItemName, dlg.ItemPurpose, dlg.ItemActivity);
                ActivitiesReviewUpdate();
            }
        }
        private void activeNewBtn_Click(object sender, EventArgs e)
        {
            ShowActivityEditDlg( BISharedHeadings.New, string.Empty, string.Empty, string.Empty );
        }
        private void activeAdaptBtn_Click(object sender, EventArgs e)
        {
            // The selection dialog leaves nIndex at -1 unless OK is pressed. The edited text is
            // added as a new student item through ShowActivityEditDlg; the item at nIndex is not
            // changed here.
            int nIndex = -1;
            if ((ShowActivitySelectedDlg(BISharedHeadings.Adapt, ref nIndex) == DialogResult.OK) && (nIndex > -1))
            {
                ShowActivityEditDlg(BISharedHeadings.Adapt, StdObj.ActivitiesName(nIndex), StdObj.ActivitiesPurpose(nIndex), StdObj.ActivitiesActivity(nIndex));
            }
        }
        /// <summary>
        /// Shared by New, which passes empty fields, and Adapt, which passes fields copied from the
        /// chosen item. On OK the item goes into the student's list. If sharing is ticked, the item
        /// is also added to the user's activity list, and the pick list is rebuilt so it can be
        /// offered there when it meets the criteria.
        /// </summary>
        private void ShowActivityEditDlg(BISharedHeadings bish, string strName, string strPurpose, string strActivity)
        {
            StdActivitiesEditDlg dlg = new StdActivitiesEditDlg();
            dlg.Owner = this;
            dlg.Icon = Icon;
            dlg.EditLable = BaseObj.SharedHeadingText(bish);
            dlg.ItemName = strName;
            dlg.ItemPurpose = strPurpose;
            dlg.ItemActivity = strActivity;
            dlg.ShareItem = false;

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                StdObj.ActivitiesAddItem(dlg.ItemName, dlg.ItemPurpose, dlg.ItemActivity);
                if (dlg.ShareItem)
                {
                    UserObj.ActivitiesAddItem( 255, dlg.ItemName, dlg.ItemPurpose, dlg.ItemActivity);
                    SetFilterLists();
                }
                ActivitiesReviewUpdate();
            }
        }
        private void activeRemoveBtn_Click(object sender, EventArgs e)
        {
            int nIndex = -1;
            if (ShowActivitySelectedDlg(BISharedHeadings.Remove, ref nIndex) == DialogResult.OK)
            {
                StdObj.ActivitiesDeleteItem(nIndex);
                ActivitiesReviewUpdate();
            }
        }
        /// <summary>
        /// Shows the student's activity names for picking. nIndex is written only when OK is
        /// pressed, and the dialog's result is returned for the caller to check.
        /// </summary>
        private DialogResult ShowActivitySelectedDlg(BISharedHeadings bish, ref int nIndex)
        {
            StdListSelectDlg dlg = new StdListSelectDlg();
            dlg.Owner = this;
            dlg.Icon = Icon;
            dlg.ListTitle = BaseObj.SharedHeadingText(bish);
            dlg.ListLabel = BaseObj.ActiveTitleText(BIActivityTitles.Activity);
            dlg.NameList = StdObj.ActivitiesNameGetList();
            dlg.ListCount = StdObj.ActivitiesItemListCount;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                nIndex = dlg.ListIndex;
            }
            return dlg.DialogResult;
        }
        private void nextBtn_Click(object sender, EventArgs e)
        {
            // The timer is stopped before closing, so a pending F5 redraw does not run against a
            // closed form.
            reloadTimer.Stop();
            mainFrm.ShowWindow(ScrID.Next);
            Close();
        }
        private void backBtn_Click(object sender, EventArgs e)
        {
            // Same sequence as Next, but moves to the previous screen.
            reloadTimer.Stop();
            mainFrm.ShowWindow(ScrID.Previous);
            Close();
        }
        private void printBtn_Click(object sender, EventArgs e)
        {
            WebObj.PrintDlg();
        }

        #region Windows Form Designer generated code
        //Required method for Designer support - do not modify the contents of this method with the code editor.
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StdActivities));
            this.nextBtn = new System.Windows.Forms.Button();
            this.backBtn = new System.Windows.Forms.Button();
            this.activeSelectListBtn = new System.Windows.Forms.Button();
            this.activeNewBtn = new System.Windows.Forms.Button();
            this.activeAdaptBtn = new System.Windows.Forms.Button();
            this.activeRemoveBtn = new System.Windows.Forms.Button();
            this.activeCriteriaBtn = new System.Windows.Forms.Button();
            this.activeReviewWB = new System.Windows.Forms.WebBrowser();
            this.printBtn = new System.Windows.Forms.Button();
            this.adaptingBtn = new System.Windows.Forms.Button();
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
            // activeSelectListBtn
            // 
            resources.ApplyResources(this.activeSelectListBtn, "activeSelectListBtn");
            this.activeSelectListBtn.Name = "activeSelectListBtn";
            this.activeSelectListBtn.UseVisualStyleBackColor = true;
            this.activeSelectListBtn.Click += new System.EventHandler(this.activeSelectListBtn_Click);
            // 
            // activeNewBtn
            // 
            resources.ApplyResources(this.activeNewBtn, "activeNewBtn");
            this.activeNewBtn.Name = "activeNewBtn";
            this.activeNewBtn.UseVisualStyleBackColor = true;
            this.activeNewBtn.Click += new System.EventHandler(this.activeNewBtn_Click);
            // 
            // activeAdaptBtn
            // 
            resources.ApplyResources(this.activeAdaptBtn, "activeAdaptBtn");
            this.activeAdaptBtn.Name = "activeAdaptBtn";
            this.activeAdaptBtn.UseVisualStyleBackColor = true;
            this.activeAdaptBtn.Click += new System.EventHandler(this.activeAdaptBtn_Click);
            // 
            // activeRemoveBtn
            // 
            resources.ApplyResources(this.activeRemoveBtn, "activeRemoveBtn");
            this.activeRemoveBtn.Name = "activeRemoveBtn";
            this.activeRemoveBtn.UseVisualStyleBackColor = true;
            this.activeRemoveBtn.Click += new System.EventHandler(this.activeRemoveBtn_Click);
            // 
            // activeCriteriaBtn
            // 
            resources.ApplyResources(this.activeCriteriaBtn, "activeCriteriaBtn");
            this.activeCriteriaBtn.Name = "activeCriteriaBtn";
            this.activeCriteriaBtn.UseVisualStyleBackColor = true;
            this.activeCriteriaBtn.Click += new System.EventHandler(this.activeCriteriaBtn_Click);
            // 
            // activeReviewWB
            // 
            resources.ApplyResources(this.activeReviewWB, "activeReviewWB");
            this.activeReviewWB.MinimumSize = new System.Drawing.Size(20, 20);
            this.activeReviewWB.Name = "activeReviewWB";
            this.activeReviewWB.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.activeReviewWB_PreviewKeyDown);
            this.activeReviewWB.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.activeReviewWB_DocumentCompleted);
            // 
            // printBtn
            // 
            resources.ApplyResources(this.printBtn, "printBtn");
            this.printBtn.Name = "printBtn";
            this.printBtn.UseVisualStyleBackColor = true;
            this.printBtn.Click += new System.EventHandler(this.printBtn_Click);
            // 
            // adaptingBtn
            // 
            resources.ApplyResources(this.adaptingBtn, "adaptingBtn");
            this.adaptingBtn.Name = "adaptingBtn";
            this.adaptingBtn.UseVisualStyleBackColor = true;
            this.adaptingBtn.Click += new System.EventHandler(this.adaptingBtn_Click);
            // 
            // StdActivities
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.adaptingBtn);
            this.Controls.Add(this.printBtn);
            this.Controls.Add(this.activeReviewWB);
            this.Controls.Add(this.activeCriteriaBtn);
            this.Controls.Add(this.activeRemoveBtn);
            this.Controls.Add(this.activeAdaptBtn);
            this.Controls.Add(this.activeNewBtn);
            this.Controls.Add(this.activeSelectListBtn);
            this.Controls.Add(this.backBtn);
            this.Controls.Add(this.nextBtn);
            this.Name = "StdActivities";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.StdActivities_Load);
            this.SizeChanged += new System.EventHandler(this.StdActivities_SizeChanged);
            this.Activated += new System.EventHandler(this.StdActivities_Activated);
            this.ResumeLayout(false);

        }
        #endregion

        #region Properties
        public BaseDoc BaseClass
        {
            set { BaseObj = value; }
        }
        public StdDoc StdClass
        {
            // LoadData runs as soon as both StdClass and UserClass are set, whichever is set
            // second. Setting either one again reloads the data.
            set 
            { 
                StdObj = value; 
                if (UserObj != null)
                {
                    LoadData();
                }
            }
        }
        public UserDoc UserClass
        {
            set 
            { 
                UserObj = value; 
                if( StdObj != null )
                {
                    LoadData();
                }
            }
        }
        public lanvofen.HelpBase HelpClass
        {
            set { HlpObj = value; }
        }
        public MainFormOM MainForm
        {
            // Next and Back call the main form without a null check, so it has to be set before
            // either is clicked.
            set { mainFrm = value; }
        }
        #endregion
    }
}

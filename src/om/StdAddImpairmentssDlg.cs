/*
 * Student screen that shows an additional-impairments review as HTML and lets the user edit its
 * two text parts. On load the browser opens a local HTML page. Once that page has loaded, its
 * mainDiv is filled from StdObj.AddImpairmentsBookHtml, and every later edit or refresh rewrites
 * that div instead of navigating again. StdClass, BaseClass and MainForm are supplied from
 * outside: the student loads the caption at once, BaseClass gives the editor headings, and
 * MainForm tracks the active screen and handles Next and Back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace om {
    public partial class StdAddImpairmentss : Form {
        lanvofen.AppStatic AppObj = new lanvofen.AppStatic();
        lanvofen.WebStyle WebObj = new lanvofen.WebStyle();

        private BaseDoc BaseObj;
        private StdDoc StdObj;
        private MainFormOM mainFrm;
        private string strDivName = "mainDiv";
        private string strTitle = string.Empty;
        /// <summary>
        /// Delays a re-render after F5; its Tick handler is attached only once the page has loaded.
        /// </summary>
        private System.Windows.Forms.Timer reloadTimer = new System.Windows.Forms.Timer();

        public StdAddImpairmentss() {
            AppObj.ThemeBase(this);
            InitializeComponent();
            AppObj.ThemeUpdate(this);

            // The designer caption is kept for the status bar and the browser's accessible name;
            // the window caption stays blank until LoadData sets the student's title.
            strTitle = this.Text;
            this.Text = " ";

            addDisReviewWB.AccessibleName = strTitle;
            otherDisabilitiesBtn.AccessibleName = AppObj.LabelFilter(otherDisabilitiesBtn);
            omImpactBtn.AccessibleName = AppObj.LabelFilter(omImpactBtn);
            nextBtn.AccessibleName = AppObj.LabelFilter(nextBtn);
            backBtn.AccessibleName = AppObj.LabelFilter(backBtn);
            printBtn.AccessibleName = AppObj.LabelFilter(printBtn);
        }

        private void StdAddDisabilities_Load(object sender, EventArgs e) {
            WebObj.WebCtrl = addDisReviewWB;
            addDisReviewWB.IsWebBrowserContextMenuEnabled = false;
            // Drag-and-drop onto the browser is allowed only in demo mode.
            addDisReviewWB.AllowWebBrowserDrop = AppObj.IsDemo;
            addDisReviewWB.Navigate("file:///" + AppObj.AppPath + AppObj.Code + "_form.htm");
        }

        private void SetMainUI() {
            if (mainFrm != null) {
                mainFrm.SetWindowIndex(ScrID.AdditionalImpairments);
                mainFrm.SetWindowStatusText(strTitle);
            }
        }

        #region Event Handlers
        private void StdAddImpairmentss_Activated(object sender, EventArgs e) {
            SetMainUI();
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Each half runs only when its input exists, so this can be called before the student or
        /// the page is ready.
        /// </summary>
        public void UpdateData() {
            if (StdObj != null) {
                LoadData();
            }
            if (WebObj.Ready) {
                AddDisReviewUpdate();
            }
        }
        #endregion

        #region private Methods
        private void LoadData() {
            this.Text = StdObj.StudentTitle();
            if (AppObj.IsDemo) {
                printBtn.Enabled = false;
            }
            SetMainUI();
        }

        private void addDisReviewWb_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e) {
            // Further navigation is blocked once the page is in, and content changes go through
            // SetElementHtml instead. The handler is removed before being added so repeated
            // DocumentCompleted events leave exactly one subscription.
            addDisReviewWB.AllowNavigation = false;
            WebObj.DocumentComplete_Event();
            AddDisReviewUpdate();
            reloadTimer.Tick -= new EventHandler(ReloadTimerHandler);
            reloadTimer.Tick += new EventHandler(ReloadTimerHandler);
            // With a 5 ms interval, the rewrite happens on a later timer tick rather than inside
            // the key event.
            reloadTimer.Interval = 5;
        }
        #endregion

        private void addDisReviewWB_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e) {
            if (e.KeyCode == Keys.F5) {
                reloadTimer.Start();
            }
        }

        private void ReloadTimerHandler(Object obj, EventArgs e) {
            reloadTimer.Stop();
            AddDisReviewUpdate();
        }

        /// <summary>
        /// Buttons are laid out right to left along the bottom row (Next, then Back, then Print)
        /// and top to bottom in a column, and the browser is sized against the Print button and the
        /// column's first button.
        /// </summary>
        private void StdAddImpairmentss_SizeChanged(object sender, EventArgs e) {
            AppObj.PositionButtonRowRight(nextBtn);
            AppObj.PositionButtonRowNext(backBtn, nextBtn);
            AppObj.PositionButtonRowNext(printBtn, backBtn);

            AppObj.PositionButtonColumnTop(otherDisabilitiesBtn);
            AppObj.PositionButtonColumnNext(omImpactBtn, otherDisabilitiesBtn);
            AppObj.SizeWB(addDisReviewWB, printBtn, otherDisabilitiesBtn);
        }

        private void AddDisReviewUpdate() {
            WebObj.SetElementHtml(strDivName, StdObj.AddImpairmentsBookHtml());
        }

        /// <summary>
        /// Shows a modal text editor headed by the section heading. strText is replaced only when
        /// the user presses OK, and the result is returned so callers save and re-render only in
        /// that case.
        /// </summary>
        private System.Windows.Forms.DialogResult AddImpairmentsEditText(BIAddImpairmentsHeadin biahLabel, ref string strText) {
            StdEditTextDlg editDlg = new StdEditTextDlg();
            editDlg.Owner = this;
            editDlg.Icon = Icon; // prevent default icon flicker
            editDlg.TitleText = BaseObj.AddImpairmentsHeadingText(BIAddImpairmentsHeadin.Section);
            editDlg.LabelText = AppObj.HashSubstitute(BaseObj.AddImpairmentsHeadingText(biahLabel));
            editDlg.EditText = strText;
            if (editDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                strText = editDlg.EditText;
            }
            editDlg.Dispose();
            return editDlg.DialogResult;
        }

        private void otherDisabilitiesBtn_Click(object sender, EventArgs e) {
            // The stored paragraphs are edited as one string and written back as XML paragraphs.
            string strText = StdObj.GetParagraphsAsString(SI.AddImpairmentText);
            if (AddImpairmentsEditText(BIAddImpairmentsHeadin.Description, ref strText) == System.Windows.Forms.DialogResult.OK) {
                StdObj.SetParagraphsAsXml(SI.AddImpairmentText, strText);
                AddDisReviewUpdate();
            }
        }

        private void omImpactBtn_Click(object sender, EventArgs e) {
            string strText = StdObj.GetParagraphsAsString(SI.AddImpairmentImpactText);
            if (AddImpairmentsEditText(BIAddImpairmentsHeadin.Impact, ref strText) == System.Windows.Forms.DialogResult.OK) {
                StdObj.SetParagraphsAsXml(SI.AddImpairmentImpactText, strText);
                AddDisReviewUpdate();
            }
        }

        /// <summary>
        /// This needs MainForm to have been set; the main form opens the next screen before this
        /// one closes.
        /// </summary>
        private void nextBtn_Click(object sender, EventArgs e) {
            mainFrm.ShowWindow(ScrID.Next);
            this.Close();
        }

        private void backBtn_Click(object sender, EventArgs e) {
            mainFrm.ShowWindow(ScrID.Previous);
            this.Close();
        }

        private void printBtn_Click(object sender, EventArgs e) {
            WebObj.PrintDlg();
        }

        #region properties
        /// <summary>
        /// Assigning the student runs LoadData at once, which refreshes the caption, the print
        /// button and the main-window status.
        /// </summary>
        public StdDoc StdClass {
            set {
                StdObj = value;
                LoadData();
            }
        }

        public BaseDoc BaseClass {
            set {
                BaseObj = value;
            }
        }

        public MainFormOM MainForm {
            set { mainFrm = value; }
        }
        #endregion
    }
}

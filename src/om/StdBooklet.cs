/*
 * Shows a student booklet in an embedded browser. On load it hands the browser to the shared web
 * helper and opens a local HTML page. When the page finishes loading, it joins the student
 * document's sections into one HTML string and places it in the page's "mainDiv" element. Zoom
 * state lives in the web helper: it is read from user settings and the student's zoom level,
 * written back after each change, and drives the toolbar and browser layout whenever the form is
 * resized. Key presses from the form, both toolbars, the browser and the buttons all go through
 * ZoomKeys, and F5 in the browser schedules a rebuild through a short timer.
 */
using System;
using System.Windows.Forms;

namespace om {
    public partial class StdBooklet : Form {
        private lanvofen.AppStatic AppObj = new lanvofen.AppStatic();
        private lanvofen.XmlStatic XmlObj = new lanvofen.XmlStatic();
        /// <summary>
        /// Holds the form title taken from resources in the constructor; the caption itself is
        /// blanked and this text is shown in the main form's status instead.
        /// </summary>
        private string strTitle = string.Empty;
        /// <summary>
        /// Id of the element in the loaded page whose content BookletReviewUpdate replaces with the
        /// built booklet HTML.
        /// </summary>
        private string strDivName = "mainDiv";
        /// <summary>
        /// A Windows Forms timer, so its Tick runs on the UI thread; it is only started by F5 in
        /// the browser and is used to defer one booklet rebuild.
        /// </summary>
        private Timer reloadTimer = new Timer();

        /// <summary>
        /// ThemeBase runs before InitializeComponent and ThemeUpdate after it, so the resource
        /// values applied by the designer code sit between the two theme passes. The title and the
        /// accessible names are read after InitializeComponent because only then do the controls
        /// hold their resource text. The toolbars are given Window colors to match the colors the
        /// hover handlers restore on MouseLeave.
        /// </summary>
        public StdBooklet() {
            AppObj.ThemeBase(this);
            InitializeComponent();
            AppObj.ThemeUpdate(this);
            strTitle = Text;
            Text = " ";
            zoomToolStrip.BackColor = System.Drawing.SystemColors.Window;
            zoomToolStrip.ForeColor = System.Drawing.SystemColors.WindowText;
            zoomLgToolStrip.BackColor = System.Drawing.SystemColors.Window;
            zoomLgToolStrip.ForeColor = System.Drawing.SystemColors.WindowText;
            optionsBtn.AccessibleName = AppObj.LabelFilter(optionsBtn);
            printPageSetupBtn.AccessibleName = AppObj.LabelFilter(printPageSetupBtn);
            printPreviewBtn.AccessibleName = AppObj.LabelFilter(printPreviewBtn);
            printBtn.AccessibleName = AppObj.LabelFilter(printBtn);
            backBtn.AccessibleName = AppObj.LabelFilter(backBtn);
            finishBtn.AccessibleName = AppObj.LabelFilter(finishBtn);
        }

        /// <summary>
        /// Does nothing when no main form has been assigned; otherwise marks the booklet screen as
        /// current and shows the stored title.
        /// </summary>
        private void SetMainUI() {
            if (mainFrm != null) {
                mainFrm.SetWindowIndex(ScrID.FamilyBooklet);
                mainFrm.SetWindowStatusText(strTitle);
            }
        }

        /// <summary>
        /// Public refresh entry. Data is reloaded only once a student document is set, and the HTML
        /// is rebuilt only when the web helper reports it is ready, so this can be called before
        /// the page has finished loading.
        /// </summary>
        public void UpdateData() {
            if (StdObj != null) {
                LoadData();
            }
            if (WebObj.Ready) {
                BookletReviewUpdate();
            }
        }

        /// <summary>
        /// Zoom options are restored before ZoomSetButtonsBar because the layout reads the bar
        /// visibility, icon size and style from the web helper. StdObj is used without a null check
        /// here, so StudentClass must be assigned before the form loads. In demo mode the print
        /// button is disabled. The footer and print info set here are reset to defaults by the Back
        /// and Finish buttons. The three list setup calls on the student document run on every
        /// load, ahead of the booklet sections being built.
        /// </summary>
        private void LoadData() {
            Text = StdObj.StudentTitle();
            ZoomRestoreOptions();
            ZoomSetButtonsBar();
            WebObj.Foreground = StdObj.GetText(SI.WebColor);
            WebObj.Background = StdObj.GetText(SI.WebBackgroundColor);
            WebObj.FontSize = StdObj.GetFloat(SI.WebFontSize);
            if (AppObj.IsDemo) {
                printBtn.Enabled = false;
            }
            if (mainFrm != null) {
                mainFrm.Focus();
            }
            WebObj.PrintPageFooterPage();
            WebObj.PrintSetInfo();
            SetMainUI();
            StdObj.EyeConditionSetLists();
            StdObj.StrategiesSetItemLists();
            StdObj.ActivitiesSetItemLists();
        }

        private void StdBooklet_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e) {
            ZoomKeys(e.KeyCode, e.Control);
        }

        /// <summary>
        /// Acts only when AppObj.IsIEVersionAbove6 returns true, and only with Ctrl held. The
        /// matched keys are the numeric keypad keys: Ctrl+Subtract zooms out, Ctrl+Add zooms in,
        /// Ctrl+Multiply resets the zoom, and Ctrl+NumPad0 opens the zoom options dialog. Separator
        /// and all other keys are ignored.
        /// </summary>
        private void ZoomKeys(Keys kKey, bool bControl) {
            if (AppObj.IsIEVersionAbove6()) {
                switch (kKey) {
                case Keys.Separator:
                    break;
                case Keys.Subtract:
                    if (bControl) {
                        ZoomSetZoomOut();
                    }
                    break;
                case Keys.Add:
                    if (bControl) {
                        ZoomSetZoomIn();
                    }
                    break;
                case Keys.Multiply:
                    if (bControl) {
                        ZoomSetZoomOff();
                    }
                    break;
                case Keys.NumPad0:
                    if (bControl) {
                        ZoomOptionsUpdate();
                    }
                    break;
                default:
                    break;
                }
            }
        }

        private void Booklet_Load(object sender, EventArgs e) {
            WebObj.WebCtrl = webBrowser1;
            webBrowser1.IsWebBrowserContextMenuEnabled = false;
            webBrowser1.AllowWebBrowserDrop = AppObj.IsDemo;
            webBrowser1.Navigate("file:///" + AppObj.AppPath + AppObj.Code + "_form.htm");
            LoadData();
        }

        private void Booklet_SizeChanged(object sender, EventArgs e) {
            ZoomSetButtonsBar();
        }

        /// <summary>
        /// After the first page loads, further navigation is blocked so that the page holding
        /// mainDiv stays in place. Zoom is restored again because it can now be applied to a real
        /// document. The Tick handler is removed before it is added, so repeated DocumentCompleted
        /// events still leave exactly one subscription. The interval is set here, but the timer is
        /// not started here.
        /// </summary>
        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e) {
            webBrowser1.AllowNavigation = false;
            WebObj.DocumentComplete_Event();
            ZoomRestoreOptions();
            ZoomSetButtonsBar();
            BookletReviewUpdate();
            reloadTimer.Tick -= new EventHandler(ReloadTimerHandler);
            reloadTimer.Tick += new EventHandler(ReloadTimerHandler);
            reloadTimer.Interval = 10;
        }

        /// <summary>
        /// F5 does not rebuild the page directly. It starts the timer, and the timer's first tick,
        /// about 10 ms later, stops it and rebuilds. Every other key goes to the zoom shortcuts.
        /// </summary>
        private void webBrowser1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e) {
            if (e.KeyCode == Keys.F5) {
                reloadTimer.Start();
            } else {
                ZoomKeys(e.KeyCode, e.Control);
            }
        }

        /// <summary>
        /// Stops the timer first so that each F5 gives a single rebuild, not a repeating one.
        /// </summary>
        private void ReloadTimerHandler(object obj, EventArgs e) {
            reloadTimer.Stop();
            BookletReviewUpdate();
        }

        /// <summary>
        /// The body zoom is applied again after the content is replaced, so the new content follows
        /// the current zoom level.
        /// </summary>
        public void BookletReviewUpdate() {
            WebObj.SetElementHtml(strDivName, BuildBooklet());
            WebObj.SetBodyZoom();
        }

        /// <summary>
        /// Sections are joined in a fixed order from introduction to contact; a section that
        /// returns an empty string adds nothing. Each call rebuilds the whole string and writes it
        /// through XmlObj to the section file before returning it, so the file always matches the
        /// last content shown.
        /// </summary>
        private string BuildBooklet() {
            string strData = string.Empty;
            strData = strData + StdObj.IntroBookSection();
            strData = strData + StdObj.AboutBookSection();
            strData = strData + StdObj.EyeConditionBookSection();
            strData = strData + StdObj.FunctioningBookSection();
            strData = strData + StdObj.AddDisBookSection();
            strData = strData + StdObj.GoalsBookSection();
            strData = strData + StdObj.OMSkillConceptssBookSection();
            strData = strData + StdObj.OMSkillInstructionBookSection();
            strData = strData + StdObj.StrategiesBookSection();
            strData = strData + StdObj.ActivitiesBookSection();
            strData = strData + StdObj.ContactBookSection();
            XmlObj.WriteXmlToSectionFile(strData);
            return strData;
        }

        /// <summary>
        /// Bar visibility, style, icon size, scale index, factor and scale list come from user
        /// settings, but ZoomLevel comes from the student document. This means the zoom level is
        /// kept per student while the bar's look is kept per user. ZoomSaveOptions writes the same
        /// values back.
        /// </summary>
        private void ZoomRestoreOptions() {
            WebObj.ZoomBarShow = UserObj.GetBoolean(UI.ZoomShowBar);
            WebObj.ZoomBarButtonStyle = UserObj.GetInt(UI.ZoomButtonStyle);
            WebObj.ZoomBarButtonLarge = UserObj.GetBoolean(UI.ZoomLargeIcons);
            WebObj.ZoomBarScaleIndex = UserObj.GetInt(UI.ZoomScaleIndex);
            WebObj.ZoomFactor = UserObj.ZoomScaleFactor;
            WebObj.ZoomBarScaleList = UserObj.ZoomScaleList();
            WebObj.ZoomLevel = StdObj.WebZoomLevel;
        }

        private void zoomInTSBtn_Click(object sender, EventArgs e) {
            ZoomSetZoomIn();
        }

        private void zoomOutTSBtn_Click(object sender, EventArgs e) {
            ZoomSetZoomOut();
        }

        private void zoomStopTSBtn_Click(object sender, EventArgs e) {
            ZoomSetZoomOff();
        }

        private void zoomOptionsTSBtn_Click(object sender, EventArgs e) {
            ShowBookletOptions();
        }

        /// <summary>
        /// The chained assignment calls ZoomIn once and puts its returned text into both the small
        /// and the large toolbar text boxes. The new state is saved before it is applied to the
        /// page body. ZoomSetZoomOut and ZoomSetZoomOff follow the same order.
        /// </summary>
        public void ZoomSetZoomIn() {
            zoomTSTextBox.Text = zoomLgTSTextBox.Text = WebObj.ZoomIn();
            ZoomSaveOptions();
            WebObj.SetBodyZoom();
        }

        public void ZoomSetZoomOut() {
            zoomTSTextBox.Text = zoomLgTSTextBox.Text = WebObj.ZoomOut();
            ZoomSaveOptions();
            WebObj.SetBodyZoom();
        }

        public void ZoomSetZoomOff() {
            zoomTSTextBox.Text = zoomLgTSTextBox.Text = WebObj.ZoomOff();
            ZoomSaveOptions();
            WebObj.SetBodyZoom();
        }

        /// <summary>
        /// Returns without any change until WebClass is assigned, which covers SizeChanged events
        /// raised before setup. As a worked case with the large bar 39 px tall, the browser top is
        /// 41 and the options button top is 59. With no bar, both tops are 20. With a client area
        /// of 1000x700, a Finish button height of 23, a browser top of 41 and an options button
        /// width of 100, the browser height is 700-41-23-32=604, its width is 1000-100-60=840, and
        /// the options button left edge is 1000-100-20=880. The print buttons stack in a column
        /// below the options button.
        /// </summary>
        private void ZoomSetButtonsBar() {
            if (WebObj != null) {
                if (WebObj.ZoomBarShow) {
                    if (WebObj.ZoomBarButtonLarge) {
                        AppObj.ToolBarShown(zoomToolStrip, false);
                        AppObj.ToolBarShown(zoomLgToolStrip, true);
                        AppObj.ToolBarBtnStyle(zoomInLgTSBtn, WebObj.ZoomBarButtonStyle);
                        AppObj.ToolBarBtnStyle(zoomOutLgTSBtn, WebObj.ZoomBarButtonStyle);
                        AppObj.ToolBarBtnStyle(zoomStopLgTSBtn, WebObj.ZoomBarButtonStyle);
                        AppObj.ToolBarBtnStyle(zoomOptionsLgTSBtn, WebObj.ZoomBarButtonStyle);
                        webBrowser1.Top = zoomLgToolStrip.Height + 2;
                        optionsBtn.Top = zoomLgToolStrip.Height + 20;
                    } else {
                        AppObj.ToolBarShown(zoomToolStrip, true);
                        AppObj.ToolBarShown(zoomLgToolStrip, false);
                        AppObj.ToolBarBtnStyle(zoomInTSBtn, WebObj.ZoomBarButtonStyle);
                        AppObj.ToolBarBtnStyle(zoomOutTSBtn, WebObj.ZoomBarButtonStyle);
                        AppObj.ToolBarBtnStyle(zoomStopTSBtn, WebObj.ZoomBarButtonStyle);
                        AppObj.ToolBarBtnStyle(zoomOptionsTSBtn, WebObj.ZoomBarButtonStyle);
                        webBrowser1.Top = zoomToolStrip.Height + 2;
                        optionsBtn.Top = zoomToolStrip.Height + 20;
                    }
                    // The level is shown with two decimals, so 1.5 appears as "1.50".
                    zoomTSTextBox.Text = zoomLgTSTextBox.Text = WebObj.ZoomLevel.ToString("0.00");
                } else {
                    AppObj.ToolBarShown(zoomToolStrip, false);
                    AppObj.ToolBarShown(zoomLgToolStrip, false);
                    webBrowser1.Top = optionsBtn.Top = 20;
                }
                webBrowser1.Height = ClientSize.Height - webBrowser1.Top - finishBtn.Height - 32;
                AppObj.PositionButtonRowRight(finishBtn);
                AppObj.PositionButtonRowNext(backBtn, finishBtn);
                optionsBtn.Left = ClientSize.Width - optionsBtn.Width - 20;
                AppObj.PositionButtonColumnNext(printPageSetupBtn, optionsBtn);
                AppObj.PositionButtonColumnNext(printPreviewBtn, printPageSetupBtn);
                AppObj.PositionButtonColumnNext(printBtn, printPreviewBtn);
                webBrowser1.Width = ClientSize.Width - optionsBtn.Width - 60;
            }
        }

        /// <summary>
        /// Mirror of ZoomRestoreOptions; the zoom level goes to the student document and everything
        /// else goes to user settings.
        /// </summary>
        private void ZoomSaveOptions() {
            UserObj.SetBoolean(UI.ZoomShowBar, WebObj.ZoomBarShow);
            UserObj.SetBoolean(UI.ZoomLargeIcons, WebObj.ZoomBarButtonLarge);
            UserObj.SetInt(UI.ZoomButtonStyle, WebObj.ZoomBarButtonStyle);
            UserObj.SetInt(UI.ZoomScaleIndex, WebObj.ZoomBarScaleIndex);
            UserObj.ZoomScaleFactor = WebObj.ZoomFactor;
            StdObj.WebZoomLevel = WebObj.ZoomLevel;
        }

        private void zoomInLgTSBtn_Click(object sender, EventArgs e) {
            ZoomSetZoomIn();
        }

        private void zoomOutLgTSBtn_Click(object sender, EventArgs e) {
            ZoomSetZoomOut();
        }

        private void zoomStopLgTSBtn_Click(object sender, EventArgs e) {
            ZoomSetZoomOff();
        }

        private void zoomOptionsLgTSBtn_Click(object sender, EventArgs e) {
            ZoomOptionsUpdate();
        }

        /// <summary>
        /// The dialog is shown with this form as owner. Afterwards the main form regains focus, and
        /// the results are saved and the bar is laid out again.
        /// </summary>
        public void ZoomOptionsUpdate() {
            WebObj.ZoomShowOptionsDlg(this);
            mainFrm.Focus();
            ZoomSaveOptions();
            ZoomSetButtonsBar();
        }

        private void optionsBtn_Click(object sender, EventArgs e) {
            ShowBookletOptions();
        }

        /// <summary>
        /// The dialog works on the same student, web and base objects as this form, so its changes
        /// are visible here directly. Zoom settings are saved and the layout redone only when the
        /// dialog reports UpdateZoom, and that flag is read before Dispose. The booklet is rebuilt
        /// in every case.
        /// </summary>
        private void ShowBookletOptions() {
            StdBookletOptiosDlg objFrm = new StdBookletOptiosDlg();
            objFrm.StdClass = StdObj;
            objFrm.WebCslass = WebObj;
            objFrm.BaseClass = BaseObj;
            objFrm.ShowDialog(AppObj.Wnd);
            if (objFrm.UpdateZoom) {
                ZoomSaveOptions();
                ZoomSetButtonsBar();
            }
            objFrm.Dispose();
            BookletReviewUpdate();
        }

        /// <summary>
        /// The hover handlers for the eight toolbar buttons switch to highlight colors on
        /// MouseEnter and back to Window colors on MouseLeave.
        /// </summary>
        private void zoomInTSBtn_MouseEnter(object sender, EventArgs e) {
            zoomInTSBtn.BackColor = System.Drawing.SystemColors.Highlight;
            zoomInTSBtn.ForeColor = System.Drawing.SystemColors.HighlightText;
        }

        private void zoomInTSBtn_MouseLeave(object sender, EventArgs e) {
            zoomInTSBtn.BackColor = System.Drawing.SystemColors.Window;
            zoomInTSBtn.ForeColor = System.Drawing.SystemColors.WindowText;
        }

        private void zoomOutTSBtn_MouseEnter(object sender, EventArgs e) {
            zoomOutTSBtn.BackColor = System.Drawing.SystemColors.Highlight;
            zoomOutTSBtn.ForeColor = System.Drawing.SystemColors.HighlightText;
        }

        private void zoomOutTSBtn_MouseLeave(object sender, EventArgs e) {
            zoomOutTSBtn.BackColor = System.Drawing.SystemColors.Window;
            zoomOutTSBtn.ForeColor = System.Drawing.SystemColors.WindowText;
        }

        private void zoomStopTSBtn_MouseEnter(object sender, EventArgs e) {
            zoomStopTSBtn.BackColor = System.Drawing.SystemColors.Highlight;
            zoomStopTSBtn.ForeColor = System.Drawing.SystemColors.HighlightText;
        }

        private void zoomStopTSBtn_MouseLeave(object sender, EventArgs e) {
            zoomStopTSBtn.BackColor = System.Drawing.SystemColors.Window;
            zoomStopTSBtn.ForeColor = System.Drawing.SystemColors.WindowText;
        }

        private void zoomOptionsTSBtn_MouseEnter(object sender, EventArgs e) {
            zoomOptionsTSBtn.BackColor = System.Drawing.SystemColors.Highlight;
            zoomOptionsTSBtn.ForeColor = System.Drawing.SystemColors.HighlightText;
        }

        private void zoomOptionsTSBtn_MouseLeave(object sender, EventArgs e) {
            zoomOptionsTSBtn.BackColor = System.Drawing.SystemColors.Window;
            zoomOptionsTSBtn.ForeColor = System.Drawing.SystemColors.WindowText;
        }

        private void zoomInLgTSBtn_MouseEnter(object sender, EventArgs e) {
            zoomInLgTSBtn.BackColor = System.Drawing.SystemColors.Highlight;
            zoomInLgTSBtn.ForeColor = System.Drawing.SystemColors.HighlightText;
        }

        private void zoomInLgTSBtn_MouseLeave(object sender, EventArgs e) {
            zoomInLgTSBtn.BackColor = System.Drawing.SystemColors.Window;
            zoomInLgTSBtn.ForeColor = System.Drawing.SystemColors.WindowText;
        }

        private void zoomOutLgTSBtn_MouseEnter(object sender, EventArgs e) {
            zoomOutLgTSBtn.BackColor = System.Drawing.SystemColors.Highlight;
            zoomOutLgTSBtn.ForeColor = System.Drawing.SystemColors.HighlightText;
        }

        private void zoomOutLgTSBtn_MouseLeave(object sender, EventArgs e) {
            zoomOutLgTSBtn.BackColor = System.Drawing.SystemColors.Window;
            zoomOutLgTSBtn.ForeColor = System.Drawing.SystemColors.WindowText;
        }

        private void zoomStopLgTSBtn_MouseEnter(object sender, EventArgs e) {
            zoomStopLgTSBtn.BackColor = System.Drawing.SystemColors.Highlight;
            zoomStopLgTSBtn.ForeColor = System.Drawing.SystemColors.HighlightText;
        }

        private void zoomStopLgTSBtn_MouseLeave(object sender, EventArgs e) {
            zoomStopLgTSBtn.BackColor = System.Drawing.SystemColors.Window;
            zoomStopLgTSBtn.ForeColor = System.Drawing.SystemColors.WindowText;
        }

        private void zoomOptionsLgTSBtn_MouseEnter(object sender, EventArgs e) {
            zoomOptionsLgTSBtn.BackColor = System.Drawing.SystemColors.Highlight;
            zoomOptionsLgTSBtn.ForeColor = System.Drawing.SystemColors.HighlightText;
        }

        private void zoomOptionsLgTSBtn_MouseLeave(object sender, EventArgs e) {
            zoomOptionsLgTSBtn.BackColor = System.Drawing.SystemColors.Window;
            zoomOptionsLgTSBtn.ForeColor = System.Drawing.SystemColors.WindowText;
        }

        private void printPageSetupBtn_Click(object sender, EventArgs e) {
            WebObj.PageSetup();
        }

        /// <summary>
        /// In demo mode no preview opens; because IsDemo is true, ShortcutsEnabled is set to false,
        /// and focus goes back to the browser. printBtn_Click follows the same pattern for the
        /// print dialog.
        /// </summary>
        private void printPreviewBtn_Click(object sender, EventArgs e) {
            if (!AppObj.IsDemo) {
                WebObj.PrintPreview();
            } else {
                WebObj.ShortcutsEnabled = !AppObj.IsDemo;
                WebObj.SetFocus();
            }
        }

        private void printBtn_Click(object sender, EventArgs e) {
            if (!AppObj.IsDemo) {
                WebObj.PrintDlg();
            } else {
                WebObj.ShortcutsEnabled = !AppObj.IsDemo;
                WebObj.SetFocus();
            }
        }

        /// <summary>
        /// Restores the default print info set aside by LoadData before switching the main form
        /// back to the previous screen.
        /// </summary>
        private void backBtn_Click(object sender, EventArgs e) {
            WebObj.PrintSetDefaultInfo();
            mainFrm.ShowWindow(ScrID.Previous);
        }

        /// <summary>
        /// Stops the timer first so a rebuild still waiting after F5 does not run once the student
        /// list is shown.
        /// </summary>
        private void finishBtn_Click(object sender, EventArgs e) {
            reloadTimer.Stop();
            WebObj.PrintSetDefaultInfo();
            mainFrm.ShowWindow(ScrID.StudentList);
        }

        /// <summary>
        /// Write-only setters through which the owner injects the shared objects. Load and LoadData
        /// use WebObj and StdObj without null checks, so WebClass and StdClass must be set before
        /// the form is shown.
        /// </summary>
        public BaseDoc BaseClass {
            set {
                BaseObj = value;
            }
        }

        public MainFormOM MainForm {
            set {
                mainFrm = value;
            }
        }

        public lanvofen.WebStyle WebClass {
            set {
                WebObj = value;
            }
        }

        public StdDoc StdClass {
            set {
                StdObj = value;
            }
        }

        public UserDoc UserClass {
            set {
                UserObj = value;
            }
        }

        /// <summary>
        /// All start as null and stay null until the matching setter above is called.
        /// </summary>
        private BaseDoc BaseObj = null;
        private MainFormOM mainFrm = null;
        private lanvofen.WebStyle WebObj = null;
        private StdDoc StdObj = null;
        private UserDoc UserObj = null;

        /// <summary>
        /// The PreviewKeyDown handlers on the toolbars and on the Options, Back, Print and Finish
        /// buttons all pass the key to ZoomKeys, so the zoom shortcuts work whichever of these
        /// controls has focus.
        /// </summary>
        private void zoomToolStrip_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e) {
            ZoomKeys(e.KeyCode, e.Control);
        }

        private void zoomLgToolStrip_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e) {
            ZoomKeys(e.KeyCode, e.Control);
        }

        private void optionsBtn_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e) {
            ZoomKeys(e.KeyCode, e.Control);
        }

        private void backBtn_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e) {
            ZoomKeys(e.KeyCode, e.Control);
        }

        private void printBtn_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e) {
            ZoomKeys(e.KeyCode, e.Control);
        }

        private void finishBtn_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e) {
            ZoomKeys(e.KeyCode, e.Control);
        }

    }
}

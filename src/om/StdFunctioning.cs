/*
 * Shows a student's visual functioning section as HTML in an embedded browser and lets the user
 * edit each part through modal dialogs opened from a column of buttons. BaseClass, StdClass and
 * MainForm are set by the owner before the form loads, because Load calls LoadData, which reads
 * StdObj at once. Each edit handler reads values from StdObj, shows its dialog, and on OK writes
 * them back and calls FunctionReviewUpdate, which rebuilds the HTML and puts it into the page's
 * mainDiv through WebObj. The eye states chosen in the vision dialog decide which other edit
 * buttons are enabled.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using lanvofen;

namespace om
{
public class StdFunctioning : Form
{
    private IContainer components;
    private Button nextBtn;
    private Button backBtn;
    private Button functionEvalBtn;
    private Button functionOtherDevicesBtn;
    private Button functionOpticalDevicesBtn;
    private Button functionSunGlassesBtn;
    private Button functionGlareBtn;
    private Button functionFluctuationBtn;
    private Button functionDepthBtn;
    private Button functionFieldBtn;
    private Button functionAcuityBtn;
    private WebBrowser funcReviewWB;
    private Button printBtn;
    private Button visionBtn;
    private Panel leftPanel;
    // Members
    private AppStatic AppObj = new AppStatic();
    /// <summary>
    /// Holds funcReviewWB once Load assigns WebCtrl; DocumentCompleted reports to it, and its Ready
    /// flag decides whether UpdateData may rebuild the page.
    /// </summary>
    private WebStyle WebObj = new WebStyle();
    private BaseDoc BaseObj;
    private StdDoc StdObj;
    /// <summary>
    /// Id of the page element whose contents FunctionReviewUpdate replaces in the loaded page.
    /// </summary>
    private string strDivName = "mainDiv";
    private MainFormOM mainFrm;
    /// <summary>
    /// Keeps the caption loaded from resources; the caption itself is blanked and later shows the
    /// student name, while this value names the browser for accessibility and goes to the main
    /// form's status text.
    /// </summary>
    private string strTitle = String.Empty;
    /// <summary>
    /// One-shot timer that F5 in the browser starts; its handler stops it and redraws the section.
    /// </summary>
    private Timer reloadTimer = new Timer();
    private string strNoVision = String.Empty;
    private string strPerception = String.Empty;
    private string strProjection = String.Empty;
    // Constructor     ------------------------------
    public StdFunctioning()
    {
        AppObj.ThemeBase(this);     // ------   Set color/style theme.  *** Start of this sequence *****
        InitializeComponent();
        AppObj.ThemeUpdate(this);      // *** End of this sequence ***
        // strTitle has to be captured before Text is cleared, because it is used just below as the
        // browser's accessible name and later as the status text.
        strTitle = Text; Text = " ";      // Remove _.htm title
        
        funcReviewWB.AccessibleName = strTitle;

        // Accessible Names
        visionBtn.AccessibleName = AppObj.LabelFilter(visionBtn);
        functionAcuityBtn.AccessibleName = AppObj.LabelFilter(functionAcuityBtn);
        functionFieldBtn.AccessibleName = AppObj.LabelFilter(functionFieldBtn);
        functionDepthBtn.AccessibleName = AppObj.LabelFilter(functionDepthBtn);
        functionFluctuationBtn.AccessibleName = AppObj.LabelFilter(functionFluctuationBtn);
        functionGlareBtn.AccessibleName = AppObj.LabelFilter(functionGlareBtn);
        functionSunGlassesBtn.AccessibleName = AppObj.LabelFilter(functionSunGlassesBtn);
        functionOpticalDevicesBtn.AccessibleName = AppObj.LabelFilter(functionOpticalDevicesBtn);
        functionOtherDevicesBtn.AccessibleName = AppObj.LabelFilter(functionOtherDevicesBtn);
        functionEvalBtn.AccessibleName = AppObj.LabelFilter(functionEvalBtn);
        nextBtn.AccessibleName = AppObj.LabelFilter(nextBtn);
        backBtn.AccessibleName = AppObj.LabelFilter(backBtn);
        printBtn.AccessibleName = AppObj.LabelFilter(printBtn);
    }
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    /// <summary>
    /// Most text, sizes and positions come from the form's resources through ApplyResources; the
    /// event wiring is done here, and positions are recalculated in StdFunction_SizeChanged.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(StdFunctioning));
        this.funcReviewWB = new WebBrowser();
        this.functionEvalBtn = new Button();
        this.functionOtherDevicesBtn = new Button();
        this.functionOpticalDevicesBtn = new Button();
        this.functionSunGlassesBtn = new Button();
        this.functionGlareBtn = new Button();
        this.functionFluctuationBtn = new Button();
        this.functionDepthBtn = new Button();
        this.functionFieldBtn = new Button();
        this.functionAcuityBtn = new Button();
        this.nextBtn = new Button();
        this.backBtn = new Button();
        this.printBtn = new Button();
        this.visionBtn = new Button();
        this.leftPanel = new Panel();
        this.leftPanel.SuspendLayout();
        this.SuspendLayout();
        //
        // funcReviewWB
        //
        resources.ApplyResources(this.funcReviewWB, "funcReviewWB");
        this.funcReviewWB.MinimumSize = new Size(20, 20);
        this.funcReviewWB.Name = "funcReviewWB";
        this.funcReviewWB.PreviewKeyDown += new PreviewKeyDownEventHandler(this.funcReviewWB_PreviewKeyDown);
        this.funcReviewWB.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.funcReviewWB_DocumentCompleted);
        //
        // functionEvalBtn
        //
        resources.ApplyResources(this.functionEvalBtn, "functionEvalBtn");
        this.functionEvalBtn.Name = "functionEvalBtn";
        this.functionEvalBtn.UseVisualStyleBackColor = true;
        this.functionEvalBtn.Click += new EventHandler(this.functionEvalBtn_Click);
        //
        // functionOtherDevicesBtn
        //
        resources.ApplyResources(this.functionOtherDevicesBtn, "functionOtherDevicesBtn");
        this.functionOtherDevicesBtn.Name = "functionOtherDevicesBtn";
        this.functionOtherDevicesBtn.UseVisualStyleBackColor = true;
        this.functionOtherDevicesBtn.Click += new EventHandler(this.functionOtherDevicesBtn_Click);
        //
        // functionOpticalDevicesBtn
        //
        resources.ApplyResources(this.functionOpticalDevicesBtn, "functionOpticalDevicesBtn");
        this.functionOpticalDevicesBtn.Name = "functionOpticalDevicesBtn";
        this.functionOpticalDevicesBtn.UseVisualStyleBackColor = true;
        this.functionOpticalDevicesBtn.Click += new EventHandler(this.functionOpticalDevicesBtn_Click);
        //
        // functionSunGlassesBtn
        //
        resources.ApplyResources(this.functionSunGlassesBtn, "functionSunGlassesBtn");
        this.functionSunGlassesBtn.Name = "functionSunGlassesBtn";
        this.functionSunGlassesBtn.UseVisualStyleBackColor = true;
        this.functionSunGlassesBtn.Click += new EventHandler(this.functionSunGlassesBtn_Click);
        //
        // functionGlareBtn
        //
        resources.ApplyResources(this.functionGlareBtn, "functionGlareBtn");
        this.functionGlareBtn.Name = "functionGlareBtn";
        this.functionGlareBtn.UseVisualStyleBackColor = true;
        this.functionGlareBtn.Click += new EventHandler(this.functionGlareBtn_Click);
        //
        // functionFluctuationBtn
        //
        resources.ApplyResources(this.functionFluctuationBtn, "functionFluctuationBtn");
        this.functionFluctuationBtn.Name = "functionFluctuationBtn";
        this.functionFluctuationBtn.UseVisualStyleBackColor = true;
        this.functionFluctuationBtn.Click += new EventHandler(this.functionFluctuationBtn_Click);
        //
        // functionDepthBtn
        //
        resources.ApplyResources(this.functionDepthBtn, "functionDepthBtn");
        this.functionDepthBtn.Name = "functionDepthBtn";
        this.functionDepthBtn.UseVisualStyleBackColor = true;
        this.functionDepthBtn.Click += new EventHandler(this.functionDepthBtn_Click);
        //
        // functionFieldBtn
        //
        resources.ApplyResources(this.functionFieldBtn, "functionFieldBtn");
        this.functionFieldBtn.Name = "functionFieldBtn";
        this.functionFieldBtn.UseVisualStyleBackColor = true;
        this.functionFieldBtn.Click += new EventHandler(this.functionFieldBtn_Click);
        //
        // functionAcuityBtn
        //
        resources.ApplyResources(this.functionAcuityBtn, "functionAcuityBtn");
        this.functionAcuityBtn.Name = "functionAcuityBtn";
        this.functionAcuityBtn.UseVisualStyleBackColor = true;
        this.functionAcuityBtn.Click += new EventHandler(this.functionAcuityBtn_Click);
        //
        // nextBtn
        //
        resources.ApplyResources(this.nextBtn, "nextBtn");
        this.nextBtn.Name = "nextBtn";
        this.nextBtn.UseVisualStyleBackColor = true;
        this.nextBtn.Click += new EventHandler(this.nextBtn_Click);
        //
        // backBtn
        //
        resources.ApplyResources(this.backBtn, "backBtn");
        this.backBtn.Name = "backBtn";
        this.backBtn.UseVisualStyleBackColor = true;
        this.backBtn.Click += new EventHandler(this.backBtn_Click);
        //
        // printBtn
        //
        resources.ApplyResources(this.printBtn, "printBtn");
        this.printBtn.Name = "printBtn";
        this.printBtn.UseVisualStyleBackColor = true;
        this.printBtn.Click += new EventHandler(this.printBtn_Click);
        //
        // visionBtn
        //
        resources.ApplyResources(this.visionBtn, "visionBtn");
        this.visionBtn.Name = "visionBtn";
        this.visionBtn.UseVisualStyleBackColor = true;
        this.visionBtn.Click += new EventHandler(this.visionBtn_Click);
        //
        // leftPanel
        //
        resources.ApplyResources(this.leftPanel, "leftPanel");
        this.leftPanel.Controls.Add(this.visionBtn);
        this.leftPanel.Controls.Add(this.functionAcuityBtn);
        this.leftPanel.Controls.Add(this.functionFieldBtn);
        this.leftPanel.Controls.Add(this.functionEvalBtn);
        this.leftPanel.Controls.Add(this.functionDepthBtn);
        this.leftPanel.Controls.Add(this.functionSunGlassesBtn);
        this.leftPanel.Controls.Add(this.functionOtherDevicesBtn);
        this.leftPanel.Controls.Add(this.functionFluctuationBtn);
        this.leftPanel.Controls.Add(this.functionGlareBtn);
        this.leftPanel.Controls.Add(this.functionOpticalDevicesBtn);
        this.leftPanel.Name = "leftPanel";
        //
        // StdFunctioning
        //
        this.AcceptButton = this.nextBtn;
        this.AutoScaleMode = AutoScaleMode.None;
        resources.ApplyResources(this, "$this");
        this.ControlBox = false;
        this.Controls.Add(this.leftPanel);
        this.Controls.Add(this.funcReviewWB);
        this.Controls.Add(this.printBtn);
        this.Controls.Add(this.backBtn);
        this.Controls.Add(this.nextBtn);
        this.Name = "StdFunctioning";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.WindowState = FormWindowState.Maximized;
        this.Load += new EventHandler(this.StdFunctioning_Load);
        this.SizeChanged += new EventHandler(this.StdFunction_SizeChanged);
        this.Activated += new EventHandler(this.StdFunctioning_Activated);
        this.leftPanel.ResumeLayout(false);
        this.ResumeLayout(false);
    }
    // Form Events  ------------------------------
    private void StdFunctioning_Load(object sender, EventArgs e)
    {
        // LoadData runs before navigation starts, so the caption and button states are set before
        // the page completes and FunctionReviewUpdate fills it.
        LoadData();
        WebObj.WebCtrl = funcReviewWB;
        funcReviewWB.IsWebBrowserContextMenuEnabled = false;
        // Dropping content onto the browser is allowed only in demo mode.
        funcReviewWB.AllowWebBrowserDrop = AppObj.IsDemo;
        // No separator is inserted between AppPath and Code, so AppPath must already end with one
        // for the file URL to resolve.
        funcReviewWB.Navigate("file:///" + AppObj.AppPath + AppObj.Code + "_form.htm");
    }
    // Main UI / Msg Events ------------------------------
    private void SetMainUI()                        // Main clears message area when Acuity gets focus.  Reset it.   Add UI message for this skill window.
    {
        // mainFrm stays null until MainForm is set, so activation before that changes nothing on
        // the main form.
        if (mainFrm != null)
        {
            mainFrm.SetWindowIndex(ScrID.VisualFunctioning);           // *** Start of this sequence ***
            mainFrm.SetWindowStatusText(strTitle);  // *** End of this sequence ***
        }
    }
    private void StdFunctioning_Activated(object sender, EventArgs e)
    {
        // Runs on every activation, so returning to this window restores the main form's window
        // index and status text.
        SetMainUI();
    }
    // Public ------------------------------
    public void UpdateData()
    {
        // Public refresh after the student data changes: data is reloaded only once StdClass is
        // set, and the page is rebuilt only after the browser has completed, since before that
        // DocumentCompleted does it.
        if (StdObj != null) 
        {
            LoadData();
        }
        if (WebObj.Ready) 
        {
            FunctionReviewUpdate();
        }
    }
    // Methods ------------------------------
    private void LoadData()
    {
        Text = StdObj.StudentTitle();	// Load student name

        FunctionVisionSetButtonState();     // Eye Vision buttons

        // DEMO -----
        if (AppObj.IsDemo) { printBtn.Enabled = false; }

        // Called here as well as on activation, so the main form's status is set on first load
        // too.
        SetMainUI();
    }
    private void StdFunction_SizeChanged(object sender, EventArgs e)
    {
        // The bottom row is laid out right to left, nextBtn at the right edge, then backBtn beside
        // it, then printBtn beside backBtn; each placement uses the one before, so the order
        // matters.
        AppObj.PositionButtonRowRight(nextBtn); AppObj.PositionButtonRowNext(backBtn, nextBtn); AppObj.PositionButtonRowNext(printBtn, backBtn);

        AppObj.PanelSizePanel(leftPanel, visionBtn, printBtn);

        // The column is a chain, each button placed relative to the one above it, so inserting a
        // button means chaining it to its predecessor and re-chaining the button below.
        AppObj.PanelButtonColumnTop(visionBtn);
        AppObj.PanelButtonColumnNext(functionAcuityBtn, visionBtn);
        AppObj.PanelButtonColumnNext(functionFieldBtn, functionAcuityBtn);
        AppObj.PositionButtonColumnNext(functionDepthBtn, functionFieldBtn);            // Jump a line
        AppObj.PositionButtonColumnNext(functionFluctuationBtn, functionDepthBtn);
        AppObj.PanelButtonColumnNext(functionGlareBtn, functionFluctuationBtn);
        AppObj.PanelButtonColumnNext(functionSunGlassesBtn, functionGlareBtn);
        AppObj.PositionButtonColumnNext(functionOpticalDevicesBtn, functionSunGlassesBtn);        // Jump a line
        AppObj.PanelButtonColumnNext(functionOtherDevicesBtn, functionOpticalDevicesBtn);
        AppObj.PanelButtonColumnNext(functionEvalBtn, functionOtherDevicesBtn);

        // Sized last because it depends on the panel's final size.
        AppObj.PanelSizeWB(funcReviewWB, leftPanel);
    }
    /// <summary>
    /// Shared two-choice dialog for depth, fluctuation, glare, sun lens and low-vision evaluation.
    /// The title and both radio labels come from BaseObj for the given item; the caller's option
    /// and comment are overwritten only on OK, so on Cancel they keep their old values, and the
    /// result tells the caller whether to save.
    /// </summary>
    private DialogResult FunctionOptionsDlg(BIVisionPerception bivp, ref int nRadioOption, ref string strCommentText)
    {
        StdFunctioningOptionsDlg stdDlg = new StdFunctioningOptionsDlg(); 
        stdDlg.Owner = this; stdDlg.Icon = Icon;
        stdDlg.Title = BaseObj.FunctionPerceptionDisplayListText(bivp);
        stdDlg.RadioLabelOne = BaseObj.FunctionPerceptionNoListtText(bivp);
        stdDlg.RadioLabelTwo = BaseObj.FunctionPerceptionYesListText(bivp);
        stdDlg.RadioOption = nRadioOption;
        stdDlg.CommentText = strCommentText;
        stdDlg.ShowDialog();
        if (stdDlg.DialogResult == DialogResult.OK)                         // Save data
        { nRadioOption = stdDlg.RadioOption; strCommentText = stdDlg.CommentText; }
        return stdDlg.DialogResult;
    }
    /// <summary>
    /// Cases are tested in order. Flag unset disables all nine; a Measurable eye on either side
    /// enables all, so left Measurable with right Perception still enables everything; otherwise
    /// Perception or Projection enables fluctuation, glare, sun lens and other devices, with
    /// evaluation only when an eye is Projection; any other state leaves only other devices.
    /// visionBtn is never disabled here, so the eye states can always be set.
    /// </summary>
    private void FunctionVisionSetButtonState()         // Set Visual Functions buttons according to eye state
    {
        SIVision svLeftEye = (SIVision)StdObj.GetInt(SI.FuncVisionLeftEye);
        SIVision svRightEye = (SIVision)StdObj.GetInt(SI.FuncVisionRightEye);

        if (!StdObj.GetBoolean(SI.FuncVisionFlag))                           // Undefined
        {
            functionAcuityBtn.Enabled = false;
            functionFieldBtn.Enabled = false;
            functionDepthBtn.Enabled = false;
            functionFluctuationBtn.Enabled = false;
            functionGlareBtn.Enabled = false;
            functionSunGlassesBtn.Enabled = false;
            functionOpticalDevicesBtn.Enabled = false;
            functionOtherDevicesBtn.Enabled = false;
            functionEvalBtn.Enabled = false;
            return;
        }
        if (svLeftEye == SIVision.Measurable || svRightEye == SIVision.Measurable)        // Measurable
        {
            functionAcuityBtn.Enabled = true;
            functionFieldBtn.Enabled = true;
            functionDepthBtn.Enabled = true;
            functionFluctuationBtn.Enabled = true;
            functionGlareBtn.Enabled = true;
            functionSunGlassesBtn.Enabled = true;
            functionOpticalDevicesBtn.Enabled = true;
            functionOtherDevicesBtn.Enabled = true;
            functionEvalBtn.Enabled = true;
            return;
        }
        if (    svLeftEye == SIVision.Perception || svRightEye == SIVision.Perception 
            ||  svLeftEye == SIVision.Projection || svRightEye == SIVision.Projection 
            )     // At least one is perception or projection
        {
            functionAcuityBtn.Enabled = false;
            functionFieldBtn.Enabled = false;
            functionDepthBtn.Enabled = false;
            functionFluctuationBtn.Enabled = true;
            functionGlareBtn.Enabled = true;
            functionSunGlassesBtn.Enabled = true;
            functionOpticalDevicesBtn.Enabled = false;          // Because they have no function at such a low level of vision
            functionOtherDevicesBtn.Enabled = true;
            if (svLeftEye == SIVision.Projection || svRightEye == SIVision.Projection)      // At least one is projection
            {                        
                functionEvalBtn.Enabled = true;
            }
            else
            {
                functionEvalBtn.Enabled = false;
            }
            return;
        }
        functionAcuityBtn.Enabled = false;                      // No Vision, No Answer, and default
        functionFieldBtn.Enabled = false;
        functionDepthBtn.Enabled = false;
        functionFluctuationBtn.Enabled = false;
        functionGlareBtn.Enabled = false;
        functionSunGlassesBtn.Enabled = false;
        functionOpticalDevicesBtn.Enabled = false;
        functionOtherDevicesBtn.Enabled = true;
        functionEvalBtn.Enabled = false;
    }
    // Web Browser Events  ------------------------------
    private void funcReviewWB_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
    {
        funcReviewWB.AllowNavigation = false;           // Keep web browser from navigating away.  All local updates only.
        WebObj.DocumentComplete_Event();                // Update web object to completed.
        // Fills the div as soon as the page exists, which UpdateData cannot do before WebObj is
        // ready.
        FunctionReviewUpdate();
        // This runs on every DocumentCompleted, so the Tick handler is taken off before it is
        // added, and the reload runs once per F5 however often the page completes.
        reloadTimer.Tick -= new EventHandler(ReloadTimerHandler);
        // The 5 ms interval lets the timer started by F5 fire almost at once, after the key event
        // has returned.
        reloadTimer.Tick += new EventHandler(ReloadTimerHandler); reloadTimer.Interval = 5;
    }
    // Static Web Page Changes ------------------------------------------------------------------
    private void FunctionReviewUpdate()
    {
        // Section HTML is built from StdObj; when vision is still undefined it is discarded and
        // replaced by the section heading plus the select-vision definition, after hash
        // substitution.
        string strHtml = StdObj.FunctioningBookHtml();
        if (!StdObj.GetBoolean(SI.FuncVisionFlag))                                           // Undefined
        {
            string strReplace = BaseObj.FunctionHeadingXml(BIFuncHeadings.Section);       // 'Visual Functioning'
            strReplace += BaseObj.FunctionVisionDefinitionXml(BIVision.SelectVision);      // Definitions depend on state.
            strHtml = AppObj.HashSubstitute(strReplace);                                             // Substitutions
        }
        WebObj.SetElementHtml(strDivName, strHtml);     // Change web page with html content.
    }
    private void funcReviewWB_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
    {
        if (e.KeyCode == Keys.F5)       // F5 pressed
        {
            // The refresh is deferred to the timer rather than run inside the key event.
            reloadTimer.Start();
        }
    }
    private void ReloadTimerHandler(Object obj, EventArgs e)        // Page Reload 
    {
        // Stopped first so each F5 press gives one refresh rather than one every 5 ms.
        reloadTimer.Stop(); 
        FunctionReviewUpdate();
    }
    // Menu Events -------------------------------
    private void visionBtn_Click(object sender, EventArgs e)
    {
        // The same stored ints are read as BIVision here and as SIVision in
        // FunctionVisionSetButtonState, so both enumerations read the same saved eye state.
        StdFunctioningVisionDlg stdDlg = new StdFunctioningVisionDlg();
        stdDlg.Owner = this; stdDlg.Icon = Icon;
        stdDlg.RightEye = (BIVision)StdObj.GetInt(SI.FuncVisionRightEye);
        stdDlg.LeftEye = (BIVision)StdObj.GetInt(SI.FuncVisionLeftEye);
        if (stdDlg.ShowDialog() == DialogResult.OK)
        {
            StdObj.SetInt(SI.FuncVisionRightEye, (Int32)stdDlg.RightEye);
            StdObj.SetInt(SI.FuncVisionLeftEye, (Int32)stdDlg.LeftEye);
            FunctionReviewUpdate();
        }
        // Once the dialog is accepted, vision is also set to defined, because vision on either
        // side has been defined as functioning.
        if ((stdDlg.DialogResult == DialogResult.OK) && !StdObj.GetBoolean(SI.FuncVisionFlag))
        {
            // The page is rebuilt again because FunctionReviewUpdate shows only the definition
            // text while the flag is unset, and the first rebuild ran before the flag changed.
            StdObj.SetBoolean(SI.FuncVisionFlag, true);
            FunctionReviewUpdate();
        }

        // Runs on Cancel too; it reads the stored state, so the buttons change only if something
        // was saved.
        FunctionVisionSetButtonState();
    }
    private void functionAcuityBtn_Click(object sender, EventArgs e)
    {
        StdFunctioningAcuitiesDlg stdDlg = new StdFunctioningAcuitiesDlg();
        stdDlg.Owner = this; stdDlg.Icon = Icon;
        // The dialog gets both documents themselves rather than copied values, and nothing is
        // written back here; on OK only the page is redrawn.
        stdDlg.BaseClass = BaseObj; stdDlg.StdClass = StdObj;
        if (stdDlg.ShowDialog() == DialogResult.OK) { FunctionReviewUpdate(); }
    }
    private void functionFieldBtn_Click(object sender, EventArgs e)
    {
        StdFunctioningFieldsDlg stdDlg = new StdFunctioningFieldsDlg();
        stdDlg.Owner = this; stdDlg.Icon = Icon;
        stdDlg.FieldDefinition = BaseObj.FunctionFieldDefinitionText;
        // Field text goes in as a paragraph string and is saved back as paragraph XML only on OK.
        stdDlg.FieldText = StdObj.GetParagraphsAsString(SI.FuncFieldText);
        if (stdDlg.ShowDialog() == DialogResult.OK)
        { 
            StdObj.SetParagraphsAsXml(SI.FuncFieldText, stdDlg.FieldText); 
            FunctionReviewUpdate(); 
        }
    }
    private void functionDepthBtn_Click(object sender, EventArgs e)
    {
        // The depth, fluctuation, glare, sun lens and evaluation handlers share this pattern: load
        // the option and comment for their keys, edit through FunctionOptionsDlg, and save both
        // only on OK.
        int nRadioOption = StdObj.GetInt(SI.FuncDepthProblemsOption);
        string strCommentText = StdObj.GetParagraphsAsString(SI.FuncDepthProblemsComments);
        if (FunctionOptionsDlg(BIVisionPerception.DepthProblems, ref nRadioOption, ref strCommentText) == DialogResult.OK)
        {
            StdObj.SetInt(SI.FuncDepthProblemsOption, nRadioOption);
            StdObj.SetParagraphsAsXml(SI.FuncDepthProblemsComments, strCommentText);
            FunctionReviewUpdate();
        }
    }
    private void functionFluctuationBtn_Click(object sender, EventArgs e)
    {
        int nRadioOption = StdObj.GetInt(SI.FuncFluctuationOption);
        string strCommentText = StdObj.GetParagraphsAsString(SI.FuncFluctuationComments);
        if (FunctionOptionsDlg(BIVisionPerception.VisionFluctuates, ref nRadioOption, ref strCommentText) == DialogResult.OK)
        {
            StdObj.SetInt(SI.FuncFluctuationOption, nRadioOption);
            StdObj.SetParagraphsAsXml(SI.FuncFluctuationComments, strCommentText);
            FunctionReviewUpdate(); 
        }
    }
    private void functionGlareBtn_Click(object sender, EventArgs e)
    {
        int nRadioOption = StdObj.GetInt(SI.FuncGlareProblemsOption);
        string strCommentText = StdObj.GetParagraphsAsString(SI.FuncGlareProblemsComments);
        if (FunctionOptionsDlg(BIVisionPerception.GlareProblems, ref nRadioOption, ref strCommentText) == DialogResult.OK)
        {
            StdObj.SetInt(SI.FuncGlareProblemsOption, nRadioOption);
            StdObj.SetParagraphsAsXml(SI.FuncGlareProblemsComments, strCommentText);
            FunctionReviewUpdate();
        }
    }
    private void functionSunGlassesBtn_Click(object sender, EventArgs e)
    {
        int nRadioOption = StdObj.GetInt(SI.FuncSunGlassesOption);
        string strCommentText = StdObj.GetParagraphsAsString(SI.FuncSunGlassesComments);
        if (FunctionOptionsDlg(BIVisionPerception.SunLens, ref nRadioOption, ref strCommentText) == DialogResult.OK)
        {
            StdObj.SetInt(SI.FuncSunGlassesOption, nRadioOption);
            StdObj.SetParagraphsAsXml(SI.FuncSunGlassesComments, strCommentText);
            FunctionReviewUpdate();
        }
    }
    private void functionOpticalDevicesBtn_Click(object sender, EventArgs e)
    {
        StdFunctioningOpticalDevicesDlg stdDlg = new StdFunctioningOpticalDevicesDlg(); 
        stdDlg.Owner = this; stdDlg.Icon = Icon;
        stdDlg.BaseClasss = BaseObj;
        stdDlg.TelescopeNames = StdObj.GetText(SI.FuncDeviceTelescope);
        stdDlg.MagnifierNames = StdObj.GetText(SI.FuncDeviceMagnifier);
        stdDlg.VideoNames = StdObj.GetText(SI.FuncDeviceVideo);
        if (stdDlg.ShowDialog() == DialogResult.OK)
        {
            // The flag and all three name lists are written together on OK; Cancel leaves every
            // one unchanged.
            StdObj.SetBoolean(SI.FuncDeviceFlag, stdDlg.UseOptical);
            StdObj.SetText(SI.FuncDeviceTelescope, stdDlg.TelescopeNames);
            StdObj.SetText(SI.FuncDeviceMagnifier, stdDlg.MagnifierNames);
            StdObj.SetText(SI.FuncDeviceVideo, stdDlg.VideoNames);
            FunctionReviewUpdate();
        }
    }
    private void functionOtherDevicesBtn_Click(object sender, EventArgs e)
    {
        StdFunctioningOtherDevicesDlg stdDlg = new StdFunctioningOtherDevicesDlg(); 
        stdDlg.Owner = this; stdDlg.Icon = Icon;
        // Names and comments both go in as paragraph strings and come back as paragraph XML.
        stdDlg.OtherDeviceNames = StdObj.GetParagraphsAsString(SI.FuncDeviceOtherNames); stdDlg.OtherComments = StdObj.GetParagraphsAsString(SI.FuncDeviceOtherComments);
        if (stdDlg.ShowDialog() == DialogResult.OK)
        { 
            StdObj.SetParagraphsAsXml(SI.FuncDeviceOtherNames, stdDlg.OtherDeviceNames);
            StdObj.SetParagraphsAsXml(SI.FuncDeviceOtherComments, stdDlg.OtherComments);
            FunctionReviewUpdate(); 
        }
    }
    private void functionEvalBtn_Click(object sender, EventArgs e)
    {
        int nRadioOption = StdObj.GetInt(SI.FuncLowVisionEvaluationOption);
        string strCommentText = StdObj.GetParagraphsAsString(SI.FuncLowVisionEvaluationComments);
        if (FunctionOptionsDlg(BIVisionPerception.LowVisionEvaluation, ref nRadioOption, ref strCommentText) == DialogResult.OK)
        {
            StdObj.SetInt(SI.FuncLowVisionEvaluationOption, nRadioOption);
            StdObj.SetParagraphsAsXml(SI.FuncLowVisionEvaluationComments, strCommentText);
            FunctionReviewUpdate();
        }
    }
    private void nextBtn_Click(object sender, EventArgs e)
    {
        // mainFrm must be set for Next to work; nextBtn is also the AcceptButton, so Enter does
        // the same.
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
        // In demo mode LoadData disables this button, so printing is not offered there.
        WebObj.PrintDlg();
    }
    // Access data properties ----------------------
    public BaseDoc BaseClass { set { BaseObj = value; } }
    /// <summary>
    /// Must be set before the form loads, because LoadData reads it at once.
    /// </summary>
    public StdDoc StdClass { set { StdObj = value; } }
    /// <summary>
    /// Without it activation leaves the main form unchanged, but Next and Back need it.
    /// </summary>
    public MainFormOM MainForm { set { mainFrm = value; } }
}
}

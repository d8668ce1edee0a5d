/*
 * Shows a student's eye conditions as HTML inside an embedded browser and lets the user add
 * conditions from a list or as free text, remove them, set the eye diagram options, print, and
 * step to the next or previous screen. The host sets the document objects and MainForm, and
 * setting StdClass immediately runs LoadData. On Load the browser opens a local HTML file, and
 * DocumentCompleted triggers the first render into the named div. Each dialog that changes StdObj
 * is followed by EyeConditionReviewUpdate, which rewrites the div and refreshes the Remove button.
 * Pressing F5 in the browser starts a short one-shot timer that renders the div again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using lanvofen;

namespace om
    {
	/// <summary>
	/// Summary description for StdConditions.
	/// </summary>
	public class StdConditions : System.Windows.Forms.Form
		{
		private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Button nextBtn;
    private System.Windows.Forms.Button backBtn;
    private System.Windows.Forms.Button removeBtn;
    private System.Windows.Forms.Button selectConditionBtn;
    private System.Windows.Forms.Button addOtherBtn;
    private System.Windows.Forms.Button eyeDiagramBtn;
    private System.Windows.Forms.WebBrowser eyeConditionsReviewWB;
    private System.Windows.Forms.Button printBtn;
		#region Variables
    private BaseDoc      BaseObj;
    private StdDoc       StdObj;
    private UserDoc      UserObj;
    private MainFormOM   mainFrm;
    #endregion

    AppStatic            AppObj   = new AppStatic();
    WebStyle             WebObj   = new WebStyle();
    /// <summary>
    /// Id of the HTML element whose inner content EyeConditionReviewUpdate replaces, so the page
    /// file must contain an element with this id.
    /// </summary>
    string               strDivName = "mainDiv";
    /// <summary>
    /// Keeps the resource title, because the constructor blanks Text and LoadData later overwrites
    /// it with the student title.
    /// </summary>
    string               strTitle   = string.Empty;
    /// <summary>
    /// The timer is never started in DocumentCompleted; only the F5 key handler starts it, and its
    /// tick handler stops it again.
    /// </summary>
    System.Windows.Forms.Timer reloadTimer = new System.Windows.Forms.Timer();

		#region Constructor
		//--------------------------------------------------------------------------
		public StdConditions()
			{
      // Required for Windows Form Designer support
      AppObj.ThemeBase(this);
      //
      InitializeComponent();
      //
      AppObj .ThemeUpdate(this);
      // Localize what we must, for the rest use resource file.
      strTitle                = this.Text;
      // The caption stays blank until LoadData puts the student title there. strTitle still serves
      // as the accessible name and as the main window status text.
      this.Text               = " ";
      eyeConditionsReviewWB   .AccessibleName = strTitle;
      selectConditionBtn      .AccessibleName = AppObj.LabelFilter(selectConditionBtn);
      addOtherBtn             .AccessibleName = AppObj.LabelFilter(addOtherBtn);
      removeBtn               .AccessibleName = AppObj.LabelFilter(removeBtn);
      eyeDiagramBtn           .AccessibleName = AppObj.LabelFilter(eyeDiagramBtn);
      nextBtn                 .AccessibleName = AppObj.LabelFilter(nextBtn);
      backBtn                 .AccessibleName = AppObj.LabelFilter(backBtn);
      printBtn                .AccessibleName = AppObj.LabelFilter(printBtn);
			}
		//--------------------------------------------------------------------------
		protected override void Dispose(bool disposing)
			{
			if (disposing)
        {
				if (components != null) components.Dispose();
        }
			base.Dispose(disposing);
			}
    //--------------------------------------------------------------------------
    private void SetMainUI()
      {
      // Called by other objects to update display.
      if (mainFrm != null)
        {
        // Does nothing until MainForm has been set, so setting MainForm before StdClass lets the
        // status be updated as soon as the data loads.
        mainFrm.SetWindowIndex(ScrID.EyeConditions);
        mainFrm.SetWindowStatusText(strTitle);
        }  
      }      
    #endregion

    #region Properties
    public BaseDoc BaseClass { set { BaseObj = value; }}
    public UserDoc UserClass { set { UserObj = value; }}
    /// <summary>
    /// Setting this property loads the data straight away, so StdObj must be ready to answer
    /// StudentTitle and EyeConditionSetLists at that point.
    /// </summary>
    public StdDoc  StdClass  { set { StdObj  = value;  LoadData();  } }
    public MainFormOM MainForm { set { mainFrm  = value; } }
    #endregion

    #region Events
    //--------------------------------------------------------------------------
    private void StdConditions_Load(object sender, System.EventArgs e)
      {
      // Load the web display. 
      WebObj.WebCtrl = eyeConditionsReviewWB;
      eyeConditionsReviewWB.IsWebBrowserContextMenuEnabled = false;
      eyeConditionsReviewWB.AllowWebBrowserDrop = AppObj.IsDemo;   
      // The URL is built by plain concatenation of the application path, the code and the suffix,
      // and no separator is inserted between them.
      eyeConditionsReviewWB.Navigate("file:///" + AppObj.AppPath + AppObj.Code + "_form.htm");
      }
    //--------------------------------------------------------------------------
    private void StdConditions_Activated(object sender, System.EventArgs e)
      {
      SetMainUI(); 	
      }	
    //--------------------------------------------------------------------------
    public void UpdateData()
      {
      // Called to update if internal data changes. Also called when the
      // form is displayed.
      if (StdObj != null)  LoadData();
      // Before the page reports ready, the render is left to DocumentCompleted, because writing
      // into the div then would target a page that has not finished loading.
      if (WebObj.Ready) EyeConditionReviewUpdate();
      }      
    #endregion

    #region Functions
    //--------------------------------------------------------------------------
    private void LoadData()
      {
      this.Text = StdObj.StudentTitle();
      if (AppObj.IsDemo) 
        {
        printBtn.Enabled = false;
        }
      // Rebuilds the condition lists on StdObj before any render reads them.
      StdObj.EyeConditionSetLists();
      SetMainUI();
      }      
    //--------------------------------------------------------------------------
    private void eyeConditionsReviewWB_DocumentCompleted(object sender, System.Windows.Forms.WebBrowserDocumentCompletedEventArgs e)
      {
      // Once the page has loaded, further navigation is blocked, so the view stays on this page
      // and is only changed by rewriting the div.
      eyeConditionsReviewWB.AllowNavigation = false;
			// Do any object initialization
      WebObj.DocumentComplete_Event();
      EyeConditionReviewUpdate();
      // Reloading forces page size to current size.
      reloadTimer.Tick -= new EventHandler(ReloadTimerHandler);
      // The handler is removed before it is added, so it stays subscribed only once even if
      // DocumentCompleted fires several times.
      reloadTimer.Tick += new EventHandler(ReloadTimerHandler);
      // A 5 ms interval means the render runs almost at once after F5, once the browser's own key
      // handling has finished.
      reloadTimer.Interval = 5;  
      }
    //--------------------------------------------------------------------------
    private void EyeConditionReviewUpdate()
      {
      WebObj.SetElementHtml(strDivName, StdObj.EyeConditionBookHtml());
      // Remove is enabled only while at least one condition exists, so the remove dialog is never
      // opened from this button with an empty list.
      if (StdObj.EyeConditionListCount > 0)
        {
        removeBtn.Enabled = true;
        }
      else
        {
        removeBtn.Enabled = false;
        } 
      }       
    //--------------------------------------------------------------------------
    private void eyeConditionsReviewWB_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
      {
      if (e.KeyCode == Keys.F5) reloadTimer.Start();
      }
    //--------------------------------------------------------------------------
    private void ReloadTimerHandler(System.Object obj, System.EventArgs e)
      {
      // The timer is stopped first, so one F5 press gives exactly one render.
      reloadTimer.Stop();
			EyeConditionReviewUpdate();
      }  
    //--------------------------------------------------------------------------
    private void StdConditions_SizeChanged(object sender, System.EventArgs e)
      {
      // The order matters because each call places a button next to the one placed before it. The
      // browser is sized last, against the print button row and the select button column.
      AppObj.PositionButtonRowRight(nextBtn);
      AppObj.PositionButtonRowNext(backBtn, nextBtn);
      AppObj.PositionButtonRowNext(printBtn, backBtn);
      AppObj.PositionButtonColumnTop(selectConditionBtn);
      AppObj.PositionButtonColumnNext(addOtherBtn, selectConditionBtn);
      AppObj.PositionButtonColumnNext(removeBtn, addOtherBtn);
      AppObj.PositionButtonColumnNext(eyeDiagramBtn, removeBtn);
      AppObj.SizeWB(eyeConditionsReviewWB, printBtn, selectConditionBtn);  
      }             
    //--------------------------------------------------------------------------
    private void selectConditionBtn_Click(object sender, System.EventArgs e)
      {
      StdConditionsListDlg stdDlg = new StdConditionsListDlg();
      stdDlg.Owner      = this; 
      stdDlg.Icon       = this.Icon;
      stdDlg.BaseClass  = BaseObj;
      stdDlg.ShowDialog();
      // A condition is added only on OK. The dialog supplies the name, the description, the option
      // and the picture.
      if (stdDlg.DialogResult == DialogResult.OK) 
        {
        StdObj.EyeConditionAdd(stdDlg.EyeName, stdDlg.EyeDesc, stdDlg.EyeOption, stdDlg.EyePicture);
        EyeConditionReviewUpdate();
        }
      }    
    //--------------------------------------------------------------------------
    private void addOtherBtn_Click(object sender, System.EventArgs e)
      {
      StdEditNameTextDlg stdDlg = new StdEditNameTextDlg();
      stdDlg.Owner        = this; 
      stdDlg.Icon         = this.Icon;
      stdDlg.EditTitle    = BaseObj.EyeHeadingText(BIEyeHeadings.EyeCondition);
      stdDlg.EditType     = BaseObj.SharedHeadingText(BISharedHeadings.Additional);
      stdDlg.EditLabel    = BaseObj.EyeHeadingText(BIEyeHeadings.Condition);
      // The edit dialog opens empty and without the share option, so it can only create a new
      // entry.
      stdDlg.ItemName     = string.Empty;
      stdDlg.ItemDesc     = string.Empty;
      stdDlg.ShareShow    = false;
      if (stdDlg.ShowDialog() == DialogResult.OK) 
        {
        // Free-text conditions carry no option and an empty picture, unlike conditions picked from
        // the list.
        StdObj.EyeConditionAdd(stdDlg.ItemName, stdDlg.ItemDesc, BIEyeOptions.None, string.Empty);
        EyeConditionReviewUpdate();
        }
      }
    //--------------------------------------------------------------------------
    private void removeBtn_Click(object sender, System.EventArgs e)
      {
      StdListSelectDlg stdDlg = new StdListSelectDlg();
      stdDlg.ListTitle   = BaseObj.SharedHeadingText(BISharedHeadings.Remove);
      stdDlg.ListLabel   = BaseObj.EyeHeadingText(BIEyeHeadings.EyeCondition);
      stdDlg.NameList    = StdObj.EyeConditionNameList();
      stdDlg.ListCount   = StdObj.EyeConditionListCount;
      if (stdDlg.ShowDialog() == DialogResult.OK) 
        {
				int iIndex = stdDlg.ListIndex;
        // Removal goes by name, so the index chosen in the dialog is first turned into a name
        // through EyeConditionName.
        string strName = StdObj.EyeConditionName(iIndex);
        StdObj.EyeConditionRemove(strName);
        EyeConditionReviewUpdate();
        }      
      } 
    //--------------------------------------------------------------------------
    private void eyeDiagramBtn_Click(object sender, System.EventArgs e)
      {
      StdConditionsDiagramDlg stdDlg = new StdConditionsDiagramDlg();
      stdDlg.Owner            = this; 
      stdDlg.Icon             = this.Icon;
      stdDlg.BaseClass        = BaseObj;
      // The dialog starts from the stored flags. They are written back only on OK, so Cancel
      // leaves StdObj unchanged.
      stdDlg.IncludeDiagram   = StdObj.GetBoolean(SI.EyeDiagramInclude);
      stdDlg.UseColorDiagram  = StdObj.GetBoolean(SI.EyeDiagramColor);
      if (stdDlg.ShowDialog() == DialogResult.OK) 
        {
        StdObj.SetBoolean(SI.EyeDiagramInclude, stdDlg.IncludeDiagram);
        StdObj.SetBoolean(SI.EyeDiagramColor, stdDlg.UseColorDiagram);
        EyeConditionReviewUpdate();
        }      
      } 
    //--------------------------------------------------------------------------
    private void nextBtn_Click(object sender, System.EventArgs e)
      {
      // The main form is asked for the next screen before this form closes. Back follows the same
      // order with the previous screen.
      mainFrm.ShowWindow(ScrID.Next);                
      this.Close();
      }      
    //--------------------------------------------------------------------------
    private void backBtn_Click(object sender, System.EventArgs e)
      {
      mainFrm.ShowWindow(ScrID.Previous);   
      this.Close();
      }             
    //--------------------------------------------------------------------------
    private void printBtn_Click(object sender, System.EventArgs e)
      {
      WebObj.PrintDlg();
      }             
    #endregion

    #region InitializeComponent
    /// <summary>
    /// Designer code. Text, position and size of each control come from the resource file. The form
    /// opens maximized with no control box, and scaling is turned off, so the SizeChanged handler
    /// does all the layout.
    /// </summary>
    private void InitializeComponent()
            {
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StdConditions));
            this.addOtherBtn = new System.Windows.Forms.Button();
            this.removeBtn = new System.Windows.Forms.Button();
            this.selectConditionBtn = new System.Windows.Forms.Button();
            this.nextBtn = new System.Windows.Forms.Button();
            this.backBtn = new System.Windows.Forms.Button();
            this.eyeDiagramBtn = new System.Windows.Forms.Button();
            this.eyeConditionsReviewWB = new System.Windows.Forms.WebBrowser();
            this.printBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // addOtherBtn
            // 
            resources.ApplyResources(this.addOtherBtn, "addOtherBtn");
            this.addOtherBtn.Name = "addOtherBtn";
            this.addOtherBtn.UseVisualStyleBackColor = true;
            this.addOtherBtn.Click += new System.EventHandler(this.addOtherBtn_Click);
            // 
            // removeBtn
            // 
            resources.ApplyResources(this.removeBtn, "removeBtn");
            this.removeBtn.Name = "removeBtn";
            this.removeBtn.UseVisualStyleBackColor = true;
            this.removeBtn.Click += new System.EventHandler(this.removeBtn_Click);
            // 
            // selectConditionBtn
            // 
            resources.ApplyResources(this.selectConditionBtn, "selectConditionBtn");
            this.selectConditionBtn.Name = "selectConditionBtn";
            this.selectConditionBtn.UseVisualStyleBackColor = true;
            this.selectConditionBtn.Click += new System.EventHandler(this.selectConditionBtn_Click);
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
            // eyeDiagramBtn
            // 
            resources.ApplyResources(this.eyeDiagramBtn, "eyeDiagramBtn");
            this.eyeDiagramBtn.Name = "eyeDiagramBtn";
            this.eyeDiagramBtn.UseVisualStyleBackColor = true;
            this.eyeDiagramBtn.Click += new System.EventHandler(this.eyeDiagramBtn_Click);
            // 
            // eyeConditionsReviewWB
            // 
            resources.ApplyResources(this.eyeConditionsReviewWB, "eyeConditionsReviewWB");
            this.eyeConditionsReviewWB.MinimumSize = new System.Drawing.Size(20, 20);
            this.eyeConditionsReviewWB.Name = "eyeConditionsReviewWB";
            this.eyeConditionsReviewWB.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.eyeConditionsReviewWB_PreviewKeyDown);
            this.eyeConditionsReviewWB.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.eyeConditionsReviewWB_DocumentCompleted);
            // 
            // printBtn
            // 
            resources.ApplyResources(this.printBtn, "printBtn");
            this.printBtn.Name = "printBtn";
            this.printBtn.UseVisualStyleBackColor = true;
            this.printBtn.Click += new System.EventHandler(this.printBtn_Click);
            // 
            // StdConditions
            // 
            this.AcceptButton = this.nextBtn;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.eyeConditionsReviewWB);
            this.Controls.Add(this.printBtn);
            this.Controls.Add(this.eyeDiagramBtn);
            this.Controls.Add(this.addOtherBtn);
            this.Controls.Add(this.backBtn);
            this.Controls.Add(this.removeBtn);
            this.Controls.Add(this.nextBtn);
            this.Controls.Add(this.selectConditionBtn);
            this.Name = "StdConditions";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.StdConditions_Load);
            this.SizeChanged += new System.EventHandler(this.StdConditions_SizeChanged);
            this.Activated += new System.EventHandler(this.StdConditions_Activated);
            this.ResumeLayout(false);

            }
		#endregion
    }
}

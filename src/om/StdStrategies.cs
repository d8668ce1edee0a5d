/*
 * Shows one student's strategies as HTML inside a WebBrowser that loads a local form page. The
 * user can add strategies from the user's vision and additional lists, write new ones, adapt or
 * remove existing ones, print, and move to another screen. Each change goes through StdObj and
 * then UpdateSelections, which sets the Customize and Remove buttons and, once WebObj is ready,
 * rewrites the mainDiv element. UserClass and BaseClass must be set before StdClass, because
 * setting StdClass loads data at once. MainForm supplies navigation and status text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using lanvofen;

namespace om
{
  public class StdStrategies : Form
  {
    AppStatic AppObj = new AppStatic();
    BaseDoc BaseObj;
    StdDoc StdObj;
    UserDoc UserObj;
    MainFormOM mainFrm = null;
    WebStyle WebObj = new WebStyle();

    #region Windows Forms Code

    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Button nextBtn;
    private System.Windows.Forms.Button backBtn;
    private System.Windows.Forms.Button stratVisualListBtn;
    private System.Windows.Forms.Button stratAddDisListBtn;
    private System.Windows.Forms.Button stratNewStratBtn;
    private System.Windows.Forms.Button stratCustomizeBtn;
    private System.Windows.Forms.Button stratRemoveBtn;
    private System.Windows.Forms.WebBrowser stratReviewWB;
    private System.Windows.Forms.Button printBtn;
    /// <summary>
    /// Id of the page element whose inner HTML every render replaces.
    /// </summary>
    string strDivName = "mainDiv";
    /// <summary>
    /// Used only to defer a re-render after F5 is pressed in the browser.
    /// </summary>
    System.Windows.Forms.Timer reloadTimer = new Timer();

    public StdStrategies()
    {
      AppObj.ThemeBase(this);
      InitializeComponent();
      AppObj.ThemeUpdate(this);
      // The resource title is kept for the status text and the browser's accessible name. The
      // caption is blanked until LoadData sets the student title.
      strTitle = this.Text;
      this.Text = " ";
      stratReviewWB.AccessibleName = strTitle;
      stratVisualListBtn.AccessibleName =
        AppObj.LabelFilter(stratVisualListBtn);
      stratAddDisListBtn.AccessibleName =
        AppObj.LabelFilter(stratAddDisListBtn);
      stratNewStratBtn.AccessibleName =
        AppObj.LabelFilter(stratNewStratBtn);
      stratCustomizeBtn.AccessibleName =
        AppObj.LabelFilter(stratCustomizeBtn);
      stratRemoveBtn.AccessibleName =
        AppObj.LabelFilter(stratRemoveBtn);
    }

    /// <summary>
    /// Runs on activation and after each data load; without a main form it does nothing.
    /// </summary>
    private void SetMainUI()
    {
      if (mainFrm != null)
      {
        mainFrm.SetWindowIndex(ScrID.GeneralStrategies);
        mainFrm.SetWindowStatusText(strTitle);
      }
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
      System.ComponentModel.ComponentResourceManager resources =
        new System.ComponentModel.ComponentResourceManager(typeof(StdStrategies));
      nextBtn = new System.Windows.Forms.Button();
      backBtn = new System.Windows.Forms.Button();
      stratVisualListBtn = new System.Windows.Forms.Button();
      stratAddDisListBtn = new System.Windows.Forms.Button();
      stratNewStratBtn = new System.Windows.Forms.Button();
      stratCustomizeBtn = new System.Windows.Forms.Button();
      stratRemoveBtn = new System.Windows.Forms.Button();
      stratReviewWB = new System.Windows.Forms.WebBrowser();
      printBtn = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // nextBtn
      // 
      resources.ApplyResources(nextBtn, "nextBtn");
      nextBtn.Name = "nextBtn";
      nextBtn.UseVisualStyleBackColor = true;
      nextBtn.Click += new System.EventHandler(nextBtn_Click);
      // 
      // backBtn
      // 
      resources.ApplyResources(backBtn, "backBtn");
      backBtn.Name = "backBtn";
      backBtn.UseVisualStyleBackColor = true;
      backBtn.Click += new System.EventHandler(backBtn_Click);
      // 
      // stratVisualListBtn
      // 
      resources.ApplyResources(stratVisualListBtn, "stratVisualListBtn");
      stratVisualListBtn.Name = "stratVisualListBtn";
      stratVisualListBtn.UseVisualStyleBackColor = true;
      stratVisualListBtn.Click += new System.EventHandler(stratVisualListBtn_Click);
      // 
      // stratAddDisListBtn
      // 
      resources.ApplyResources(stratAddDisListBtn, "stratAddDisListBtn");
      stratAddDisListBtn.Name = "stratAddDisListBtn";
      stratAddDisListBtn.UseVisualStyleBackColor = true;
      stratAddDisListBtn.Click += new System.EventHandler(stratAddDisListBtn_Click);
      // 
      // stratNewStratBtn
      // 
      resources.ApplyResources(stratNewStratBtn, "stratNewStratBtn");
      stratNewStratBtn.Name = "stratNewStratBtn";
      stratNewStratBtn.UseVisualStyleBackColor = true;
      stratNewStratBtn.Click += new System.EventHandler(stratNewStratBtn_Click);
      // 
      // stratCustomizeBtn
      // 
      resources.ApplyResources(stratCustomizeBtn, "stratCustomizeBtn");
      stratCustomizeBtn.Name = "stratCustomizeBtn";
      stratCustomizeBtn.UseVisualStyleBackColor = true;
      stratCustomizeBtn.Click += new System.EventHandler(stratCustomizeBtn_Click);
      // 
      // stratRemoveBtn
      // 
      resources.ApplyResources(stratRemoveBtn, "stratRemoveBtn");
      stratRemoveBtn.Name = "stratRemoveBtn";
      stratRemoveBtn.UseVisualStyleBackColor = true;
      stratRemoveBtn.Click += new System.EventHandler(stratRemoveBtn_Click);
      // 
      // stratReviewWB
      // 
      resources.ApplyResources(stratReviewWB, "stratReviewWB");
      stratReviewWB.MinimumSize = new System.Drawing.Size(20, 20);
      stratReviewWB.Name = "stratReviewWB";
      stratReviewWB.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(stratReviewWB_PreviewKeyDown);
      stratReviewWB.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(stratReviewWB_DocumentCompleted);
      // 
      // printBtn
      // 
      resources.ApplyResources(printBtn, "printBtn");
      printBtn.Name = "printBtn";
      printBtn.UseVisualStyleBackColor = true;
      printBtn.Click += new EventHandler(printBtn_Click);
      // 
      // StdStrategies
      // 
      this.AutoScaleMode = AutoScaleMode.None;
      resources.ApplyResources(this, "$this");
      ControlBox = false;
      this.Controls.Add(this.printBtn);
      this.Controls.Add(this.stratReviewWB);
      this.Controls.Add(this.stratVisualListBtn);
      this.Controls.Add(this.stratAddDisListBtn);
      this.Controls.Add(this.stratNewStratBtn);
      this.Controls.Add(this.stratCustomizeBtn);
      this.Controls.Add(this.stratRemoveBtn);
      this.Controls.Add(this.nextBtn);
      this.Controls.Add(this.backBtn);
      this.Name = "StdStrategies";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
      this.Load += new System.EventHandler(this.StdStrategies_Load);
      this.SizeChanged += new System.EventHandler(this.StdStrategies_SizeChanged);
      this.Activated += new System.EventHandler(this.StdStrategies_Activated);
      this.ResumeLayout(false);

    }

    #endregion

    string strTitle = string.Empty;

    private void StdStrategies_Load(object sender, EventArgs e)
    {
      // The wrapper gets the control before Navigate starts the load that DocumentCompleted later
      // reports.
      WebObj.WebCtrl = stratReviewWB;
      stratReviewWB.IsWebBrowserContextMenuEnabled = false;
      // Content can be dropped onto the browser only in demo mode.
      stratReviewWB.AllowWebBrowserDrop = AppObj.IsDemo;
      stratReviewWB.Navigate("file:///" + AppObj.AppPath + AppObj.Code + "_form.htm");
    }

    private void StdStrategies_Activated(object sender, EventArgs e)
    {
      SetMainUI();
    }

    /// <summary>
    /// Reloads from the student document when one is set, then renders if the page is ready.
    /// LoadData itself also renders when ready, through UpdateSelections.
    /// </summary>
    public void UpdateData()
    {
      if (StdObj != null)
      {
        LoadData();
      }
      if (WebObj.Ready)
      {
        StrategiesReviewUpdate();
      }
    }

    /// <summary>
    /// The user lists and student item lists are refreshed before UpdateSelections reads the name
    /// list.
    /// </summary>
    private void LoadData()
    {
      this.Text = StdObj.StudentTitle();
      UserObj.StrategiesSetVisionList();
      UserObj.StrategiesSetAdditionalList();
      StdObj.StrategiesSetItemLists();
      UpdateSelections();
      if (AppObj.IsDemo)
      {
        printBtn.Enabled = false;
      }
      SetMainUI();
    }

    /// <summary>
    /// Positions are chained. Next goes to the right of the row and each later button is placed
    /// relative to the one before it; the strategy buttons form a column from the top. The browser
    /// is sized last from printBtn and stratVisualListBtn, so it relies on their new positions.
    /// </summary>
    private void StdStrategies_SizeChanged(object sender, EventArgs e)
    {
      AppObj.PositionButtonRowRight(nextBtn);
      AppObj.PositionButtonRowNext(backBtn, nextBtn);
      AppObj.PositionButtonRowNext(printBtn, backBtn);
      AppObj.PositionButtonColumnTop(stratVisualListBtn);
      AppObj.PositionButtonColumnNext(stratAddDisListBtn, stratVisualListBtn);
      AppObj.PositionButtonColumnNext(stratNewStratBtn, stratAddDisListBtn);
      AppObj.PositionButtonColumnNext(stratCustomizeBtn, stratNewStratBtn);
      AppObj.PositionButtonColumnNext(stratRemoveBtn, stratCustomizeBtn);
      AppObj.SizeWB(stratReviewWB, printBtn, stratVisualListBtn);
    }

    private void UpdateSelections()
    {
      // Customize and Remove stay disabled while the student has no name list.
      if (StdObj.StrategiesGetNameList != null)
      {
        stratCustomizeBtn.Enabled = true;
        stratRemoveBtn.Enabled = true;
      }
      else
      {
        stratCustomizeBtn.Enabled = false;
        stratRemoveBtn.Enabled = false;
      }
      // Before DocumentCompleted there is no loaded page to write into, so rendering waits until
      // then.
      if (WebObj.Ready)
      {
        StrategiesReviewUpdate();
      }
    }

    private void stratReviewWB_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
    {
      // Once the page has loaded, further navigation is turned off, so the browser stays on this
      // page.
      stratReviewWB.AllowNavigation = false;
      WebObj.DocumentComplete_Event();
      StrategiesReviewUpdate();
      // This runs on each DocumentCompleted, and every run replaces the Tick handler. The 5 ms
      // interval only defers the work until after the key is handled.
      reloadTimer.Tick -= new EventHandler(ReloadTimerHandler);
      reloadTimer.Tick += new EventHandler(ReloadTimerHandler);
      reloadTimer.Interval = 5;
    }

    private void stratReviewWB_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
    {
      // F5 only starts the timer; rendering happens in the Tick handler.
      if (e.KeyCode == Keys.F5)
      {
        reloadTimer.Start();
      }
    }

    private void ReloadTimerHandler(object obj, EventArgs e)
    {
      // Stopped first so each F5 gives a single render.
      reloadTimer.Stop();
      StrategiesReviewUpdate();
    }

    private void StrategiesReviewUpdate()
    {
      string strHtml = StdObj.StrategiesBookHtml();
      // With no items, the book HTML is replaced by the base section markup followed by the note
      // title after hash substitution.
      if (StdObj.StrategiesItemListCount < 1)
      {
        strHtml = BaseObj.StrategiesSectionXml;
        strHtml += AppObj.HashSubstitute(BaseObj.StrategiesTitleText(BIStratTitle.Note));
      }
      WebObj.SetElementHtml(strDivName, strHtml);
    }

    private void stratVisualListBtn_Click(object sender, EventArgs e)
    {
      string[] sNameList = UserObj.StrategiesVisionGetNameList();
      string[] sTextList = UserObj.StrategiesVisionGetTextList();
      // Stays -1 unless the dialog returns OK with a selection. The name and text arrays are
      // indexed together, so they must share one order.
      int nIndex = -1;
      if (StratSelectDlg(BaseObj.StrategiesTitleText(BIStratTitle.Vision),
          sNameList, sTextList, ref nIndex) == DialogResult.OK)
      {
        if (nIndex > -1)
        {
          StdObj.StrategiesAddItem(sNameList[nIndex], sTextList[nIndex]);
          UpdateSelections();
        }
      }
    }

    private void stratAddDisListBtn_Click(object sender, EventArgs e)
    {
      string[] sNameList = UserObj.StrategiesMultiGetNameList();
      string[] sTextList = UserObj.StrategiesMultiGetTextList();
      int nIndex = -1;
      if (StratSelectDlg(BaseObj.StrategiesTitleText(BIStratTitle.Additional),
          sNameList, sTextList, ref nIndex) == DialogResult.OK)
      {
        if (nIndex > -1)
        {
          StdObj.StrategiesAddItem(sNameList[nIndex], sTextList[nIndex]);
          UpdateSelections();
        }
      }
    }

    /// <summary>
    /// nIndex changes only when the dialog returns OK. The return value is the dialog's result,
    /// read after the form is disposed.
    /// </summary>
    private DialogResult StratSelectDlg(string strTitle,
        string[] sNameList, string[] sDescList, ref int nIndex)
    {
      StdStrategiesSelectDlg strategySelectionFrm = new StdStrategiesSelectDlg();
      strategySelectionFrm.Owner = this;
      strategySelectionFrm.Icon = Icon;
      strategySelectionFrm.ListTitle = strTitle;
      strategySelectionFrm.ListLabel = BaseObj.StrategiesTitleText(BIStratTitle.Strategy);
      strategySelectionFrm.NameList = sNameList;
      strategySelectionFrm.DescList = sDescList;
      if (strategySelectionFrm.ShowDialog() == DialogResult.OK)
      {
        nIndex = strategySelectionFrm.ListIndex;
      }
      strategySelectionFrm.Dispose();
      return strategySelectionFrm.DialogResult;
    }

    private void stratNewStratBtn_Click(object sender, EventArgs e)
    {
      // A new strategy starts with an empty name and description.
      StratEditDlg(BISharedHeadings.New, string.Empty, string.Empty);
    }

    private void stratCustomizeBtn_Click(object sender, EventArgs e)
    {
      int nIndex = -1;
      if (ShowSelectListDlg(BISharedHeadings.Adapt, ref nIndex) == DialogResult.OK)
      {
        if (nIndex > -1)
        {
          // The selected item's name and text prefill the editor, and the result goes through
          // StrategiesAddItem just as a new strategy does.
          StratEditDlg(BISharedHeadings.Adapt, StdObj.StrategiesGetNameList[nIndex], StdObj.StrategiesGetTextList[nIndex]);
        }
      }
    }

    private void StratEditDlg(BISharedHeadings bish, string strName, string strDesc)
    {
      StdEditNameTextDlg strategyEditFrm = new StdEditNameTextDlg();
      strategyEditFrm.Owner = this;
      strategyEditFrm.Icon = Icon;
      strategyEditFrm.EditTitle = BaseObj.StrategiesTitleText(BIStratTitle.Strategy);
      strategyEditFrm.EditType = BaseObj.SharedHeadingText(bish);
      strategyEditFrm.EditLabel = BaseObj.StrategiesTitleText(BIStratTitle.Strategy);
      strategyEditFrm.ItemName = strName;
      strategyEditFrm.ItemDesc = strDesc;
      strategyEditFrm.ShareShow = true;
      // The item is added to the student only on OK. Each share option then also adds it to that
      // user list and reloads the list, so one item can land in both lists.
      if (strategyEditFrm.ShowDialog() == DialogResult.OK)
      {
        StdObj.StrategiesAddItem(strategyEditFrm.ItemName, strategyEditFrm.ItemDesc);
        UpdateSelections();
        if (strategyEditFrm.ShareVisionItem)
        {
          UserObj.StrategiesAddItem(UI.StrategiesVisionList, UIStrat.VisionItem, strategyEditFrm.ItemName, strategyEditFrm.ItemDesc);
          UserObj.StrategiesSetVisionList();
        }
          if (strategyEditFrm.ShareAdditionalItem)
        {
          UserObj.StrategiesAddItem(UI.StrategiesAdditionalList, UIStrat.AdditionalItem, strategyEditFrm.ItemName, strategyEditFrm.ItemDesc);
          UserObj.StrategiesSetAdditionalList();
        }
      }
      strategyEditFrm.Dispose();
    }

    private void stratRemoveBtn_Click(object sender, EventArgs e)
    {
      int nIndex = -1;
      if (ShowSelectListDlg(BISharedHeadings.Remove, ref nIndex) == DialogResult.OK)
      {
        if (nIndex > -1)
        {
          // The index from the list dialog goes straight to the student document; -1 means nothing
          // was chosen and is filtered out above.
          StdObj.StrategiesRemoveItem(nIndex);
          UpdateSelections();
        }
      }
    }

    private DialogResult ShowSelectListDlg(BISharedHeadings bish, ref int nIndex)
    {
      StdListSelectDlg listSelectFrm = new StdListSelectDlg();
      listSelectFrm.Icon = Icon;
      listSelectFrm.ListTitle = BaseObj.SharedHeadingText(bish);
      listSelectFrm.ListLabel = BaseObj.StrategiesTitleText(BIStratTitle.Strategy);
      listSelectFrm.NameList = StdObj.StrategiesGetNameList;
      listSelectFrm.ListCount = StdObj.StrategiesItemListCount;
      // The passed-in index becomes the dialog's initial selection; the callers here pass -1.
      listSelectFrm.ListIndex = nIndex;
      if (listSelectFrm.ShowDialog() == DialogResult.OK)
      {
        nIndex = listSelectFrm.ListIndex;
      }
      listSelectFrm.Dispose();
      return listSelectFrm.DialogResult;
    }

    private void nextBtn_Click(object sender, System.EventArgs e)
    {
        // The main form opens the next screen before this one closes.
        mainFrm.ShowWindow(ScrID.Next);
        Close();
    }

    private void backBtn_Click(object sender, System.EventArgs e)
    {
        mainFrm.ShowWindow(ScrID.Previous);
        Close();
    }

    private void printBtn_Click(object sender, EventArgs e)
    {
      WebObj.PrintDlg();
    }

    public BaseDoc BaseClass
    {
      set { BaseObj = value; }
    }

    public StdDoc StdClass
    {
      // Triggers LoadData right away, filling the caption, lists and button states.
      set
      {
        StdObj = value;
        LoadData();
      }
    }

    public UserDoc UserClass
    {
      set { UserObj = value; }
    }

    public MainFormOM MainForm
    {
      set { mainFrm = value; }
    }
  }
}

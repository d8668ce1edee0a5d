/*
 * Runs the main MDI window of a booklet program. It loads shared data while a splash window shows,
 * then offers a reduced sign-in menu until an instructor signs in; after that the full menu and
 * the per-student screens become available. The constructor and the Load handler do startup in a
 * fixed order: window handle, splash, data loads, system event hooks, StdObj creation, overview
 * window, then a posted sign-in dialog. ShowWindow is the one route to every child screen and
 * keeps scrWindowIndex, which the menu Paint handlers, the modified-title timer and relative
 * navigation all read. Saving funnels through SaveAll.
 */
using System;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Drawing;

using Microsoft.Win32;

using LANVOFEN = lanvofen;

namespace om {
/// <summary>
/// Owns the shared document objects and every child screen. Each child form gets references to
/// these objects and a back reference to this form, so it can call ShowWindow, SetWindowIndex and
/// ModifiedTitle.
/// </summary>
public class MainFormOM : System.Windows.Forms.Form {
   /// <summary>
   /// Designer container; Dispose releases it only when the designer has created it.
   /// </summary>
   private System.ComponentModel.IContainer components = null;

   /// <summary>
   /// Shared application state read and written throughout: main form, window handle, theme index,
   /// user-ready and updated flags, and network state.
   /// </summary>
   LANVOFEN.AppStatic     AppObj = new LANVOFEN.AppStatic();
   LANVOFEN.AseComp       AseObj = new LANVOFEN.AseComp();
   LANVOFEN.CuComp        CuObj = new LANVOFEN.CuComp();
   LANVOFEN.HelpBase      HelpObj = new LANVOFEN.HelpBase();
   LANVOFEN.WebStyle      WebObj = new LANVOFEN.WebStyle();

   /// <summary>
   /// BaseObj is loaded in the constructor, and UserObj receives it as BaseClass before its own
   /// load.
   /// </summary>
   BaseDoc           BaseObj = new BaseDoc();
   UserDoc           UserObj = new UserDoc();

   /// <summary>
   /// Passed to AseObj.CheckDemo during Load.
   /// </summary>
   string            strDemoText = "The program does not print or save a complete booklet.";

   /// <summary>
   /// No Interval is set, so this timer ticks at the Windows Forms timer default of 100 ms.
   /// </summary>
   Timer             modifiedTimer = new Timer();   // monitor a modified file
   /// <summary>
   /// Its handler stops it on the first tick, so each Start gives a single tick 20 seconds later.
   /// </summary>
   Timer             displayTimer = new Timer();    // wait to show other windows

   /// <summary>
   /// Lives from the constructor until the end of Load, where it is hidden and closed.
   /// </summary>
   LANVOFEN.AppSplash     splash;

   /// <summary>
   /// menuStrip1 is the full menu shown after sign-in; SetMainMenu swaps it with menuStrip2.
   /// </summary>
   private System.Windows.Forms.MenuStrip menuStrip1;
   private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
   private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
   private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
   private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
   private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
   private System.Windows.Forms.ToolStripMenuItem instructorToolStripMenuItem;
   private System.Windows.Forms.ToolStripMenuItem userListToolStripMenuItem;
   private System.Windows.Forms.ToolStripMenuItem informationToolStripMenuItem;
   private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
   private System.Windows.Forms.ToolStripMenuItem helpTopicsToolStripMenuItem;
   private System.Windows.Forms.ToolStripMenuItem checkForUpdatesToolStripMenuItem;
   private System.Windows.Forms.ToolStripMenuItem aboutFamilyBookletToolStripMenuItem;
   private System.Windows.Forms.StatusStrip statusStrip;
   private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem1;
   private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem1;
   private System.Windows.Forms.ToolStripMenuItem instructorToolStripMenuItem1;
   private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem1;
   private System.Windows.Forms.ToolStripMenuItem helpTopicsToolStripMenuItem1;
   private System.Windows.Forms.ToolStripMenuItem checkForUpdatesToolStripMenuItem1;
   private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
   private System.Windows.Forms.ToolStripStatusLabel statusLabel1;
   private System.Windows.Forms.GroupBox funcAddGB2;
   private System.Windows.Forms.RadioButton funcAddGlareRB2;
   private System.Windows.Forms.RadioButton funcAddGlareRB1;
   private ToolStripMenuItem saveToolStripMenuItem1;
   private SaveFileDialog saveFileDialog1;
   private ToolStripMenuItem sampleBookletsToolStripMenuItem;
   private ToolStripMenuItem contactToolStripMenuItem;
   private ToolStripMenuItem bookletToolStripMenuItem;
   private ToolStripMenuItem whatsNewToolStripMenuItem;
   private ToolStripMenuItem online1ToolStripMenuItem1;
   private ToolStripMenuItem onlineToolStripMenuItem;
   private ToolStripMenuItem whatsNew1ToolStripMenuItem;
   private ToolStripSeparator toolStripSeparator5;

   /// <summary>
   /// Created in Load, so it is null throughout the constructor; SaveAll checks for null before
   /// saving it.
   /// </summary>
   private StdDoc StdObj;

   private ToolStripMenuItem studentListMenuItem;
   private ToolStripMenuItem introToolStripMenuItem;
   private ToolStripMenuItem whyToolStripMenuItem;
   private ToolStripMenuItem contextHelptoolStripMenuItem;
   private ToolStripMenuItem conditionsToolStripMenuItem;
   private ToolStripMenuItem goalsToolStripMenuItem;
   private ToolStripMenuItem conceptsTolStripMenuItem;
   private ToolStripMenuItem strategiesToolStripMenuItem;
   private ToolStripMenuItem activitiesTolStripMenuItem;
   private ToolStripMenuItem functionToolStripMenuItem;
   private ToolStripMenuItem systemInfoToolStripMenuItem;
   private ToolStripMenuItem SYSTEMiNFOtoolStripMenuItem1;
   /// <summary>
   /// The reduced menu shown before sign-in: File Exit, instructor management and Help.
   /// </summary>
   private MenuStrip menuStrip2;
   private ToolStripSeparator toolStripSeparator6;
   private ToolStripSeparator toolStripSeparator3;
   private ToolStripMenuItem contactoolStripMenuItem;
   private ToolStripSeparator toolStripSeparator4;
   private ToolStripSeparator toolStripSeparator7;
   private ToolStripMenuItem docsToolStripMenuItem;
   private ToolStripMenuItem docs1ToolStripMenuItem;
   private ToolStripMenuItem themesToolStripMenuItem;
   private ToolStripMenuItem defaultToolStripMenuItem;
   private ToolStripMenuItem blueToolStripMenuItem;
   private ToolStripMenuItem greenToolStripMenuItem;
   private ToolStripMenuItem goldToolStripMenuItem;
   private ToolStripMenuItem lightBlueToolStripMenuItem;
   private ToolStripMenuItem lightGreenToolStripMenuItem;
   private ToolStripMenuItem managementToolStripMenuItem;
   private ToolStripMenuItem addDisToolStripMenuItem;
   private ToolStripMenuItem toolStripMenuItem1;
   
   /// <summary>
   /// Holds the result of UserObj.LoadData from the constructor.
   /// </summary>
   bool     bUserNewFile;           // when app is not installed
   /// <summary>
   /// The modified state last written to the title. The timer compares against it, so the title is
   /// rewritten only when the combined flag flips.
   /// </summary>
   bool     bModified = false;      // detecting modified stdDoc

   /// <summary>
   /// Releases designer components before the base form disposes its controls.
   /// </summary>
   protected override void Dispose( bool disposing ) {
      if ( disposing && (components != null) ) {
         components.Dispose();
      }
      base.Dispose( disposing );
   }

#region Component Designer generated code
   /// <summary> 
   /// Required method for Designer support - do not modify 
   /// the contents of this method with the code editor.
   /// </summary>
   private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainFormOM));
      this.menuStrip1 = new System.Windows.Forms.MenuStrip();
      this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.saveToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
      this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.themesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.defaultToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.lightBlueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.blueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.lightGreenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.greenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.goldToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.instructorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.userListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.informationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.contactToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.studentListMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.introToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.whyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.conditionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.functionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.addDisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.goalsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.conceptsTolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
      this.strategiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.activitiesTolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.contactoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.bookletToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.docs1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.contextHelptoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.helpTopicsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.sampleBookletsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
      this.whatsNew1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.checkForUpdatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.online1ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
      this.SYSTEMiNFOtoolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
      this.aboutFamilyBookletToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
      this.statusStrip = new System.Windows.Forms.StatusStrip();
      this.statusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
      this.menuStrip2 = new System.Windows.Forms.MenuStrip();
      this.fileToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
      this.exitToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
      this.instructorToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
      this.managementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.helpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
      this.docsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.helpTopicsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
      this.whatsNewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.checkForUpdatesToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
      this.onlineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
      this.systemInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.funcAddGB2 = new System.Windows.Forms.GroupBox();
      this.funcAddGlareRB2 = new System.Windows.Forms.RadioButton();
      this.funcAddGlareRB1 = new System.Windows.Forms.RadioButton();
      this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
      this.menuStrip1.SuspendLayout();
      this.statusStrip.SuspendLayout();
      this.menuStrip2.SuspendLayout();
      this.funcAddGB2.SuspendLayout();
      this.SuspendLayout();
      // 
      // menuStrip1
      // 
      resources.ApplyResources(this.menuStrip1, "menuStrip1");
      this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.instructorToolStripMenuItem,
            this.contactToolStripMenuItem,
            this.helpToolStripMenuItem});
      this.menuStrip1.Name = "menuStrip1";
      this.menuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
      // 
      // fileToolStripMenuItem
      // 
      this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveToolStripMenuItem1,
            this.saveAsToolStripMenuItem,
            this.toolStripSeparator1,
            this.exitToolStripMenuItem});
      this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
      resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
      // 
      // saveToolStripMenuItem1
      // 
      this.saveToolStripMenuItem1.Name = "saveToolStripMenuItem1";
      resources.ApplyResources(this.saveToolStripMenuItem1, "saveToolStripMenuItem1");
      this.saveToolStripMenuItem1.Click += new System.EventHandler(this.saveToolStripMenuItem1_Click);
      // 
      // saveAsToolStripMenuItem
      // 
      this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
      resources.ApplyResources(this.saveAsToolStripMenuItem, "saveAsToolStripMenuItem");
      this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
      // 
      // exitToolStripMenuItem
      // 
      resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
      this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
      this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
      // 
      // viewToolStripMenuItem
      // 
      this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.themesToolStripMenuItem});
      this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
      resources.ApplyResources(this.viewToolStripMenuItem, "viewToolStripMenuItem");
      // 
      // themesToolStripMenuItem
      // 
      this.themesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.defaultToolStripMenuItem,
            this.lightBlueToolStripMenuItem,
            this.blueToolStripMenuItem,
            this.lightGreenToolStripMenuItem,
            this.greenToolStripMenuItem,
            this.goldToolStripMenuItem});
      this.themesToolStripMenuItem.Name = "themesToolStripMenuItem";
      resources.ApplyResources(this.themesToolStripMenuItem, "themesToolStripMenuItem");
      // 
      // defaultToolStripMenuItem
      // 
      this.defaultToolStripMenuItem.Checked = true;
      this.defaultToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
      this.defaultToolStripMenuItem.Name = "defaultToolStripMenuItem";
      resources.ApplyResources(this.defaultToolStripMenuItem, "defaultToolStripMenuItem");
      this.defaultToolStripMenuItem.Paint += new System.Windows.Forms.PaintEventHandler(this.defaultToolStripMenuItem_Paint);
      this.defaultToolStripMenuItem.Click += new System.EventHandler(this.defaultToolStripMenuItem_Click);
      // 
      // lightBlueToolStripMenuItem
      // 
      this.lightBlueToolStripMenuItem.Name = "lightBlueToolStripMenuItem";
      resources.ApplyResources(this.lightBlueToolStripMenuItem, "lightBlueToolStripMenuItem");
      this.lightBlueToolStripMenuItem.Paint += new System.Windows.Forms.PaintEventHandler(this.lightBlueToolStripMenuItem_Paint);
      this.lightBlueToolStripMenuItem.Click += new System.EventHandler(this.lightBlueToolStripMenuItem_Click);
      // 
      // blueToolStripMenuItem
      // 
      this.blueToolStripMenuItem.Name = "blueToolStripMenuItem";
      resources.ApplyResources(this.blueToolStripMenuItem, "blueToolStripMenuItem");
      this.blueToolStripMenuItem.Paint += new System.Windows.Forms.PaintEventHandler(this.blueToolStripMenuItem_Paint);
      this.blueToolStripMenuItem.Click += new System.EventHandler(this.blueToolStripMenuItem_Click);
      // 
      // lightGreenToolStripMenuItem
      // 
      this.lightGreenToolStripMenuItem.Name = "lightGreenToolStripMenuItem";
      resources.ApplyResources(this.lightGreenToolStripMenuItem, "lightGreenToolStripMenuItem");
      this.lightGreenToolStripMenuItem.Paint += new System.Windows.Forms.PaintEventHandler(this.lightGreenToolStripMenuItem_Paint);
      this.lightGreenToolStripMenuItem.Click += new System.EventHandler(this.lightGreenToolStripMenuItem_Click);
      // 
      // greenToolStripMenuItem
      // 
      this.greenToolStripMenuItem.Name = "greenToolStripMenuItem";
      resources.ApplyResources(this.greenToolStripMenuItem, "greenToolStripMenuItem");
      this.greenToolStripMenuItem.Paint += new System.Windows.Forms.PaintEventHandler(this.greenToolStripMenuItem_Paint);
      this.greenToolStripMenuItem.Click += new System.EventHandler(this.greenToolStripMenuItem_Click);
      // 
      // goldToolStripMenuItem
      // 
      this.goldToolStripMenuItem.Name = "goldToolStripMenuItem";
      resources.ApplyResources(this.goldToolStripMenuItem, "goldToolStripMenuItem");
      this.goldToolStripMenuItem.Paint += new System.Windows.Forms.PaintEventHandler(this.goldToolStripMenuItem_Paint);
      this.goldToolStripMenuItem.Click += new System.EventHandler(this.goldToolStripMenuItem_Click);
      // 
      // instructorToolStripMenuItem
      // 
      this.instructorToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.userListToolStripMenuItem,
            this.informationToolStripMenuItem});
      this.instructorToolStripMenuItem.Name = "instructorToolStripMenuItem";
      resources.ApplyResources(this.instructorToolStripMenuItem, "instructorToolStripMenuItem");
      // 
      // userListToolStripMenuItem
      // 
      this.userListToolStripMenuItem.Name = "userListToolStripMenuItem";
      resources.ApplyResources(this.userListToolStripMenuItem, "userListToolStripMenuItem");
      this.userListToolStripMenuItem.Click += new System.EventHandler(this.userListToolStripMenuItem_Click);
      // 
      // informationToolStripMenuItem
      // 
      this.informationToolStripMenuItem.Name = "informationToolStripMenuItem";
      resources.ApplyResources(this.informationToolStripMenuItem, "informationToolStripMenuItem");
      this.informationToolStripMenuItem.Click += new System.EventHandler(this.informationToolStripMenuItem_Click);
      // 
      // contactToolStripMenuItem
      // 
      this.contactToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.studentListMenuItem,
            this.introToolStripMenuItem,
            this.whyToolStripMenuItem,
            this.conditionsToolStripMenuItem,
            this.functionToolStripMenuItem,
            this.addDisToolStripMenuItem,
            this.goalsToolStripMenuItem,
            this.conceptsTolStripMenuItem,
            this.toolStripMenuItem1,
            this.strategiesToolStripMenuItem,
            this.activitiesTolStripMenuItem,
            this.contactoolStripMenuItem,
            this.bookletToolStripMenuItem});
      this.contactToolStripMenuItem.Name = "contactToolStripMenuItem";
      resources.ApplyResources(this.contactToolStripMenuItem, "contactToolStripMenuItem");
      // 
      // studentListMenuItem
      // 
      this.studentListMenuItem.Name = "studentListMenuItem";
      resources.ApplyResources(this.studentListMenuItem, "studentListMenuItem");
      this.studentListMenuItem.Paint += new System.Windows.Forms.PaintEventHandler(this.studentListMenuItem_Paint);
      this.studentListMenuItem.Click += new System.EventHandler(this.studentListMenuItem_Click);
      // 
      // introToolStripMenuItem
      // 
      this.introToolStripMenuItem.Name = "introToolStripMenuItem";
      resources.ApplyResources(this.introToolStripMenuItem, "introToolStripMenuItem");
      this.introToolStripMenuItem.Paint += new System.Windows.Forms.PaintEventHandler(this.introToolStripMenuItem_Paint);
      this.introToolStripMenuItem.Click += new System.EventHandler(this.introToolStripMenuItem_Click);
      // 
      // whyToolStripMenuItem
      // 
      this.whyToolStripMenuItem.Name = "whyToolStripMenuItem";
      resources.ApplyResources(this.whyToolStripMenuItem, "whyToolStripMenuItem");
      this.whyToolStripMenuItem.Paint += new System.Windows.Forms.PaintEventHandler(this.whyToolStripMenuItem_Paint);
      this.whyToolStripMenuItem.Click += new System.EventHandler(this.whyToolStripMenuItem_Click);
      // 
      // conditionsToolStripMenuItem
      // 
      this.conditionsToolStripMenuItem.Name = "conditionsToolStripMenuItem";
      resources.ApplyResources(this.conditionsToolStripMenuItem, "conditionsToolStripMenuItem");
      this.conditionsToolStripMenuItem.Paint += new System.Windows.Forms.PaintEventHandler(this.conditionsToolStripMenuItem_Paint);
      this.conditionsToolStripMenuItem.Click += new System.EventHandler(this.conditionsToolStripMenuItem_Click);
      // 
      // functionToolStripMenuItem
      // 
      this.functionToolStripMenuItem.Name = "functionToolStripMenuItem";
      resources.ApplyResources(this.functionToolStripMenuItem, "functionToolStripMenuItem");
      this.functionToolStripMenuItem.Paint += new System.Windows.Forms.PaintEventHandler(this.functionToolStripMenuItem_Paint);
      this.functionToolStripMenuItem.Click += new System.EventHandler(this.functionToolStripMenuItem_Click);
      // 
      // addDisToolStripMenuItem
      // 
      this.addDisToolStripMenuItem.Name = "addDisToolStripMenuItem";
      resources.ApplyResources(this.addDisToolStripMenuItem, "addDisToolStripMenuItem");
      this.addDisToolStripMenuItem.Paint += new System.Windows.Forms.PaintEventHandler(this.addDisToolStripMenuItem_Paint);
      this.addDisToolStripMenuItem.Click += new System.EventHandler(this.addDisToolStripMenuItem_Click);
      // 
      // goalsToolStripMenuItem
      // 
      this.goalsToolStripMenuItem.Name = "goalsToolStripMenuItem";
      resources.ApplyResources(this.goalsToolStripMenuItem, "goalsToolStripMenuItem");
      this.goalsToolStripMenuItem.Paint += new System.Windows.Forms.PaintEventHandler(this.goalsToolStripMenuItem_Paint);
      this.goalsToolStripMenuItem.Click += new System.EventHandler(this.goalsToolStripMenuItem_Click);
      // 
      // conceptsTolStripMenuItem
      // 
      this.conceptsTolStripMenuItem.Name = "conceptsTolStripMenuItem";
      resources.ApplyResources(this.conceptsTolStripMenuItem, "conceptsTolStripMenuItem");
      this.conceptsTolStripMenuItem.Paint += new System.Windows.Forms.PaintEventHandler(this.conceptsTolStripMenuItem_Paint);
      this.conceptsTolStripMenuItem.Click += new System.EventHandler(this.conceptsTolStripMenuItem_Click);
      // 
      // toolStripMenuItem1
      // 
      this.toolStripMenuItem1.Name = "toolStripMenuItem1";
      resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
      this.toolStripMenuItem1.Paint += new System.Windows.Forms.PaintEventHandler(this.instructionToolStripMenuItem_Paint);
      this.toolStripMenuItem1.Click += new System.EventHandler(this.instructionToolStripMenuItem_Click);
      // 
      // strategiesToolStripMenuItem
      // 
      this.strategiesToolStripMenuItem.Name = "strategiesToolStripMenuItem";
      resources.ApplyResources(this.strategiesToolStripMenuItem, "strategiesToolStripMenuItem");
      this.strategiesToolStripMenuItem.Paint += new System.Windows.Forms.PaintEventHandler(this.strategiesToolStripMenuItem_Paint);
      this.strategiesToolStripMenuItem.Click += new System.EventHandler(this.strategiesToolStripMenuItem_Click);
      // 
      // activitiesTolStripMenuItem
      // 
      this.activitiesTolStripMenuItem.Name = "activitiesTolStripMenuItem";
      resources.ApplyResources(this.activitiesTolStripMenuItem, "activitiesTolStripMenuItem");
      this.activitiesTolStripMenuItem.Paint += new System.Windows.Forms.PaintEventHandler(this.activitiesTolStripMenuItem_Paint);
      this.activitiesTolStripMenuItem.Click += new System.EventHandler(this.activitiesTolStripMenuItem_Click);
      // 
      // contactoolStripMenuItem
      // 
      this.contactoolStripMenuItem.Name = "contactoolStripMenuItem";
      resources.ApplyResources(this.contactoolStripMenuItem, "contactoolStripMenuItem");
      this.contactoolStripMenuItem.Paint += new System.Windows.Forms.PaintEventHandler(this.contactFormToolStripMenuItem_Paint);
      this.contactoolStripMenuItem.Click += new System.EventHandler(this.contactFormToolStripMenuItem_Click);
      // 
      // bookletToolStripMenuItem
      // 
      this.bookletToolStripMenuItem.Name = "bookletToolStripMenuItem";
      resources.ApplyResources(this.bookletToolStripMenuItem, "bookletToolStripMenuItem");
      this.bookletToolStripMenuItem.Paint += new System.Windows.Forms.PaintEventHandler(this.bookletToolStripMenuItem_Paint);
      this.bookletToolStripMenuItem.Click += new System.EventHandler(this.bookletToolStripMenuItem_Click);
      // 
      // helpToolStripMenuItem
      // 
      this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.docs1ToolStripMenuItem,
            this.contextHelptoolStripMenuItem,
            this.helpTopicsToolStripMenuItem,
            this.sampleBookletsToolStripMenuItem,
            this.toolStripSeparator4,
            this.whatsNew1ToolStripMenuItem,
            this.checkForUpdatesToolStripMenuItem,
            this.online1ToolStripMenuItem1,
            this.toolStripSeparator7,
            this.SYSTEMiNFOtoolStripMenuItem1,
            this.aboutFamilyBookletToolStripMenuItem});
      this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
      resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
      // 
      // docs1ToolStripMenuItem
      // 
      this.docs1ToolStripMenuItem.Name = "docs1ToolStripMenuItem";
      resources.ApplyResources(this.docs1ToolStripMenuItem, "docs1ToolStripMenuItem");
      this.docs1ToolStripMenuItem.Click += new System.EventHandler(this.docsToolStripMenuItem_Click);
      // 
      // contextHelptoolStripMenuItem
      // 
      this.contextHelptoolStripMenuItem.Name = "contextHelptoolStripMenuItem";
      resources.ApplyResources(this.contextHelptoolStripMenuItem, "contextHelptoolStripMenuItem");
      this.contextHelptoolStripMenuItem.Click += new System.EventHandler(this.contextHelptoolStripMenuItem_Click);
      // 
      // helpTopicsToolStripMenuItem
      // 
      resources.ApplyResources(this.helpTopicsToolStripMenuItem, "helpTopicsToolStripMenuItem");
      this.helpTopicsToolStripMenuItem.Name = "helpTopicsToolStripMenuItem";
      this.helpTopicsToolStripMenuItem.Click += new System.EventHandler(this.helpTopicsToolStripMenuItem_Click);
      // 
      // sampleBookletsToolStripMenuItem
      // 
      this.sampleBookletsToolStripMenuItem.Name = "sampleBookletsToolStripMenuItem";
      resources.ApplyResources(this.sampleBookletsToolStripMenuItem, "sampleBookletsToolStripMenuItem");
      this.sampleBookletsToolStripMenuItem.Click += new System.EventHandler(this.sampleBookletsToolStripMenuItem_Click);
      // 
      // toolStripSeparator4
      // 
      this.toolStripSeparator4.Name = "toolStripSeparator4";
      resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
      // 
      // whatsNew1ToolStripMenuItem
      // 
      this.whatsNew1ToolStripMenuItem.Name = "whatsNew1ToolStripMenuItem";
      resources.ApplyResources(this.whatsNew1ToolStripMenuItem, "whatsNew1ToolStripMenuItem");
      this.whatsNew1ToolStripMenuItem.Click += new System.EventHandler(this.whatsNewToolStripMenuItem_Click);
      // 
      // checkForUpdatesToolStripMenuItem
      // 
      resources.ApplyResources(this.checkForUpdatesToolStripMenuItem, "checkForUpdatesToolStripMenuItem");
      this.checkForUpdatesToolStripMenuItem.Name = "checkForUpdatesToolStripMenuItem";
      this.checkForUpdatesToolStripMenuItem.Click += new System.EventHandler(this.checkForUpdatesToolStripMenuItem_Click);
      // 
      // online1ToolStripMenuItem1
      // 
      this.online1ToolStripMenuItem1.Name = "online1ToolStripMenuItem1";
      resources.ApplyResources(this.online1ToolStripMenuItem1, "online1ToolStripMenuItem1");
      this.online1ToolStripMenuItem1.Click += new System.EventHandler(this.onlineToolStripMenuItem_Click);
      // 
      // toolStripSeparator7
      // 
      this.toolStripSeparator7.Name = "toolStripSeparator7";
      resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
      // 
      // SYSTEMiNFOtoolStripMenuItem1
      // 
      this.SYSTEMiNFOtoolStripMenuItem1.Name = "SYSTEMiNFOtoolStripMenuItem1";
      resources.ApplyResources(this.SYSTEMiNFOtoolStripMenuItem1, "SYSTEMiNFOtoolStripMenuItem1");
      this.SYSTEMiNFOtoolStripMenuItem1.Click += new System.EventHandler(this.systemInfoToolStripMenuItem_Click);
      // 
      // aboutFamilyBookletToolStripMenuItem
      // 
      resources.ApplyResources(this.aboutFamilyBookletToolStripMenuItem, "aboutFamilyBookletToolStripMenuItem");
      this.aboutFamilyBookletToolStripMenuItem.Name = "aboutFamilyBookletToolStripMenuItem";
      this.aboutFamilyBookletToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
      // 
      // toolStripSeparator5
      // 
      this.toolStripSeparator5.Name = "toolStripSeparator5";
      resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
      // 
      // statusStrip
      // 
      resources.ApplyResources(this.statusStrip, "statusStrip");
      this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel1});
      this.statusStrip.Name = "statusStrip";
      // 
      // statusLabel1
      // 
      this.statusLabel1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.statusLabel1.Margin = new System.Windows.Forms.Padding(3, 3, 2, 2);
      this.statusLabel1.MergeIndex = 0;
      this.statusLabel1.Name = "statusLabel1";
      resources.ApplyResources(this.statusLabel1, "statusLabel1");
      // 
      // menuStrip2
      // 
      this.menuStrip2.AllowMerge = false;
      this.menuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem1,
            this.instructorToolStripMenuItem1,
            this.helpToolStripMenuItem1});
      resources.ApplyResources(this.menuStrip2, "menuStrip2");
      this.menuStrip2.Name = "menuStrip2";
      this.menuStrip2.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
      // 
      // fileToolStripMenuItem1
      // 
      this.fileToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItem1});
      this.fileToolStripMenuItem1.Name = "fileToolStripMenuItem1";
      resources.ApplyResources(this.fileToolStripMenuItem1, "fileToolStripMenuItem1");
      // 
      // exitToolStripMenuItem1
      // 
      resources.ApplyResources(this.exitToolStripMenuItem1, "exitToolStripMenuItem1");
      this.exitToolStripMenuItem1.Name = "exitToolStripMenuItem1";
      this.exitToolStripMenuItem1.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
      // 
      // instructorToolStripMenuItem1
      // 
      this.instructorToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.managementToolStripMenuItem});
      this.instructorToolStripMenuItem1.Name = "instructorToolStripMenuItem1";
      resources.ApplyResources(this.instructorToolStripMenuItem1, "instructorToolStripMenuItem1");
      // 
      // managementToolStripMenuItem
      // 
      this.managementToolStripMenuItem.Name = "managementToolStripMenuItem";
      resources.ApplyResources(this.managementToolStripMenuItem, "managementToolStripMenuItem");
      this.managementToolStripMenuItem.Click += new System.EventHandler(this.userListToolStripMenuItem_Click);
      // 
      // helpToolStripMenuItem1
      // 
      this.helpToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.docsToolStripMenuItem,
            this.helpTopicsToolStripMenuItem1,
            this.toolStripSeparator6,
            this.whatsNewToolStripMenuItem,
            this.checkForUpdatesToolStripMenuItem1,
            this.onlineToolStripMenuItem,
            this.toolStripSeparator3,
            this.systemInfoToolStripMenuItem,
            this.aboutToolStripMenuItem});
      this.helpToolStripMenuItem1.Name = "helpToolStripMenuItem1";
      resources.ApplyResources(this.helpToolStripMenuItem1, "helpToolStripMenuItem1");
      // 
      // docsToolStripMenuItem
      // 
      this.docsToolStripMenuItem.Name = "docsToolStripMenuItem";
      resources.ApplyResources(this.docsToolStripMenuItem, "docsToolStripMenuItem");
      this.docsToolStripMenuItem.Click += new System.EventHandler(this.docsToolStripMenuItem_Click);
      // 
      // helpTopicsToolStripMenuItem1
      // 
      resources.ApplyResources(this.helpTopicsToolStripMenuItem1, "helpTopicsToolStripMenuItem1");
      this.helpTopicsToolStripMenuItem1.Name = "helpTopicsToolStripMenuItem1";
      this.helpTopicsToolStripMenuItem1.Click += new System.EventHandler(this.helpTopicsToolStripMenuItem_Click);
      // 
      // toolStripSeparator6
      // 
      this.toolStripSeparator6.Name = "toolStripSeparator6";
      resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
      // 
      // whatsNewToolStripMenuItem
      // 
      this.whatsNewToolStripMenuItem.Name = "whatsNewToolStripMenuItem";
      resources.ApplyResources(this.whatsNewToolStripMenuItem, "whatsNewToolStripMenuItem");
      this.whatsNewToolStripMenuItem.Click += new System.EventHandler(this.whatsNewToolStripMenuItem_Click);
      // 
      // checkForUpdatesToolStripMenuItem1
      // 
      resources.ApplyResources(this.checkForUpdatesToolStripMenuItem1, "checkForUpdatesToolStripMenuItem1");
      this.checkForUpdatesToolStripMenuItem1.Name = "checkForUpdatesToolStripMenuItem1";
      this.checkForUpdatesToolStripMenuItem1.Click += new System.EventHandler(this.checkForUpdatesToolStripMenuItem_Click);
      // 
      // onlineToolStripMenuItem
      // 
      this.onlineToolStripMenuItem.Name = "onlineToolStripMenuItem";
      resources.ApplyResources(this.onlineToolStripMenuItem, "onlineToolStripMenuItem");
      this.onlineToolStripMenuItem.Click += new System.EventHandler(this.onlineToolStripMenuItem_Click);
      // 
      // toolStripSeparator3
      // 
      this.toolStripSeparator3.Name = "toolStripSeparator3";
      resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
      // 
      // systemInfoToolStripMenuItem
      // 
      this.systemInfoToolStripMenuItem.Name = "systemInfoToolStripMenuItem";
      resources.ApplyResources(this.systemInfoToolStripMenuItem, "systemInfoToolStripMenuItem");
      this.systemInfoToolStripMenuItem.Click += new System.EventHandler(this.systemInfoToolStripMenuItem_Click);
      // 
      // aboutToolStripMenuItem
      // 
      resources.ApplyResources(this.aboutToolStripMenuItem, "aboutToolStripMenuItem");
      this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
      this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
      // 
      // funcAddGB2
      // 
      this.funcAddGB2.Controls.Add(this.funcAddGlareRB2);
      this.funcAddGB2.Controls.Add(this.funcAddGlareRB1);
      resources.ApplyResources(this.funcAddGB2, "funcAddGB2");
      this.funcAddGB2.Name = "funcAddGB2";
      this.funcAddGB2.TabStop = false;
      // 
      // funcAddGlareRB2
      // 
      resources.ApplyResources(this.funcAddGlareRB2, "funcAddGlareRB2");
      this.funcAddGlareRB2.Name = "funcAddGlareRB2";
      this.funcAddGlareRB2.TabStop = true;
      this.funcAddGlareRB2.UseVisualStyleBackColor = true;
      // 
      // funcAddGlareRB1
      // 
      resources.ApplyResources(this.funcAddGlareRB1, "funcAddGlareRB1");
      this.funcAddGlareRB1.Name = "funcAddGlareRB1";
      this.funcAddGlareRB1.TabStop = true;
      this.funcAddGlareRB1.UseVisualStyleBackColor = true;
      // 
      // MainFormOM
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      resources.ApplyResources(this, "$this");
      this.Controls.Add(this.statusStrip);
      this.Controls.Add(this.menuStrip1);
      this.Controls.Add(this.menuStrip2);
      this.HelpButton = true;
      this.IsMdiContainer = true;
      this.MainMenuStrip = this.menuStrip1;
      this.Name = "MainFormOM";
      this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
      this.Load += new System.EventHandler(this.MainFormOM_Load);
      this.SystemColorsChanged += new System.EventHandler(this.MainFormOM_SystemColorsChanged);
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainFormOM_FormClosing);
      this.menuStrip1.ResumeLayout(false);
      this.menuStrip1.PerformLayout();
      this.statusStrip.ResumeLayout(false);
      this.statusStrip.PerformLayout();
      this.menuStrip2.ResumeLayout(false);
      this.menuStrip2.PerformLayout();
      this.funcAddGB2.ResumeLayout(false);
      this.funcAddGB2.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

   }
#endregion

   // ---------------------------------------------------------------------
   // startup base windows loaded

   public MainFormOM() {
      // InitializeComponent must run first. The font set next replaces the designer font for the
      // form and for any child controls that inherit it.
      InitializeComponent();

      this.Font = new System.Drawing.Font(new FontFamily("Verdana"), 12);

      AppObj.mainFrm = this;
      menuStrip1.AccessibleName = ("main menu");
      menuStrip2.AccessibleName = ("sign in menu");

      // Reading Handle forces the window handle to be created here. AppObj.Wnd can then parent
      // dialogs before the form is shown.
      AppObj.HWnd = this.Handle;
      AppObj.Wnd = new LANVOFEN.IWnd(this.Handle);
      // The namespace name becomes the application code.
      AppObj.Code = this.GetType().Namespace;
      this.Text = AppObj.AssemblyTitle;
      this.Update();

      // The splash is owned by this form and shows an image from a path relative to the program.
      splash = new LANVOFEN.AppSplash();
      splash.Owner = this;
      splash.AppCode = string.Empty;
      splash.AppImage = ("om_image/om_title.png");
      splash.Show();
      // Mono paints a new window only from its message loop, which has not started yet.
      System.Windows.Forms.Application.DoEvents();
      splash.Update();

      // Ase and update data are loaded before the booklet tables. Auto update is turned off, so
      // updates are checked only through the menu command.
      AseObj.LoadData(false);
      CuObj.LoadData();
      CuObj.UseAutoUpdate = false;
 
      // On Windows versions before 6, the update check is limited to administrators. Load and the
      // network handler later add the network condition on top of this.
      if (AppObj.WinVersionMajor < 6) {
         checkForUpdatesToolStripMenuItem.Enabled = AppObj.IsUserAdmin;
      }

      // load booklet tables
      bContinue = BaseObj.LoadData();
      // If the tables fail to load, Application.Exit is requested before the message loop starts.
      // bContinue stays false, so Load closes the form as well.
      if (!bContinue) {
         System.Windows.Forms.Application.Exit();
         return;
      }

      // Spins until BaseObj reports Initialized, so UserObj below never works from partly loaded
      // tables.
      do {} while (!BaseObj.Initialized);

      // BaseClass must be set before UserObj.LoadData runs.
      UserObj.BaseClass = BaseObj;
      bUserNewFile = UserObj.LoadData();
   }

   // ---------------------------------------------------------------------
   // after window initialized

   private bool bContinue = true;

   /// <summary>
   /// Finishes startup once the window exists. Among other steps it creates StdObj and schedules
   /// the sign-in dialog.
   /// </summary>
   private void MainFormOM_Load(object sender, System.EventArgs e) {
      // The constructor returned early after a failed table load, so nothing else here may run.
      if (!bContinue) {
         Close();
         return;
      }

      // The working area excludes the taskbar.
      AppObj.ScrHeight = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height;
      AppObj.ScrWidth = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width;

      // Closing here routes every exit path through FormClosing and CleanUp.
      System.Windows.Forms.Application.ApplicationExit += new EventHandler(this.Application_ApplicationExit);

      // System events drive saving: suspend and session lock both save, and session ending is
      // never vetoed.
      SystemEvents.SessionEnding += new Microsoft.Win32.SessionEndingEventHandler(
         this.SystemEvents_SessionEnding);
      SystemEvents.PowerModeChanged += new Microsoft.Win32.PowerModeChangedEventHandler(
         this.SystemEvents_PowerModeChanged);
      SystemEvents.SessionSwitch += new Microsoft.Win32.SessionSwitchEventHandler(
         this.SystemEvent_SessionSwitch);
      SystemEvents.DisplaySettingsChanged += new EventHandler(this.SystemEvent_DisplaySettingsChanged);
      SystemEvents.UserPreferenceChanged += new Microsoft.Win32.UserPreferenceChangedEventHandler(
         this.SystemEvent_UserPreferenceChanged);

      // Guests get no network notifications, so the update item keeps whatever state Load gives
      // it.
      if (!AppObj.IsUserGuest) {
         NetworkChange.NetworkAvailabilityChanged += new NetworkAvailabilityChangedEventHandler(
            this.NetworkChange_AvailabilityChanged);
      }

      // HelpObj needs WebObj before HelpObj.LoadData below.
      HelpObj.WebClass = WebObj;

      // Starts with the sign-in menu. SignInNewUser switches to the full menu.
      SetMainMenu(false);

      if (!AppObj.IsIEVersionAbove6()) WebObj.ZoomBarShow = false;   // xml/svg zoom

      // Reads the print settings at start. SaveAll writes them back with PrintSetSystemInfo.
      WebObj.PrintGetSystemInfo();
      WebObj.PrintSetDefaultInfo();

      // The &= can only clear the flag, so the administrator limit set in the constructor is kept
      // and the item is also disabled without a network.
      checkForUpdatesToolStripMenuItem.Enabled &= AppObj.IsNetworkConnection;
      checkForUpdatesToolStripMenuItem.Enabled &= AppObj.IsNetworkConnection;

      // The demo check runs before the Ase data is unloaded.
      AseObj.CheckDemo(strDemoText);
      AseObj.UnloadAse();

      CuObj.InitialStatus();
      HelpObj.LoadData();
      // Context help points at the sign-in screen until a student screen is shown.
      HelpObj.SetDisplay(BaseObj.ScreennameItem(ScrID.SignIn),
         BaseObj.SharedHeadingText(BISharedHeadings.ContextHelp), ScrID.SignIn.ToString());

      // check for last used and create
      UserObj.Initialized = true;
      // The default user is checked after Initialized is set. The theme is reapplied only if the
      // stored index differs from the current one.
      UserObj.CheckDefaultUser();
      if (AppObj.ThemeIndex != UserObj.GetInt(UI.ThemeIndex)) {
         ThemeUpdateForms(UserObj.GetInt(UI.ThemeIndex));
      }

      // Must exist before the sign-in dialog, because ShowSignInDlg and SignInNewUser both use it.
      StdObj = new StdDoc();
      StdObj.BaseClass = BaseObj;

      // The splash goes away before the overview window appears.
      splash.Hide();
      splash.Close();
      
      // The overview opens while UserReady is still false.
      ShowWindow(ScrID.Overview);
      SetWindowStatusText("Instructor Sign In");

      // The sign-in dialog comes after the overview window, so the overview sits behind it. It
      // is posted, since Load runs before the main window appears.
      BeginInvoke(new MethodInvoker(ShowSignInDlg));         // start with sign in dialog

      // safety first - saved at exit , timeout, or closing
      bModified = false;        // for title modified flag (asterisk)
      // Only modifiedTimer is started here; displayTimer just gets its handler and interval.
      modifiedTimer.Tick += new EventHandler(this.ModifiedTimerHandler);
      modifiedTimer.Start();

      displayTimer.Tick += new EventHandler(this.DisplayTimerHandler);
      displayTimer.Interval = 20000;    // for one scan time - duplicate dialogs
   }

   // ---------------------------------------------------------------------
   // 20 seconds to allow booklet to load

   private void DisplayTimerHandler(object obj, EventArgs e) {
      // Stopping on the first tick makes each Start a one-shot.
      displayTimer.Stop();
   }

   private void ModifiedTimerHandler(object obj, EventArgs e) {
      // The modified marker is only kept for the student screens, whose caption is the student
      // title; on the overview topics the title is left as it is.
      if ((scrWindowIndex >= ScrID.StudentList) && (scrWindowIndex <= ScrID.FamilyBooklet)) {
         // Example: bModified is false and StdObj.Modified turns true, so the flag flips to true
         // and the title is rewritten once. Later ticks change nothing until both documents are
         // clean again, which flips the flag back.
         if (bModified != (StdObj.Modified || UserObj.Modified)) {
            bModified = !bModified;
            ModifiedTitle();
         }
      }
   }

   // ---------------------------------------------------------------------
   // change window title - options - booklet - help

   public void ModifiedTitle() {
      // Passes the user document's modified flag to StdObj, so StudentTitle can reflect changes in
      // either document. The result goes to the active child's caption.
      StdObj.UserModified = UserObj.Modified;
      ActiveMdiChild.Text = StdObj.StudentTitle();
   }

   private void NetworkChange_AvailabilityChanged(
      object sender, NetworkAvailabilityEventArgs e) {
      // Stored so the other update checks can read it.
      AppObj.IsNetworkConnection = e.IsAvailable;
      // Before Windows Vista the menu item stays limited to administrators.
      checkForUpdatesToolStripMenuItem.Enabled = AppObj.IsNetworkConnection &&
         (AppObj.WinVersionMajor >= 6 || AppObj.IsUserAdmin);
   }

   // ---------------------------------------------------------------------
   // teacher sign in dialog

   public void ShowSignInDlg() {
      // The default call preselects the last login and reports no user change.
      ShowSignInDlg(UserObj.LastLogin, false);
   }
   /// <summary>
   /// Shows the sign-in dialog and applies the result. On OK it saves the current student and loads
   /// the chosen user; on cancel it restores the last login. Afterwards it copies context-help
   /// window geometry when a user is ready.
   /// </summary>
   public void ShowSignInDlg(String strUserID, bool bUserChanged) {
      DialogResult      dlgResult = DialogResult.Cancel;
      string            strLastLogin = UserObj.LastLogin;
      UserSignInDlg     frmUserSignIn = new UserSignInDlg();     // user sign in
      frmUserSignIn.Owner = this;
      frmUserSignIn.Icon = this.Icon;
      frmUserSignIn.UserClass = UserObj;
      frmUserSignIn.UserIdDefault = strUserID;
      frmUserSignIn.UserChanged = bUserChanged;
      // When AppObj.Updated is set, the dialog is skipped and counted as OK once. Clearing the
      // flag makes the next call show the dialog.
      if (!AppObj.Updated) {
         dlgResult = frmUserSignIn.ShowDialog(AppObj.Wnd);
      } else {
         dlgResult = DialogResult.OK;
         AppObj.Updated = false;
      }
      if (dlgResult == DialogResult.OK) {
         // The current student document is saved before a different user is loaded.
         if (AppObj.UserReady) StdObj.Save();
         // Loads the user when the dialog reports a change or no user is ready yet, so the first
         // sign-in always loads.
         if ((frmUserSignIn.UserChanged) || (!AppObj.UserReady)) {
            SignInNewUser();
         }
      } else {
         // On cancel, the remembered login is put back, since the dialog may have changed
         // LastLogin.
         if (frmUserSignIn.UserChanged) {
            if (UserObj.LastLogin != strLastLogin) {
               UserObj.LastLogin = strLastLogin;
            }
         }
         // With no user signed in, the status text returns to the sign-in prompt and the theme is
         // reapplied to the main form.
         if (!AppObj.UserReady) {
            if (!AppObj.Updated) {
               SetWindowStatusText("Instructor Sign In");
            }
            AppObj.ThemeUpdate(this);
         }
      }
      if (AppObj.UserReady) {
         // Window geometry for context help comes from the user's settings; SaveAll writes it back
         // when it changes.
         HelpObj.FormTop = UserObj.ContextHelpGetForm(UIContextHelpForm.Top);
         HelpObj.FormLeft = UserObj.ContextHelpGetForm(UIContextHelpForm.Left);
         HelpObj.FormHeight = UserObj.ContextHelpGetForm(UIContextHelpForm.Height);
         HelpObj.FormWidth = UserObj.ContextHelpGetForm(UIContextHelpForm.Width);
      }
   }

   // ---------------------------------------------------------------------
   // load user's book - create new if first time
   // course booklet data with colors, last time, last ID, pdf header option

   // update colors, user ID, start page, booklet header
   private void SignInNewUser() {
      // Chooses the student to open. When StdObj.LoadData returns true, LastStudentID becomes the
      // blank ID; SignINNewUserStudentData then sees the blank ID, and UserNewBlankStudent creates
      // and saves a blank student.
      if (StdObj.LoadData(UserObj.LastLogin)) {
         UserObj.SetText(UI.LastStudentID, StdObj.StudentBlankID);
         StdObj.Initialized = false;               // must create new
      } else {
         // A blank last ID is replaced by the first student ID, and a new document must be
         // created.
         if (UserObj.GetText(UI.LastStudentID) == StdObj.StudentBlankID) {
            UserObj.SetText(UI.LastStudentID, StdObj.StudentFirstID());
            StdObj.Initialized = false;            // must create new
         } else {
            // Otherwise the last student is resumed as already initialized.
            StdObj.StudentID = UserObj.GetText(UI.LastStudentID);
            StdObj.Initialized = true;
         }
      }

      // Student data and menus are set before the theme, XSLT and lists.
      SignINNewUserStudentData();

      if (AppObj.ThemeIndex != UserObj.GetInt(UI.ThemeIndex)) {
         ThemeUpdateForms(UserObj.GetInt(UI.ThemeIndex));
      }

      // restore user saved print  headers, show graphics
      UserObj.LoadXslt();
      UserObj.UpdateTokenValues();
      UserObj.StdListAndHelpSetLists();
         
      // On the first sign-in, the full menu replaces the sign-in menu and the overview learns the
      // user is ready. On later sign-ins, the student list opens and the other screens close.
      if (!AppObj.UserReady) {
         AppObj.UserReady = true;
         SetMainMenu(true);
         if (overView != null) { overView.UserReady = AppObj.UserReady; }
      } else {
         ShowWindow(ScrID.StudentList);
         CloseWindows();
      }
   }

   // update colors, student ID, web style items
   private void SignINNewUserStudentData() {
      // UserNewBlankStudent always runs first. The ID is synced to LastStudentID only if no blank
      // student was created and the two differ.
      if ((!UserNewBlankStudent()) && (StdObj.StudentID != UserObj.GetText(UI.LastStudentID))) {
         StdObj.StudentID = UserObj.GetText(UI.LastStudentID);
      }
      // Menu enabling follows the student just chosen.
      StudentBlankDisableMenus();
      UserObj.LoadXslt();

      // Web colors and font size come from the student document.
      WebObj.Foreground = StdObj.GetText(SI.WebColor);
      WebObj.Background = StdObj.GetText(SI.WebBackgroundColor);
      WebObj.FontSize = StdObj.GetFloat(SI.WebFontSize);

      StdObj.EyeConditionSetLists();
      StdObj.StrategiesSetItemLists();
      StdObj.ActivitiesSetItemLists();
   }

   /// <summary>
   /// Only one strip is visible and enabled at a time. MainMenuStrip points to that strip, so menu
   /// merging and keyboard access use it.
   /// </summary>
   private void SetMainMenu(bool bFullMenu) {
      if (bFullMenu) {
         menuStrip1.Enabled = true;
         menuStrip1.Visible = true;
         menuStrip2.Enabled = false;
         menuStrip2.Visible = false;
         MainMenuStrip = menuStrip1;
      } else {
         menuStrip1.Enabled = false;
         menuStrip1.Visible = false;
         menuStrip2.Enabled = true;
         menuStrip2.Visible = true;
         MainMenuStrip = menuStrip2;
      }
   }

   /// <summary>
   /// A blank student disables Save As and every Contact menu entry except the first.
   /// </summary>
   public void StudentBlankDisableMenus() {
      bool     bCommand = true;
      int      nCount = 0;

      if (StdObj.StudentID == StdObj.StudentBlankID) bCommand = false;

      saveAsToolStripMenuItem.Enabled = bCommand;

      // nCount skips index 0, the student list entry, so it stays usable. Every item in this
      // drop-down is a menu item, and the foreach cast needs that: a separator added here would
      // fail the cast.
      foreach (ToolStripMenuItem tsmiSection in contactToolStripMenuItem.DropDownItems) {
         if (nCount > 0) tsmiSection.Enabled = bCommand;
         nCount++;
      }
   }
   
   // ---------------------------------------------------------------------
   // on closing

   // multiple chances to save user data

   private void MainFormOM_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e) {
      // Every close saves through CleanUp.
      CleanUp();
   }

   private void Application_ApplicationExit(object sender, EventArgs e) {
      // Application exit closes the form, so FormClosing and CleanUp run.
      Close();
   }

   // session ending could be cancelled
   private void SystemEvents_SessionEnding(object sender, Microsoft.Win32.SessionEndingEventArgs e) {
     // Logoff is never vetoed here.
     e.Cancel = false;
   }

   // suspend mode, but could cancel resume
   private void SystemEvents_PowerModeChanged(object sender, Microsoft.Win32.PowerModeChangedEventArgs e) {
      // suspend - save data  if not saved by screen changes
      if (e.Mode == Microsoft.Win32.PowerModes.Suspend) SaveAll();
   }

   // log off session - save settings and data
   private void SystemEvent_SessionSwitch(object sender, Microsoft.Win32.SessionSwitchEventArgs e) {
      // session lock - save settings and data
      if (e.Reason == Microsoft.Win32.SessionSwitchReason.SessionLock) CleanUp();

      // session unlock - restart
      if (e.Reason == Microsoft.Win32.SessionSwitchReason.SessionUnlock) ReStart();
   }

   /// <summary>
   /// Subscribed in Load; takes no action.
   /// </summary>
   private void SystemEvent_DisplaySettingsChanged(object sender, EventArgs e) {
   }

   /// <summary>
   /// Subscribed in Load; takes no action.
   /// </summary>
   private void SystemEvent_UserPreferenceChanged(object sender, Microsoft.Win32.UserPreferenceChangedEventArgs e) {
   }

   // ---------------------------------------------------------

   private void CleanUp() {
      // Ase is stopped before the data is saved.
      AseObj.StopAse();
      SaveAll();
   }

   /// <summary>
   /// Help geometry is written into the user document first, so UserObj.Save includes it. The null
   /// checks cover calls made before Load has created StdObj.
   /// </summary>
   private void SaveAll() {
      if (HelpObj.FormChanged) {
         UserObj.ContextHelpSetForm(UIContextHelpForm.Top, HelpObj.FormTop);
         UserObj.ContextHelpSetForm(UIContextHelpForm.Left, HelpObj.FormLeft);
         UserObj.ContextHelpSetForm(UIContextHelpForm.Height, HelpObj.FormHeight);
         UserObj.ContextHelpSetForm(UIContextHelpForm.Width, HelpObj.FormWidth);
      }

      if (WebObj != null) WebObj.PrintSetSystemInfo();
      if (UserObj != null) UserObj.Save();
      if (StdObj != null) StdObj.Save();
   }

   private void ReStart() {
      // Shows a message only; nothing is reloaded.
      AppObj.ShowMsg("Program restarting...", "Switch System User");
   }

// ---------------------------------------------------------
// student options

   private void saveToolStripMenuItem1_Click(object sender, EventArgs e) {
      // The Save command saves every document, not just the student.
      SaveAll();
   }

   private void saveAsToolStripMenuItem_Click(object sender, EventArgs e) {
      // Switches to the booklet screen first. The path SaveAs returns is stored as the next
      // default path.
      if (scrWindowIndex != ScrID.FamilyBooklet) { ShowWindow(ScrID.FamilyBooklet); }
      if (!AppObj.IsDemo) {
         UserObj.SetText(UI.SaveAsPath,
            WebObj.SaveAs(UserObj.GetText(UI.SaveAsPath), StdObj.StudentID, true) );
      } else {
         // In demo mode the demo dialog is shown instead. Web shortcuts are disabled when
         // ShowDemoDlg returns true, and focus goes back to the web view.
         WebObj.ShortcutsEnabled = !AseObj.ShowDemoDlg();
         WebObj.SetFocus();
      }
   }

   private void exitToolStripMenuItem_Click(object sender, System.EventArgs e) {
      // Application.Exit raises FormClosing on open forms, which runs CleanUp.
      Application.Exit();
   } 

// ---------------------------------------------------------------------
// themes

   private void ThemeUpdateForms(int nIndex) {
      // Checks one theme item and applies the theme everywhere. The index is stored even when out
      // of range: for nIndex 7, AppObj.ThemeIndex becomes 7 while Default is checked.
      AppObj.ThemeIndex = nIndex;
      switch (nIndex) {
      case 1:
         defaultToolStripMenuItem.Checked = false;
         lightBlueToolStripMenuItem.Checked = true;
         blueToolStripMenuItem.Checked = false;
         lightGreenToolStripMenuItem.Checked = false;
         greenToolStripMenuItem.Checked = false;
         goldToolStripMenuItem.Checked = false;
         break;
      case 2:
         defaultToolStripMenuItem.Checked = false;
         lightBlueToolStripMenuItem.Checked = false;
         blueToolStripMenuItem.Checked = true;
         lightGreenToolStripMenuItem.Checked = false;
         greenToolStripMenuItem.Checked = false;
         goldToolStripMenuItem.Checked = false;
         break;
      case 3:
         defaultToolStripMenuItem.Checked = false;
         lightBlueToolStripMenuItem.Checked = false;
         blueToolStripMenuItem.Checked = false;
         lightGreenToolStripMenuItem.Checked = true;
         greenToolStripMenuItem.Checked = false;
         goldToolStripMenuItem.Checked = false;
         break;
      case 4:
         defaultToolStripMenuItem.Checked = false;
         lightBlueToolStripMenuItem.Checked = false;
         blueToolStripMenuItem.Checked = false;
         lightGreenToolStripMenuItem.Checked = false;
         greenToolStripMenuItem.Checked = true;
         goldToolStripMenuItem.Checked = false;
         break;
      case 5:
         defaultToolStripMenuItem.Checked = false;
         lightBlueToolStripMenuItem.Checked = false;
         blueToolStripMenuItem.Checked = false;
         lightGreenToolStripMenuItem.Checked = false;
         greenToolStripMenuItem.Checked = false;
         goldToolStripMenuItem.Checked = true;
         break;
      default:       // 0
         defaultToolStripMenuItem.Checked = true;
         lightBlueToolStripMenuItem.Checked = false;
         blueToolStripMenuItem.Checked = false;
         lightGreenToolStripMenuItem.Checked = false;
         greenToolStripMenuItem.Checked = false;
         goldToolStripMenuItem.Checked = false;
         break;
      }

      // The theme is applied to the main form and then to each open child. Forms opened later are
      // not in this loop.
      AppObj.ThemeBase(this, true);
      AppObj.ThemeUpdate(this, true);
      foreach (Form frm in MdiChildren) {
         AppObj.ThemeBase(frm, true);
         AppObj.ThemeUpdate(frm, true);
      }
   }

   /// <summary>
   /// Pens take their color from the system colors at creation time.
   /// </summary>
   private Pen pTickText = new Pen(System.Drawing.SystemBrushes.MenuText, 1);
   private Pen pTickHighlight = new Pen(System.Drawing.SystemBrushes.MenuHighlight, 1);

   private void MainFormOM_SystemColorsChanged(object sender, EventArgs e) {
      // The old pens are disposed and rebuilt, so drawn marks follow the new system colors.
      pTickText.Dispose();
      pTickHighlight.Dispose();
      pTickText = new Pen(System.Drawing.SystemBrushes.MenuText, 1);
      pTickHighlight = new Pen(System.Drawing.SystemBrushes.MenuHighlight, 1);
   }

   /// <summary>
   /// Fills a 14 by 10 rectangle at (6,6) with the theme control color, then outlines it from x 6
   /// to 20 and y 6 to 16.
   /// </summary>
   private void DrawColorBlock(PaintEventArgs e) {
      e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
      e.Graphics.FillRectangle(AppObj.ThemeBackControlColorBrush, 6, 6, 14, 10);
      e.Graphics.DrawLine(pTickText, 6, 6, 20, 6);
      e.Graphics.DrawLine(pTickText, 6, 6, 6, 16);
      e.Graphics.DrawLine(pTickText, 20, 6, 20, 16);
      e.Graphics.DrawLine(pTickText, 6, 16, 20, 16);
   }

   /// <summary>
   /// Draws a two-pixel shaft at y 10 and 11 from x 6 to 20. Three diagonal strokes above and three
   /// below meet at x 20 to form the head.
   /// </summary>
   private void DrawColorArrow(PaintEventArgs e) {
      e.Graphics.DrawLine(pTickText, 6, 10, 20, 10);
      e.Graphics.DrawLine(pTickText, 6, 11, 20, 11);
      e.Graphics.DrawLine(pTickText, 17, 7, 20, 10);
      e.Graphics.DrawLine(pTickText, 16, 7, 19, 10);
      e.Graphics.DrawLine(pTickText, 15, 7, 18, 10);
      e.Graphics.DrawLine(pTickText, 17, 14, 20, 11);
      e.Graphics.DrawLine(pTickText, 16, 14, 19, 11);
      e.Graphics.DrawLine(pTickText, 15, 14, 18, 11);
   }

   /// <summary>
   /// Each theme item applies its index and then stores it for the user. The indexes are 0 default,
   /// 1 light blue, 2 blue, 3 light green, 4 green, 5 gold.
   /// </summary>
   private void defaultToolStripMenuItem_Click(object sender, EventArgs e) {
      ThemeUpdateForms(0);
      UserObj.SetInt(UI.ThemeIndex, 0);
   }

   private void defaultToolStripMenuItem_Paint(object sender, PaintEventArgs e) {
      // The block is drawn only for the checked theme.
      if (defaultToolStripMenuItem.Checked) DrawColorBlock(e);
   }

   private void lightBlueToolStripMenuItem_Click(object sender, EventArgs e) {
      ThemeUpdateForms(1);
      UserObj.SetInt(UI.ThemeIndex, 1);
   }

   private void lightBlueToolStripMenuItem_Paint(object sender, PaintEventArgs e) {
      if (lightBlueToolStripMenuItem.Checked) DrawColorBlock(e);
   }

   private void blueToolStripMenuItem_Click(object sender, EventArgs e) {
      ThemeUpdateForms(2);
      UserObj.SetInt(UI.ThemeIndex, 2);
   }

   private void blueToolStripMenuItem_Paint(object sender, PaintEventArgs e) {
      if (blueToolStripMenuItem.Checked) DrawColorBlock(e);
   }

   private void lightGreenToolStripMenuItem_Click(object sender, EventArgs e) {
      ThemeUpdateForms(3);
      UserObj.SetInt(UI.ThemeIndex, 3);
   }

   private void lightGreenToolStripMenuItem_Paint(object sender, PaintEventArgs e) {
      if (lightGreenToolStripMenuItem.Checked) DrawColorBlock(e);
   }

   private void greenToolStripMenuItem_Click(object sender, EventArgs e) {
      ThemeUpdateForms(4);
      UserObj.SetInt(UI.ThemeIndex, 4);
   }

   private void greenToolStripMenuItem_Paint(object sender, PaintEventArgs e) {
      if (greenToolStripMenuItem.Checked) DrawColorBlock(e);
   }

   private void goldToolStripMenuItem_Click(object sender, EventArgs e) {
      ThemeUpdateForms(5);
      UserObj.SetInt(UI.ThemeIndex, 5);
   }

   private void goldToolStripMenuItem_Paint(object sender, PaintEventArgs e) {
      if (goldToolStripMenuItem.Checked) DrawColorBlock(e);
   }

// ---------------------------------------------------------------------
// tabs - open user manager replacing teacher sign in

   private void zoomInToolStripMenuItem_Click(object sender, EventArgs e) {
      // Zoom commands reach the booklet only once it has been created.
      if (booklet != null) booklet.ZoomSetZoomIn();
   }

   private void zoomOutToolStripMenuItem_Click(object sender, EventArgs e) {
      if (booklet != null) booklet.ZoomSetZoomOut();
   }

   private void zoomOffToolStripMenuItem_Click(object sender, EventArgs e) {
      if (booklet != null) booklet.ZoomSetZoomOff();
   }

/// <summary>
/// Reached from both the full and the sign-in menus. A changed user reopens sign-in with that ID
/// preselected and the change flag set.
/// </summary>
private void userListToolStripMenuItem_Click(object sender, EventArgs e) {
   UserMgmtDlg     dlgUserMgmt = new UserMgmtDlg();
   dlgUserMgmt.UserClass = UserObj;
   dlgUserMgmt.ShowDialog(AppObj.Wnd);
   if (dlgUserMgmt.UserChanged) {
      ShowSignInDlg(dlgUserMgmt.UserID, true);
   }
   // Removal of deleted users runs after the dialog closes.
   if (dlgUserMgmt.UserDeleted) UserDeleteInfoStudents();
}

   private void UserDeleteInfoStudents() {
      // Walks every user ID and removes those for which UserGetInfo(id, 1) returns true. Users
      // with student booklets need confirmation, for example "Confirm delete of X and 3 student
      // booklets?"; answering No keeps the user and the booklets.
      string[]    strIDList = UserObj.GetUserIDListStr();
      int         nCount = strIDList.Length;
      int         nStdCount = 0;

      for (int ii = 0; ii < nCount; ii++) {
         if (UserObj.UserGetInfo(strIDList[ii], 1)) {
            nStdCount = StdObj.StudentListDeleteCount(strIDList[ii]);
            if (nStdCount > 0) {
               if (MessageBox.Show(AppObj.Wnd,
                  "Confirm delete of " + strIDList[ii] + " and " + nStdCount.ToString() + " student booklets?",
                  AppObj.AssemblyTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                  MessageBoxDefaultButton.Button1) == DialogResult.Yes) {
                  StdObj.StudentListDelete(strIDList[ii]);
                  UserObj.PictureDelete(strIDList[ii]);
                  UserObj.DeleteUser(strIDList[ii]);
               }
            } else {
               // A user with no booklets is removed without asking.
               UserObj.PictureDelete(strIDList[ii]);
               UserObj.DeleteUser(strIDList[ii]);
            }
         }
      }
   }

   /// <summary>
   /// Returns true only when it created and saved a blank student for a blank last ID.
   /// </summary>
   private bool UserNewBlankStudent() {
      bool     bChanged = false;

      if (UserObj.GetText(UI.LastStudentID) == StdObj.StudentBlankID) {
         StdObj.StudentCreateBlank();
         StdObj.StudentID = StdObj.StudentBlankID;
         UserObj.SetText(UI.LastStudentID, StdObj.StudentID);
         StdObj.Save();
         bChanged = true;
      }

      return bChanged;
   }

   private void informationToolStripMenuItem_Click(object sender, EventArgs e) {

      // An open introduction is closed. If that leaves no child, the student list opens so a
      // window remains.
      if ((stdIntro != null) && (stdIntro.Visible)) {
         stdIntro.Close();
         if (MdiChildren.Length == 0) ShowWindow(ScrID.StudentList);
      }
      // Details are applied only after OK, and the XSLT is reloaded so output uses them.
      if (UserObj.ShowNameCertDlg(this, true) == DialogResult.OK) {
         UserObj.LoadXslt();
         // The introduction and contact screens are refreshed in place while open. Any other
         // screen, the introduction closed above among them, is shown again so it picks up the
         // new details.
         if ((scrWindowIndex == ScrID.BookletIntroduction) && UpdateForm(stdIntro))
            stdIntro.IntroReviewUpdate();
         else  if (scrWindowIndex == ScrID.ContactForm)
            stdContact.ContactReviewUpdate();
         else
            ShowWindow(scrWindowIndex);
      }
   }

   private void studentListMenuItem_Paint(object sender, PaintEventArgs e) {
      // Each Paint handler below draws the arrow on the entry for the current screen only.
      if (scrWindowIndex == ScrID.StudentList) DrawColorArrow(e);
  }

   private void introToolStripMenuItem_Paint(object sender, PaintEventArgs e) {
      if (scrWindowIndex == ScrID.BookletIntroduction) DrawColorArrow(e);
   }

   private void whyToolStripMenuItem_Paint(object sender, PaintEventArgs e) {
      if (scrWindowIndex == ScrID.AboutThisBooklet) DrawColorArrow(e);
   }

   private void conditionsToolStripMenuItem_Paint(object sender, PaintEventArgs e) {
      if (scrWindowIndex == ScrID.EyeConditions) DrawColorArrow(e);
   }

   private void functionToolStripMenuItem_Paint(object sender, PaintEventArgs e) {
      if (scrWindowIndex == ScrID.VisualFunctioning) DrawColorArrow(e);
   }

   private void goalsToolStripMenuItem_Paint(object sender, PaintEventArgs e) {
      if (scrWindowIndex == ScrID.SpecificGoals) DrawColorArrow(e);
   }

   private void addDisToolStripMenuItem_Paint(object sender, PaintEventArgs e) {
      if (scrWindowIndex == ScrID.AdditionalImpairments) DrawColorArrow(e);
   }

   private void conceptsTolStripMenuItem_Paint(object sender, PaintEventArgs e) {
      if (scrWindowIndex == ScrID.OMSkillConcepts) DrawColorArrow(e);
   }

   /// <summary>
   /// Wired to toolStripMenuItem1, the skill instruction entry.
   /// </summary>
   private void instructionToolStripMenuItem_Paint(object sender, PaintEventArgs e) {
      if (scrWindowIndex == ScrID.OMSkillInstruction) DrawColorArrow(e);
   }

   private void strategiesToolStripMenuItem_Paint(object sender, PaintEventArgs e) {
      if (scrWindowIndex == ScrID.GeneralStrategies) DrawColorArrow(e);
   }

   private void activitiesTolStripMenuItem_Paint(object sender, PaintEventArgs e) {
      if (scrWindowIndex == ScrID.SpecificActivities) DrawColorArrow(e);
   }

   private void contactFormToolStripMenuItem_Paint(object sender, PaintEventArgs e) {
      if (scrWindowIndex == ScrID.ContactForm) DrawColorArrow(e);
   }

   private void bookletToolStripMenuItem_Paint(object sender, PaintEventArgs e) {
      if (scrWindowIndex == ScrID.FamilyBooklet) DrawColorArrow(e);
   }

// ---------------------------------------------------------------------
// help

   private void helpTopicsToolStripMenuItem_Click(object sender, EventArgs e) {
      // Opens the help book.
      HelpObj.ShowBook();
   }

   private void contextHelptoolStripMenuItem_Click(object sender, EventArgs e) {
      // Opens the context help window, set by ShowWindow for the current screen.
      HelpObj.ShowHelpDlg();
}

   private void sampleBookletsToolStripMenuItem_Click(object sender, EventArgs e) {
      // Sample booklets reopen the overview screen.
      ShowWindow(ScrID.Overview);
   }

   private void docsToolStripMenuItem_Click(object sender, EventArgs e) {
      HelpObj.ShowDocUmentation();
   }

   private void whatsNewToolStripMenuItem_Click(object sender, EventArgs e) {
      HelpObj.ShowWhatsNew();
   }

   private void checkForUpdatesToolStripMenuItem_Click(object sender, EventArgs e) {
      // Runs the update check requested from the menu.
      CuObj.CheckUpdate(true);
   }

   private void onlineToolStripMenuItem_Click(object sender, EventArgs e) {
      // Opens the program's web address.
      AppObj.FileOpen(AppObj.LANVOFENWebURL);
   }

   private void aboutToolStripMenuItem_Click(object sender, EventArgs e) {
      AboutShowDlg();
   }

   private void systemInfoToolStripMenuItem_Click(object sender, EventArgs e) {
      // Shows the system information dialog.
      LANVOFEN.AboutSystemDlg   dlg = new LANVOFEN.AboutSystemDlg();
      dlg.ShowDialog(AppObj.Wnd);
   }

   public void AboutShowDlg() {
      LANVOFEN.AboutBoxDlg      dlgAbout = new LANVOFEN.AboutBoxDlg();
      dlgAbout.Icon  = this.Icon;
      dlgAbout.MoreInfo = AseObj.CopyrightStr;
      dlgAbout.ShowDialog(AppObj.Wnd);
   }


// ---------------------------------------------------------------------
// base class:

  public ScrID scrWindowIndex;

// ---------------------------------------------------------------------
// display screen

   public void ShowWindow(ScrID scrIndex) {
      // Values below StudentList move relative to the current screen: Previous steps back, any
      // other steps forward. Example: on StudentList, Previous gives StudentList minus one, which
      // is clamped back to StudentList.
      if (scrIndex < ScrID.StudentList) {
         if (scrIndex == ScrID.Previous ) {
            scrWindowIndex -= 1;
         }
         else {
            scrWindowIndex += 1;
         }
         if (scrWindowIndex < ScrID.StudentList)
            scrWindowIndex = ScrID.StudentList;
      } else {
         // Any other value is taken as the target screen.
         scrWindowIndex = scrIndex;
      }

      // Context help follows every screen; the StudentList case replaces it with the sign-in name
      // and Select heading.
      HelpObj.SetDisplay(BaseObj.ScreennameItem(scrWindowIndex),
         BaseObj.SharedHeadingText(BISharedHeadings.ContextHelp), scrWindowIndex.ToString());

      switch (scrWindowIndex) {
      case ScrID.StudentList:
         // A newly added system user sees the name dialog once; the flag is cleared first.
         if (UserObj.SystemUserAdded) {
            UserObj.SystemUserAdded = false;
            UserObj.ShowNameCertDlg(this, true);
         }
         HelpObj.SetDisplay(BaseObj.ScreennameItem(ScrID.SignIn),
            BaseObj.SharedHeadingText(BISharedHeadings.Select), ScrID.StudentList.ToString());
          // A visible form is activated and refreshed; otherwise a new one is created. The same
          // pattern holds in each case below.
          if (UpdateForm(stdList)) {
             stdList.UpdateData();
          } else {
             StudentListCreate();
          }
          break;
      case ScrID.BookletIntroduction:
          if (UpdateForm(stdIntro)) {
             stdIntro.UpdateData();
          } else {
             InstructorIntroCreate();
          }
          break;
      case ScrID.AboutThisBooklet:
          if (UpdateForm(stdAbout)) {
             stdAbout.UpdateData();
          } else {
             WhyBookletCreate();
          }
          break;
      case ScrID.EyeConditions:
          if (UpdateForm(stdConditions)) {
             stdConditions.UpdateData();
          } else {
             ConditionsCreate();
          }
          break;
      case ScrID.VisualFunctioning:
          if (UpdateForm(stdFunctioning)) {
             stdFunctioning.UpdateData();
          } else {
             FunctioningCreate();
          }
          break;
      case ScrID.AdditionalImpairments:
          if (UpdateForm(stdAdditionalImpairments)) {
             stdAdditionalImpairments.UpdateData();
          } else {
             AdditionalImpairmentsCreate();
          }
          break;
      case ScrID.SpecificGoals:
          if (UpdateForm(stdGoals)) {
             stdGoals.UpdateData();
          } else {
             GoalsCreate();
          }
          break;
      case ScrID.OMSkillConcepts:
          if (UpdateForm(stdOMSkillConcepts)) {
             stdOMSkillConcepts.UpdateData();
          } else {
             ConceptsCreate();
          }
          break;
      case ScrID.OMSkillInstruction:
          if (UpdateForm(stdOMSkillInstruction)) {
             stdOMSkillInstruction.UpdateData();
          } else {
             InstructionCreate();
          }
          break;
      case ScrID.GeneralStrategies:
          if (UpdateForm(stdStrategies)) {
             stdStrategies.UpdateData();
          } else {
             StrategiesCreate();
          }
          break;
      case ScrID.SpecificActivities:
          if (UpdateForm(stdActivities)) {
             stdActivities.UpdateData();
          } else {
             ActivitiesCreate();
          }
          break;
      case ScrID.ContactForm:
          if (UpdateForm(stdContact)) {
             stdContact.UpdateData();
          } else {
             ContactCreate();
          }
          break;
       case ScrID.FamilyBooklet:
          if (UpdateForm(booklet)) {
             booklet.UpdateData();
          } else {
             BookletCreate();
          }
          break;
      case ScrID.Overview:
        // The overview is only activated, never refreshed.
        if (!UpdateForm(overView)) OverviewCreate();
        break;
      }
   }

   /// <summary>
   /// Sets the current screen without showing it. The Paint arrows and the title timer follow it.
   /// </summary>
   public void SetWindowIndex(ScrID scrIndex) { scrWindowIndex = scrIndex; }
   public void SetWindowStatusText(string  strTitle) {
      // Ampersands are filtered before display.
      statusLabel1.Text = AppObj.FilterAmpersand(strTitle);
   }

   public void CloseWindows() {
      // With more than one child, every window except the student list and the booklet is
      // closed. Those two are kept by their form names.
      if (MdiChildren.Length > 1) {
         foreach (Form frm in MdiChildren) {
            // Child forms are matched by Name, so renaming StdList or StdBooklet changes what
            // survives.
            if ((frm.Name != "StdList") && (frm.Name != "StdBooklet")) frm.Close();
         }
      }
   }

   /// <summary>
   /// Returns false for a form never created or no longer visible. A closed form's reference is
   /// then replaced by a new instance.
   /// </summary>
   private bool UpdateForm(System.Windows.Forms.Form frm) {
      bool bOpen = false;

      if ((frm != null) && (frm.Visible)) {
         bOpen = true;
         frm.Activate();
      }
      return bOpen;
   }

// ---------------------------------------------------------------------
// overview

   OverView     overView;

   /// <summary>
   /// UserReady is copied at creation; SignInNewUser updates it later.
   /// </summary>
   private void OverviewCreate()  {
      overView = new OverView();
      overView.MdiParent = this;
      overView.Icon = Icon;
      overView.MainClass = this;
      overView.HelpClass = HelpObj;
      overView.UserReady = AppObj.UserReady;
      overView.Show();
   }

   StdList      stdList;

   private void studentListMenuItem_Click(object sender, EventArgs e) {
      ShowWindow(ScrID.StudentList);
   }

   /// <summary>
   /// Each Create method follows one pattern: set the MDI parent, icon and back reference, hand
   /// over the shared documents, then Show.
   /// </summary>
   private void StudentListCreate() {
      stdList = new StdList();
      stdList.MdiParent = this;
      stdList.Icon = Icon;
      stdList.MainForm = this;
      stdList.StdClass = StdObj;
      stdList.UserClass = UserObj;
      stdList.Show();
   }

   StdIntro      stdIntro;

   private void introToolStripMenuItem_Click(object sender, EventArgs e) {
      ShowWindow(ScrID.BookletIntroduction);
   }

   private void InstructorIntroCreate() {
      stdIntro = new StdIntro();
      stdIntro.MdiParent = this;
      stdIntro.Icon = Icon;
      stdIntro.MainForm = this;
      stdIntro.BaseClass = BaseObj;
      stdIntro.UserClass = UserObj;
      stdIntro.StdClass = StdObj;
      stdIntro.Show();
 }

   StdAbout      stdAbout;

   private void whyToolStripMenuItem_Click(object sender, EventArgs e) {
       ShowWindow(ScrID.AboutThisBooklet);
   }

   private void WhyBookletCreate() {
      stdAbout = new StdAbout();
      stdAbout.MdiParent = this;
      stdAbout.Icon = Icon;
      stdAbout.MainForm = this;
      stdAbout.BaseClass = BaseObj;
      stdAbout.StdClass = StdObj;
      stdAbout.Show();
   }

   StdConditions     stdConditions;

   private void conditionsToolStripMenuItem_Click(object sender, EventArgs e) {
       ShowWindow(ScrID.EyeConditions);
   }

   private void ConditionsCreate() {
      stdConditions = new StdConditions();
      stdConditions.MdiParent = this;
      stdConditions.Icon = Icon;
      stdConditions.MainForm = this;
      stdConditions.BaseClass = BaseObj;
      stdConditions.UserClass = UserObj;
      stdConditions.StdClass = StdObj;
      stdConditions.Show();
  }

   StdFunctioning     stdFunctioning;
   
   private void functionToolStripMenuItem_Click(object sender, EventArgs e) {
       ShowWindow(ScrID.VisualFunctioning);
   }

   private void FunctioningCreate() {
      stdFunctioning = new StdFunctioning();
      stdFunctioning.MdiParent = this;
      stdFunctioning.Icon = Icon;
      stdFunctioning.MainForm = this;
      stdFunctioning.BaseClass = BaseObj;
      stdFunctioning.StdClass = StdObj;
      stdFunctioning.Show();
  }

   StdAddImpairmentss     stdAdditionalImpairments;
   
   private void addDisToolStripMenuItem_Click(object sender, EventArgs e) {
       ShowWindow(ScrID.AdditionalImpairments);
   }

   private void AdditionalImpairmentsCreate() {
       stdAdditionalImpairments = new StdAddImpairmentss();
       stdAdditionalImpairments.MdiParent = this;
       stdAdditionalImpairments.Icon = Icon;
       stdAdditionalImpairments.MainForm = this;
       stdAdditionalImpairments.BaseClass = BaseObj;
       stdAdditionalImpairments.StdClass = StdObj;
       stdAdditionalImpairments.Show();
    }

   StdGoals     stdGoals;

   private void goalsToolStripMenuItem_Click(object sender, EventArgs e) {
       ShowWindow(ScrID.SpecificGoals);
   }

   private void GoalsCreate()  {
      stdGoals = new StdGoals();
      stdGoals.MdiParent = this;
      stdGoals.Icon = Icon;
      stdGoals.MainForm = this;
      stdGoals.BaseClass = BaseObj;
      stdGoals.UserClass = UserObj;
      stdGoals.StdClass = StdObj;
      stdGoals.Show();
   }

   StdOMSkillConcepts     stdOMSkillConcepts;
   
   private void conceptsTolStripMenuItem_Click(object sender, EventArgs e) {
       ShowWindow(ScrID.OMSkillConcepts);
   }

   private void ConceptsCreate() {
      stdOMSkillConcepts = new StdOMSkillConcepts();
      stdOMSkillConcepts.MdiParent = this;
      stdOMSkillConcepts.Icon = Icon;
      stdOMSkillConcepts.MainForm = this;
      stdOMSkillConcepts.BaseClass = BaseObj;
      stdOMSkillConcepts.StdClass = StdObj;
      stdOMSkillConcepts.Show();
   }

   StdOMSkillInstruction stdOMSkillInstruction;
   
   private void instructionToolStripMenuItem_Click(object sender, EventArgs e) {
       ShowWindow(ScrID.OMSkillInstruction);
   }

   private void InstructionCreate() {
      stdOMSkillInstruction = new StdOMSkillInstruction();
      stdOMSkillInstruction.MdiParent = this;
      stdOMSkillInstruction.Icon = Icon;
      stdOMSkillInstruction.MainForm = this;
      stdOMSkillInstruction.BaseClass = BaseObj;
      stdOMSkillInstruction.StdClass = StdObj;
      stdOMSkillInstruction.Show();
  }

   StdStrategies     stdStrategies;

   private void strategiesToolStripMenuItem_Click(object sender, EventArgs e) {
       ShowWindow(ScrID.GeneralStrategies);
   }

   private void StrategiesCreate() {
      stdStrategies = new StdStrategies();
      stdStrategies.MdiParent = this;
      stdStrategies.Icon = Icon;
      stdStrategies.MainForm = this;
      stdStrategies.BaseClass = BaseObj;
      stdStrategies.UserClass = UserObj;
      stdStrategies.StdClass = StdObj;
      stdStrategies.Show();
   }

   StdActivities     stdActivities;
   
   private void activitiesTolStripMenuItem_Click(object sender, EventArgs e) {
       ShowWindow(ScrID.SpecificActivities);
   }

   private void ActivitiesCreate() {
      stdActivities = new StdActivities();
      stdActivities.MdiParent = this;
      stdActivities.Icon = Icon;
      stdActivities.MainForm = this;
      stdActivities.BaseClass = BaseObj;
      // Only the activities screen receives HelpObj.
      stdActivities.HelpClass = HelpObj;
      stdActivities.StdClass = StdObj;
      stdActivities.UserClass = UserObj;
      stdActivities.Show();
    }

   StdContact     stdContact;
   
   private void contactFormToolStripMenuItem_Click(object sender, EventArgs e) {
       ShowWindow(ScrID.ContactForm);
   }

   private void ContactCreate()  {
      stdContact = new StdContact();
      stdContact.MdiParent = this;
      stdContact.Icon = Icon;
      // The contact form's back reference property is mainForm.
      stdContact.mainForm = this;
      stdContact.UserClass = UserObj;
      stdContact.StdClass = StdObj;
      stdContact.Show();
   }

   StdBooklet     booklet;
   
   private void bookletToolStripMenuItem_Click(object sender, EventArgs e) {
       ShowWindow(ScrID.FamilyBooklet);
   }

   private void BookletCreate() {
      booklet = new StdBooklet();
      booklet.MdiParent = this;
      booklet.Icon = Icon;
      booklet.MainForm = this;
      // Only the booklet receives WebObj, which the zoom and Save As commands rely on.
      booklet.WebClass = WebObj;
      booklet.BaseClass = BaseObj;
      booklet.UserClass = UserObj;
      booklet.StdClass = StdObj;
      booklet.Show();
   }
}
}

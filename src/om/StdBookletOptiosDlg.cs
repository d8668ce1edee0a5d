/*
 * A modal options dialog that edits which booklet topics a student document prints and how the
 * booklet is paginated. On load it copies each topic's print flag and the pagination value from
 * the StdDoc into the checkboxes and radio buttons. From then on, every CheckedChanged handler
 * writes the new state straight back to that StdDoc, so changes take effect as they are made
 * rather than when OK is pressed. The caller must assign StdClass, and WebCslass if zoom is used,
 * before showing the form, and can read UpdateZoom after it closes.
 */
namespace om {
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using System.ComponentModel;

    public class StdBookletOptiosDlg : System.Windows.Forms.Form {
        /// <summary>
        /// Shared helper used for theming, building accessible names and checking whether the zoom
        /// button may be enabled.
        /// </summary>
        lanvofen.AppStatic AppObj = new lanvofen.AppStatic();

        private IContainer components;

        /// <summary>
        /// Stored through the BaseClass setter only.
        /// </summary>
        BaseDoc BaseObj;
        /// <summary>
        /// Document the dialog reads from and writes to; Load dereferences it, so it must be set
        /// before the form is shown.
        /// </summary>
        StdDoc StdObj;
        /// <summary>
        /// Used only by the zoom button to show its options dialog.
        /// </summary>
        lanvofen.WebStyle WebObj;

        /// <summary>
        /// When true, the next click of selectAllBtn checks every topic; when false, it clears
        /// them. It tracks the button's own toggle, not the checkboxes, so unchecking one topic by
        /// hand leaves it unchanged.
        /// </summary>
        bool bSelectAll = true;
        /// <summary>
        /// Button caption and accessible name while bSelectAll is false, meaning the next click
        /// clears all topics.
        /// </summary>
        string strUnSelLabel = "Unselect All Topics";
        string strSelLabel = "Select All Topics";
        /// <summary>
        /// Becomes true once the zoom options dialog has been opened, whatever the user chose
        /// there, and is exposed through UpdateZoom.
        /// </summary>
        bool bUpdateZoom = false;

        // Constructor required by Designer support
        public StdBookletOptiosDlg() {
            // ThemeBase runs before the controls exist and ThemeUpdate after, so the second call
            // can reach the created controls.
            AppObj.ThemeBase(this);
            InitializeComponent();
            AppObj.ThemeUpdate(this);
            // These assignments must follow InitializeComponent, since the controls are null until
            // it runs; msgRTB takes the form's Text, which InitializeComponent sets.
            includeGB.AccessibleName = AppObj.LabelFilter(includeGB);
            msgRTB.AccessibleName = this.Text;
            introPrintCB.AccessibleName = AppObj.LabelFilter(introPrintCB);
            aboutPrintCB.AccessibleName = AppObj.LabelFilter(aboutPrintCB);
            conditionPrintCB.AccessibleName = AppObj.LabelFilter(conditionPrintCB);
            functioningPrintCB.AccessibleName = AppObj.LabelFilter(functioningPrintCB);
            addDisPrintCB.AccessibleName = AppObj.LabelFilter(addDisPrintCB);
            goalsPrintCB.AccessibleName = AppObj.LabelFilter(goalsPrintCB);
            conceptPrintCB.AccessibleName = AppObj.LabelFilter(conceptPrintCB);
            instructionPrintCB.AccessibleName = AppObj.LabelFilter(instructionPrintCB);
            strategiesPrintCB.AccessibleName = AppObj.LabelFilter(strategiesPrintCB);
            activitiesPrintCB.AccessibleName = AppObj.LabelFilter(activitiesPrintCB);
            contactFormPrintCB.AccessibleName = AppObj.LabelFilter(contactFormPrintCB);
            selectAllBtn.AccessibleName = AppObj.LabelFilter(selectAllBtn);
            formatGB.AccessibleName = AppObj.LabelFilter(formatGB);
            formatContimuousRB.AccessibleName = AppObj.LabelFilter(formatContimuousRB);
            formatBySactionRB.AccessibleName = AppObj.LabelFilter(formatBySactionRB);
            okBtn.AccessibleName = AppObj.LabelFilter(okBtn);
        }

        /// <summary>
        /// Releases the designer's component container when disposing managed resources, then lets
        /// the Form base class clean up.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StdBookletOptiosDlg));
            this.introPrintCB = new System.Windows.Forms.CheckBox();
            this.goalsPrintCB = new System.Windows.Forms.CheckBox();
            this.conditionPrintCB = new System.Windows.Forms.CheckBox();
            this.functioningPrintCB = new System.Windows.Forms.CheckBox();
            this.instructionPrintCB = new System.Windows.Forms.CheckBox();
            this.strategiesPrintCB = new System.Windows.Forms.CheckBox();
            this.activitiesPrintCB = new System.Windows.Forms.CheckBox();
            this.contactFormPrintCB = new System.Windows.Forms.CheckBox();
            this.selectAllBtn = new System.Windows.Forms.Button();
            this.okBtn = new System.Windows.Forms.Button();
            this.aboutPrintCB = new System.Windows.Forms.CheckBox();
            this.conceptPrintCB = new System.Windows.Forms.CheckBox();
            this.formatGB = new System.Windows.Forms.GroupBox();
            this.formatBySactionRB = new System.Windows.Forms.RadioButton();
            this.formatContimuousRB = new System.Windows.Forms.RadioButton();
            this.includeGB = new System.Windows.Forms.GroupBox();
            this.addDisPrintCB = new System.Windows.Forms.CheckBox();
            this.zoomOptionsBtn = new System.Windows.Forms.Button();
            this.msgRTB = new lanvofen.RichTextBoxEx();
            this.formatGB.SuspendLayout();
            this.includeGB.SuspendLayout();
            this.SuspendLayout();
            // 
            // introPrintCB
            // 
            this.introPrintCB.AutoSize = true;
            this.introPrintCB.Location = new System.Drawing.Point(20, 126);
            this.introPrintCB.Margin = new System.Windows.Forms.Padding(4);
            this.introPrintCB.Name = "introPrintCB";
            this.introPrintCB.Size = new System.Drawing.Size(213, 22);
            this.introPrintCB.TabIndex = 2;
            this.introPrintCB.Text = "Instructor Introduction";
            this.introPrintCB.UseVisualStyleBackColor = true;
            this.introPrintCB.CheckedChanged += new System.EventHandler(this.introPrintCB_CheckedChanged);
            // 
            // goalsPrintCB
            // 
            this.goalsPrintCB.AutoSize = true;
            this.goalsPrintCB.Location = new System.Drawing.Point(20, 286);
            this.goalsPrintCB.Margin = new System.Windows.Forms.Padding(4);
            this.goalsPrintCB.Name = "goalsPrintCB";
            this.goalsPrintCB.Size = new System.Drawing.Size(185, 22);
            this.goalsPrintCB.TabIndex = 12;
            this.goalsPrintCB.Text = "Specific O&&M Goals";
            this.goalsPrintCB.UseVisualStyleBackColor = true;
            this.goalsPrintCB.CheckedChanged += new System.EventHandler(this.goalsPrintCB_CheckedChanged);
            // 
            // conditionPrintCB
            // 
            this.conditionPrintCB.AutoSize = true;
            this.conditionPrintCB.Location = new System.Drawing.Point(20, 190);
            this.conditionPrintCB.Margin = new System.Windows.Forms.Padding(4);
            this.conditionPrintCB.Name = "conditionPrintCB";
            this.conditionPrintCB.Size = new System.Drawing.Size(149, 22);
            this.conditionPrintCB.TabIndex = 5;
            this.conditionPrintCB.Text = "Eye Conditions";
            this.conditionPrintCB.UseVisualStyleBackColor = true;
            this.conditionPrintCB.CheckedChanged += new System.EventHandler(this.conditionPrintCB_CheckedChanged);
            // 
            // functioningPrintCB
            // 
            this.functioningPrintCB.AutoSize = true;
            this.functioningPrintCB.Location = new System.Drawing.Point(20, 222);
            this.functioningPrintCB.Margin = new System.Windows.Forms.Padding(4);
            this.functioningPrintCB.Name = "functioningPrintCB";
            this.functioningPrintCB.Size = new System.Drawing.Size(177, 22);
            this.functioningPrintCB.TabIndex = 10;
            this.functioningPrintCB.Text = "Visual Functioning";
            this.functioningPrintCB.UseVisualStyleBackColor = true;
            this.functioningPrintCB.CheckedChanged += new System.EventHandler(this.functioningPrintCB_CheckedChanged);
            // 
            // instructionPrintCB
            // 
            this.instructionPrintCB.AutoSize = true;
            this.instructionPrintCB.Location = new System.Drawing.Point(270, 158);
            this.instructionPrintCB.Margin = new System.Windows.Forms.Padding(4);
            this.instructionPrintCB.Name = "instructionPrintCB";
            this.instructionPrintCB.Size = new System.Drawing.Size(227, 22);
            this.instructionPrintCB.TabIndex = 14;
            this.instructionPrintCB.Text = "O&&M Instructional Areas";
            this.instructionPrintCB.UseVisualStyleBackColor = true;
            this.instructionPrintCB.CheckedChanged += new System.EventHandler(this.instructionPrintCB_CheckedChanged);
            // 
            // strategiesPrintCB
            // 
            this.strategiesPrintCB.AutoSize = true;
            this.strategiesPrintCB.Location = new System.Drawing.Point(270, 190);
            this.strategiesPrintCB.Margin = new System.Windows.Forms.Padding(4);
            this.strategiesPrintCB.Name = "strategiesPrintCB";
            this.strategiesPrintCB.Size = new System.Drawing.Size(180, 22);
            this.strategiesPrintCB.TabIndex = 15;
            this.strategiesPrintCB.Text = "General Strategies";
            this.strategiesPrintCB.UseVisualStyleBackColor = true;
            this.strategiesPrintCB.CheckedChanged += new System.EventHandler(this.strategiesPrintCB_CheckedChanged);
            // 
            // activitiesPrintCB
            // 
            this.activitiesPrintCB.AutoSize = true;
            this.activitiesPrintCB.Location = new System.Drawing.Point(270, 222);
            this.activitiesPrintCB.Margin = new System.Windows.Forms.Padding(4);
            this.activitiesPrintCB.Name = "activitiesPrintCB";
            this.activitiesPrintCB.Size = new System.Drawing.Size(171, 22);
            this.activitiesPrintCB.TabIndex = 16;
            this.activitiesPrintCB.Text = "Specific Activities";
            this.activitiesPrintCB.UseVisualStyleBackColor = true;
            this.activitiesPrintCB.CheckedChanged += new System.EventHandler(this.activitiesPrintCB_CheckedChanged);
            // 
            // contactFormPrintCB
            // 
            this.contactFormPrintCB.AutoSize = true;
            this.contactFormPrintCB.Location = new System.Drawing.Point(270, 254);
            this.contactFormPrintCB.Margin = new System.Windows.Forms.Padding(4);
            this.contactFormPrintCB.Name = "contactFormPrintCB";
            this.contactFormPrintCB.Size = new System.Drawing.Size(195, 22);
            this.contactFormPrintCB.TabIndex = 17;
            this.contactFormPrintCB.Text = "Family Contact Form";
            this.contactFormPrintCB.UseVisualStyleBackColor = true;
            this.contactFormPrintCB.CheckedChanged += new System.EventHandler(this.contactFormPrintCB_CheckedChanged);
            // 
            // selectAllBtn
            // 
            this.selectAllBtn.Location = new System.Drawing.Point(290, 286);
            this.selectAllBtn.Margin = new System.Windows.Forms.Padding(4);
            this.selectAllBtn.Name = "selectAllBtn";
            this.selectAllBtn.Size = new System.Drawing.Size(175, 30);
            this.selectAllBtn.TabIndex = 20;
            this.selectAllBtn.Text = "Select All Topics";
            this.selectAllBtn.UseVisualStyleBackColor = true;
            this.selectAllBtn.Click += new System.EventHandler(this.selectAllBtn_Click);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(530, 186);
            this.okBtn.Margin = new System.Windows.Forms.Padding(4);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new System.Drawing.Size(134, 32);
            this.okBtn.TabIndex = 10;
            this.okBtn.Text = "OK";
            this.okBtn.UseVisualStyleBackColor = true;
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // aboutPrintCB
            // 
            this.aboutPrintCB.AutoSize = true;
            this.aboutPrintCB.Location = new System.Drawing.Point(20, 158);
            this.aboutPrintCB.Margin = new System.Windows.Forms.Padding(4);
            this.aboutPrintCB.Name = "aboutPrintCB";
            this.aboutPrintCB.Size = new System.Drawing.Size(183, 22);
            this.aboutPrintCB.TabIndex = 3;
            this.aboutPrintCB.Text = "About This Booklet";
            this.aboutPrintCB.UseVisualStyleBackColor = true;
            this.aboutPrintCB.CheckedChanged += new System.EventHandler(this.aboutPrintCB_CheckedChanged);
            // 
            // conceptPrintCB
            // 
            this.conceptPrintCB.AutoSize = true;
            this.conceptPrintCB.Location = new System.Drawing.Point(270, 126);
            this.conceptPrintCB.Margin = new System.Windows.Forms.Padding(4);
            this.conceptPrintCB.Name = "conceptPrintCB";
            this.conceptPrintCB.Size = new System.Drawing.Size(189, 22);
            this.conceptPrintCB.TabIndex = 13;
            this.conceptPrintCB.Text = "O&&M Concept Areas";
            this.conceptPrintCB.UseVisualStyleBackColor = true;
            this.conceptPrintCB.CheckedChanged += new System.EventHandler(this.conceptPrintCB_CheckedChanged);
            // 
            // formatGB
            // 
            this.formatGB.Controls.Add(this.formatBySactionRB);
            this.formatGB.Controls.Add(this.formatContimuousRB);
            this.formatGB.Location = new System.Drawing.Point(530, 20);
            this.formatGB.Name = "formatGB";
            this.formatGB.Size = new System.Drawing.Size(134, 86);
            this.formatGB.TabIndex = 2;
            this.formatGB.TabStop = false;
            this.formatGB.Text = "Pagination";
            // 
            // formatBySactionRB
            // 
            this.formatBySactionRB.AutoSize = true;
            this.formatBySactionRB.Location = new System.Drawing.Point(12, 49);
            this.formatBySactionRB.Name = "formatBySactionRB";
            this.formatBySactionRB.Size = new System.Drawing.Size(95, 22);
            this.formatBySactionRB.TabIndex = 1;
            this.formatBySactionRB.TabStop = true;
            this.formatBySactionRB.Text = "By Topic";
            this.formatBySactionRB.UseVisualStyleBackColor = true;
            this.formatBySactionRB.CheckedChanged += new System.EventHandler(this.formatBySactionRB_CheckedChanged);
            // 
            // formatContimuousRB
            // 
            this.formatContimuousRB.AutoSize = true;
            this.formatContimuousRB.Location = new System.Drawing.Point(12, 23);
            this.formatContimuousRB.Name = "formatContimuousRB";
            this.formatContimuousRB.Size = new System.Drawing.Size(118, 22);
            this.formatContimuousRB.TabIndex = 0;
            this.formatContimuousRB.TabStop = true;
            this.formatContimuousRB.Text = "Continuous";
            this.formatContimuousRB.UseVisualStyleBackColor = true;
            this.formatContimuousRB.CheckedChanged += new System.EventHandler(this.formatContimuousRB_CheckedChanged);
            // 
            // includeGB
            // 
            this.includeGB.Controls.Add(this.addDisPrintCB);
            this.includeGB.Controls.Add(this.conceptPrintCB);
            this.includeGB.Controls.Add(this.selectAllBtn);
            this.includeGB.Controls.Add(this.introPrintCB);
            this.includeGB.Controls.Add(this.msgRTB);
            this.includeGB.Controls.Add(this.contactFormPrintCB);
            this.includeGB.Controls.Add(this.aboutPrintCB);
            this.includeGB.Controls.Add(this.activitiesPrintCB);
            this.includeGB.Controls.Add(this.strategiesPrintCB);
            this.includeGB.Controls.Add(this.conditionPrintCB);
            this.includeGB.Controls.Add(this.instructionPrintCB);
            this.includeGB.Controls.Add(this.functioningPrintCB);
            this.includeGB.Controls.Add(this.goalsPrintCB);
            this.includeGB.Location = new System.Drawing.Point(14, 19);
            this.includeGB.Name = "includeGB";
            this.includeGB.Size = new System.Drawing.Size(500, 332);
            this.includeGB.TabIndex = 0;
            this.includeGB.TabStop = false;
            this.includeGB.Text = "Include Topics";
            // 
            // addDisPrintCB
            // 
            this.addDisPrintCB.AutoSize = true;
            this.addDisPrintCB.Location = new System.Drawing.Point(20, 254);
            this.addDisPrintCB.Margin = new System.Windows.Forms.Padding(4);
            this.addDisPrintCB.Name = "addDisPrintCB";
            this.addDisPrintCB.Size = new System.Drawing.Size(220, 22);
            this.addDisPrintCB.TabIndex = 11;
            this.addDisPrintCB.Text = "Additional Impairments";
            this.addDisPrintCB.UseVisualStyleBackColor = true;
            this.addDisPrintCB.CheckedChanged += new System.EventHandler(this.addDisPrintCB_CheckedChanged);
            // 
            // zoomOptionsBtn
            // 
            this.zoomOptionsBtn.Location = new System.Drawing.Point(530, 120);
            this.zoomOptionsBtn.Name = "zoomOptionsBtn";
            this.zoomOptionsBtn.Size = new System.Drawing.Size(134, 50);
            this.zoomOptionsBtn.TabIndex = 8;
            this.zoomOptionsBtn.Text = "Zoom Options...";
            this.zoomOptionsBtn.UseVisualStyleBackColor = true;
            this.zoomOptionsBtn.Click += new System.EventHandler(this.zoomOptionsBtn_Click);
            // 
            // msgRTB
            // 
            this.msgRTB.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.msgRTB.Location = new System.Drawing.Point(20, 27);
            this.msgRTB.Margin = new System.Windows.Forms.Padding(4);
            this.msgRTB.Name = "msgRTB";
            this.msgRTB.ReadOnly = true;
            this.msgRTB.Size = new System.Drawing.Size(453, 86);
            this.msgRTB.TabIndex = 0;
            this.msgRTB.Text = "";
            // 
            // StdBookletOptiosDlg
            // 
            this.AcceptButton = this.okBtn;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(677, 365);
            this.Controls.Add(this.zoomOptionsBtn);
            this.Controls.Add(this.includeGB);
            this.Controls.Add(this.formatGB);
            this.Controls.Add(this.okBtn);
            this.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StdBookletOptiosDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Booklet Options";
            this.Load += new System.EventHandler(this.BookOptionsDlg_Load);
            this.formatGB.ResumeLayout(false);
            this.formatGB.PerformLayout();
            this.includeGB.ResumeLayout(false);
            this.includeGB.PerformLayout();
            this.ResumeLayout(false);

        }
        private System.Windows.Forms.CheckBox introPrintCB;
        private System.Windows.Forms.CheckBox goalsPrintCB;
        private System.Windows.Forms.CheckBox conditionPrintCB;
        private System.Windows.Forms.CheckBox functioningPrintCB;
        private System.Windows.Forms.CheckBox instructionPrintCB;
        private System.Windows.Forms.CheckBox strategiesPrintCB;
        private System.Windows.Forms.CheckBox activitiesPrintCB;
        private System.Windows.Forms.CheckBox contactFormPrintCB;
        private System.Windows.Forms.Button selectAllBtn;
        private System.Windows.Forms.Button okBtn;
        private System.Windows.Forms.CheckBox aboutPrintCB;
        private System.Windows.Forms.CheckBox conceptPrintCB;
        private System.Windows.Forms.GroupBox formatGB;
        private System.Windows.Forms.RadioButton formatContimuousRB;
        private System.Windows.Forms.RadioButton formatBySactionRB;
        private System.Windows.Forms.GroupBox includeGB;
        private System.Windows.Forms.Button zoomOptionsBtn;
        private lanvofen.RichTextBoxEx msgRTB;
        private System.Windows.Forms.CheckBox addDisPrintCB;

        /// <summary>
        /// Setting Checked raises CheckedChanged when the value changes, so each assignment writes
        /// the same flag back to StdObj; this round trip leaves the document unchanged.
        /// </summary>
        private void BookOptionsDlg_Load(object sender, System.EventArgs e) {
            msgRTB.Text = "The following topics may appear or be excluded from the booklet. These items are the same as those appearing in the Student menu.";

            introPrintCB.Checked = StdObj.BookletGetPrint(ScrID.BookletIntroduction);
            aboutPrintCB.Checked = StdObj.BookletGetPrint(ScrID.AboutThisBooklet);
            conditionPrintCB.Checked = StdObj.BookletGetPrint(ScrID.EyeConditions);
            functioningPrintCB.Checked = StdObj.BookletGetPrint(ScrID.VisualFunctioning);
            addDisPrintCB.Checked = StdObj.BookletGetPrint(ScrID.AdditionalImpairments);
            goalsPrintCB.Checked = StdObj.BookletGetPrint(ScrID.SpecificGoals);
            conceptPrintCB.Checked = StdObj.BookletGetPrint(ScrID.OMSkillConcepts);
            instructionPrintCB.Checked = StdObj.BookletGetPrint(ScrID.OMSkillInstruction);
            strategiesPrintCB.Checked = StdObj.BookletGetPrint(ScrID.GeneralStrategies);
            activitiesPrintCB.Checked = StdObj.BookletGetPrint(ScrID.SpecificActivities);
            contactFormPrintCB.Checked = StdObj.BookletGetPrint(ScrID.ContactForm);
            // A stored value of 0 selects Continuous and any other value selects By Topic.
            // Checking one radio button clears the other, and only the handler of the checked one
            // writes to the document.
            if (StdObj.GetInt(SI.BookletPrintingFormat) == 0) {
                formatContimuousRB.Checked = true;
            }
            else {
                formatBySactionRB.Checked = true;
            }
            // The zoom button stays enabled only when AppObj.IsIEVersionAbove6 returns true.
            zoomOptionsBtn.Enabled = AppObj.IsIEVersionAbove6();
            // If all eleven topics are already set to print, the button starts in its "Unselect"
            // state, so the first click clears everything instead of reselecting it.
            if (StdObj.BookletGetPrint(ScrID.BookletIntroduction) && StdObj.BookletGetPrint(ScrID.AboutThisBooklet) && StdObj.BookletGetPrint(ScrID.EyeConditions) && StdObj.BookletGetPrint(ScrID.VisualFunctioning) && StdObj.BookletGetPrint(ScrID.AdditionalImpairments) && StdObj.BookletGetPrint(ScrID.SpecificGoals) && StdObj.BookletGetPrint(ScrID.OMSkillConcepts) && StdObj.BookletGetPrint(ScrID.OMSkillInstruction) && StdObj.BookletGetPrint(ScrID.GeneralStrategies) && StdObj.BookletGetPrint(ScrID.SpecificActivities) && StdObj.BookletGetPrint(ScrID.ContactForm)) {
                selectAllBtn.Text = strUnSelLabel;
                selectAllBtn.AccessibleName = strUnSelLabel;
                bSelectAll = false;
            }
        }

        /// <summary>
        /// Each Checked assignment raises that checkbox's handler, so the document is updated once
        /// per topic whose state actually changes. Example: with three topics checked, selecting
        /// all fires eight handlers.
        /// </summary>
        private void selectAllBtn_Click(object sender, System.EventArgs e) {
            if (bSelectAll == true) {
                selectAllBtn.Text = strUnSelLabel;
                selectAllBtn.AccessibleName = strUnSelLabel;
                bSelectAll = false;
                introPrintCB.Checked = true;
                aboutPrintCB.Checked = true;
                conditionPrintCB.Checked = true;
                functioningPrintCB.Checked = true;
                addDisPrintCB.Checked = true;
                goalsPrintCB.Checked = true;
                conceptPrintCB.Checked = true;
                instructionPrintCB.Checked = true;
                strategiesPrintCB.Checked = true;
                activitiesPrintCB.Checked = true;
                contactFormPrintCB.Checked = true;
            }
            else {
                selectAllBtn.Text = strSelLabel;
                selectAllBtn.AccessibleName = strSelLabel;
                bSelectAll = true;
                introPrintCB.Checked = false;
                aboutPrintCB.Checked = false;
                conditionPrintCB.Checked = false;
                functioningPrintCB.Checked = false;
                addDisPrintCB.Checked = false;
                goalsPrintCB.Checked = false;
                conceptPrintCB.Checked = false;
                instructionPrintCB.Checked = false;
                strategiesPrintCB.Checked = false;
                activitiesPrintCB.Checked = false;
                contactFormPrintCB.Checked = false;
            }
        }

        /// <summary>
        /// The flag is set unconditionally after the zoom dialog returns; callers should treat it
        /// as "zoom options were visited," not "zoom changed."
        /// </summary>
        private void zoomOptionsBtn_Click(object sender, System.EventArgs e) {
            WebObj.ZoomShowOptionsDlg(this);
            bUpdateZoom = true;
        }

        /// <summary>
        /// okBtn is also the form's AcceptButton, so Enter closes the dialog with OK. Closing any
        /// other way still keeps the edits already written to StdObj.
        /// </summary>
        private void okBtn_Click(object sender, System.EventArgs e) {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Each checkbox handler maps one control to one ScrID and writes its current state. Adding
        /// a topic means adding a checkbox, a handler, its line in Load, its term in the
        /// all-checked test and its lines in selectAllBtn_Click.
        /// </summary>
        private void introPrintCB_CheckedChanged(object sender, System.EventArgs e) {
            StdObj.BookletSetPrint(ScrID.BookletIntroduction, introPrintCB.Checked);
        }

        private void aboutPrintCB_CheckedChanged(object sender, System.EventArgs e) {
            StdObj.BookletSetPrint(ScrID.AboutThisBooklet, aboutPrintCB.Checked);
        }

        private void conditionPrintCB_CheckedChanged(object sender, System.EventArgs e) {
            StdObj.BookletSetPrint(ScrID.EyeConditions, conditionPrintCB.Checked);
        }

        private void functioningPrintCB_CheckedChanged(object sender, System.EventArgs e) {
            StdObj.BookletSetPrint(ScrID.VisualFunctioning, functioningPrintCB.Checked);
        }

        private void conceptPrintCB_CheckedChanged(object sender, System.EventArgs e) {
            StdObj.BookletSetPrint(ScrID.OMSkillConcepts, conceptPrintCB.Checked);
        }

        private void instructionPrintCB_CheckedChanged(object sender, System.EventArgs e) {
            StdObj.BookletSetPrint(ScrID.OMSkillInstruction, instructionPrintCB.Checked);
        }

        private void addDisPrintCB_CheckedChanged(object sender, System.EventArgs e) {
            StdObj.BookletSetPrint(ScrID.AdditionalImpairments, addDisPrintCB.Checked);
        }

        private void goalsPrintCB_CheckedChanged(object sender, System.EventArgs e) {
            StdObj.BookletSetPrint(ScrID.SpecificGoals, goalsPrintCB.Checked);
        }

        private void strategiesPrintCB_CheckedChanged(object sender, System.EventArgs e) {
            StdObj.BookletSetPrint(ScrID.GeneralStrategies, strategiesPrintCB.Checked);
        }

        private void activitiesPrintCB_CheckedChanged(object sender, System.EventArgs e) {
            StdObj.BookletSetPrint(ScrID.SpecificActivities, activitiesPrintCB.Checked);
        }

        private void contactFormPrintCB_CheckedChanged(object sender, System.EventArgs e) {
            StdObj.BookletSetPrint(ScrID.ContactForm, contactFormPrintCB.Checked);
        }

        /// <summary>
        /// The Checked test matters because this event also fires when the button becomes
        /// unchecked; without it, switching to By Topic could write 0 after the 1.
        /// </summary>
        private void formatContimuousRB_CheckedChanged(object sender, System.EventArgs e) {
            if (formatContimuousRB.Checked == true) {
                StdObj.SetInt(SI.BookletPrintingFormat, 0);
            }
        }

        /// <summary>
        /// Writes 1 for By Topic, the non-zero value that Load maps back to this radio button.
        /// </summary>
        private void formatBySactionRB_CheckedChanged(object sender, System.EventArgs e) {
            if (formatBySactionRB.Checked == true) {
                StdObj.SetInt(SI.BookletPrintingFormat, 1);
            }
        }

        // ------------------------------------------------------------------
        // Get/Set interface
        // ------------------------------------------------------------------
        public BaseDoc BaseClass {
            // Write-only; the dialog only ever needs to receive these objects.
            set {
                BaseObj = value;
            }
        }

        public StdDoc StdClass {
            // Must be assigned before Show or ShowDialog, because BookOptionsDlg_Load reads from
            // it at once.
            set {
                StdObj = value;
            }
        }
        public lanvofen.WebStyle WebCslass {
            // Needed before zoomOptionsBtn is clicked, since its handler calls through this
            // object.
            set {
                WebObj = value;
            }
        }
        /// <summary>
        /// Lets the caller decide after the dialog closes whether zoom settings need reapplying.
        /// </summary>
        public bool UpdateZoom {
            get {
                return (bUpdateZoom);
            }
        }
    }
}

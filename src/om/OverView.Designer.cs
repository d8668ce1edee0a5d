using System;
using System.Windows.Forms;

namespace om
{
    partial class OverView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OverView));
            this.studentListBtn = new System.Windows.Forms.Button();
            this.helpOverviewWB = new System.Windows.Forms.WebBrowser();
            this.sampleOneBtn = new System.Windows.Forms.Button();
            this.printBtn = new System.Windows.Forms.Button();
            this.helpfulReferencesBtn = new System.Windows.Forms.Button();
            this.overviewBtn = new System.Windows.Forms.Button();
            this.culturalSensitivityBtn = new System.Windows.Forms.Button();
            this.recreationalProgramsBtn = new System.Windows.Forms.Button();
            this.dogGuideSchoolsBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // studentListBtn
            // 
            this.studentListBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.studentListBtn, "studentListBtn");
            this.studentListBtn.Name = "studentListBtn";
            this.studentListBtn.UseVisualStyleBackColor = true;
            this.studentListBtn.Click += new System.EventHandler(this.studentListBtn_Click);
            // 
            // helpOverviewWB
            // 
            this.helpOverviewWB.IsWebBrowserContextMenuEnabled = false;
            resources.ApplyResources(this.helpOverviewWB, "helpOverviewWB");
            this.helpOverviewWB.MinimumSize = new System.Drawing.Size(20, 20);
            this.helpOverviewWB.Name = "helpOverviewWB";
            this.helpOverviewWB.ScriptErrorsSuppressed = true;
            this.helpOverviewWB.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.helpOverviewWB_PreviewKeyDown);
            this.helpOverviewWB.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.helpOverviewWB_DocumentCompleted);
            // 
            // sampleOneBtn
            // 
            resources.ApplyResources(this.sampleOneBtn, "sampleOneBtn");
            this.sampleOneBtn.Name = "sampleOneBtn";
            this.sampleOneBtn.UseVisualStyleBackColor = true;
            this.sampleOneBtn.Click += new System.EventHandler(this.sampleOneBtn_Click);
            // 
            // printBtn
            // 
            this.printBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.printBtn, "printBtn");
            this.printBtn.Name = "printBtn";
            this.printBtn.UseVisualStyleBackColor = true;
            this.printBtn.Click += new System.EventHandler(this.printBtn_Click);
            // 
            // helpfulReferencesBtn
            // 
            resources.ApplyResources(this.helpfulReferencesBtn, "helpfulReferencesBtn");
            this.helpfulReferencesBtn.Name = "helpfulReferencesBtn";
            this.helpfulReferencesBtn.UseVisualStyleBackColor = true;
            this.helpfulReferencesBtn.Click += new System.EventHandler(this.helpfulReferencesBtn_Click);
            // 
            // overviewBtn
            // 
            resources.ApplyResources(this.overviewBtn, "overviewBtn");
            this.overviewBtn.Name = "overviewBtn";
            this.overviewBtn.UseVisualStyleBackColor = true;
            this.overviewBtn.Click += new System.EventHandler(this.overviewBtn_Click);
            // 
            // culturalSensitivityBtn
            // 
            resources.ApplyResources(this.culturalSensitivityBtn, "culturalSensitivityBtn");
            this.culturalSensitivityBtn.Name = "culturalSensitivityBtn";
            this.culturalSensitivityBtn.UseVisualStyleBackColor = true;
            this.culturalSensitivityBtn.Click += new System.EventHandler(this.culturalSensitivityBtn_Click);
            // 
            // recreationalProgramsBtn
            // 
            resources.ApplyResources(this.recreationalProgramsBtn, "recreationalProgramsBtn");
            this.recreationalProgramsBtn.Name = "recreationalProgramsBtn";
            this.recreationalProgramsBtn.UseVisualStyleBackColor = true;
            this.recreationalProgramsBtn.Click += new System.EventHandler(this.recreationalProgramsBtn_Click);
            // 
            // dogGuideSchoolsBtn
            // 
            resources.ApplyResources(this.dogGuideSchoolsBtn, "dogGuideSchoolsBtn");
            this.dogGuideSchoolsBtn.Name = "dogGuideSchoolsBtn";
            this.dogGuideSchoolsBtn.UseVisualStyleBackColor = true;
            this.dogGuideSchoolsBtn.Click += new System.EventHandler(this.dogGuideSchoolsBtn_Click);
            // 
            // OverView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.dogGuideSchoolsBtn);
            this.Controls.Add(this.recreationalProgramsBtn);
            this.Controls.Add(this.culturalSensitivityBtn);
            this.Controls.Add(this.overviewBtn);
            this.Controls.Add(this.helpfulReferencesBtn);
            this.Controls.Add(this.printBtn);
            this.Controls.Add(this.sampleOneBtn);
            this.Controls.Add(this.helpOverviewWB);
            this.Controls.Add(this.studentListBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "OverView";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.OverView_Load);
            this.SizeChanged += new System.EventHandler(this.OverView_SizeChanged);
            this.Activated += new System.EventHandler(this.OverView_Activated);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button studentListBtn;
        private System.Windows.Forms.WebBrowser helpOverviewWB;
        private System.Windows.Forms.Button sampleOneBtn;
        private System.Windows.Forms.Button printBtn;
        private System.Windows.Forms.Button helpfulReferencesBtn;
        private System.Windows.Forms.Button overviewBtn;
        private System.Windows.Forms.Button culturalSensitivityBtn;
        private System.Windows.Forms.Button recreationalProgramsBtn;
        private System.Windows.Forms.Button dogGuideSchoolsBtn;
    }
}

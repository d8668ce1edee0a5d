namespace om {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class StdActivitiesListDlg: Form {
        private IContainer components;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// Required method for Designer support -- do not modify
        /// the contents of this method with the code editor.
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(om.StdActivitiesListDlg));
            this.okBtn = new System.Windows.Forms.Button();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.activeListLabel = new System.Windows.Forms.Label();
            this.activeFilterLB = new System.Windows.Forms.ListBox();
            this.activePurposeLabel = new System.Windows.Forms.Label();
            this.activePurposeRTB = new lanvofen.RichTextBoxEx();
            this.activeActivityLabel = new System.Windows.Forms.Label();
            this.activeActivityRTB = new lanvofen.RichTextBoxEx();
            this.SuspendLayout();
            // 
            // okBtn
            // 
            resources.ApplyResources(this.okBtn, "okBtn");
            this.okBtn.Name = "okBtn";
            this.okBtn.UseVisualStyleBackColor = true;
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // cancelBtn
            // 
            this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.cancelBtn, "cancelBtn");
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.UseVisualStyleBackColor = true;
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            // 
            // activeListLabel
            // 
            resources.ApplyResources(this.activeListLabel, "activeListLabel");
            this.activeListLabel.Name = "activeListLabel";
            // 
            // activeFilterLB
            // 
            this.activeFilterLB.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.activeFilterLB.FormattingEnabled = true;
            resources.ApplyResources(this.activeFilterLB, "activeFilterLB");
            this.activeFilterLB.Name = "activeFilterLB";
            this.activeFilterLB.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.activeFilterLB_DrawItem);
            this.activeFilterLB.Leave += new System.EventHandler(this.activeFilterLB_Leave);
            this.activeFilterLB.Enter += new System.EventHandler(this.activeFilterLB_Enter);
            this.activeFilterLB.MouseEnter += new System.EventHandler(this.activeFilterLB_MouseEnter);
            this.activeFilterLB.MouseLeave += new System.EventHandler(this.activeFilterLB_MouseLeave);
            // 
            // activePurposeLabel
            // 
            resources.ApplyResources(this.activePurposeLabel, "activePurposeLabel");
            this.activePurposeLabel.Name = "activePurposeLabel";
            // 
            // activePurposeRTB
            // 
            resources.ApplyResources(this.activePurposeRTB, "activePurposeRTB");
            this.activePurposeRTB.Name = "activePurposeRTB";
            // 
            // activeActivityLabel
            // 
            resources.ApplyResources(this.activeActivityLabel, "activeActivityLabel");
            this.activeActivityLabel.Name = "activeActivityLabel";
            // 
            // activeActivityRTB
            // 
            resources.ApplyResources(this.activeActivityRTB, "activeActivityRTB");
            this.activeActivityRTB.Name = "activeActivityRTB";
            // 
            // StdActivitiesListDlg
            // 
            this.AcceptButton = this.okBtn;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelBtn;
            this.Controls.Add(this.activeListLabel);
            this.Controls.Add(this.activeFilterLB);
            this.Controls.Add(this.activePurposeLabel);
            this.Controls.Add(this.activePurposeRTB);
            this.Controls.Add(this.activeActivityLabel);
            this.Controls.Add(this.activeActivityRTB);
            this.Controls.Add(this.okBtn);
            this.Controls.Add(this.cancelBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StdActivitiesListDlg";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.StdActivitiesListDlg_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #region Windows Form Designer generated code

        private Button okBtn;
        private Button cancelBtn;
        private Label activeListLabel;
        private ListBox activeFilterLB;
        private Label activePurposeLabel;
        private RichTextBox activePurposeRTB;
        private Label activeActivityLabel;
        private RichTextBox activeActivityRTB;

        #endregion
    }
}

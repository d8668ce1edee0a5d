namespace om {
    partial class StdAddImpairmentss {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StdAddImpairmentss));
            this.nextBtn = new System.Windows.Forms.Button();
            this.backBtn = new System.Windows.Forms.Button();
            this.printBtn = new System.Windows.Forms.Button();
            this.omImpactBtn = new System.Windows.Forms.Button();
            this.addDisReviewWB = new System.Windows.Forms.WebBrowser();
            this.otherDisabilitiesBtn = new System.Windows.Forms.Button();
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
            // printBtn
            // 
            resources.ApplyResources(this.printBtn, "printBtn");
            this.printBtn.Name = "printBtn";
            this.printBtn.UseVisualStyleBackColor = true;
            this.printBtn.Click += new System.EventHandler(this.printBtn_Click);
            // 
            // omImpactBtn
            // 
            resources.ApplyResources(this.omImpactBtn, "omImpactBtn");
            this.omImpactBtn.Name = "omImpactBtn";
            this.omImpactBtn.UseVisualStyleBackColor = true;
            this.omImpactBtn.Click += new System.EventHandler(this.omImpactBtn_Click);
            // 
            // addDisReviewWB
            // 
            resources.ApplyResources(this.addDisReviewWB, "addDisReviewWB");
            this.addDisReviewWB.MinimumSize = new System.Drawing.Size(20, 20);
            this.addDisReviewWB.Name = "addDisReviewWB";
            this.addDisReviewWB.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.addDisReviewWB_PreviewKeyDown);
            this.addDisReviewWB.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.addDisReviewWb_DocumentCompleted);
            // 
            // otherDisabilitiesBtn
            // 
            resources.ApplyResources(this.otherDisabilitiesBtn, "otherDisabilitiesBtn");
            this.otherDisabilitiesBtn.Name = "otherDisabilitiesBtn";
            this.otherDisabilitiesBtn.UseVisualStyleBackColor = true;
            this.otherDisabilitiesBtn.Click += new System.EventHandler(this.otherDisabilitiesBtn_Click);
            // 
            // StdAddImpairmentss
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.otherDisabilitiesBtn);
            this.Controls.Add(this.addDisReviewWB);
            this.Controls.Add(this.omImpactBtn);
            this.Controls.Add(this.printBtn);
            this.Controls.Add(this.backBtn);
            this.Controls.Add(this.nextBtn);
            this.Name = "StdAddImpairmentss";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.StdAddDisabilities_Load);
            this.SizeChanged += new System.EventHandler(this.StdAddImpairmentss_SizeChanged);
            this.Activated += new System.EventHandler(this.StdAddImpairmentss_Activated);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button nextBtn;
        private System.Windows.Forms.Button backBtn;
        private System.Windows.Forms.Button printBtn;
        private System.Windows.Forms.Button omImpactBtn;
        private System.Windows.Forms.WebBrowser addDisReviewWB;
        private System.Windows.Forms.Button otherDisabilitiesBtn;
    }
}

namespace om
{
    partial class StdGoals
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StdGoals));
            this.nextBtn = new System.Windows.Forms.Button();
            this.backBtn = new System.Windows.Forms.Button();
            this.goalsTwoLabel = new System.Windows.Forms.Label();
            this.printBtn = new System.Windows.Forms.Button();
            this.goalsReviewWB = new System.Windows.Forms.WebBrowser();
            this.goalsBtn = new System.Windows.Forms.Button();
            this.goalsIntroBtn = new System.Windows.Forms.Button();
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
            // goalsTwoLabel
            // 
            resources.ApplyResources(this.goalsTwoLabel, "goalsTwoLabel");
            this.goalsTwoLabel.Name = "goalsTwoLabel";
            // 
            // printBtn
            // 
            resources.ApplyResources(this.printBtn, "printBtn");
            this.printBtn.Name = "printBtn";
            this.printBtn.UseVisualStyleBackColor = true;
            this.printBtn.Click += new System.EventHandler(this.printBtn_Click);
            // 
            // goalsReviewWB
            // 
            resources.ApplyResources(this.goalsReviewWB, "goalsReviewWB");
            this.goalsReviewWB.MinimumSize = new System.Drawing.Size(20, 20);
            this.goalsReviewWB.Name = "goalsReviewWB";
            this.goalsReviewWB.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.goalsReviewWB_PreviewKeyDown);
            this.goalsReviewWB.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.goalsReviewWB_DocumentCompleted);
            // 
            // goalsBtn
            // 
            resources.ApplyResources(this.goalsBtn, "goalsBtn");
            this.goalsBtn.Name = "goalsBtn";
            this.goalsBtn.UseVisualStyleBackColor = true;
            this.goalsBtn.Click += new System.EventHandler(this.goalsBtn_Click);
            // 
            // goalsIntroBtn
            // 
            resources.ApplyResources(this.goalsIntroBtn, "goalsIntroBtn");
            this.goalsIntroBtn.Name = "goalsIntroBtn";
            this.goalsIntroBtn.UseVisualStyleBackColor = true;
            this.goalsIntroBtn.Click += new System.EventHandler(this.goalsIntroBtn_Click);
            // 
            // StdGoals
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.goalsIntroBtn);
            this.Controls.Add(this.goalsReviewWB);
            this.Controls.Add(this.goalsBtn);
            this.Controls.Add(this.printBtn);
            this.Controls.Add(this.goalsTwoLabel);
            this.Controls.Add(this.backBtn);
            this.Controls.Add(this.nextBtn);
            this.Name = "StdGoals";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.StdGoals_Load);
            this.SizeChanged += new System.EventHandler(this.StdGoals_SizeChanged);
            this.Activated += new System.EventHandler(this.StdGoals_Activated);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button nextBtn;
        private System.Windows.Forms.Button backBtn;
        private System.Windows.Forms.Label goalsTwoLabel;
        private System.Windows.Forms.Button printBtn;
        private System.Windows.Forms.WebBrowser goalsReviewWB;
        private System.Windows.Forms.Button goalsBtn;
        private System.Windows.Forms.Button goalsIntroBtn;

    }
}

namespace om {
    partial class StdBooklet {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStrip zoomLgToolStrip;
        private System.Windows.Forms.ToolStripTextBox zoomLgTSTextBox;
        private System.Windows.Forms.ToolStripButton zoomInLgTSBtn;
        private System.Windows.Forms.ToolStripButton zoomOutLgTSBtn;
        private System.Windows.Forms.ToolStripButton zoomStopLgTSBtn;
        private System.Windows.Forms.ToolStripButton zoomOptionsLgTSBtn;
        private System.Windows.Forms.ToolStrip zoomToolStrip;
        private System.Windows.Forms.ToolStripTextBox zoomTSTextBox;
        private System.Windows.Forms.ToolStripButton zoomInTSBtn;
        private System.Windows.Forms.ToolStripButton zoomOutTSBtn;
        private System.Windows.Forms.ToolStripButton zoomStopTSBtn;
        private System.Windows.Forms.ToolStripButton zoomOptionsTSBtn;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.Button printBtn;
        private System.Windows.Forms.Button backBtn;
        private System.Windows.Forms.Button optionsBtn;
        private System.Windows.Forms.Button finishBtn;
        private System.Windows.Forms.Button printPageSetupBtn;
        private System.Windows.Forms.Button printPreviewBtn;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StdBooklet));
            this.zoomLgToolStrip = new System.Windows.Forms.ToolStrip();
            this.zoomLgTSTextBox = new System.Windows.Forms.ToolStripTextBox();
            this.zoomInLgTSBtn = new System.Windows.Forms.ToolStripButton();
            this.zoomOutLgTSBtn = new System.Windows.Forms.ToolStripButton();
            this.zoomStopLgTSBtn = new System.Windows.Forms.ToolStripButton();
            this.zoomOptionsLgTSBtn = new System.Windows.Forms.ToolStripButton();
            this.zoomToolStrip = new System.Windows.Forms.ToolStrip();
            this.zoomTSTextBox = new System.Windows.Forms.ToolStripTextBox();
            this.zoomInTSBtn = new System.Windows.Forms.ToolStripButton();
            this.zoomOutTSBtn = new System.Windows.Forms.ToolStripButton();
            this.zoomStopTSBtn = new System.Windows.Forms.ToolStripButton();
            this.zoomOptionsTSBtn = new System.Windows.Forms.ToolStripButton();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.printBtn = new System.Windows.Forms.Button();
            this.backBtn = new System.Windows.Forms.Button();
            this.optionsBtn = new System.Windows.Forms.Button();
            this.finishBtn = new System.Windows.Forms.Button();
            this.printPageSetupBtn = new System.Windows.Forms.Button();
            this.printPreviewBtn = new System.Windows.Forms.Button();
            this.zoomLgToolStrip.SuspendLayout();
            this.zoomToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // zoomLgToolStrip
            // 
            resources.ApplyResources(this.zoomLgToolStrip, "zoomLgToolStrip");
            this.zoomLgToolStrip.CanOverflow = false;
            this.zoomLgToolStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.zoomLgToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zoomLgTSTextBox,
            this.zoomInLgTSBtn,
            this.zoomOutLgTSBtn,
            this.zoomStopLgTSBtn,
            this.zoomOptionsLgTSBtn});
            this.zoomLgToolStrip.Name = "zoomLgToolStrip";
            this.zoomLgToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.zoomLgToolStrip.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.zoomLgToolStrip_PreviewKeyDown);
            // 
            // zoomLgTSTextBox
            // 
            resources.ApplyResources(this.zoomLgTSTextBox, "zoomLgTSTextBox");
            this.zoomLgTSTextBox.Name = "zoomLgTSTextBox";
            // 
            // zoomInLgTSBtn
            // 
            this.zoomInLgTSBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.zoomInLgTSBtn, "zoomInLgTSBtn");
            this.zoomInLgTSBtn.Name = "zoomInLgTSBtn";
            this.zoomInLgTSBtn.MouseLeave += new System.EventHandler(this.zoomInLgTSBtn_MouseLeave);
            this.zoomInLgTSBtn.MouseEnter += new System.EventHandler(this.zoomInLgTSBtn_MouseEnter);
            this.zoomInLgTSBtn.Click += new System.EventHandler(this.zoomInLgTSBtn_Click);
            // 
            // zoomOutLgTSBtn
            // 
            this.zoomOutLgTSBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.zoomOutLgTSBtn, "zoomOutLgTSBtn");
            this.zoomOutLgTSBtn.Name = "zoomOutLgTSBtn";
            this.zoomOutLgTSBtn.MouseLeave += new System.EventHandler(this.zoomOutLgTSBtn_MouseLeave);
            this.zoomOutLgTSBtn.MouseEnter += new System.EventHandler(this.zoomOutLgTSBtn_MouseEnter);
            this.zoomOutLgTSBtn.Click += new System.EventHandler(this.zoomOutLgTSBtn_Click);
            // 
            // zoomStopLgTSBtn
            // 
            this.zoomStopLgTSBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.zoomStopLgTSBtn, "zoomStopLgTSBtn");
            this.zoomStopLgTSBtn.Name = "zoomStopLgTSBtn";
            this.zoomStopLgTSBtn.MouseLeave += new System.EventHandler(this.zoomStopLgTSBtn_MouseLeave);
            this.zoomStopLgTSBtn.MouseEnter += new System.EventHandler(this.zoomStopLgTSBtn_MouseEnter);
            this.zoomStopLgTSBtn.Click += new System.EventHandler(this.zoomStopLgTSBtn_Click);
            // 
            // zoomOptionsLgTSBtn
            // 
            this.zoomOptionsLgTSBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.zoomOptionsLgTSBtn, "zoomOptionsLgTSBtn");
            this.zoomOptionsLgTSBtn.Name = "zoomOptionsLgTSBtn";
            this.zoomOptionsLgTSBtn.MouseLeave += new System.EventHandler(this.zoomOptionsLgTSBtn_MouseLeave);
            this.zoomOptionsLgTSBtn.MouseEnter += new System.EventHandler(this.zoomOptionsLgTSBtn_MouseEnter);
            this.zoomOptionsLgTSBtn.Click += new System.EventHandler(this.zoomOptionsLgTSBtn_Click);
            // 
            // zoomToolStrip
            // 
            resources.ApplyResources(this.zoomToolStrip, "zoomToolStrip");
            this.zoomToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zoomTSTextBox,
            this.zoomInTSBtn,
            this.zoomOutTSBtn,
            this.zoomStopTSBtn,
            this.zoomOptionsTSBtn});
            this.zoomToolStrip.Name = "zoomToolStrip";
            this.zoomToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.zoomToolStrip.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.zoomToolStrip_PreviewKeyDown);
            // 
            // zoomTSTextBox
            // 
            resources.ApplyResources(this.zoomTSTextBox, "zoomTSTextBox");
            this.zoomTSTextBox.Name = "zoomTSTextBox";
            this.zoomTSTextBox.ReadOnly = true;
            // 
            // zoomInTSBtn
            // 
            this.zoomInTSBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.zoomInTSBtn, "zoomInTSBtn");
            this.zoomInTSBtn.Name = "zoomInTSBtn";
            this.zoomInTSBtn.MouseLeave += new System.EventHandler(this.zoomInTSBtn_MouseLeave);
            this.zoomInTSBtn.MouseEnter += new System.EventHandler(this.zoomInTSBtn_MouseEnter);
            this.zoomInTSBtn.Click += new System.EventHandler(this.zoomInTSBtn_Click);
            // 
            // zoomOutTSBtn
            // 
            this.zoomOutTSBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.zoomOutTSBtn, "zoomOutTSBtn");
            this.zoomOutTSBtn.Name = "zoomOutTSBtn";
            this.zoomOutTSBtn.MouseLeave += new System.EventHandler(this.zoomOutTSBtn_MouseLeave);
            this.zoomOutTSBtn.MouseEnter += new System.EventHandler(this.zoomOutTSBtn_MouseEnter);
            this.zoomOutTSBtn.Click += new System.EventHandler(this.zoomOutTSBtn_Click);
            // 
            // zoomStopTSBtn
            // 
            this.zoomStopTSBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.zoomStopTSBtn, "zoomStopTSBtn");
            this.zoomStopTSBtn.Name = "zoomStopTSBtn";
            this.zoomStopTSBtn.MouseLeave += new System.EventHandler(this.zoomStopTSBtn_MouseLeave);
            this.zoomStopTSBtn.MouseEnter += new System.EventHandler(this.zoomStopTSBtn_MouseEnter);
            this.zoomStopTSBtn.Click += new System.EventHandler(this.zoomStopTSBtn_Click);
            // 
            // zoomOptionsTSBtn
            // 
            this.zoomOptionsTSBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.zoomOptionsTSBtn, "zoomOptionsTSBtn");
            this.zoomOptionsTSBtn.Name = "zoomOptionsTSBtn";
            this.zoomOptionsTSBtn.MouseLeave += new System.EventHandler(this.zoomOptionsTSBtn_MouseLeave);
            this.zoomOptionsTSBtn.MouseEnter += new System.EventHandler(this.zoomOptionsTSBtn_MouseEnter);
            this.zoomOptionsTSBtn.Click += new System.EventHandler(this.zoomOptionsTSBtn_Click);
            // 
            // webBrowser1
            // 
            this.webBrowser1.AllowWebBrowserDrop = false;
            this.webBrowser1.IsWebBrowserContextMenuEnabled = false;
            resources.ApplyResources(this.webBrowser1, "webBrowser1");
            this.webBrowser1.MinimumSize = new System.Drawing.Size(22, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.ScriptErrorsSuppressed = true;
            this.webBrowser1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.webBrowser1_PreviewKeyDown);
            this.webBrowser1.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser1_DocumentCompleted);
            // 
            // printBtn
            // 
            resources.ApplyResources(this.printBtn, "printBtn");
            this.printBtn.Name = "printBtn";
            this.printBtn.UseVisualStyleBackColor = true;
            this.printBtn.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.printBtn_PreviewKeyDown);
            this.printBtn.Click += new System.EventHandler(this.printBtn_Click);
            // 
            // backBtn
            // 
            resources.ApplyResources(this.backBtn, "backBtn");
            this.backBtn.Name = "backBtn";
            this.backBtn.UseVisualStyleBackColor = true;
            this.backBtn.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.backBtn_PreviewKeyDown);
            this.backBtn.Click += new System.EventHandler(this.backBtn_Click);
            // 
            // optionsBtn
            // 
            resources.ApplyResources(this.optionsBtn, "optionsBtn");
            this.optionsBtn.Name = "optionsBtn";
            this.optionsBtn.UseVisualStyleBackColor = true;
            this.optionsBtn.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.optionsBtn_PreviewKeyDown);
            this.optionsBtn.Click += new System.EventHandler(this.optionsBtn_Click);
            // 
            // finishBtn
            // 
            resources.ApplyResources(this.finishBtn, "finishBtn");
            this.finishBtn.Name = "finishBtn";
            this.finishBtn.UseVisualStyleBackColor = true;
            this.finishBtn.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.finishBtn_PreviewKeyDown);
            this.finishBtn.Click += new System.EventHandler(this.finishBtn_Click);
            // 
            // printPageSetupBtn
            // 
            resources.ApplyResources(this.printPageSetupBtn, "printPageSetupBtn");
            this.printPageSetupBtn.Name = "printPageSetupBtn";
            this.printPageSetupBtn.UseVisualStyleBackColor = true;
            this.printPageSetupBtn.Click += new System.EventHandler(this.printPageSetupBtn_Click);
            // 
            // printPreviewBtn
            // 
            resources.ApplyResources(this.printPreviewBtn, "printPreviewBtn");
            this.printPreviewBtn.Name = "printPreviewBtn";
            this.printPreviewBtn.UseVisualStyleBackColor = true;
            this.printPreviewBtn.Click += new System.EventHandler(this.printPreviewBtn_Click);
            // 
            // StdBooklet
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.printPreviewBtn);
            this.Controls.Add(this.printPageSetupBtn);
            this.Controls.Add(this.finishBtn);
            this.Controls.Add(this.webBrowser1);
            this.Controls.Add(this.optionsBtn);
            this.Controls.Add(this.backBtn);
            this.Controls.Add(this.printBtn);
            this.Controls.Add(this.zoomLgToolStrip);
            this.Controls.Add(this.zoomToolStrip);
            this.Name = "StdBooklet";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Booklet_Load);
            this.SizeChanged += new System.EventHandler(this.Booklet_SizeChanged);
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.StdBooklet_PreviewKeyDown);
            this.zoomLgToolStrip.ResumeLayout(false);
            this.zoomLgToolStrip.PerformLayout();
            this.zoomToolStrip.ResumeLayout(false);
            this.zoomToolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

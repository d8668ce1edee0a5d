namespace om
{
    partial class StdFunctioningOpticalDevicesNamesDlg
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StdFunctioningOpticalDevicesNamesDlg));
            this.okBtn = new System.Windows.Forms.Button();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.deviceCareLabel = new System.Windows.Forms.Label();
            this.deviceDescLabel = new System.Windows.Forms.Label();
            this.deviceNameLabel = new System.Windows.Forms.Label();
            this.deviceNameTB = new lanvofen.TextBoxEx();
            this.deviceOverviewRTB = new lanvofen.RichTextBoxEx();
            this.deviceCareRTB = new lanvofen.RichTextBoxEx();
            this.SuspendLayout();
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(483, 392);
            this.okBtn.Margin = new System.Windows.Forms.Padding(4);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new System.Drawing.Size(112, 30);
            this.okBtn.TabIndex = 10;
            this.okBtn.Text = "OK";
            this.okBtn.UseVisualStyleBackColor = true;
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // cancelBtn
            // 
            this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelBtn.Location = new System.Drawing.Point(620, 392);
            this.cancelBtn.Margin = new System.Windows.Forms.Padding(4);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(112, 30);
            this.cancelBtn.TabIndex = 11;
            this.cancelBtn.Text = "Cancel";
            this.cancelBtn.UseVisualStyleBackColor = true;
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            // 
            // deviceCareLabel
            // 
            this.deviceCareLabel.AutoSize = true;
            this.deviceCareLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.deviceCareLabel.Location = new System.Drawing.Point(20, 180);
            this.deviceCareLabel.Name = "deviceCareLabel";
            this.deviceCareLabel.Size = new System.Drawing.Size(73, 18);
            this.deviceCareLabel.TabIndex = 3;
            this.deviceCareLabel.Text = "Care of ";
            // 
            // deviceDescLabel
            // 
            this.deviceDescLabel.AutoSize = true;
            this.deviceDescLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.deviceDescLabel.Location = new System.Drawing.Point(20, 20);
            this.deviceDescLabel.Name = "deviceDescLabel";
            this.deviceDescLabel.Size = new System.Drawing.Size(96, 18);
            this.deviceDescLabel.TabIndex = 0;
            this.deviceDescLabel.Text = " Overview:";
            // 
            // deviceNameLabel
            // 
            this.deviceNameLabel.AutoSize = true;
            this.deviceNameLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.deviceNameLabel.Location = new System.Drawing.Point(20, 350);
            this.deviceNameLabel.Name = "deviceNameLabel";
            this.deviceNameLabel.Size = new System.Drawing.Size(131, 18);
            this.deviceNameLabel.TabIndex = 6;
            this.deviceNameLabel.Text = "Your child has:";
            this.deviceNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // deviceNameTB
            // 
            this.deviceNameTB.Location = new System.Drawing.Point(155, 346);
            this.deviceNameTB.Name = "deviceNameTB";
            this.deviceNameTB.Size = new System.Drawing.Size(577, 27);
            this.deviceNameTB.TabIndex = 7;
            // 
            // deviceOverviewRTB
            // 
            this.deviceOverviewRTB.Font = new System.Drawing.Font("Verdana", 12F);
            this.deviceOverviewRTB.Location = new System.Drawing.Point(20, 40);
            this.deviceOverviewRTB.Name = "deviceOverviewRTB";
            this.deviceOverviewRTB.Size = new System.Drawing.Size(712, 122);
            this.deviceOverviewRTB.TabIndex = 1;
            this.deviceOverviewRTB.Text = "";
            // 
            // deviceCareRTB
            // 
            this.deviceCareRTB.Font = new System.Drawing.Font("Verdana", 12F);
            this.deviceCareRTB.Location = new System.Drawing.Point(20, 200);
            this.deviceCareRTB.Name = "deviceCareRTB";
            this.deviceCareRTB.Size = new System.Drawing.Size(712, 128);
            this.deviceCareRTB.TabIndex = 4;
            this.deviceCareRTB.Text = "";
            // 
            // StdFunctioningOpticalDevicesNamesDlg
            // 
            this.AcceptButton = this.okBtn;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.cancelBtn;
            this.ClientSize = new System.Drawing.Size(754, 439);
            this.Controls.Add(this.deviceDescLabel);
            this.Controls.Add(this.deviceOverviewRTB);
            this.Controls.Add(this.deviceCareLabel);
            this.Controls.Add(this.deviceCareRTB);
            this.Controls.Add(this.deviceNameLabel);
            this.Controls.Add(this.deviceNameTB);
            this.Controls.Add(this.okBtn);
            this.Controls.Add(this.cancelBtn);
            this.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StdFunctioningOpticalDevicesNamesDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Visual Functioning - ";
            this.Load += new System.EventHandler(this.StdFunctioningOpticalDeviceNameDlg_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button okBtn;
        private System.Windows.Forms.Button cancelBtn;
        private System.Windows.Forms.Label deviceCareLabel;
        private lanvofen.RichTextBoxEx deviceCareRTB;
        private lanvofen.RichTextBoxEx deviceOverviewRTB;
        private System.Windows.Forms.Label deviceDescLabel;
        private System.Windows.Forms.Label deviceNameLabel;
        private lanvofen.TextBoxEx deviceNameTB;
    }
}

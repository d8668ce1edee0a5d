namespace om
{
    partial class StdConditionsListDlg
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StdConditionsListDlg));
            this.okBtn = new System.Windows.Forms.Button();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.conLabel = new System.Windows.Forms.Label();
            this.conListBox = new System.Windows.Forms.ListBox();
            this.conDescLabel = new System.Windows.Forms.Label();
            this.conEyeGB = new System.Windows.Forms.GroupBox();
            this.eyeOptionRB1 = new System.Windows.Forms.RadioButton();
            this.eyeOptionRB2 = new System.Windows.Forms.RadioButton();
            this.eyeOptionRB3 = new System.Windows.Forms.RadioButton();
            this.eyeOptionRB4 = new System.Windows.Forms.RadioButton();
            this.conEyePicGB = new System.Windows.Forms.GroupBox();
            this.conEyePicBox = new System.Windows.Forms.PictureBox();
            this.conEyePicCB = new System.Windows.Forms.CheckBox();
            this.conRTB = new lanvofen.RichTextBoxEx();
            this.conEyeGB.SuspendLayout();
            this.conEyePicGB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.conEyePicBox)).BeginInit();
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
            // conLabel
            // 
            resources.ApplyResources(this.conLabel, "conLabel");
            this.conLabel.Name = "conLabel";
            // 
            // conListBox
            // 
            this.conListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.conListBox.FormattingEnabled = true;
            resources.ApplyResources(this.conListBox, "conListBox");
            this.conListBox.Name = "conListBox";
            this.conListBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.conListBox_DrawItem);
            this.conListBox.SelectedIndexChanged += new System.EventHandler(this.conEyeConditionLB_SelectedIndexChanged);
            this.conListBox.Leave += new System.EventHandler(this.conListBox_Leave);
            this.conListBox.Enter += new System.EventHandler(this.conListBox_Enter);
            this.conListBox.MouseEnter += new System.EventHandler(this.conListBox_MouseEnter);
            this.conListBox.MouseLeave += new System.EventHandler(this.conListBox_MouseLeave);
            // 
            // conDescLabel
            // 
            resources.ApplyResources(this.conDescLabel, "conDescLabel");
            this.conDescLabel.Name = "conDescLabel";
            // 
            // conEyeGB
            // 
            this.conEyeGB.Controls.Add(this.eyeOptionRB1);
            this.conEyeGB.Controls.Add(this.eyeOptionRB2);
            this.conEyeGB.Controls.Add(this.eyeOptionRB3);
            this.conEyeGB.Controls.Add(this.eyeOptionRB4);
            resources.ApplyResources(this.conEyeGB, "conEyeGB");
            this.conEyeGB.Name = "conEyeGB";
            this.conEyeGB.TabStop = false;
            // 
            // eyeOptionRB1
            // 
            resources.ApplyResources(this.eyeOptionRB1, "eyeOptionRB1");
            this.eyeOptionRB1.Name = "eyeOptionRB1";
            this.eyeOptionRB1.TabStop = true;
            this.eyeOptionRB1.UseVisualStyleBackColor = true;
            // 
            // eyeOptionRB2
            // 
            resources.ApplyResources(this.eyeOptionRB2, "eyeOptionRB2");
            this.eyeOptionRB2.Name = "eyeOptionRB2";
            this.eyeOptionRB2.TabStop = true;
            this.eyeOptionRB2.UseVisualStyleBackColor = true;
            // 
            // eyeOptionRB3
            // 
            resources.ApplyResources(this.eyeOptionRB3, "eyeOptionRB3");
            this.eyeOptionRB3.Name = "eyeOptionRB3";
            this.eyeOptionRB3.TabStop = true;
            this.eyeOptionRB3.UseVisualStyleBackColor = true;
            // 
            // eyeOptionRB4
            // 
            resources.ApplyResources(this.eyeOptionRB4, "eyeOptionRB4");
            this.eyeOptionRB4.Name = "eyeOptionRB4";
            this.eyeOptionRB4.TabStop = true;
            this.eyeOptionRB4.UseVisualStyleBackColor = true;
            // 
            // conEyePicGB
            // 
            this.conEyePicGB.Controls.Add(this.conEyePicBox);
            this.conEyePicGB.Controls.Add(this.conEyePicCB);
            resources.ApplyResources(this.conEyePicGB, "conEyePicGB");
            this.conEyePicGB.Name = "conEyePicGB";
            this.conEyePicGB.TabStop = false;
            // 
            // conEyePicBox
            // 
            resources.ApplyResources(this.conEyePicBox, "conEyePicBox");
            this.conEyePicBox.Name = "conEyePicBox";
            this.conEyePicBox.TabStop = false;
            // 
            // conEyePicCB
            // 
            resources.ApplyResources(this.conEyePicCB, "conEyePicCB");
            this.conEyePicCB.Name = "conEyePicCB";
            this.conEyePicCB.UseVisualStyleBackColor = true;
            // 
            // conRTB
            // 
            resources.ApplyResources(this.conRTB, "conRTB");
            this.conRTB.Name = "conRTB";
            // 
            // StdConditionsListDlg
            // 
            this.AcceptButton = this.okBtn;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelBtn;
            this.ControlBox = false;
            this.Controls.Add(this.conLabel);
            this.Controls.Add(this.conListBox);
            this.Controls.Add(this.conDescLabel);
            this.Controls.Add(this.conRTB);
            this.Controls.Add(this.conEyeGB);
            this.Controls.Add(this.conEyePicGB);
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.okBtn);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StdConditionsListDlg";
            this.ShowInTaskbar = false;
            this.Activated += new System.EventHandler(this.StdConditionsListDlg_Activated);
            this.conEyeGB.ResumeLayout(false);
            this.conEyeGB.PerformLayout();
            this.conEyePicGB.ResumeLayout(false);
            this.conEyePicGB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.conEyePicBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button okBtn;
        private System.Windows.Forms.Button cancelBtn;
        private System.Windows.Forms.Label conLabel;
        private System.Windows.Forms.ListBox conListBox;
        private System.Windows.Forms.Label conDescLabel;
        private lanvofen.RichTextBoxEx conRTB;
        private System.Windows.Forms.GroupBox conEyeGB;
        private System.Windows.Forms.RadioButton eyeOptionRB1;
        private System.Windows.Forms.RadioButton eyeOptionRB2;
        private System.Windows.Forms.RadioButton eyeOptionRB3;
        private System.Windows.Forms.RadioButton eyeOptionRB4;
        private System.Windows.Forms.GroupBox conEyePicGB;
        private System.Windows.Forms.PictureBox conEyePicBox;
        private System.Windows.Forms.CheckBox conEyePicCB;
    }
}

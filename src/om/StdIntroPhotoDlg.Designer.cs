using System;
using System.Windows.Forms;

namespace om
{
    partial class StdIntroPhotoDlg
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StdIntroPhotoDlg));
            this.okBtn = new System.Windows.Forms.Button();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.userPhotoBtn = new System.Windows.Forms.Button();
            this.introPicRB1 = new System.Windows.Forms.RadioButton();
            this.introPicRB2 = new System.Windows.Forms.RadioButton();
            this.introPictureBox = new System.Windows.Forms.PictureBox();
            this.introPicRB3 = new System.Windows.Forms.RadioButton();
            this.introPicAttachLabel = new System.Windows.Forms.Label();
            this.introPicCaptionTB = new lanvofen.TextBoxEx();
            this.introPicAttachTextRTB = new lanvofen.RichTextBoxEx();
            ((System.ComponentModel.ISupportInitialize)(this.introPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(478, 403);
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
            this.cancelBtn.Location = new System.Drawing.Point(608, 403);
            this.cancelBtn.Margin = new System.Windows.Forms.Padding(4);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(112, 30);
            this.cancelBtn.TabIndex = 11;
            this.cancelBtn.Text = "Cancel";
            this.cancelBtn.UseVisualStyleBackColor = true;
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            // 
            // userPhotoBtn
            // 
            this.userPhotoBtn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.userPhotoBtn.Location = new System.Drawing.Point(273, 82);
            this.userPhotoBtn.Name = "userPhotoBtn";
            this.userPhotoBtn.Size = new System.Drawing.Size(162, 30);
            this.userPhotoBtn.TabIndex = 5;
            this.userPhotoBtn.Text = "Update Photo...";
            this.userPhotoBtn.UseVisualStyleBackColor = true;
            this.userPhotoBtn.Click += new System.EventHandler(this.userPhotoBtn_Click);
            // 
            // introPicRB1
            // 
            this.introPicRB1.AutoSize = true;
            this.introPicRB1.Checked = true;
            this.introPicRB1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.introPicRB1.Location = new System.Drawing.Point(20, 20);
            this.introPicRB1.Margin = new System.Windows.Forms.Padding(4);
            this.introPicRB1.Name = "introPicRB1";
            this.introPicRB1.Size = new System.Drawing.Size(211, 22);
            this.introPicRB1.TabIndex = 1;
            this.introPicRB1.TabStop = true;
            this.introPicRB1.Text = "Do Not Include Picture";
            this.introPicRB1.UseVisualStyleBackColor = true;
            this.introPicRB1.CheckedChanged += new System.EventHandler(this.introPicRB1_CheckedChanged);
            // 
            // introPicRB2
            // 
            this.introPicRB2.AutoSize = true;
            this.introPicRB2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.introPicRB2.Location = new System.Drawing.Point(20, 58);
            this.introPicRB2.Margin = new System.Windows.Forms.Padding(4);
            this.introPicRB2.Name = "introPicRB2";
            this.introPicRB2.Size = new System.Drawing.Size(170, 22);
            this.introPicRB2.TabIndex = 2;
            this.introPicRB2.Text = "Use Digital Photo";
            this.introPicRB2.UseVisualStyleBackColor = true;
            this.introPicRB2.CheckedChanged += new System.EventHandler(this.introPicRB2_CheckedChanged);
            // 
            // introPictureBox
            // 
            this.introPictureBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.introPictureBox.Location = new System.Drawing.Point(40, 82);
            this.introPictureBox.Margin = new System.Windows.Forms.Padding(4);
            this.introPictureBox.Name = "introPictureBox";
            this.introPictureBox.Size = new System.Drawing.Size(180, 120);
            this.introPictureBox.TabIndex = 74;
            this.introPictureBox.TabStop = false;
            // 
            // introPicRB3
            // 
            this.introPicRB3.AutoSize = true;
            this.introPicRB3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.introPicRB3.Location = new System.Drawing.Point(20, 260);
            this.introPicRB3.Margin = new System.Windows.Forms.Padding(4);
            this.introPicRB3.Name = "introPicRB3";
            this.introPicRB3.Size = new System.Drawing.Size(163, 22);
            this.introPicRB3.TabIndex = 7;
            this.introPicRB3.Text = "Hard Copy Photo";
            this.introPicRB3.UseVisualStyleBackColor = true;
            this.introPicRB3.CheckedChanged += new System.EventHandler(this.introPicRB3_CheckedChanged);
            // 
            // introPicAttachLabel
            // 
            this.introPicAttachLabel.AutoSize = true;
            this.introPicAttachLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.introPicAttachLabel.Location = new System.Drawing.Point(40, 286);
            this.introPicAttachLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.introPicAttachLabel.Name = "introPicAttachLabel";
            this.introPicAttachLabel.Size = new System.Drawing.Size(187, 18);
            this.introPicAttachLabel.TabIndex = 8;
            this.introPicAttachLabel.Text = "Attachment Message:";
            // 
            // introPicCaptionTB
            // 
            this.introPicCaptionTB.Location = new System.Drawing.Point(40, 210);
            this.introPicCaptionTB.Margin = new System.Windows.Forms.Padding(4);
            this.introPicCaptionTB.Name = "introPicCaptionTB";
            this.introPicCaptionTB.Size = new System.Drawing.Size(177, 27);
            this.introPicCaptionTB.TabIndex = 6;
            // 
            // introPicAttachTextRTB
            // 
            this.introPicAttachTextRTB.Font = new System.Drawing.Font("Verdana", 12F);
            this.introPicAttachTextRTB.Location = new System.Drawing.Point(40, 304);
            this.introPicAttachTextRTB.Name = "introPicAttachTextRTB";
            this.introPicAttachTextRTB.Size = new System.Drawing.Size(680, 83);
            this.introPicAttachTextRTB.TabIndex = 9;
            this.introPicAttachTextRTB.Text = "";
            // 
            // StdIntroPhotoDlg
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.cancelBtn;
            this.ClientSize = new System.Drawing.Size(743, 448);
            this.Controls.Add(this.userPhotoBtn);
            this.Controls.Add(this.introPicRB1);
            this.Controls.Add(this.introPicRB2);
            this.Controls.Add(this.introPictureBox);
            this.Controls.Add(this.introPicRB3);
            this.Controls.Add(this.introPicAttachLabel);
            this.Controls.Add(this.introPicCaptionTB);
            this.Controls.Add(this.introPicAttachTextRTB);
            this.Controls.Add(this.okBtn);
            this.Controls.Add(this.cancelBtn);
            this.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StdIntroPhotoDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Visual Functioning";
            ((System.ComponentModel.ISupportInitialize)(this.introPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button okBtn;
        private System.Windows.Forms.Button cancelBtn;
        private System.Windows.Forms.Button userPhotoBtn;
        private System.Windows.Forms.RadioButton introPicRB1;
        private System.Windows.Forms.RadioButton introPicRB2;
        private System.Windows.Forms.PictureBox introPictureBox;
        private System.Windows.Forms.RadioButton introPicRB3;
        private System.Windows.Forms.Label introPicAttachLabel;
        private lanvofen.TextBoxEx introPicCaptionTB;
        private lanvofen.RichTextBoxEx introPicAttachTextRTB;

    }
}

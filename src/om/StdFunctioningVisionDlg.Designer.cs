using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
namespace om
{
    partial class StdFunctioningVisionDlg : Form
    {
        #region Designer Code

        private IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(om.StdFunctioningVisionDlg));
            this.okBtn = new Button();
            this.cancelBtn = new Button();
            this.funcVisionLeftEyeGB = new GroupBox();
            this.funcVisionLeftNoVisionRB1 = new RadioButton();
            this.funcVisionLeftPerceptionRB2 = new RadioButton();
            this.funcVisionLeftProjectionRB3 = new RadioButton();
            this.funcVisionLeftMeasurableRB4 = new RadioButton();
            this.funcVisionRightEyeGB = new GroupBox();
            this.funcVisionRightNoVisionRB1 = new RadioButton();
            this.funcVisionRightPerceptionRB2 = new RadioButton();
            this.funcVisionRightProjectionRB3 = new RadioButton();
            this.funcVisionRightMeasurableRB4 = new RadioButton();
            this.funcVisionLeftEyeGB.SuspendLayout();
            this.funcVisionRightEyeGB.SuspendLayout();
            base.SuspendLayout();
            this.okBtn.Location = new Point(491, 379);
            this.okBtn.Margin = new Padding(4, 4, 4, 4);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new Size(112, 30);
            this.okBtn.TabIndex = 10;
            this.okBtn.Text = "OK";
            this.okBtn.UseVisualStyleBackColor = true;
            this.okBtn.Click += new EventHandler(this.okBtn_Click);
            this.cancelBtn.DialogResult = DialogResult.Cancel;
            this.cancelBtn.Location = new Point(624, 378);
            this.cancelBtn.Margin = new Padding(4, 4, 4, 4);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new Size(112, 30);
            this.cancelBtn.TabIndex = 11;
            this.cancelBtn.Text = "Cancel";
            this.cancelBtn.UseVisualStyleBackColor = true;
            this.cancelBtn.Click += new EventHandler(this.cancelBtn_Click);
            this.funcVisionLeftEyeGB.Controls.Add(this.funcVisionLeftNoVisionRB1);
            this.funcVisionLeftEyeGB.Controls.Add(this.funcVisionLeftPerceptionRB2);
            this.funcVisionLeftEyeGB.Controls.Add(this.funcVisionLeftProjectionRB3);
            this.funcVisionLeftEyeGB.Controls.Add(this.funcVisionLeftMeasurableRB4);
            this.funcVisionLeftEyeGB.Location = new Point(20, 199);
            this.funcVisionLeftEyeGB.Name = "funcVisionLeftEyeGB";
            this.funcVisionLeftEyeGB.Size = new Size(716, 164);
            this.funcVisionLeftEyeGB.TabIndex = 3;
            this.funcVisionLeftEyeGB.TabStop = false;
            this.funcVisionLeftEyeGB.Text = "Left Eye";
            this.funcVisionLeftNoVisionRB1.AutoSize = true;
            this.funcVisionLeftNoVisionRB1.ImeMode = ImeMode.NoControl;
            this.funcVisionLeftNoVisionRB1.Location = new Point(18, 28);
            this.funcVisionLeftNoVisionRB1.Name = "funcVisionLeftNoVisionRB1";
            this.funcVisionLeftNoVisionRB1.Size = new Size(198, 22);
            this.funcVisionLeftNoVisionRB1.TabIndex = 1;
            this.funcVisionLeftNoVisionRB1.TabStop = true;
            this.funcVisionLeftNoVisionRB1.Text = "No Vision in Left Eye";
            this.funcVisionLeftNoVisionRB1.UseVisualStyleBackColor = true;
            this.funcVisionLeftPerceptionRB2.AutoSize = true;
            this.funcVisionLeftPerceptionRB2.ImeMode = ImeMode.NoControl;
            this.funcVisionLeftPerceptionRB2.Location = new Point(18, 60);
            this.funcVisionLeftPerceptionRB2.Name = "funcVisionLeftPerceptionRB2";
            this.funcVisionLeftPerceptionRB2.Size = new Size(677, 22);
            this.funcVisionLeftPerceptionRB2.TabIndex = 2;
            this.funcVisionLeftPerceptionRB2.TabStop = true;
            this.funcVisionLeftPerceptionRB2.Text = "Light Perception in Left Eye (ability to see light, but not where it comes from.)";
            this.funcVisionLeftPerceptionRB2.UseVisualStyleBackColor = true;
            this.funcVisionLeftProjectionRB3.AutoSize = true;
            this.funcVisionLeftProjectionRB3.ImeMode = ImeMode.NoControl;
            this.funcVisionLeftProjectionRB3.Location = new Point(18, 92);
            this.funcVisionLeftProjectionRB3.Name = "funcVisionLeftProjectionRB3";
            this.funcVisionLeftProjectionRB3.Size = new Size(674, 22);
            this.funcVisionLeftProjectionRB3.TabIndex = 3;
            this.funcVisionLeftProjectionRB3.TabStop = true;
            this.funcVisionLeftProjectionRB3.Text = "Light Projection in Left Eye (ability to see light and its location and direction.)";
            this.funcVisionLeftProjectionRB3.UseVisualStyleBackColor = true;
            this.funcVisionLeftMeasurableRB4.AutoSize = true;
            this.funcVisionLeftMeasurableRB4.ImeMode = ImeMode.NoControl;
            this.funcVisionLeftMeasurableRB4.Location = new Point(18, 124);
            this.funcVisionLeftMeasurableRB4.Name = "funcVisionLeftMeasurableRB4";
            this.funcVisionLeftMeasurableRB4.Size = new Size(269, 22);
            this.funcVisionLeftMeasurableRB4.TabIndex = 4;
            this.funcVisionLeftMeasurableRB4.TabStop = true;
            this.funcVisionLeftMeasurableRB4.Text = "Measurable Acuity in Left Eye";
            this.funcVisionLeftMeasurableRB4.UseVisualStyleBackColor = true;
            this.funcVisionRightEyeGB.Controls.Add(this.funcVisionRightNoVisionRB1);
            this.funcVisionRightEyeGB.Controls.Add(this.funcVisionRightPerceptionRB2);
            this.funcVisionRightEyeGB.Controls.Add(this.funcVisionRightProjectionRB3);
            this.funcVisionRightEyeGB.Controls.Add(this.funcVisionRightMeasurableRB4);
            this.funcVisionRightEyeGB.Location = new Point(20, 20);
            this.funcVisionRightEyeGB.Name = "funcVisionRightEyeGB";
            this.funcVisionRightEyeGB.Size = new Size(716, 164);
            this.funcVisionRightEyeGB.TabIndex = 1;
            this.funcVisionRightEyeGB.TabStop = false;
            this.funcVisionRightEyeGB.Text = "Right Eye";
            this.funcVisionRightNoVisionRB1.AutoSize = true;
            this.funcVisionRightNoVisionRB1.ImeMode = ImeMode.NoControl;
            this.funcVisionRightNoVisionRB1.Location = new Point(18, 28);
            this.funcVisionRightNoVisionRB1.Name = "funcVisionRightNoVisionRB1";
            this.funcVisionRightNoVisionRB1.Size = new Size(209, 22);
            this.funcVisionRightNoVisionRB1.TabIndex = 1;
            this.funcVisionRightNoVisionRB1.TabStop = true;
            this.funcVisionRightNoVisionRB1.Text = "No Vision in Right Eye";
            this.funcVisionRightNoVisionRB1.UseVisualStyleBackColor = true;
            this.funcVisionRightPerceptionRB2.AutoSize = true;
            this.funcVisionRightPerceptionRB2.ImeMode = ImeMode.NoControl;
            this.funcVisionRightPerceptionRB2.Location = new Point(18, 60);
            this.funcVisionRightPerceptionRB2.Name = "funcVisionRightPerceptionRB2";
            this.funcVisionRightPerceptionRB2.Size = new Size(688, 22);
            this.funcVisionRightPerceptionRB2.TabIndex = 2;
            this.funcVisionRightPerceptionRB2.TabStop = true;
            this.funcVisionRightPerceptionRB2.Text = "Light Perception in Right Eye (ability to see light, but not where it comes from.)";
            this.funcVisionRightPerceptionRB2.UseVisualStyleBackColor = true;
            this.funcVisionRightProjectionRB3.AutoSize = true;
            this.funcVisionRightProjectionRB3.ImeMode = ImeMode.NoControl;
            this.funcVisionRightProjectionRB3.Location = new Point(18, 92);
            this.funcVisionRightProjectionRB3.Name = "funcVisionRightProjectionRB3";
            this.funcVisionRightProjectionRB3.Size = new Size(685, 22);
            this.funcVisionRightProjectionRB3.TabIndex = 3;
            this.funcVisionRightProjectionRB3.TabStop = true;
            this.funcVisionRightProjectionRB3.Text = "Light Projection in Right Eye (ability to see light and its location and direction.)";
            this.funcVisionRightProjectionRB3.UseVisualStyleBackColor = true;
            this.funcVisionRightMeasurableRB4.AutoSize = true;
            this.funcVisionRightMeasurableRB4.ImeMode = ImeMode.NoControl;
            this.funcVisionRightMeasurableRB4.Location = new Point(18, 124);
            this.funcVisionRightMeasurableRB4.Name = "funcVisionRightMeasurableRB4";
            this.funcVisionRightMeasurableRB4.Size = new Size(280, 22);
            this.funcVisionRightMeasurableRB4.TabIndex = 4;
            this.funcVisionRightMeasurableRB4.TabStop = true;
            this.funcVisionRightMeasurableRB4.Text = "Measurable Acuity in Right Eye";
            this.funcVisionRightMeasurableRB4.UseVisualStyleBackColor = true;
            base.AcceptButton = this.okBtn;
            base.AutoScaleMode = AutoScaleMode.None;
            base.CancelButton = this.cancelBtn;
            base.ClientSize = new Size(750, 423);
            base.Controls.Add(this.funcVisionLeftEyeGB);
            base.Controls.Add(this.funcVisionRightEyeGB);
            base.Controls.Add(this.okBtn);
            base.Controls.Add(this.cancelBtn);
            base.Font = new Font("Verdana", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
            base.KeyPreview = true;
            base.Margin = new Padding(4, 4, 4, 4);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "StdFunctioningVisionDlg";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Visual Functioning - Vision ";
            base.Load += new EventHandler(this.StdFunctioningVisionDlg_Load);
            this.funcVisionLeftEyeGB.ResumeLayout(false);
            this.funcVisionLeftEyeGB.PerformLayout();
            this.funcVisionRightEyeGB.ResumeLayout(false);
            this.funcVisionRightEyeGB.PerformLayout();
            base.ResumeLayout(false);
        }

        #endregion
    }
}

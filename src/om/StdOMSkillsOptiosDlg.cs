/*
 * A modal dialog that shows a title, a group caption, four labelled radio choices and a free-text
 * comment, and hands the user's answer back through properties. The caller sets every property
 * before ShowDialog, and Load copies them into the controls. OK writes the checked radio's index
 * (0 to 3) and the comment back to the properties and closes with OK. Cancel closes without
 * touching the properties.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace om
{
    public class StdOMSkillsOptiosDlg : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button okBtn;
        private System.Windows.Forms.Button cancelBtn;
        private System.Windows.Forms.GroupBox skillGB;
        private System.Windows.Forms.RadioButton skillRB1;
        private System.Windows.Forms.RadioButton skillRB2;
        private System.Windows.Forms.RadioButton skillRB3;
        private System.Windows.Forms.Label skillCommentLabel;
        private lanvofen.RichTextBoxEx skillCommentsRTB;
        private System.Windows.Forms.RadioButton skillRB4;

        private lanvofen.AppStatic AppObj = new lanvofen.AppStatic();

        private string strTitle = string.Empty;
        private string strLabelGB = string.Empty;

        private string strRadioLabelOne = string.Empty;
        private string strRadioLabelTwo = string.Empty;
        private string strRadioLabelThree = string.Empty;
        private string strRadioLabelFour = string.Empty;

        /// <summary>
        /// -1 means no choice; Load checks no radio for it, or for any value outside 0 to 3.
        /// </summary>
        private int nRadioSelection = -1;
        private string strCommentText = string.Empty;




        public StdOMSkillsOptiosDlg()
        {
            AppObj.ThemeBase(this);
            InitializeComponent();
            AppObj.ThemeUpdate(this);

            // The rich text box takes its accessible name from the Comments label text.
            skillCommentsRTB.AccessibleName = AppObj.LabelFilter(skillCommentLabel);
            okBtn.AccessibleName = AppObj.LabelFilter(okBtn);
            cancelBtn.AccessibleName = AppObj.LabelFilter(cancelBtn);
        }
        private void StdSkillOptiosDlg_Load(object sender, EventArgs e)
        {
            // Appends the caller's title to the designer caption; for example, caption "A" and
            // Title "B" give "A - B".
            this.Text = this.Text + " - " + Title;
            skillGB.Text = LabelGB;

            // Each radio label is also its accessible name, so screen readers announce the same
            // text that is shown.
            skillRB1.Text = RadioLabelOne;
            skillRB1.AccessibleName = RadioLabelOne;
            skillRB2.Text = RadioLabelTwo;
            skillRB2.AccessibleName = RadioLabelTwo;
            skillRB3.Text = RadioLabelThree;
            skillRB3.AccessibleName = RadioLabelThree;
            skillRB4.Text = RadioLabelFour;
            skillRB4.AccessibleName = RadioLabelFour;

            switch (RadioSelection)
            {
                case (0): skillRB1.Checked = true; break;
                case (1): skillRB2.Checked = true; break;
                case (2): skillRB3.Checked = true; break;
                case (3): skillRB4.Checked = true; break;
            }

            skillCommentsRTB.Text = CommentText;
        }

        private void okBtn_Click(object sender, EventArgs e)
        {
            // If no radio is checked, RadioSelection keeps the value the caller passed in, such as
            // -1.
            if (skillRB1.Checked)
                RadioSelection = 0;
            else if (skillRB2.Checked)
                RadioSelection = 1;
            else if (skillRB3.Checked)
                RadioSelection = 2;
            else if (skillRB4.Checked)
                RadioSelection = 3;

            CommentText = skillCommentsRTB.Text;

            // DialogResult is set before Close so the caller sees OK after ShowDialog returns.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void cancelBtn_Click(object sender, EventArgs e)
        {
            // Also reached by pressing Escape, since this button is the form's CancelButton.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// These are plain backing-field properties that reach the controls only during Load, so
        /// setting them once the dialog is shown changes nothing visible.
        /// </summary>
        public string Title
        {
            get { return strTitle; }
            set { strTitle = value; }
        }

        public string LabelGB
        {
            get { return strLabelGB; }
            set { strLabelGB = value; }
        }

        public string RadioLabelOne
        {
            get { return strRadioLabelOne; }
            set { strRadioLabelOne = value; }
        }

        public string RadioLabelTwo
        {
            get { return strRadioLabelTwo; }
            set { strRadioLabelTwo = value; }
        }

        public string RadioLabelThree
        {
            get { return strRadioLabelThree; }
            set { strRadioLabelThree = value; }
        }

        public string RadioLabelFour
        {
            get { return strRadioLabelFour; }
            set { strRadioLabelFour = value; }
        }

        public int RadioSelection
        {
            get { return nRadioSelection; }
            set { nRadioSelection = value; }
        }

        public string CommentText
        {
            get { return strCommentText; }
            set { strCommentText = value; }
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StdOMSkillsOptiosDlg));
            this.okBtn = new System.Windows.Forms.Button();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.skillGB = new System.Windows.Forms.GroupBox();
            this.skillRB4 = new System.Windows.Forms.RadioButton();
            this.skillRB1 = new System.Windows.Forms.RadioButton();
            this.skillRB2 = new System.Windows.Forms.RadioButton();
            this.skillRB3 = new System.Windows.Forms.RadioButton();
            this.skillCommentLabel = new System.Windows.Forms.Label();
            this.skillCommentsRTB = new lanvofen.RichTextBoxEx();
            this.skillGB.SuspendLayout();
            this.SuspendLayout();
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(479, 361);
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
            this.cancelBtn.Location = new System.Drawing.Point(617, 361);
            this.cancelBtn.Margin = new System.Windows.Forms.Padding(4);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(112, 30);
            this.cancelBtn.TabIndex = 11;
            this.cancelBtn.Text = "Cancel";
            this.cancelBtn.UseVisualStyleBackColor = true;
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            // 
            // skillGB
            // 
            this.skillGB.Controls.Add(this.skillRB4);
            this.skillGB.Controls.Add(this.skillRB1);
            this.skillGB.Controls.Add(this.skillRB2);
            this.skillGB.Controls.Add(this.skillRB3);
            this.skillGB.Location = new System.Drawing.Point(20, 20);
            this.skillGB.Name = "skillGB";
            this.skillGB.Size = new System.Drawing.Size(710, 152);
            this.skillGB.TabIndex = 0;
            this.skillGB.TabStop = false;
            this.skillGB.Text = "Skill Type";
            // 
            // skillRB4
            // 
            this.skillRB4.AutoSize = true;
            this.skillRB4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.skillRB4.Location = new System.Drawing.Point(18, 116);
            this.skillRB4.Name = "skillRB4";
            this.skillRB4.Size = new System.Drawing.Size(226, 22);
            this.skillRB4.TabIndex = 4;
            this.skillRB4.TabStop = true;
            this.skillRB4.Text = "Has good understanding";
            this.skillRB4.UseVisualStyleBackColor = true;
            // 
            // skillRB1
            // 
            this.skillRB1.AutoSize = true;
            this.skillRB1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.skillRB1.Location = new System.Drawing.Point(18, 26);
            this.skillRB1.Name = "skillRB1";
            this.skillRB1.Size = new System.Drawing.Size(280, 22);
            this.skillRB1.TabIndex = 1;
            this.skillRB1.TabStop = true;
            this.skillRB1.Text = "Not applicatble to this student";
            this.skillRB1.UseVisualStyleBackColor = true;
            // 
            // skillRB2
            // 
            this.skillRB2.AutoSize = true;
            this.skillRB2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.skillRB2.Location = new System.Drawing.Point(18, 56);
            this.skillRB2.Name = "skillRB2";
            this.skillRB2.Size = new System.Drawing.Size(177, 22);
            this.skillRB2.TabIndex = 2;
            this.skillRB2.TabStop = true;
            this.skillRB2.Text = "Not addressed yet";
            this.skillRB2.UseVisualStyleBackColor = true;
            // 
            // skillRB3
            // 
            this.skillRB3.AutoSize = true;
            this.skillRB3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.skillRB3.Location = new System.Drawing.Point(18, 86);
            this.skillRB3.Name = "skillRB3";
            this.skillRB3.Size = new System.Drawing.Size(327, 22);
            this.skillRB3.TabIndex = 3;
            this.skillRB3.TabStop = true;
            this.skillRB3.Text = "Ongoing assessment and instruction";
            this.skillRB3.UseVisualStyleBackColor = true;
            // 
            // skillCommentLabel
            // 
            this.skillCommentLabel.AutoSize = true;
            this.skillCommentLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.skillCommentLabel.Location = new System.Drawing.Point(20, 186);
            this.skillCommentLabel.Name = "skillCommentLabel";
            this.skillCommentLabel.Size = new System.Drawing.Size(102, 18);
            this.skillCommentLabel.TabIndex = 6;
            this.skillCommentLabel.Text = "Comments:";
            // 
            // skillCommentsRTB
            // 
            this.skillCommentsRTB.Font = new System.Drawing.Font("Verdana", 12F);
            this.skillCommentsRTB.Location = new System.Drawing.Point(20, 206);
            this.skillCommentsRTB.Name = "skillCommentsRTB";
            this.skillCommentsRTB.Size = new System.Drawing.Size(710, 142);
            this.skillCommentsRTB.TabIndex = 7;
            this.skillCommentsRTB.Text = "";
            // 
            // StdOMSkillsOptiosDlg
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.cancelBtn;
            this.ClientSize = new System.Drawing.Size(746, 403);
            this.Controls.Add(this.skillGB);
            this.Controls.Add(this.skillCommentLabel);
            this.Controls.Add(this.skillCommentsRTB);
            this.Controls.Add(this.okBtn);
            this.Controls.Add(this.cancelBtn);
            this.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StdOMSkillsOptiosDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Understanding O&M Skills";
            this.Load += new System.EventHandler(this.StdSkillOptiosDlg_Load);
            this.skillGB.ResumeLayout(false);
            this.skillGB.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

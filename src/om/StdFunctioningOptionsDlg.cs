/*
 * Asks one two-choice question with free-text comments in a modal form. The caller sets the title,
 * both choice labels, the incoming choice and the comment text before showing it. Load appends the
 * title to the caption, labels and checks the radio buttons, and fills the comment box. OK maps
 * the checked button back to 0 or 1 and takes the comment text, while Cancel returns the values
 * the caller set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace om
{
    /// <summary>
    /// One No/Yes question of the visual functioning section with comments: depth, fluctuation,
    /// glare, sun lenses and the low vision evaluation.
    /// </summary>
    public class StdFunctioningOptionsDlg : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button okBtn;
        private System.Windows.Forms.Button cancelBtn;
        private System.Windows.Forms.RadioButton optionRB1;
        private System.Windows.Forms.RadioButton optionRB2;
        private System.Windows.Forms.Label commentLabel;
        private lanvofen.RichTextBoxEx commentsRTB;

        private lanvofen.AppStatic AppObj = new lanvofen.AppStatic();

        private string strTitle = string.Empty;
        private string strRadioLabelOne = string.Empty;
        private string strRadioLabelTwo = string.Empty;

        /// <summary>
        /// 0 is the first (No) answer, 1 the second (Yes); any other value checks neither.
        /// </summary>
        private int nRadioOption = -1;
        private string strCommentText = string.Empty;

        public StdFunctioningOptionsDlg()
        {
            AppObj.ThemeBase(this);
            InitializeComponent();
            AppObj.ThemeUpdate(this);

            // The comment label has designer text, so its accessible name can be built here; the
            // radio names wait for Load, where their text first arrives.
            commentsRTB.AccessibleName = AppObj.LabelFilter(commentLabel);
            okBtn.AccessibleName = AppObj.LabelFilter(okBtn);
            cancelBtn.AccessibleName = AppObj.LabelFilter(cancelBtn);
        }

        private void StdFunctioningOptionsDlg_Load(object sender, EventArgs e)
        {
            // The designer caption is kept and extended: a title of "Glare" gives "Visual
            // Functioning - Glare".
            this.Text = this.Text + " - " + strTitle;

            optionRB1.Text = strRadioLabelOne;
            // The radio buttons use their label text as their accessible name directly, not
            // through LabelFilter.
            optionRB1.AccessibleName = strRadioLabelOne;
            optionRB2.Text = strRadioLabelTwo;
            optionRB2.AccessibleName = strRadioLabelTwo;

            // Both buttons sit directly on the form, so they form one group and checking one
            // clears the other.
            switch (RadioOption)
            {
                case (0): optionRB1.Checked = true; break;
                case (1): optionRB2.Checked = true; break;
            }

            commentsRTB.Text = CommentText;
        }

        private void okBtn_Click(object sender, EventArgs e)
        {
            // If neither button is checked, RadioOption keeps its incoming value.
            if (optionRB1.Checked)
                RadioOption = 0;
            else if (optionRB2.Checked)
                RadioOption = 1;

            // Unlike the other-devices dialog, the comment is kept untrimmed.
            CommentText = commentsRTB.Text;

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void cancelBtn_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        public string Title
        {
            set { strTitle = value; }
        }

        public string RadioLabelOne
        {
            set { strRadioLabelOne = value; }
        }

        public string RadioLabelTwo
        {
            set { strRadioLabelTwo = value; }
        }

        /// <summary>
        /// For example, a caller passing 1 gets 0 back if the first button is picked and OK
        /// pressed, and still gets 1 after Cancel.
        /// </summary>
        public int RadioOption
        {
            get { return nRadioOption; }
            set { nRadioOption = value; }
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
            this.okBtn = new System.Windows.Forms.Button();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.optionRB1 = new System.Windows.Forms.RadioButton();
            this.optionRB2 = new System.Windows.Forms.RadioButton();
            this.commentLabel = new System.Windows.Forms.Label();
            this.commentsRTB = new lanvofen.RichTextBoxEx();
            this.SuspendLayout();
            // 
            // optionRB1
            // 
            this.optionRB1.AutoSize = true;
            this.optionRB1.Location = new System.Drawing.Point(20, 20);
            this.optionRB1.Name = "optionRB1";
            this.optionRB1.TabIndex = 1;
            this.optionRB1.TabStop = true;
            this.optionRB1.UseVisualStyleBackColor = true;
            // 
            // optionRB2
            // 
            this.optionRB2.AutoSize = true;
            this.optionRB2.Location = new System.Drawing.Point(20, 50);
            this.optionRB2.Name = "optionRB2";
            this.optionRB2.TabIndex = 2;
            this.optionRB2.TabStop = true;
            this.optionRB2.UseVisualStyleBackColor = true;
            // 
            // commentLabel
            // 
            this.commentLabel.AutoSize = true;
            this.commentLabel.Location = new System.Drawing.Point(20, 90);
            this.commentLabel.Name = "commentLabel";
            this.commentLabel.TabIndex = 6;
            this.commentLabel.Text = "Comments:";
            // 
            // commentsRTB
            // 
            this.commentsRTB.Font = new System.Drawing.Font("Verdana", 12F);
            this.commentsRTB.Location = new System.Drawing.Point(20, 110);
            this.commentsRTB.Name = "commentsRTB";
            this.commentsRTB.Size = new System.Drawing.Size(710, 142);
            this.commentsRTB.TabIndex = 7;
            this.commentsRTB.Text = "";
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(479, 266);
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
            this.cancelBtn.Location = new System.Drawing.Point(617, 266);
            this.cancelBtn.Margin = new System.Windows.Forms.Padding(4);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(112, 30);
            this.cancelBtn.TabIndex = 11;
            this.cancelBtn.Text = "Cancel";
            this.cancelBtn.UseVisualStyleBackColor = true;
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            // 
            // StdFunctioningOptionsDlg
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.cancelBtn;
            this.ClientSize = new System.Drawing.Size(746, 310);
            this.Controls.Add(this.optionRB1);
            this.Controls.Add(this.optionRB2);
            this.Controls.Add(this.commentLabel);
            this.Controls.Add(this.commentsRTB);
            this.Controls.Add(this.okBtn);
            this.Controls.Add(this.cancelBtn);
            this.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StdFunctioningOptionsDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Visual Functioning";
            this.Load += new System.EventHandler(this.StdFunctioningOptionsDlg_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

/*
 * Dialog for adding or editing one student's last, first and middle name and birth date. The
 * caller sets the name, BirthDate, AddStudent and NameRequired properties before showing it. Load
 * copies them into the controls, and OK copies the edited text back and closes with
 * DialogResult.OK. While NameRequired is set, the OK button, the Cancel button and the closing
 * handler all refuse to finish until both first and last names are non-blank. The birth date is
 * kept as the masked box's raw text and is not parsed here.
 */
namespace om
{
    using lanvofen;
    using System;
    using System.Windows.Forms;

    public class StdListInfo : Form
    {
        AppStatic AppObj = new AppStatic();

        String strNameFirst = string.Empty;
        String strNameMiddle = string.Empty;
        String strNameLast = string.Empty;
        String strBirthDate = string.Empty;

        bool bNameRequired;
        bool bAddStudent;

        /// <summary>
        /// These are appended to the title and reused inside the prompt messages.
        /// </summary>
        String strAdd = " - Add a Student";
        String strUpdate = " - Update this Student";

        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components;
        private Label stdLastNameLabel;
        private TextBoxEx stdLastNameTB;
        private Label stdFirstNameLabel;
        private TextBoxEx stdFirstNameTB;
        private Label stdMiddleInitialLabel;
        private TextBoxEx stdMiddleInitialTB;
        private Label stdBirthDateLabel;
        private MaskedTextBox stdBirthDateMTB;
        private Button okBtn;
        private Button cancelBtn;
        private ToolTip trainingToolTip;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StdListInfo));
            this.stdLastNameLabel = new System.Windows.Forms.Label();
            this.stdLastNameTB = new lanvofen.TextBoxEx();
            this.stdFirstNameLabel = new System.Windows.Forms.Label();
            this.stdFirstNameTB = new lanvofen.TextBoxEx();
            this.stdMiddleInitialLabel = new System.Windows.Forms.Label();
            this.stdMiddleInitialTB = new lanvofen.TextBoxEx();
            this.stdBirthDateLabel = new System.Windows.Forms.Label();
            this.stdBirthDateMTB = new System.Windows.Forms.MaskedTextBox();
            this.okBtn = new System.Windows.Forms.Button();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.trainingToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            //
            // stdLastNameLabel
            //
            resources.ApplyResources(this.stdLastNameLabel, "stdLastNameLabel");
            this.stdLastNameLabel.Name = "stdLastNameLabel";
            //
            // stdLastNameTB
            //
            resources.ApplyResources(this.stdLastNameTB, "stdLastNameTB");
            this.stdLastNameTB.Name = "stdLastNameTB";
            //
            // stdFirstNameLabel
            //
            resources.ApplyResources(this.stdFirstNameLabel, "stdFirstNameLabel");
            this.stdFirstNameLabel.Name = "stdFirstNameLabel";
            //
            // stdFirstNameTB
            //
            resources.ApplyResources(this.stdFirstNameTB, "stdFirstNameTB");
            this.stdFirstNameTB.Name = "stdFirstNameTB";
            //
            // stdMiddleInitialLabel
            //
            resources.ApplyResources(this.stdMiddleInitialLabel, "stdMiddleInitialLabel");
            this.stdMiddleInitialLabel.Name = "stdMiddleInitialLabel";
            //
            // stdMiddleInitialTB
            //
            resources.ApplyResources(this.stdMiddleInitialTB, "stdMiddleInitialTB");
            this.stdMiddleInitialTB.Name = "stdMiddleInitialTB";
            //
            // stdBirthDateLabel
            //
            resources.ApplyResources(this.stdBirthDateLabel, "stdBirthDateLabel");
            this.stdBirthDateLabel.Name = "stdBirthDateLabel";
            //
            // stdBirthDateMTB
            //
            this.stdBirthDateMTB.AllowPromptAsInput = false;
            this.stdBirthDateMTB.BeepOnError = true;
            resources.ApplyResources(this.stdBirthDateMTB, "stdBirthDateMTB");
            this.stdBirthDateMTB.Name = "stdBirthDateMTB";
            this.stdBirthDateMTB.ResetOnPrompt = false;
            this.stdBirthDateMTB.ResetOnSpace = false;
            this.stdBirthDateMTB.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludePromptAndLiterals;
            this.stdBirthDateMTB.Leave += new System.EventHandler(this.stdBirthDateMTB_Leave);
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
            resources.ApplyResources(this.cancelBtn, "cancelBtn");
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.UseVisualStyleBackColor = true;
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            //
            // trainingToolTip
            //
            this.trainingToolTip.AutoPopDelay = 5000;
            this.trainingToolTip.InitialDelay = 50;
            this.trainingToolTip.IsBalloon = true;
            this.trainingToolTip.ReshowDelay = 100;
            this.trainingToolTip.StripAmpersands = true;
            //
            // StdListInfo
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.stdLastNameLabel);
            this.Controls.Add(this.stdLastNameTB);
            this.Controls.Add(this.stdFirstNameLabel);
            this.Controls.Add(this.stdFirstNameTB);
            this.Controls.Add(this.stdMiddleInitialLabel);
            this.Controls.Add(this.stdMiddleInitialTB);
            this.Controls.Add(this.stdBirthDateLabel);
            this.Controls.Add(this.stdBirthDateMTB);
            this.Controls.Add(this.okBtn);
            this.Controls.Add(this.cancelBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StdListInfo";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.StdListInfo_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.StdListInfo_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Each input's AccessibleName comes from its label through AppObj.LabelFilter, and each
        /// button's from the button itself. The theme calls run before and after the designer
        /// setup.
        /// </summary>
        public StdListInfo()
        {
            AppObj.ThemeBase(this);
            InitializeComponent();
            AppObj.ThemeUpdate(this);

            stdFirstNameTB.AccessibleName = AppObj.LabelFilter(stdFirstNameLabel);
            stdLastNameTB.AccessibleName = AppObj.LabelFilter(stdLastNameLabel);
            stdMiddleInitialTB.AccessibleName = AppObj.LabelFilter(stdMiddleInitialLabel);
            stdBirthDateMTB.AccessibleName = AppObj.LabelFilter(stdBirthDateLabel);
            okBtn.AccessibleName = AppObj.LabelFilter(okBtn);
            cancelBtn.AccessibleName = AppObj.LabelFilter(cancelBtn);
        }

        private void StdListInfo_Load(object sender, EventArgs e)
        {
            stdLastNameTB.Text = NameLast;
            stdFirstNameTB.Text = NameFirst;
            stdMiddleInitialTB.Text = NameMiddle;
            
            // A nine-character date gets one leading space, so "1/15/2000" is loaded as "
            // 1/15/2000" and fills ten positions, like "01/15/2000".
            if (BirthDate.Length == 9)
                stdBirthDateMTB.Text = " " + BirthDate;
            else
                stdBirthDateMTB.Text = BirthDate;

            // Both a new student and a required name count as adding. Text += appends the suffix
            // to whatever title the resources set.
            if (AddStudent || NameRequired)
                Text += strAdd;
            else
                Text += strUpdate;

            stdLastNameTB.Focus();
        }
        /// <summary>
        /// Because the text format includes prompts, a "_" left in the text marks an unfilled
        /// position (assuming the default prompt character). The user is then sent back to the
        /// field. This also fires when the field is left completely empty.
        /// </summary>
        private void stdBirthDateMTB_Leave(object sender, EventArgs e)
        {
            if (stdBirthDateMTB.Text.IndexOf("_") != -1)
            {
                MessageBox.Show(AppObj.Wnd, "Invalid date. Use mm/dd/yyyy format.", AppObj.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                stdBirthDateMTB.Focus();
            }
        }

        /// <summary>
        /// Runs for every way of closing, including the Close calls in the OK and Cancel handlers.
        /// It checks the text boxes, not the stored properties, and cancels the close when either
        /// trimmed name is empty.
        /// </summary>
        private void StdListInfo_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (NameRequired)
            {
                String strLastName = stdLastNameTB.Text.Trim();
                String strFirstName = stdFirstNameTB.Text.Trim();

                if (strLastName == string.Empty || strFirstName == string.Empty)
                {
                    AppObj.ShowMsg("First and last name required.", Text);
                    e.Cancel = true;
                }
            }
        }

        #region Button

        /// <summary>
        /// Names are trimmed, but the birth date is stored untrimmed with prompts and literals
        /// included, so when a mask is set an untouched date field does not come back as an empty
        /// string. Nothing is copied back when validation fails.
        /// </summary>
        private void okBtn_Click(object sender, EventArgs e)
        {
            String strLastName = stdLastNameTB.Text.Trim();
            String strFirstName = stdFirstNameTB.Text.Trim();
            String strMiddleName = stdMiddleInitialTB.Text.Trim();
            String strBirthDate = stdBirthDateMTB.Text;
            Boolean bOk = true;

            if (NameRequired)
            {
                bOk = (strLastName != string.Empty && strFirstName != string.Empty);
            }

            if (bOk)
            {
                NameLast = strLastName;
                NameFirst = strFirstName;
                NameMiddle = strMiddleName;
                BirthDate = strBirthDate;

                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                string strMsg;
                // The message reuses the title suffix text.
                if (AddStudent)
                    strMsg = "Enter first and last names to " + strAdd;
                else
                    strMsg = "Enter first and last names to " + strUpdate;

                AppObj.ShowMsg(strMsg, Text);
                stdLastNameTB.Focus();
            }
        }

        /// <summary>
        /// Closes with Cancel and saves nothing, except that a required name must still be entered
        /// before the dialog can close.
        /// </summary>
        private void cancelBtn_Click(object sender, EventArgs e)
        {
            String strLastName = stdLastNameTB.Text.Trim();
            String strFirstName = stdFirstNameTB.Text.Trim();
            bool bOk = true;

            if (NameRequired)
            {
                bOk = (strLastName != string.Empty && strFirstName != string.Empty);
            }
            if (bOk)
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
            else
            {
                AppObj.ShowMsg("Enter first and last names to add required first student.", Text);
                stdLastNameTB.Focus();
            }
        }
        #endregion Button

        #region Property

        public bool NameRequired
        {
            get
            {
                return bNameRequired;
            }
            set
            {
                bNameRequired = value;
            }
        }

        public bool AddStudent
        {
            get
            {
                return bAddStudent;
            }
            set
            {
                bAddStudent = value;
            }
        }

        public String NameLast
        {
            get
            {
                return strNameLast;
            }
            set
            {
                strNameLast = value;
            }
        }

        public String NameFirst
        {
            get
            {
                return strNameFirst;
            }
            set
            {
                strNameFirst = value;
            }
        }

        public String NameMiddle
        {
            get
            {
                return strNameMiddle;
            }
            set
            {
                strNameMiddle = value;
            }
        }

        public String BirthDate
        {
            get
            {
                return strBirthDate;
            }
            set
            {
                strBirthDate = value;
            }
        }
        #endregion Property
    }
}

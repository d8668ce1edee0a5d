/*
 * Sign-in dialog that lists the users held by a UserDoc, checks the typed password for the
 * selected user and records who signed in. UserClass must be set before the form loads, because
 * Load reads the user list from it; UserIdDefault may be set to preselect a user. On success it
 * updates the UserDoc's last user, last login and admin flag, closes with DialogResult.OK, and
 * sets UserChanged if the signed-in user differs from the last login at load time. The Set
 * Password and Forgot buttons are toggled so that one is enabled and the other disabled, depending
 * on whether the selected user has a stored password. List positions are used as indexes into the
 * UserDoc's node list, so both must stay in the same order.
 */
namespace om
{
    using lanvofen;
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Xml;

    public class UserSignInDlg : Form
    {
        AppStatic AppObj = new AppStatic();
        XmlStatic XmlObj = new XmlStatic();
        /// <summary>
        /// Supplied through UserClass; the handlers below dereference it.
        /// </summary>
        UserDoc UserObj;

        Boolean bConfirmed = false;
        /// <summary>
        /// Names shown in the title, indexed by the list's selected index, so this array must
        /// follow the node list's order.
        /// </summary>
        String[] sNameList;
        String strTitle = string.Empty;
        String strUserDefault = string.Empty;
        /// <summary>
        /// Last login captured at load and compared after sign-in to set UserChanged.
        /// </summary>
        String strUserStart = string.Empty;
        String strToolTipMsg = "No Password Created. Click \"Set Password\" now.";
        Boolean bUserChanged = false;
        /// <summary>
        /// Stays false until Load finishes, which keeps the password tooltip from appearing during
        /// setup, when selecting the default user changes the buttons.
        /// </summary>
        Boolean bReady = false;

        #region Windows Form Designer generated code
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.Button okBtn;
        private System.Windows.Forms.Button cancelBtn;
        private System.Windows.Forms.ListBox userList;
        private System.Windows.Forms.Label passwordLabel;
        private TextBoxEx passWordTB;
        private System.Windows.Forms.Button changePasswordBtn;
        private System.Windows.Forms.Button forgotPWBtn;
        private ToolTip pwToolTip;
        private Label listLabel;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserSignInDlg));
            this.okBtn = new System.Windows.Forms.Button();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.listLabel = new System.Windows.Forms.Label();
            this.userList = new System.Windows.Forms.ListBox();
            this.passwordLabel = new System.Windows.Forms.Label();
            this.passWordTB = new lanvofen.TextBoxEx();
            this.changePasswordBtn = new System.Windows.Forms.Button();
            this.pwToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.forgotPWBtn = new System.Windows.Forms.Button();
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
            // listLabel
            //
            resources.ApplyResources(this.listLabel, "listLabel");
            this.listLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.listLabel.Name = "listLabel";
            //
            // userList
            //
            resources.ApplyResources(this.userList, "userList");
            this.userList.Name = "userList";
            this.userList.SelectedIndexChanged += new System.EventHandler(this.userList_SelectedIndexChanged);
            //
            // passwordLabel
            //
            resources.ApplyResources(this.passwordLabel, "passwordLabel");
            this.passwordLabel.Name = "passwordLabel";
            //
            // passWordTB
            //
            resources.ApplyResources(this.passWordTB, "passWordTB");
            this.passWordTB.Name = "passWordTB";
            this.passWordTB.UseSystemPasswordChar = true;
            this.passWordTB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.passWordTB_KeyDown);
            this.passWordTB.Leave += new System.EventHandler(this.passWordTB_Leave);
            this.passWordTB.Enter += new System.EventHandler(this.passWordTB_Enter);
            //
            // changePasswordBtn
            //
            resources.ApplyResources(this.changePasswordBtn, "changePasswordBtn");
            this.changePasswordBtn.Name = "changePasswordBtn";
            this.changePasswordBtn.UseVisualStyleBackColor = true;
            this.changePasswordBtn.Click += new System.EventHandler(this.changePasswordBtn_Click);
            //
            // pwToolTip
            //
            this.pwToolTip.AutomaticDelay = 50;
            this.pwToolTip.IsBalloon = true;
            //
            // forgotPWBtn
            //
            resources.ApplyResources(this.forgotPWBtn, "forgotPWBtn");
            this.forgotPWBtn.Name = "forgotPWBtn";
            this.forgotPWBtn.UseVisualStyleBackColor = true;
            this.forgotPWBtn.Click += new System.EventHandler(this.forgotPWBtn_Click);
            //
            // UserSignInDlg
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.CausesValidation = false;
            this.ControlBox = false;
            this.Controls.Add(this.listLabel);
            this.Controls.Add(this.userList);
            this.Controls.Add(this.passwordLabel);
            this.Controls.Add(this.passWordTB);
            this.Controls.Add(this.changePasswordBtn);
            this.Controls.Add(this.forgotPWBtn);
            this.Controls.Add(this.okBtn);
            this.Controls.Add(this.cancelBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserSignInDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Load += new System.EventHandler(this.UserSignIn_Load);
            this.Activated += new System.EventHandler(this.UserSignInDlg_Activated);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Form

        public UserSignInDlg()
        {
            AppObj.ThemeBase(this);
            InitializeComponent();
            AppObj.ThemeUpdate(this);

            userList.AccessibleName = AppObj.LabelFilter(listLabel);
            passWordTB.AccessibleName = AppObj.LabelFilter(passwordLabel);
            okBtn.AccessibleName = AppObj.LabelFilter(okBtn);
            cancelBtn.AccessibleName = AppObj.LabelFilter(cancelBtn);
            changePasswordBtn.AccessibleName = AppObj.LabelFilter(changePasswordBtn);

            // Keeps the resource title so that each selection rebuilds the caption as title plus
            // user name instead of appending again and again.
            strTitle = Text;
        }

        Boolean Confirmed
        {
            get
            {
                return bConfirmed;
            }
            set
            {
                bConfirmed = value;
            }
        }
        #endregion Form

        #region Events
        /// <summary>
        /// Fills the list from each user node's first attribute and preselects UserIdDefault,
        /// falling back to the last login when no default was given. If no entry matches, the first
        /// user is selected; if a name repeats, the last match wins. With no users, nothing is
        /// selected.
        /// </summary>
        private void UserSignIn_Load(object sender, EventArgs e)
        {
            XmlNodeList xNodes = UserObj.GetUserNodeList();
            sNameList = UserObj.GetUserNameListStr;
            String strNode;
            Int32 nDefault = 0;

            strUserStart = UserObj.LastLogin;

            if (UserIdDefault == string.Empty)
            {
                UserIdDefault = UserObj.LastLogin;
            }

            if (xNodes.Count > 0)
            {
                for (Int32 i = 0; i < xNodes.Count; i++)
                {
                    strNode = xNodes.Item(i).Attributes.Item(0).InnerText;
                    userList.Items.Insert(i, strNode);
                    if (strNode == UserIdDefault)
                    {
                        nDefault = i;
                    }
                }
                // Setting the index raises SelectedIndexChanged, which sets the button states and
                // title before bReady becomes true.
                userList.SelectedIndex = nDefault;
            }
            userList.AccessibleName = AppObj.LabelFilter(listLabel);
            userList.Text = AppObj.LabelFilter(listLabel);

            passWordTB.Text = string.Empty;
            passWordTB.AccessibleName = AppObj.LabelFilter(passwordLabel);
            bReady = true;
        }

        /// <summary>
        /// Runs every time the dialog becomes active, including after child dialogs close, so
        /// typing goes to the password box.
        /// </summary>
        private void UserSignInDlg_Activated(object sender, System.EventArgs e)
        {
            passWordTB.Focus();
        }

        private void userList_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (GetPasswordFromList() == String.Empty)
            {
                changePasswordBtn.Enabled = true;
                forgotPWBtn.Enabled = false;
            }
            else
            {
                changePasswordBtn.Enabled = false;
                forgotPWBtn.Enabled = true;
            }

            // With title T and selected name N, the caption becomes "T N".
            Text = strTitle + " " + sNameList[userList.SelectedIndex];
        }

        /// <summary>
        /// Re-reads the node list on each call, so a password set or cleared through other dialogs
        /// is seen at once.
        /// </summary>
        String GetPasswordFromList()
        {
            XmlNodeList xNodes = UserObj.GetUserNodeList();
            return UserObj.GetUserPW(xNodes.Item(userList.SelectedIndex));
        }

        private void passWordTB_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ConfirmSignIN();
            }
        }

        /// <summary>
        /// The tooltip prompting the user to set a password appears only while the selected user
        /// has none (Set Password enabled). It is placed 125 pixels right of and 35 pixels above
        /// the box's origin and lasts 8 seconds.
        /// </summary>
        private void passWordTB_Enter(object sender, System.EventArgs e)
        {
            if (changePasswordBtn.Enabled)
            {
                if (bReady)
                {
                    Point p = new Point();
                    p.X = 125;
                    p.Y = -35;
                    pwToolTip.Show(strToolTipMsg, passWordTB, p, 8000);
                }
            }
        }

        private void passWordTB_Leave(object sender, System.EventArgs e)
        {
            if (changePasswordBtn.Enabled)
            {
                if (bReady)
                {
                    pwToolTip.Hide(passWordTB);
                }
            }
        }

        private void okBtn_Click(object sender, System.EventArgs e)
        {
            ConfirmSignIN();
        }

        /// <summary>
        /// Shared by the OK button and the Enter key. UserObj checks the password against the
        /// selected user's node. The flag is reset first so an earlier success does not carry over.
        /// </summary>
        void ConfirmSignIN()
        {
            Confirmed = false;

            String strPW = passWordTB.Text;

            if (UserObj.UserPWMatches(UserObj.GetUserNodeList().Item(userList.SelectedIndex), strPW))
            {
                Confirmed = true;
                Text = "Passwoerd successful.";
            }

            if (Confirmed)
            {

                // LastUserID and IsAdmin are written only when their value differs.
                if (UserObj.LastUserID != userList.SelectedItem.ToString())
                {
                    UserObj.LastUserID = userList.SelectedItem.ToString();
                }

                #region AdminAccess

                UserObj.LastLogin = userList.SelectedItem.ToString();

                // Admin status is true exactly when the signed-in name equals UserObj.Admin.
                if (UserObj.IsAdmin != (UserObj.LastLogin == UserObj.Admin))
                {
                    UserObj.IsAdmin = (UserObj.LastLogin == UserObj.Admin);
                }

                #endregion
                DialogResult = DialogResult.OK;
                // Compares with the last login read at load, so signing in again as the same user
                // leaves UserChanged false.
                if (strUserStart != UserObj.LastLogin)
                {
                    bUserChanged = true;
                }
                Close();
            }
            else
            {
                // An empty entry and a wrong one get different messages; the message caption is
                // the form's Name.
                if (strPW == string.Empty)
                {
                    AppObj.ShowMsg("Your password is required.", Name);
                }
                else
                {
                    AppObj.ShowMsg("Your password is invalid.", Name);
                }
                passWordTB.Focus();
            }
        }

        /// <summary>
        /// ControlBox is off, so there is no title-bar close button; this button, also marked
        /// Cancel in the designer, closes without signing in.
        /// </summary>
        private void cancelBtn_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// After the password dialog closes, the buttons flip only if a password now exists;
        /// cancelling that dialog leaves them as they were.
        /// </summary>
        private void changePasswordBtn_Click(object sender, System.EventArgs e)
        {
            UserObj.ShowPasswordDlg(userList.SelectedItem.ToString());

            if (GetPasswordFromList() != string.Empty)
            {
                changePasswordBtn.Enabled = false;
                forgotPWBtn.Enabled = true;
                passWordTB.Focus();
            }
        }

        /// <summary>
        /// Clearing a password needs a stored challenge phrase. When the challenge dialog returns
        /// OK, the selected user's password is set empty by list index, Set Password is enabled
        /// again, and focus ends in the password box.
        /// </summary>
        void forgotPWBtn_Click(object sender, System.EventArgs e)
        {
            if (UserObj.GetChallengePhrase(userList.SelectedItem.ToString()) == string.Empty)
            {
                AppObj.ShowMsg("Sorry, there is no challenge phrase to validate clearing your password.", Name);
                passWordTB.Focus();
            }
            else
            {
                UserChallengeDlg dlg = new UserChallengeDlg();
                dlg.UserClass = UserObj;
                dlg.UserID = userList.SelectedItem.ToString();

                dlg.ShowDialog();

                if (dlg.DialogResult == DialogResult.OK)
                {
                    UserObj.SetPWByIndex(userList.SelectedIndex, string.Empty);
                    changePasswordBtn.Enabled = true;
                    changePasswordBtn.Focus();
                    forgotPWBtn.Enabled = false;
                    passWordTB.Focus();
                }
                dlg.Dispose();
            }
        }

        #endregion Events
        #region Property
        public String UserIdDefault
        {
            get
            {
                return strUserDefault;
            }
            set
            {
                strUserDefault = value;
            }
        }

        /// <summary>
        /// Write-only; must be set before the form loads.
        /// </summary>
        public UserDoc UserClass
        {
            set
            {
                UserObj = value;
            }
        }

        /// <summary>
        /// The caller may reset it; inside this class only a successful sign-in as a different user
        /// sets it to true.
        /// </summary>
        public Boolean UserChanged
        {
            get
            {
                return bUserChanged;
            }
            set
            {
                bUserChanged = value;
            }
        }
        #endregion Property
    }
}

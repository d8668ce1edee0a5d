/*
 * Two modal WinForms dialogs that edit user records held by a UserDoc that the caller hands over
 * through the write-only UserClass property. UserMgmtDlg lists user IDs and lets the user add,
 * delete, switch the system-user flag and open the password dialog. On OK it records the chosen ID
 * and compares it with the ID captured at load, then reports the results through UserChanged,
 * UserDeleted and UserID. UserAddressDlg fills seven address fields as soon as UserClass is
 * assigned, and on OK writes back only the fields whose text differs from the stored value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace om
{
    #region User Management Form

    public class UserMgmtDlg : System.Windows.Forms.Form
    {
        #region Class Fields

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button okBtn;
        private System.Windows.Forms.Label userListLabel;
        private System.Windows.Forms.ComboBox userComboBox;
        private System.Windows.Forms.Button addBtn;
        private System.Windows.Forms.Button deleteBtn;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;

        /// <summary>
        /// Null until the UserClass setter runs. UserMgmtDlg_Load dereferences it straight away, so
        /// the caller must assign UserClass before the dialog is shown.
        /// </summary>
        private UserDoc UserObj;
		private lanvofen.AppStatic AppObj = new lanvofen.AppStatic();

        /// <summary>
        /// Set by a successful add, or on OK when the final selection differs from strUserStart.
        /// Nothing in this class resets it to false.
        /// </summary>
        private bool bUserChanged;
        /// <summary>
        /// Set after a confirmed delete and never cleared, so it stays true even if further actions
        /// follow in the same session.
        /// </summary>
        private bool bUserDeleted;
        /// <summary>
        /// Captured from UserObj.LastLogin at load. okBtn_Click compares it against the final
        /// selection.
        /// </summary>
        private string strUserStart = string.Empty;
        /// <summary>
        /// Assigned only in okBtn_Click when an item is selected, so UserID returns an empty string
        /// if the dialog closes any other way.
        /// </summary>
        private string strUserEnd = string.Empty;
        private System.Windows.Forms.CheckBox useSystemIDCB;
        private System.Windows.Forms.Button changeBtn;

        #endregion

        #region Constructor

        public UserMgmtDlg()
        {
            //
            // Required for Windows Form Designer support.
            //
 
			AppObj.ThemeBase(this);
            // The controls exist only after InitializeComponent, so ThemeUpdate and the
            // AccessibleName assignments below must come after it.
            InitializeComponent();
 			AppObj.ThemeUpdate(this);

           //
            // Additional initialization.
            //

            userComboBox.AccessibleName = AppObj.LabelFilter(userListLabel);
            // The combo box takes its accessible name from its label. The buttons and the checkbox
            // pass themselves, so their own caption text is filtered instead.
            addBtn.AccessibleName = AppObj.LabelFilter(addBtn);
            deleteBtn.AccessibleName = AppObj.LabelFilter(deleteBtn);
            useSystemIDCB.AccessibleName = AppObj.LabelFilter(useSystemIDCB);
            okBtn.AccessibleName = AppObj.LabelFilter(okBtn);
            changeBtn.AccessibleName = AppObj.LabelFilter(changeBtn);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class, so the null check keeps Dispose from
            // throwing.
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }

            base.Dispose(disposing);
        }


        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserMgmtDlg));
            this.okBtn = new System.Windows.Forms.Button();
            this.userListLabel = new System.Windows.Forms.Label();
            this.userComboBox = new System.Windows.Forms.ComboBox();
            this.addBtn = new System.Windows.Forms.Button();
            this.deleteBtn = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.useSystemIDCB = new System.Windows.Forms.CheckBox();
            this.changeBtn = new System.Windows.Forms.Button();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // okBtn
            // 
            resources.ApplyResources(this.okBtn, "okBtn");
            this.okBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.okBtn.Name = "okBtn";
            this.okBtn.UseVisualStyleBackColor = true;
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // userListLabel
            // 
            resources.ApplyResources(this.userListLabel, "userListLabel");
            this.userListLabel.Name = "userListLabel";
            // 
            // userComboBox
            // 
            this.userComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.userComboBox, "userComboBox");
            this.userComboBox.Name = "userComboBox";
            this.userComboBox.SelectedIndexChanged += new System.EventHandler(this.userComboBox_SelectedIndexChanged);
            this.userComboBox.Leave += new System.EventHandler(this.userComboBox_Leave);
            // 
            // addBtn
            // 
            resources.ApplyResources(this.addBtn, "addBtn");
            this.addBtn.Name = "addBtn";
            this.addBtn.UseVisualStyleBackColor = true;
            this.addBtn.Click += new System.EventHandler(this.addBtn_Click);
            // 
            // deleteBtn
            // 
            resources.ApplyResources(this.deleteBtn, "deleteBtn");
            this.deleteBtn.Name = "deleteBtn";
            this.deleteBtn.UseVisualStyleBackColor = true;
            this.deleteBtn.Click += new System.EventHandler(this.deleteBtn_Click);
            // 
            // statusStrip1
            // 
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.SizingGrip = false;
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            resources.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
            // 
            // useSystemIDCB
            // 
            resources.ApplyResources(this.useSystemIDCB, "useSystemIDCB");
            this.useSystemIDCB.Name = "useSystemIDCB";
            this.useSystemIDCB.UseVisualStyleBackColor = true;
            this.useSystemIDCB.CheckedChanged += new System.EventHandler(this.useSystemIDCB_CheckedChanged);
            // 
            // changeBtn
            // 
            resources.ApplyResources(this.changeBtn, "changeBtn");
            this.changeBtn.Name = "changeBtn";
            this.changeBtn.UseVisualStyleBackColor = true;
            this.changeBtn.Click += new System.EventHandler(this.changeBtn_Click);
            // 
            // UserMgmtDlg
            // 
            this.AcceptButton = this.okBtn;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.okBtn;
            this.Controls.Add(this.changeBtn);
            this.Controls.Add(this.userListLabel);
            this.Controls.Add(this.userComboBox);
            this.Controls.Add(this.addBtn);
            this.Controls.Add(this.deleteBtn);
            this.Controls.Add(this.useSystemIDCB);
            this.Controls.Add(this.okBtn);
            this.Controls.Add(this.statusStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserMgmtDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.UserMgmtDlg_Load);
            this.Activated += new System.EventHandler(this.UserMgmtDlg_Activated);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Event Handlers

        private void UserMgmtDlg_Load(object sender, System.EventArgs e)
        {
            // Initialized is held false while the list and checkbox are refilled and set true only
            // at the end. Any UserDoc code that checks it can therefore tell the load is in
            // progress.
            UserObj.Initialized = false;
            strUserStart = UserObj.LastLogin;
            userComboBox.Items.Clear();
            userComboBox.Items.AddRange(UserObj.GetUserIDListStr());
            // The checkbox shows the inverse of UseSystemUser. If this assignment changes Checked,
            // useSystemIDCB_CheckedChanged fires and writes back the same value UseSystemUser
            // already had.
            useSystemIDCB.Checked = !UserObj.UseSystemUser;

            deleteBtn.Enabled = AppObj.UserReady;
            toolStripStatusLabel1.Text = "Ready";
            // If LastLogin is not among the items, GetItemIndex returns -1 and the combo box is
            // left with no selection.
            userComboBox.SelectedIndex = GetItemIndex(UserObj.LastLogin);
            UserObj.Initialized = true;
        }

        private void UserMgmtDlg_Activated(object sender, EventArgs e)
        {
            // Runs on every activation, not only on first show, so returning from a child dialog
            // puts focus back on the user list.
            userComboBox.Focus();
        }

        private void userComboBox_Leave(object sender, EventArgs e)
        {
            //Replace invalid path characters in userComboBox.Text
            userComboBox.Text = AppObj.ReplaceInvalidPathChars(userComboBox.Text);
        }

        /// <summary>
        /// Works from the typed text rather than the selected item. The item is added to the list
        /// before GetItemIndex is called, so the lookup finds it and selects the new user.
        /// </summary>
        private void addBtn_Click(object sender, System.EventArgs e)
        {
            //Get the current user name
            string strLogin = userComboBox.Text;

            //See if the user already exists
            if (!UserObj.UserExists(strLogin))
            {
                //Create the user file
                UserObj.CreateUser(strLogin, string.Empty, false);
                //Add it to the combobox
                userComboBox.Items.Add(strLogin);
                //Set the new user as the default
                UserObj.LastUserID = strLogin;
                UserObj.LastLogin = strLogin;
                //Select it in the combobox
                userComboBox.SelectedIndex = GetItemIndex(strLogin);

                bUserChanged = true;
                toolStripStatusLabel1.Text = "User Added";
                // The name/certificate dialog runs before UserSetInfo is called with 0 for the new
                // LastLogin. deleteBtn_Click calls the same method with 1.
                UserObj.ShowNameCertDlg(this, true);
                UserObj.UserSetInfo(UserObj.LastLogin, 0);
                okBtn.Focus();
            }
            else
            {
                AppObj.ShowMsg("The user " + strLogin + " already exists." , AppObj.AssemblyTitle);
                toolStripStatusLabel1.Text = "Ready";
                userComboBox.Focus();
            }
        }


        private void deleteBtn_Click(object sender, System.EventArgs e)
        {
            if (userComboBox.SelectedItem == null)
                return;

            string strUserID = userComboBox.SelectedItem.ToString();
            string strMsg = "Delete " + strUserID + " and all their information?";
            // Only an index above 0 may be deleted; index 0 is treated as the system user. For
            // example, with items ["sys","amy","bob"], choosing "amy" gives 1 and proceeds, while
            // "sys" gives 0 and gets the refusal message.
            int iSel = GetItemIndex(strUserID);

            //If anything in combobox, and not system user...
            if (iSel > 0)
            {
                //Don't let them remove the current user
                if (strUserID != UserObj.LastLogin)
                {
                    if (MessageBox.Show(AppObj.Wnd, strMsg, AppObj.AssemblyTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        //Remove the user file (& delete preferences)
                        UserObj.UserSetInfo(strUserID, 1);
                        bUserDeleted = true;
                        //Remove it from the combobox
                        userComboBox.Items.Remove(strUserID);
                        toolStripStatusLabel1.Text = "User Deleted";

                        //Set back to original user in combobox
                        userComboBox.SelectedItem = UserObj.LastLogin;

                        okBtn.Focus();
                    }
                }
                else
                {
                    MessageBox.Show(AppObj.Wnd, "The current user may not be deleted.", 
                        AppObj.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    toolStripStatusLabel1.Text = "Ready";
                    userComboBox.Focus();
                }
            }
            else
            {
                AppObj.ShowMsg("The system user may not be deleted.", AppObj.AssemblyTitle);
            }
        }

        /// <summary>
        /// okBtn is both AcceptButton and CancelButton, so Enter and Escape both arrive here. With
        /// no selection, no ID is recorded and UserID stays empty.
        /// </summary>
        private void okBtn_Click(object sender, System.EventArgs e)
        {
            if (userComboBox.SelectedIndex != -1)
            {
                // SelectedIndex is not -1 here, so SelectedItem is non-null. For example, start
                // "amy" and end "bob" sets bUserChanged. Ending on "amy" leaves the flag as it
                // was, which may already be true from an add.
                strUserEnd = userComboBox.SelectedItem.ToString();

                //Process any user or auth changes
                if (strUserStart != strUserEnd)
                {
                    bUserChanged = true;
                }

                // Close the form
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
        }

        private void userComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            toolStripStatusLabel1.Text = "Ready";
        }

        private int GetItemIndex(string strLogin)
        {
            //Return the index for the passed login
            // IndexOf compares using string equality, so the match is case-sensitive and returns
            // -1 when no item matches.
            return userComboBox.Items.IndexOf(strLogin);
        }
        #endregion

        #region Properties

        /// <summary>
        /// Write-only. The form reads the value only in its Load handler, so it must be set before
        /// ShowDialog.
        /// </summary>
        public UserDoc UserClass { set { UserObj = value; } }

        public bool UserChanged
        {
            get { return bUserChanged; }
        }

        public bool UserDeleted
        {
            get { return bUserDeleted; }
        }

        public string UserID
        {
            get { return strUserEnd; }
        }


        #endregion

        private void useSystemIDCB_CheckedChanged(object sender, EventArgs e)
        {
            // Checked maps to UseSystemUser = false and unchecked to true, matching the inverted
            // load in UserMgmtDlg_Load.
            if (useSystemIDCB.Checked)
                UserObj.UseSystemUser = false;
            else
                UserObj.UseSystemUser = true;
        }

        private void changeBtn_Click(object sender, EventArgs e)
        {
            // Only a selected list item is used; text typed into the combo box but not selected
            // does not reach ShowPasswordDlg.
            if (userComboBox.SelectedItem == null)
                return;

            //Show the authentications dialog
            UserObj.ShowPasswordDlg(userComboBox.SelectedItem.ToString());
        }
    }
    #endregion
}

namespace om
{
    #region User Address Dialog

    public class UserAddressDlg : System.Windows.Forms.Form
    {
        #region Class Fields

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button okBtn;
        private System.Windows.Forms.Button cancelBtn;
        private System.Windows.Forms.Label agencyLabel;
        private lanvofen.TextBoxEx agencyTB;
        private System.Windows.Forms.Label w_addrLabel;
        private lanvofen.TextBoxEx workAddressOneTB;
        private System.Windows.Forms.Label w_addr2Label;
        private lanvofen.TextBoxEx workAddressTwoTB;
        private System.Windows.Forms.Label w_cityLabel;
        private lanvofen.TextBoxEx workCityTB;
        private System.Windows.Forms.Label w_stateLabel;
        private System.Windows.Forms.Label w_zipLabel;
        private lanvofen.TextBoxEx workZipTB;
        private System.Windows.Forms.Label countryLabel;
        private lanvofen.TextBoxEx countryTB;
        private System.Windows.Forms.ComboBox workStateCTB;

        /// <summary>
        /// Assigned through the UserClass setter, which also triggers LoadData.
        /// </summary>
        private UserDoc UserObj;
        private lanvofen.AppStatic AppObj = new lanvofen.AppStatic();

        #endregion

        #region Constructor

        public UserAddressDlg()
        {
            //
            // Required for Windows Form Designer support.
            //
			AppObj.ThemeBase(this);
            InitializeComponent();
            // As in UserMgmtDlg, theming and the accessible names all require controls already
            // created by InitializeComponent.
            AppObj.ThemeUpdate(this);

            //
            // Additional initialization.
            //
            agencyTB.AccessibleName = AppObj.LabelFilter(agencyLabel);
            workAddressOneTB.AccessibleName = AppObj.LabelFilter(w_addrLabel);
            workAddressTwoTB.AccessibleName = AppObj.LabelFilter(w_addr2Label);
            workCityTB.AccessibleName = AppObj.LabelFilter(w_cityLabel);
            workStateCTB.AccessibleName = AppObj.LabelFilter(w_stateLabel);
            workZipTB.AccessibleName = AppObj.LabelFilter(w_zipLabel);
            countryTB.AccessibleName = AppObj.LabelFilter(countryLabel);
            okBtn.AccessibleName = AppObj.LabelFilter(okBtn);
            cancelBtn.AccessibleName = AppObj.LabelFilter(cancelBtn);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class, so the null check keeps Dispose from
            // throwing.
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserAddressDlg));
            this.okBtn = new System.Windows.Forms.Button();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.agencyLabel = new System.Windows.Forms.Label();
            this.w_addrLabel = new System.Windows.Forms.Label();
            this.w_addr2Label = new System.Windows.Forms.Label();
            this.w_cityLabel = new System.Windows.Forms.Label();
            this.w_stateLabel = new System.Windows.Forms.Label();
            this.w_zipLabel = new System.Windows.Forms.Label();
            this.countryLabel = new System.Windows.Forms.Label();
            this.workStateCTB = new System.Windows.Forms.ComboBox();
            this.agencyTB = new lanvofen.TextBoxEx();
            this.workAddressOneTB = new lanvofen.TextBoxEx();
            this.workAddressTwoTB = new lanvofen.TextBoxEx();
            this.workCityTB = new lanvofen.TextBoxEx();
            this.workZipTB = new lanvofen.TextBoxEx();
            this.countryTB = new lanvofen.TextBoxEx();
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
            // agencyLabel
            // 
            resources.ApplyResources(this.agencyLabel, "agencyLabel");
            this.agencyLabel.Name = "agencyLabel";
            // 
            // w_addrLabel
            // 
            resources.ApplyResources(this.w_addrLabel, "w_addrLabel");
            this.w_addrLabel.Name = "w_addrLabel";
            // 
            // w_addr2Label
            // 
            resources.ApplyResources(this.w_addr2Label, "w_addr2Label");
            this.w_addr2Label.Name = "w_addr2Label";
            // 
            // w_cityLabel
            // 
            resources.ApplyResources(this.w_cityLabel, "w_cityLabel");
            this.w_cityLabel.Name = "w_cityLabel";
            // 
            // w_stateLabel
            // 
            resources.ApplyResources(this.w_stateLabel, "w_stateLabel");
            this.w_stateLabel.Name = "w_stateLabel";
            // 
            // w_zipLabel
            // 
            resources.ApplyResources(this.w_zipLabel, "w_zipLabel");
            this.w_zipLabel.Name = "w_zipLabel";
            // 
            // countryLabel
            // 
            resources.ApplyResources(this.countryLabel, "countryLabel");
            this.countryLabel.Name = "countryLabel";
            // 
            // workStateCTB
            // 
            this.workStateCTB.FormattingEnabled = true;
            resources.ApplyResources(this.workStateCTB, "workStateCTB");
            this.workStateCTB.Name = "workStateCTB";
            // 
            // agencyTB
            // 
            resources.ApplyResources(this.agencyTB, "agencyTB");
            this.agencyTB.Name = "agencyTB";
            // 
            // workAddressOneTB
            // 
            resources.ApplyResources(this.workAddressOneTB, "workAddressOneTB");
            this.workAddressOneTB.Name = "workAddressOneTB";
            // 
            // workAddressTwoTB
            // 
            resources.ApplyResources(this.workAddressTwoTB, "workAddressTwoTB");
            this.workAddressTwoTB.Name = "workAddressTwoTB";
            // 
            // workCityTB
            // 
            resources.ApplyResources(this.workCityTB, "workCityTB");
            this.workCityTB.Name = "workCityTB";
            // 
            // workZipTB
            // 
            resources.ApplyResources(this.workZipTB, "workZipTB");
            this.workZipTB.Name = "workZipTB";
            // 
            // countryTB
            // 
            resources.ApplyResources(this.countryTB, "countryTB");
            this.countryTB.Name = "countryTB";
            // 
            // UserAddressDlg
            // 
            this.AcceptButton = this.okBtn;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelBtn;
            this.Controls.Add(this.agencyLabel);
            this.Controls.Add(this.agencyTB);
            this.Controls.Add(this.w_addrLabel);
            this.Controls.Add(this.workAddressOneTB);
            this.Controls.Add(this.w_addr2Label);
            this.Controls.Add(this.workAddressTwoTB);
            this.Controls.Add(this.w_cityLabel);
            this.Controls.Add(this.workCityTB);
            this.Controls.Add(this.w_stateLabel);
            this.Controls.Add(this.workStateCTB);
            this.Controls.Add(this.w_zipLabel);
            this.Controls.Add(this.workZipTB);
            this.Controls.Add(this.countryLabel);
            this.Controls.Add(this.countryTB);
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.okBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserAddressDlg";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Methods

        //=====================================================
        private void LoadData()
        {
            //Load the combobox with the states
            agencyTB.Text = UserObj.GetText(UI.Agency);
            workAddressOneTB.Text = UserObj.GetText(UI.Address1);
            workAddressTwoTB.Text = UserObj.GetText(UI.Address2);
            workCityTB.Text = UserObj.GetText(UI.City);
            // Items are appended without clearing, so the state list holds one copy of StateList
            // for each time UserClass is assigned.
            workStateCTB.Items.AddRange(UserObj.StateList);
            // The stored state is applied as Text after the items are added, so it shows even when
            // it matches no list entry.
            workStateCTB.Text = UserObj.GetText(UI.State);
            workZipTB.Text = UserObj.GetText(UI.PostalCode);
            countryTB.Text = UserObj.GetText(UI.Country);
        }

        #endregion

        #region Function calls

        /// <summary>
        /// Each field is compared with the stored value using ordinary string equality, and SetText
        /// is called only on a difference. The comparison is case-sensitive, so stored "Main St"
        /// against typed "main st" counts as a change and is written.
        /// </summary>
        private void okBtn_Click(object sender, EventArgs e)
        {
            //See if user changed any information and write
            //it out to the preferences file if so.
            if (agencyTB.Text != UserObj.GetText(UI.Agency))
            {
                UserObj.SetText(UI.Agency, agencyTB.Text);
            }
            if (workAddressOneTB.Text != UserObj.GetText(UI.Address1))
            {
                UserObj.SetText(UI.Address1, workAddressOneTB.Text);
            }
            if (workAddressTwoTB.Text != UserObj.GetText(UI.Address2))
            {
                UserObj.SetText(UI.Address2, workAddressTwoTB.Text);
            }
            if (workCityTB.Text != UserObj.GetText(UI.City))
            {
                UserObj.SetText(UI.City, workCityTB.Text);
            }
            if (workStateCTB.Text != UserObj.GetText(UI.State))
            {
                UserObj.SetText(UI.State, workStateCTB.Text);
            }
            if (workZipTB.Text != UserObj.GetText(UI.PostalCode))
            {
                UserObj.SetText(UI.PostalCode, workZipTB.Text);
            }
            if (countryTB.Text != UserObj.GetText(UI.Country))
            {
                UserObj.SetText(UI.Country, countryTB.Text);
            }
            // Close the form
			DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Edits live only in the text boxes until OK, so closing here leaves UserObj unchanged.
        /// </summary>
        private void cancelBtn_Click(object sender, EventArgs e)
        {
            // Close the form
			DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        #endregion

        #region Properties

        /// <summary>
        /// The constructor has already created the controls, so LoadData can fill them at once. A
        /// dialog shown without this assignment keeps its boxes empty, and clicking OK would
        /// dereference a null UserObj.
        /// </summary>
        public UserDoc UserClass 
        { 
            set 
            { 
                UserObj = value;
                LoadData();
            } 
        }


        #endregion
    }
    #endregion
}

/*
 * Dialog for one user photo and its caption, both kept in UserDoc. A picture is imported by
 * copying the chosen file into AppObj.UserDataFolder and storing only its name; it is then shown
 * as a scaled copy in pictureBox. Replacing or removing asks for confirmation only when the stored
 * file exists, then calls PictureDelete and clears the stored name and caption. UserClass must be
 * set before the form is used, since it loads the stored data at once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace om
{
    public class UserPhotoDlg : System.Windows.Forms.Form
    {
        System.ComponentModel.IContainer components;
        System.Windows.Forms.Button okBtn;
        System.Windows.Forms.PictureBox pictureBox;
        System.Windows.Forms.Button picImportBtn;
        System.Windows.Forms.Button picRemoveBtn;
        System.Windows.Forms.Label picCaptionLabel;
        lanvofen.TextBoxEx picCaptionTB;

        lanvofen.AppStatic AppObj = new lanvofen.AppStatic();
        UserDoc UserObj;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserPhotoDlg));
            this.okBtn = new System.Windows.Forms.Button();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.picImportBtn = new System.Windows.Forms.Button();
            this.picRemoveBtn = new System.Windows.Forms.Button();
            this.picCaptionLabel = new System.Windows.Forms.Label();
            this.picCaptionTB = new lanvofen.TextBoxEx();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // okBtn
            // 
            resources.ApplyResources(this.okBtn, "okBtn");
            this.okBtn.Name = "okBtn";
            this.okBtn.UseVisualStyleBackColor = true;
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // pictureBox
            // 
            resources.ApplyResources(this.pictureBox, "pictureBox");
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.TabStop = false;
            // 
            // picImportBtn
            // 
            resources.ApplyResources(this.picImportBtn, "picImportBtn");
            this.picImportBtn.Name = "picImportBtn";
            this.picImportBtn.UseVisualStyleBackColor = true;
            this.picImportBtn.Click += new System.EventHandler(this.picImportBtn_Click);
            // 
            // picRemoveBtn
            // 
            resources.ApplyResources(this.picRemoveBtn, "picRemoveBtn");
            this.picRemoveBtn.Name = "picRemoveBtn";
            this.picRemoveBtn.UseVisualStyleBackColor = true;
            this.picRemoveBtn.Click += new System.EventHandler(this.picRemoveBtn_Click);
            // 
            // picCaptionLabel
            // 
            resources.ApplyResources(this.picCaptionLabel, "picCaptionLabel");
            this.picCaptionLabel.Name = "picCaptionLabel";
            // 
            // picCaptionTB
            // 
            resources.ApplyResources(this.picCaptionTB, "picCaptionTB");
            this.picCaptionTB.Name = "picCaptionTB";
            // 
            // UserPhotoDlg
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.picImportBtn);
            this.Controls.Add(this.picRemoveBtn);
            this.Controls.Add(this.picCaptionLabel);
            this.Controls.Add(this.picCaptionTB);
            this.Controls.Add(this.okBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserPhotoDlg";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public UserPhotoDlg()
        {
            AppObj.ThemeBase(this);

            InitializeComponent();

            AppObj.ThemeUpdate(this);

            picImportBtn.AccessibleName = AppObj.LabelFilter(picImportBtn);
            picRemoveBtn.AccessibleName = AppObj.LabelFilter(picRemoveBtn);

            // The caption box takes its accessible name from its label.
            picCaptionTB.AccessibleName = AppObj.LabelFilter(picCaptionLabel);
            okBtn.AccessibleName = AppObj.LabelFilter(okBtn);
        }

        private void LoadData()
        {
            picCaptionTB.Text = UserObj.GetText(UI.PictureCaption);
            PicLoadImageFile(UserObj.GetText(UI.PictureFileName));
        }

        private void PicLoadImageFile(string strFileName)
        {
            // With no stored name, or a name whose file is missing, remove and caption stay
            // disabled. An existing file enables them even when it cannot be read as an image.
            if(strFileName != string.Empty)
            {
                if(AppObj.FileExists(AppObj.UserDataFolder + strFileName, false))
                {
                    // The image is redrawn into a new scaled bitmap and the original is disposed,
                    // so the picture box never holds the loaded file open. A file that is no
                    // picture is reported and leaves the box empty.
                    Image img = null;
                    try { img = System.Drawing.Image.FromFile(AppObj.UserDataFolder + strFileName); }
                    catch (Exception) { AppObj.ShowMsg(strFileName + " is not a picture that can be shown.", Text); }

                    if(img != null)
                    {
                        // The bitmap size comes from ImageScaleDimensions, given the image size
                        // and the picture box size.
                        Size size =AppObj.ImageScaleDimensions(img.Width, img.Height,
                            pictureBox.Width, pictureBox.Height);

                        Bitmap bmp = new Bitmap(img, new Size(size.Width, size.Height));
                        img.Dispose();
                    
                        pictureBox.Image = bmp;
                    }

                    picRemoveBtn.Enabled = true;
                    picCaptionTB.Enabled = true;
                }
                else
                {
                    picRemoveBtn.Enabled = false;
                    picCaptionTB.Enabled = false;
                }
            }
            else
            {
                picRemoveBtn.Enabled = false;
                picCaptionTB.Enabled = false;
            }
        }

        private void picImportBtn_Click(object sender, System.EventArgs e)
        {
            // Stays Yes when no photo is stored, so a first import asks nothing.
            DialogResult dr = DialogResult.Yes;
            OpenFileDialog opnDlg = new OpenFileDialog();
            opnDlg.Title = "Import Picture";
            // FilterIndex is one-based, so 1 selects the *.jpg entry.
            opnDlg.Filter = "Pictures (*.jpg)|*.jpg|Images (*.gif)|*.gif|Show All (*.*)|*.*";
            opnDlg.FilterIndex = 1;
            // Starts in the folder stored by the previous import.
            opnDlg.InitialDirectory = UserObj.GetText(UI.PicturePathName);

            if (opnDlg.ShowDialog(AppObj.Wnd) == System.Windows.Forms.DialogResult.OK)
            {
                // When a photo is already stored, replacing it must be confirmed once the new one
                // is picked. Declining aborts the import. A stored name whose file is missing is
                // cleared without asking.
                if(UserObj.GetText(UI.PictureFileName) != string.Empty)
                    dr = PictureRemove(false);

                if(dr == DialogResult.Yes)
                {

                    string strPath = opnDlg.FileName;
                    // Only the file name part is kept; the picture is always looked up under
                    // UserDataFolder.
                    string strName = AppObj.FileBase(strPath) + AppObj.FileExt(strPath);

                    DialogResult fileResult = AppObj.FileCopy(opnDlg.FileName, 
                        AppObj.UserDataFolder + strName);

                    // Yes and No from FileCopy both store the new name and the source folder; any
                    // other result only clears the picture box. When an old photo was being
                    // replaced, its name has already been cleared by this point.
                    if(fileResult == DialogResult.Yes || fileResult == DialogResult.No)
                    {
                        UserObj.SetText(UI.PictureFileName, strName, UserTokens.PicFileName);
                        UserObj.SetText(UI.PicturePathName, AppObj.FolderPath(strPath));
                        
                        PicLoadImageFile(strName);

                        picCaptionTB.Focus();
                    }
                    else
                    {
                        if(pictureBox.Image != null)
                        {
                            pictureBox.Image.Dispose();
                            pictureBox.Image = null;
                        }
                    }
                }
            }
        }

        private void picRemoveBtn_Click(object sender, System.EventArgs e)
        {
            PictureRemove(true);
        }

        private DialogResult PictureRemove(bool bRemove)
        {
            string strMsg = string.Empty;
            string strTitle = string.Empty;
            if(bRemove)
            {
                strMsg = "Remove the photo " + UserObj.GetText(UI.PictureFileName) + "?";
                strTitle = "Remove Photo";
            }
            else
            {
                strMsg = "Replace the photo " + UserObj.GetText(UI.PictureFileName) + "?";
                strTitle = "Replace Photo";
            }

            // Without an existing file no question is asked, and the entry is cleared.
            DialogResult msgResult = DialogResult.Yes;

            if(AppObj.FileExists(AppObj.UserDataFolder + UserObj.GetText(UI.PictureFileName), false))
            {
                msgResult = MessageBox.Show(AppObj.Wnd, strMsg, strTitle,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            }
             
            if(msgResult == DialogResult.Yes)
            {
                // The shown bitmap is disposed and detached before the stored data are cleared.
                if(pictureBox.Image != null)
                {
                    pictureBox.Image.Dispose();
                    pictureBox.Image = null;
                }

                // PictureDelete is keyed by UserObj.LastLogin; caption and file name are then
                // emptied together with their tokens.
                UserObj.PictureDelete(UserObj.LastLogin);

                UserObj.SetText(UI.PictureCaption, string.Empty, UserTokens.PicCaption);
                UserObj.SetText(UI.PictureFileName, string.Empty, UserTokens.PicFileName);

                picCaptionTB.Text = string.Empty;

                picRemoveBtn.Enabled = false;
                picCaptionTB.Enabled = false;
            }
            // The import path uses this result to decide whether to continue; the Remove button
            // ignores it.
            return msgResult;
        }

        /// <summary>
        /// Saves the caption trimmed, so a caption of only spaces is stored as empty, then closes
        /// with OK.
        /// </summary>
        private void okBtn_Click(object sender, System.EventArgs e)
        {
            // capture any changes to UI
            UserObj.SetText(UI.PictureCaption, picCaptionTB.Text.Trim(), UserTokens.PicCaption);

            DialogResult = DialogResult.OK;
            Close();
        }

        public UserDoc UserClass
        {
            set
            {
                UserObj = value;
                // Loads at once, so UserObj must not be null when assigned.
                LoadData();
            }
        }
    }
}

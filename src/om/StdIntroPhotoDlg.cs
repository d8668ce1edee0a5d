using System;
using lanvofen;
using System.Windows.Forms;
using System.Drawing;

//********************************************************************
namespace om
{
public partial class StdIntroPhotoDlg : Form
{
    // Variables
    private AppStatic AppObj = new AppStatic();
    private StdDoc StdObj;
    private UserDoc UserObj;
    // Devices variables
    private string strOtherDeviceNames = string.Empty;
    private string strOtherComments = string.Empty;

    //====================================================================
    // StdIntroPhotoDlg Methods
    //
    // Form constructor
    public StdIntroPhotoDlg()
    {
        // ThemeBase runs before the controls are built and ThemeUpdate after, matching the other
        // themed forms.
        AppObj.ThemeBase(this);             // Setup theme colors.
        InitializeComponent();              // Initialize GUI object variables.
        AppObj.ThemeUpdate(this);           // Theme the RadioButtons.
        introPicRB1.AccessibleName = AppObj.LabelFilter(introPicRB1);
        introPicRB2.AccessibleName = AppObj.LabelFilter(introPicRB2);
        introPicRB3.AccessibleName = AppObj.LabelFilter(introPicRB3);
        // The text box has no caption of its own, so it takes its accessible name from the label
        // above it.
        introPicAttachTextRTB.AccessibleName = AppObj.LabelFilter(introPicAttachLabel);
        userPhotoBtn.AccessibleName = AppObj.LabelFilter(userPhotoBtn);
        okBtn.AccessibleName = AppObj.LabelFilter(okBtn);
        cancelBtn.AccessibleName = AppObj.LabelFilter(cancelBtn);
    } // End method StdIntroPhotoDlg
//********************************************************************
    // Method to load photo data.
    private void LoadData()
    {
        // Initialized stays false for the whole load and is set true only after the controls and
        // the photo have been filled.
        StdObj.Initialized = false;

        introPicCaptionTB.Text = UserObj.GetText(UI.PictureCaption);
        // The caption comes from the user data and cannot be edited in this dialog.
        introPicCaptionTB.ReadOnly = true;

        // Load Attachment Text.
        introPicAttachTextRTB.Text = StdObj.GetParagraphsAsString(SI.IntroPhotoAttachText).Trim();       // Put in body text editing collection.

        // Load Picture.
        if (UserObj.GetText(UI.PictureFileName) != string.Empty)
        {
            // Process DigitalPicture path and file name.
            if (!AppObj.FileExists(AppObj.UserDataFolder + UserObj.GetText(UI.PictureFileName), false))
            {
                // Don't try loading it since it doesn't exist.  Clearing these fields prevents a subsequent crash when a user tries to browse for a missing file.
                UserObj.SetText(UI.PictureFileName, string.Empty);
                // If the stored photo file no longer exists, its name and caption are cleared
                // before LoadPhoto runs.
                UserObj.SetText(UI.PictureCaption, string.Empty);
            }
        }
        LoadPhoto();                        // Set the photo type choice, with or without a photo.
        StdObj.Initialized = true;
    } // End method LoadData
//********************************************************************
    // Method to handle logic for reloading a somewhat modified visual functioning dialog box.
    private void LoadPhoto()
    {
        // Setup Photo.

        introPicCaptionTB.Text = UserObj.GetText(UI.PictureCaption);
        introPicCaptionTB.ReadOnly = true;

        // Setup Attachment Text.
        introPicAttachTextRTB.Text = StdObj.GetParagraphsAsString(SI.IntroPhotoAttachText);       // Put in body text editing collection.

        // Load Picture.
        if (UserObj.GetText(UI.PictureFileName) != string.Empty)
        {
            // Process DigitalPicture path and file name.
            if (!AppObj.FileExists(AppObj.UserDataFolder + UserObj.GetText(UI.PictureFileName), false))
            {
                // Don't try loading it since it doesn't exist.  Clearing these fields prevents a subsequent crash when a user tries to browse for a missing file.
                UserObj.SetText(UI.PictureCaption, string.Empty, UserTokens.PicCaption);
                UserObj.SetText(UI.PictureFileName, string.Empty, UserTokens.PicFileName);
            }
        }

        // With no photo file, a saved type of 1 (digital photo) falls back to 0, since the digital
        // option is then disabled.
        if (UserObj.GetText(UI.PictureFileName) == string.Empty)
        {
            if (StdObj.GetInt(SI.IntroPhotoType) == 1)
            {
                StdObj.SetInt(SI.IntroPhotoType, 0);        // Photo Type to Don't Attach.
            }
            // Free the picture box references to picture so the file can be deleted later if need.
            if (introPictureBox.Image != null)
            {
                // Disposing the image releases the displayed bitmap before the reference is
                // dropped.
                introPictureBox.Image.Dispose();
                introPictureBox.Image = null;
                introPicCaptionTB.Text = string.Empty;
            }
            introPicRB2.Enabled = false;                    // Disable Include DigPic RadioButton.
        }
        else
        {
            introPicRB2.Enabled = true;                     // Enable Include DigPic RadioButton.
        }

        // Photo types: 0 means none, 1 means digital photo, and any other value is treated as a
        // hard copy (2).
        if (StdObj.GetInt(SI.IntroPhotoType) == 0)          // If don't attach is checked.
        {
            // Setting Checked raises CheckedChanged, which runs ButtonsSetState. The Enabled lines
            // that follow then override its result.
            introPicRB1.Checked = true;
            introPicCaptionTB.Enabled = false;
            introPicAttachTextRTB.Enabled = false;
        }
        else if (StdObj.GetInt(SI.IntroPhotoType) == 1)     // If Digital Pic is checked
        {
            introPicRB2.Checked = true;
            introPicAttachTextRTB.Enabled = false;
        }
        else                                                // Else other attach is checked.
        {
            introPicRB3.Checked = true;
            introPicCaptionTB.Enabled = false;
        }
        IntroLoadImageFile(UserObj.GetText(UI.PictureFileName));
    } // End method LoadPhoto
//********************************************************************
    // Method to load the photo file and show a scaled copy of it.
    private void IntroLoadImageFile(string strFileName)
    {
        if (strFileName != string.Empty)
        {
            if (AppObj.FileExists(AppObj.UserDataFolder + strFileName, false))
            {
                // FromFile keeps the file locked until the image is disposed, which is why only
                // the scaled copy is kept.
                System.Drawing.Image imgBase = System.Drawing.Image.FromFile(AppObj.UserDataFolder + strFileName);

                // When loading larger Photos, stretching in the picture box ruins smaller Photos so this needs to be done first.
                Size szNewDim = AppObj.ImageScaleDimensions(
                    imgBase.Width, imgBase.Height,
                    introPictureBox.Width, introPictureBox.Height);

                // The copy is drawn at the size ImageScaleDimensions computes from the photo size
                // and the picture box size.
                Bitmap imgScaled = new Bitmap(imgBase, szNewDim);
                imgBase.Dispose();          // Release the file so it can be replaced or deleted later.
                if (introPictureBox.Image != null) introPictureBox.Image.Dispose();
                introPictureBox.Image = imgScaled;
            }
            else
            {
                // Deactivate checkbox if DigitalPhoto filename and path does not exist. Otherwise exception is triggered on loading this checkbox.
                if (StdObj.GetInt(SI.IntroPhotoType) != 1)
                {
                    introPicRB2.Enabled = false;
                }
            }
        }
        else
        {
            // Deactivate checkbox if DigitalPhoto filename and path does not exist. Otherwise exception is triggered on loading this checkbox.
            if (StdObj.GetInt(SI.IntroPhotoType) != 1)
            {
                introPicRB2.Enabled = false;
            }
        }
    } // End method IntroLoadImageFile
//********************************************************************
    // Form Events
    //
    private void introPicRB1_CheckedChanged(object sender, EventArgs e)
    {
        ButtonsSetState();
    }

    private void introPicRB2_CheckedChanged(object sender, EventArgs e)
    {
        ButtonsSetState();
    }

    private void introPicRB3_CheckedChanged(object sender, EventArgs e)
    {
        ButtonsSetState();
    }

    private void ButtonsSetState()
    {
        // The caption box and the photo button are usable only with a digital photo. The
        // attachment text is usable only with a hard copy.
        introPicCaptionTB.Enabled = introPicRB2.Checked;
        userPhotoBtn.Enabled = introPicRB2.Checked;

        introPicAttachTextRTB.Enabled = introPicRB3.Checked; // To enter a TextBox for explaining how to get a HardCopy Photo.
    }
    // Button events
    //
    private void userPhotoBtn_Click(object sender, EventArgs e)
    {
        // Controls and the photo are reloaded only when the photo dialog returns OK. The digital
        // photo choice and the attachment text being edited are kept while a photo remains.
        if (UserObj.ShowPhotoDlg(this) == DialogResult.OK)
        {
            string strAttachText = introPicAttachTextRTB.Text;
            LoadPhoto();
            introPicAttachTextRTB.Text = strAttachText;
            if (introPicRB2.Enabled) introPicRB2.Checked = true;
        }
    }

    private void okBtn_Click(object sender, EventArgs e)
    {
        // Update and write values to StdObj database.
        if (introPicRB1.Checked)		StdObj.SetInt(SI.IntroPhotoType, 0);
        if (introPicRB2.Checked)		StdObj.SetInt(SI.IntroPhotoType, 1);
        if (introPicRB3.Checked)
        {
            // The attachment text is saved only for a hard copy; the other choices leave the
            // stored text unchanged.
            StdObj.SetInt(SI.IntroPhotoType, 2);
            // Update and write values to StdObj database.
            StdObj.SetParagraphsAsXml(SI.IntroPhotoAttachText, introPicAttachTextRTB.Text.Trim());
        }

        DialogResult = DialogResult.OK; // Communicate that a screen event button kicked off this signal.
        Close();
    }

    private void cancelBtn_Click(object sender, EventArgs e)
    {
        DialogResult = DialogResult.Cancel;
        Close();
    }
//********************************************************************
    // Getters and Setters
    //
    public StdDoc StdClass
    {
        set { StdObj = value; }
    } // End property StdClass
//********************************************************************
    public UserDoc UserClass
    {
        set
        {
            UserObj = value;
            // StdClass must be set before UserClass, because data loads here only when both
            // objects are present.
            if (StdObj != null)
            {
                LoadData();
            }
        }
    } // End property UserClass
//********************************************************************
} // End class StdIntroPhotoDlg
} // End namespace om

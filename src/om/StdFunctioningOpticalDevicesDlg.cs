/*
 * Shows a modal dialog with read-only introductory text and three buttons, each opening a names
 * dialog for one optical device category: telescopes, magnifiers or video magnifiers. The caller
 * sets BaseClasss and any existing names through the properties before showing it. Each button
 * passes the current names into ShowDeviceDlg and stores the edited string back only when that
 * sub-dialog returns OK. OK then sets UseOptical to true when any of the three name strings is
 * non-empty and closes with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace om
{
    public class StdFunctioningOpticalDevicesDlg : Form
    {
        private lanvofen.AppStatic AppObj = new lanvofen.AppStatic();
        private lanvofen.XmlStatic XmlObj = new lanvofen.XmlStatic();
        private System.ComponentModel.IContainer components;
        private Button okBtn;
        private Button cancelBtn;
        private lanvofen.RichTextBoxEx opticalDeviceIntroRTB;
        private Button telescopeDeviceBtn;
        private Button magnifierDeviceBtn;
        private Button vidioDeviceBtn;
        private BaseDoc BaseObj;
        private string strTitle = string.Empty;
        private string strTelescopeNames = string.Empty;
        private string strMagnifierNames = string.Empty;
        private string strVideoNames = string.Empty;
        private string strTelescopes = string.Empty;
        private string strMagnifiers = string.Empty;
        private string strVideos = string.Empty;
        private bool bUseOptical;

        public StdFunctioningOpticalDevicesDlg()
        {
            AppObj.ThemeBase(this);
            InitializeComponent();
            AppObj.ThemeUpdate(this);

            // The intro box uses the dialog caption as its accessible name, and each button gets a
            // name derived from its label.
            opticalDeviceIntroRTB.AccessibleName = Text;
            telescopeDeviceBtn.AccessibleName = AppObj.LabelFilter(telescopeDeviceBtn);
            magnifierDeviceBtn.AccessibleName = AppObj.LabelFilter(magnifierDeviceBtn);
            vidioDeviceBtn.AccessibleName = AppObj.LabelFilter(vidioDeviceBtn);
            okBtn.AccessibleName = AppObj.LabelFilter(okBtn);
            cancelBtn.AccessibleName = AppObj.LabelFilter(cancelBtn);
        }
        //Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void StdFunctioningOpticalDevicesDlg_Load(object sender, EventArgs e)
        {
            // BaseObj has to be set through BaseClasss before the dialog is shown, since loading
            // reads the intro text from it.
            opticalDeviceIntroRTB.Text = BaseObj.FunctionOpticalDeviceIntroText;
            opticalDeviceIntroRTB.ReadOnly = true;
        }
        private DialogResult ShowDeviceDlg( BIFuncHeadings bifh, ref string strDeviceNames )
        {
            // Turns the heading value into the optical device value by subtracting Telescopes. This
            // relies on the two enums keeping that fixed offset.
            BIFuncOptical bifo = (BIFuncOptical)((int)bifh - (int)BIFuncHeadings.Telescopes);
            // Defaults to Cancel and is then replaced by the sub-dialog's actual result.
            DialogResult dr = DialogResult.Cancel;
            StdFunctioningOpticalDevicesNamesDlg dlg = new StdFunctioningOpticalDevicesNamesDlg();
            dlg.Owner = this;
            dlg.Icon = Icon;
            dlg.BaseClass = BaseObj;
            dlg.Title = BaseObj.FunctionHeadingText(bifh);
            dlg.DeviceNames = strDeviceNames;
            dlg.Overview = BaseObj.FunctionOpticalDeviceListText(bifo);
            dlg.DeviceCare = BaseObj.FunctionOpticalDeviceCareListText(bifo);
            // strDeviceNames is overwritten only on OK, so a cancelled sub-dialog leaves the
            // caller's string unchanged.
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                strDeviceNames = dlg.DeviceNames;
            }
            // The result is read before Dispose. The dialog is disposed here because a form shown
            // with ShowDialog is not disposed when it closes.
            dr = dlg.DialogResult;
            dlg.Dispose();
            return dr;
        }

        private void telescopeDeviceBtn_Click(object sender, EventArgs e)
        {
            // Works on a copy, so the stored names change only when the sub-dialog returns OK. The
            // Magnifier and Video handlers follow the same pattern through their properties, which
            // write the same fields.
            string strDevice = TelescopeNames;
            if (ShowDeviceDlg(BIFuncHeadings.Telescopes, ref strDevice) == DialogResult.OK)
            {
                strTelescopeNames = strDevice;
            }
        }
        private void magnifierDeviceBtn_Click(object sender, EventArgs e)
        {
            string strDevice = MagnifierNames;
            if (ShowDeviceDlg(BIFuncHeadings.Magnifiers, ref strDevice) == DialogResult.OK)
            {
                MagnifierNames = strDevice;
            }
        }
        /// <summary>
        /// Wired to the Video Magnifiers button.
        /// </summary>
        private void electronicDeviceBtn_Click(object sender, EventArgs e)
        {
            string strDevice = VideoNames;
            if (ShowDeviceDlg(BIFuncHeadings.VideoMagnifiers, ref strDevice) == DialogResult.OK)
            {
                VideoNames = strDevice;
            }
        }
        private void okBtn_Click(object sender, EventArgs e)
        {
            TelescopeNames = strTelescopeNames;
            MagnifierNames = strMagnifierNames;
            VideoNames = strVideoNames;
            // UseOptical is computed only here. For example, empty telescope and magnifier names
            // with one video name still give true.
            UseOptical = (TelescopeNames != string.Empty) || (MagnifierNames != string.Empty) || (VideoNames != string.Empty);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void cancelBtn_Click(object sender, EventArgs e)
        {
            // UseOptical is not recomputed on Cancel.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        #region Windows Form Designer generated code
        //Required method for Designer support - do not modify the contents of this method with the code editor.
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StdFunctioningOpticalDevicesDlg));
            this.okBtn = new System.Windows.Forms.Button();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.opticalDeviceIntroRTB = new lanvofen.RichTextBoxEx();
            this.telescopeDeviceBtn = new System.Windows.Forms.Button();
            this.magnifierDeviceBtn = new System.Windows.Forms.Button();
            this.vidioDeviceBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(417, 203);
            this.okBtn.Margin = new System.Windows.Forms.Padding(4);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new System.Drawing.Size(112, 30);
            this.okBtn.TabIndex = 20;
            this.okBtn.Text = "OK";
            this.okBtn.UseVisualStyleBackColor = true;
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // cancelBtn
            // 
            this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelBtn.Location = new System.Drawing.Point(548, 203);
            this.cancelBtn.Margin = new System.Windows.Forms.Padding(4);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(112, 30);
            this.cancelBtn.TabIndex = 21;
            this.cancelBtn.Text = "Cancel";
            this.cancelBtn.UseVisualStyleBackColor = true;
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            // 
            // opticalDeviceIntroRTB
            // 
            this.opticalDeviceIntroRTB.Location = new System.Drawing.Point(20, 20);
            this.opticalDeviceIntroRTB.Name = "opticalDeviceIntroRTB";
            this.opticalDeviceIntroRTB.Size = new System.Drawing.Size(440, 164);
            this.opticalDeviceIntroRTB.TabIndex = 1;
            this.opticalDeviceIntroRTB.Text = "";
            // 
            // telescopeDeviceBtn
            // 
            this.telescopeDeviceBtn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.telescopeDeviceBtn.Location = new System.Drawing.Point(482, 20);
            this.telescopeDeviceBtn.Name = "telescopeDeviceBtn";
            this.telescopeDeviceBtn.Size = new System.Drawing.Size(180, 30);
            this.telescopeDeviceBtn.TabIndex = 4;
            this.telescopeDeviceBtn.Text = "Telescopes...";
            this.telescopeDeviceBtn.UseVisualStyleBackColor = true;
            this.telescopeDeviceBtn.Click += new System.EventHandler(this.telescopeDeviceBtn_Click);
            // 
            // magnifierDeviceBtn
            // 
            this.magnifierDeviceBtn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.magnifierDeviceBtn.Location = new System.Drawing.Point(480, 66);
            this.magnifierDeviceBtn.Name = "magnifierDeviceBtn";
            this.magnifierDeviceBtn.Size = new System.Drawing.Size(180, 30);
            this.magnifierDeviceBtn.TabIndex = 5;
            this.magnifierDeviceBtn.Text = "Magnifiers...";
            this.magnifierDeviceBtn.UseVisualStyleBackColor = true;
            this.magnifierDeviceBtn.Click += new System.EventHandler(this.magnifierDeviceBtn_Click);
            // 
            // vidioDeviceBtn
            // 
            this.vidioDeviceBtn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.vidioDeviceBtn.Location = new System.Drawing.Point(480, 112);
            this.vidioDeviceBtn.Name = "vidioDeviceBtn";
            this.vidioDeviceBtn.Size = new System.Drawing.Size(180, 30);
            this.vidioDeviceBtn.TabIndex = 6;
            this.vidioDeviceBtn.Text = "Video Magnifiers...";
            this.vidioDeviceBtn.UseVisualStyleBackColor = true;
            this.vidioDeviceBtn.Click += new System.EventHandler(this.electronicDeviceBtn_Click);
            // 
            // StdFunctioningOpticalDevicesDlg
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.cancelBtn;
            this.ClientSize = new System.Drawing.Size(680, 249);
            this.Controls.Add(this.opticalDeviceIntroRTB);
            this.Controls.Add(this.telescopeDeviceBtn);
            this.Controls.Add(this.magnifierDeviceBtn);
            this.Controls.Add(this.vidioDeviceBtn);
            this.Controls.Add(this.okBtn);
            this.Controls.Add(this.cancelBtn);
            this.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StdFunctioningOpticalDevicesDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Visual Functioning - Optical Devices";
            this.Load += new System.EventHandler(this.StdFunctioningOpticalDevicesDlg_Load);
            this.ResumeLayout(false);

        }
        #endregion

        #region Properties
        public BaseDoc BaseClasss
        {
            set { BaseObj = value; }
        }
        public string TelescopeNames
        {
            get { return strTelescopeNames; }
            set { strTelescopeNames = value; }
        }
        public string MagnifierNames
        {
            get { return strMagnifierNames; }
            set { strMagnifierNames = value; }
        }
        public string VideoNames
        {
            get { return strVideoNames; }
            set { strVideoNames = value; }
        }
        /// <summary>
        /// Set only by OK, so callers read it after ShowDialog returns OK.
        /// </summary>
        public bool UseOptical
        {
            get { return bUseOptical; }
            set { bUseOptical = value; }
        }
        #endregion
    }
}

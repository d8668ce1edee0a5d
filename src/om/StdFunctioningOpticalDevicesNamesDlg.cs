/*
 * Shows a titled overview and care text for a device and lets the user edit a line of device
 * names, returned through DeviceNames when OK is pressed. The caller sets Title, Overview,
 * DeviceCare and DeviceNames before showing it; Load copies them into the controls.
 */
using System;
using System.Windows.Forms;

namespace om
{
    public partial class StdFunctioningOpticalDevicesNamesDlg : Form
    {
        lanvofen.AppStatic AppObj = new lanvofen.AppStatic();
        string strTitle = string.Empty;
        string strDeviceNames = string.Empty;
        string strOverview = string.Empty;
        string strCare = string.Empty;
        BaseDoc BaseObj;

        public StdFunctioningOpticalDevicesNamesDlg()
        {
            AppObj.ThemeBase(this);
            InitializeComponent();
            AppObj.ThemeUpdate(this);
            deviceOverviewRTB.AccessibleName = AppObj.LabelFilter(deviceDescLabel);
            deviceCareRTB.AccessibleName = AppObj.LabelFilter(deviceCareLabel);
            okBtn.AccessibleName = AppObj.LabelFilter(okBtn);
            cancelBtn.AccessibleName = AppObj.LabelFilter(cancelBtn);
        }

        /// <summary>
        /// Title is appended to the caption and care label and put before the overview label's
        /// text, so setting it after Load has no visible effect.
        /// </summary>
        private void StdFunctioningOpticalDeviceNameDlg_Load(object sender, EventArgs e)
        {
            Text += strTitle;
            deviceDescLabel.Text = strTitle + deviceDescLabel.Text;
            deviceCareLabel.Text += strTitle;
            deviceOverviewRTB.Text = strOverview;
            deviceCareRTB.Text = strCare;
            deviceNameTB.Text = strDeviceNames;
        }

        private void okBtn_Click(object sender, EventArgs e)
        {
            // Only OK copies the textbox back; Cancel leaves DeviceNames at the caller's value.
            DeviceNames = deviceNameTB.Text;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void cancelBtn_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        public string Title { set { strTitle = value; } }
        public string DeviceNames { get { return strDeviceNames; } set { strDeviceNames = value; } }
        public string Overview { set { strOverview = value; } }
        public string DeviceCare { set { strCare = value; } }
        public BaseDoc BaseClass { set { BaseObj = value; } }
    }
}

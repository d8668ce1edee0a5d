namespace lanvofen
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Globalization;
    using System.Text;
    using System.Windows.Forms;

    /// <summary>
    /// Zoom setting dialog class
    /// </summary>
    public class WebStyleZoomDlg : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;
        private Label zoomIncrementLabel;
        private ListBox zoomIncListBox;
        private Button okBtn;
        private Button cancelBtn;
        private GroupBox zoomTSBtnStyleGB;
        private RadioButton zoomTSBtnRB1;
        private RadioButton zoomTSBtnRB3;
        private RadioButton zoomTSBtnRB2;
        private CheckBox zoomBarLargeCB;
        private CheckBox zoomShowBarCB;
        private AppStatic AppObj = new AppStatic();
        private WebStyle WebObj;
        private Timer LoadTimer = new Timer();
        private bool bFirstActivation = true;

        /// <summary>
        /// Constructor
        /// </summary>
        public WebStyleZoomDlg()
        {
            // The base theme is applied before the controls are created, and ThemeUpdate is
            // applied after, so it can reach every control.
            AppObj.ThemeBase(this);
            InitializeComponent();
            AppObj.ThemeUpdate(this);

            // set accessible name
            zoomShowBarCB.AccessibleName = AppObj.LabelFilter(zoomShowBarCB);
            zoomBarLargeCB.AccessibleName = AppObj.LabelFilter(zoomBarLargeCB);
            zoomTSBtnStyleGB.AccessibleName = AppObj.LabelFilter(zoomTSBtnStyleGB);
            zoomTSBtnRB1.AccessibleName = AppObj.LabelFilter(zoomTSBtnRB1);
            zoomTSBtnRB2.AccessibleName = AppObj.LabelFilter(zoomTSBtnRB2);
            zoomTSBtnRB3.AccessibleName = AppObj.LabelFilter(zoomTSBtnRB3);
            // The list box has no caption of its own, so it takes its name from the label beside
            // it.
            zoomIncListBox.AccessibleName = AppObj.LabelFilter(zoomIncrementLabel);
            okBtn.AccessibleName = AppObj.LabelFilter(okBtn);
            cancelBtn.AccessibleName = AppObj.LabelFilter(cancelBtn);

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WebStyleZoomDlg));
            this.zoomShowBarCB = new System.Windows.Forms.CheckBox();
            this.zoomIncrementLabel = new System.Windows.Forms.Label();
            this.zoomIncListBox = new System.Windows.Forms.ListBox();
            this.okBtn = new System.Windows.Forms.Button();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.zoomTSBtnStyleGB = new System.Windows.Forms.GroupBox();
            this.zoomTSBtnRB3 = new System.Windows.Forms.RadioButton();
            this.zoomTSBtnRB2 = new System.Windows.Forms.RadioButton();
            this.zoomTSBtnRB1 = new System.Windows.Forms.RadioButton();
            this.zoomBarLargeCB = new System.Windows.Forms.CheckBox();
            this.zoomTSBtnStyleGB.SuspendLayout();
            this.SuspendLayout();
            // 
            // zoomShowBarCB
            // 
            resources.ApplyResources(this.zoomShowBarCB, "zoomShowBarCB");
            this.zoomShowBarCB.Name = "zoomShowBarCB";
            this.zoomShowBarCB.UseVisualStyleBackColor = true;
            this.zoomShowBarCB.CheckedChanged += new System.EventHandler(this.zoomShowBarCB_CheckedChanged);
            // 
            // zoomIncrementLabel
            // 
            resources.ApplyResources(this.zoomIncrementLabel, "zoomIncrementLabel");
            this.zoomIncrementLabel.Name = "zoomIncrementLabel";
            // 
            // zoomIncListBox
            // 
            this.zoomIncListBox.FormattingEnabled = true;
            resources.ApplyResources(this.zoomIncListBox, "zoomIncListBox");
            this.zoomIncListBox.Items.AddRange(new object[] {
            resources.GetString("zoomIncListBox.Items"),
            resources.GetString("zoomIncListBox.Items1"),
            resources.GetString("zoomIncListBox.Items2"),
            resources.GetString("zoomIncListBox.Items3")});
            this.zoomIncListBox.Name = "zoomIncListBox";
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
            // zoomTSBtnStyleGB
            // 
            this.zoomTSBtnStyleGB.Controls.Add(this.zoomTSBtnRB3);
            this.zoomTSBtnStyleGB.Controls.Add(this.zoomTSBtnRB2);
            this.zoomTSBtnStyleGB.Controls.Add(this.zoomTSBtnRB1);
            resources.ApplyResources(this.zoomTSBtnStyleGB, "zoomTSBtnStyleGB");
            this.zoomTSBtnStyleGB.Name = "zoomTSBtnStyleGB";
            this.zoomTSBtnStyleGB.TabStop = false;
            // 
            // zoomTSBtnRB3
            // 
            resources.ApplyResources(this.zoomTSBtnRB3, "zoomTSBtnRB3");
            this.zoomTSBtnRB3.Name = "zoomTSBtnRB3";
            this.zoomTSBtnRB3.TabStop = true;
            this.zoomTSBtnRB3.UseVisualStyleBackColor = true;
            this.zoomTSBtnRB3.CheckedChanged += new System.EventHandler(this.zoomTSBtnRB3_CheckedChanged);
            // 
            // zoomTSBtnRB2
            // 
            resources.ApplyResources(this.zoomTSBtnRB2, "zoomTSBtnRB2");
            this.zoomTSBtnRB2.Name = "zoomTSBtnRB2";
            this.zoomTSBtnRB2.TabStop = true;
            this.zoomTSBtnRB2.UseVisualStyleBackColor = true;
            this.zoomTSBtnRB2.CheckedChanged += new System.EventHandler(this.zoomTSBtnRB2_CheckedChanged);
            // 
            // zoomTSBtnRB1
            // 
            resources.ApplyResources(this.zoomTSBtnRB1, "zoomTSBtnRB1");
            this.zoomTSBtnRB1.Name = "zoomTSBtnRB1";
            this.zoomTSBtnRB1.TabStop = true;
            this.zoomTSBtnRB1.UseVisualStyleBackColor = true;
            this.zoomTSBtnRB1.CheckedChanged += new System.EventHandler(this.zoomTSBtnRB1_CheckedChanged);
            // 
            // zoomBarLargeCB
            // 
            resources.ApplyResources(this.zoomBarLargeCB, "zoomBarLargeCB");
            this.zoomBarLargeCB.Name = "zoomBarLargeCB";
            this.zoomBarLargeCB.UseVisualStyleBackColor = true;
            this.zoomBarLargeCB.CheckedChanged += new System.EventHandler(this.zoomBarLargeCB_CheckedChanged);
            // 
            // WebStyleZoomDlg
            // 
            this.AcceptButton = this.okBtn;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.cancelBtn;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.zoomIncrementLabel);
            this.Controls.Add(this.zoomIncListBox);
            this.Controls.Add(this.zoomShowBarCB);
            this.Controls.Add(this.zoomTSBtnStyleGB);
            this.Controls.Add(this.zoomBarLargeCB);
            this.Controls.Add(this.okBtn);
            this.Controls.Add(this.cancelBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WebStyleZoomDlg";
            this.ShowInTaskbar = false;
            this.Activated += new System.EventHandler(this.WebStyleZoomDlg_Activated);
            this.zoomTSBtnStyleGB.ResumeLayout(false);
            this.zoomTSBtnStyleGB.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Public wrapper class
        /// </summary>
        public WebStyle WebClass
        {
            // WebObj is assigned before LoadData because setting the controls raises their
            // CheckedChanged handlers, which write to WebObj.
            set
            {
                WebObj = value;
                LoadData();
            }
        }

        /// <summary>
        /// Load the data
        /// </summary>
        private void LoadData()
        {
            zoomShowBarCB.Checked = WebObj.ZoomBarShow;
            ShowActiveOptions();
            zoomBarLargeCB.Checked = WebObj.ZoomBarButtonLarge;

            // Style codes 0, 1 and 2 pair with zoomTSBtnRB1, RB2 and RB3, the same codes the radio
            // handlers write back. Any other value leaves every radio button unchecked.
            switch(WebObj.ZoomBarButtonStyle)
            {
                // Pictures only
                case 0:
                    zoomTSBtnRB1.Checked = true;
                    break;

                // Text only
                case 1:
                    zoomTSBtnRB2.Checked = true;
                    break;
                        
                // Pictures and text
                case 2:
                    zoomTSBtnRB3.Checked = true;
                    break;
            }

            double dZoomFactor = WebObj.ZoomFactor;

            int i;
            // The list items are decimal strings, so the stored factor is matched within 0.01 to
            // absorb rounding. For example, an item "1.5" matches any factor strictly between 1.49
            // and 1.51. The first matching item wins.
            for (i = 0; i < zoomIncListBox.Items.Count; i++)
            {
                // The item texts are invariant decimals such as "0.10", whatever the current culture.
                double value = double.Parse(zoomIncListBox.Items[i].ToString(), CultureInfo.InvariantCulture);
                double itemMin = value - .01;
                double itemMax = value + .01;

                if (dZoomFactor > itemMin && dZoomFactor < itemMax)
                    break;
            }

            // When no item matches, i equals Count and the list keeps its existing selection.
            if (i < zoomIncListBox.Items.Count)
                zoomIncListBox.SelectedIndex = i;
        }

        /// <summary>
        /// Event handler. Called for event: Activated 
        /// On the first activation, focuses the form and sets up the load timer.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void WebStyleZoomDlg_Activated(object sender, EventArgs e)
        {
            // Activated fires each time the form regains focus. The flag limits this setup to the
            // first activation, so the Tick handler is attached only once.
            if (bFirstActivation)
            {
                this.Focus();
                bFirstActivation = false;
               
                LoadTimer.Tick += new EventHandler(LoadTimerHandler);
                // The interval is in milliseconds, one second here.
                LoadTimer.Interval = 1000;
                LoadTimer.Start();
                
            }
        }

        /// <summary>
        /// Loads the timer handler.
        /// </summary>
        /// <param name="obj">The obj.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void LoadTimerHandler(Object obj, EventArgs e)
        {
            // The timer is stopped first so that focus moves to the checkbox once, not on every
            // tick.
            LoadTimer.Stop();
            zoomShowBarCB.Focus();
        }
        
        /// <summary>
        /// Show the active options
        /// </summary>
        private void ShowActiveOptions()
        {
            // The size, style and step choices apply only to a visible bar, so they follow the
            // show checkbox.
            zoomBarLargeCB.Enabled = zoomShowBarCB.Checked;
            zoomTSBtnStyleGB.Enabled = zoomShowBarCB.Checked;
            zoomIncListBox.Enabled = zoomShowBarCB.Checked;
        }

        /// <summary>
        /// Event handler. Called by okBtn for Click events. 
        /// Save the current settings
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void okBtn_Click(object sender, EventArgs e)
        {
            WebObj.ZoomBarShow = zoomShowBarCB.Checked;
            WebObj.ZoomBarButtonLarge = zoomBarLargeCB.Checked;
            // SelectedIndex is -1 when nothing is selected. In that case the stored step and
            // factor are left as they were.
            if (zoomIncListBox.SelectedIndex >= 0)
            {
                // The index and the factor parsed from the same item are saved together, so the
                // two stay in step.
                WebObj.ZoomBarScaleIndex = zoomIncListBox.SelectedIndex;
                WebObj.ZoomFactor = double.Parse(zoomIncListBox.Items[zoomIncListBox.SelectedIndex].ToString(), CultureInfo.InvariantCulture);
            }

            // Setting DialogResult is what the caller of ShowDialog reads to tell OK from Cancel.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Event handler. Called by cancelBtn for Click events. 
        /// Close dialog without saving the settings
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void cancelBtn_Click(object sender, EventArgs e)
        {
            // This matches the button's designer DialogResult, so Escape (through CancelButton)
            // and a click give the same result.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// This event handler is called when the checked state of the control has changed
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void zoomShowBarCB_CheckedChanged(object sender, EventArgs e)
        {
            ShowActiveOptions();
        }

        /// <summary>
        /// This event handler is called when the checked state of the control has changed
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void zoomBarLargeCB_CheckedChanged(object sender, EventArgs e)
        {
            // This writes to WebObj as soon as the box changes, not only on OK. It also fires
            // while LoadData fills the form.
            WebObj.ZoomBarButtonLarge = zoomBarLargeCB.Checked;
        }

        /// <summary>
        /// This event handler is called when the radio button option changes (selected/unselected)
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void zoomTSBtnRB1_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking also raises CheckedChanged, so only the button that became checked writes
            // its code. Code 0 matches case 0 in LoadData.
            if (zoomTSBtnRB1.Checked)
                WebObj.ZoomBarButtonStyle = 0;
        }

        /// <summary>
        /// This event handler is called when the radio button option changes (selected/unselected)
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void zoomTSBtnRB2_CheckedChanged(object sender, EventArgs e)
        {
            // Code 1 matches case 1 in LoadData. The style is written immediately, not on OK.
            if (zoomTSBtnRB2.Checked)
                WebObj.ZoomBarButtonStyle = 1;
        }

        /// <summary>
        /// This event handler is called when the radio button option changes (selected/unselected)
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void zoomTSBtnRB3_CheckedChanged(object sender, EventArgs e)
        {
            // Code 2 matches case 2 in LoadData. The style is written immediately, not on OK.
            if (zoomTSBtnRB3.Checked)
                WebObj.ZoomBarButtonStyle = 2;
        }

    }
}

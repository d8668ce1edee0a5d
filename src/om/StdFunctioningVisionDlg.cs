/*
 * A modal dialog where the user picks one of four vision levels for each eye. The caller sets
 * RightEye and LeftEye before showing it, the Load handler checks the matching radio button in
 * each group, and OK copies the checked buttons back into the same fields before closing with
 * DialogResult.OK. Cancel closes without touching the fields, so the properties then still hold
 * whatever was passed in, or the defaults.
 */
using System;
using System.Windows.Forms;

namespace om
{
    public partial class StdFunctioningVisionDlg : Form
    {
        /// <summary>
        /// Helper instance, used here only by the constructor for theming and for building
        /// accessible names.
        /// </summary>
        lanvofen.AppStatic AppObj = new lanvofen.AppStatic();
        /// <summary>
        /// Both eyes default to VisualAcuity, so if the caller never sets RightEye or LeftEye, the
        /// measurable-acuity button is checked on load.
        /// </summary>
        BIVision vRightEye = BIVision.VisualAcuity;
        BIVision vLeftEye = BIVision.VisualAcuity;

        private Button okBtn;
        private Button cancelBtn;
        private GroupBox funcVisionLeftEyeGB;
        private RadioButton funcVisionLeftNoVisionRB1;
        private RadioButton funcVisionLeftPerceptionRB2;
        private RadioButton funcVisionLeftProjectionRB3;
        private RadioButton funcVisionLeftMeasurableRB4;
        private GroupBox funcVisionRightEyeGB;
        private RadioButton funcVisionRightNoVisionRB1;
        private RadioButton funcVisionRightPerceptionRB2;
        private RadioButton funcVisionRightProjectionRB3;
        private RadioButton funcVisionRightMeasurableRB4;

        public StdFunctioningVisionDlg()
        {
            // ThemeBase runs before InitializeComponent has created the controls and ThemeUpdate
            // runs after, so only the second call can see the controls.
            AppObj.ThemeBase(this);
            InitializeComponent();
            AppObj.ThemeUpdate(this);

            // Each control's AccessibleName is set to whatever LabelFilter returns for that
            // control.
            funcVisionLeftEyeGB.AccessibleName = AppObj.LabelFilter(funcVisionLeftEyeGB);
            funcVisionRightNoVisionRB1.AccessibleName = AppObj.LabelFilter(funcVisionRightNoVisionRB1);
            funcVisionRightPerceptionRB2.AccessibleName = AppObj.LabelFilter(funcVisionRightPerceptionRB2);
            funcVisionRightProjectionRB3.AccessibleName = AppObj.LabelFilter(funcVisionRightProjectionRB3);
            funcVisionRightMeasurableRB4.AccessibleName = AppObj.LabelFilter(funcVisionRightMeasurableRB4);
            funcVisionRightEyeGB.AccessibleName = AppObj.LabelFilter(funcVisionRightEyeGB);
            funcVisionLeftNoVisionRB1.AccessibleName = AppObj.LabelFilter(funcVisionLeftNoVisionRB1);
            funcVisionLeftPerceptionRB2.AccessibleName = AppObj.LabelFilter(funcVisionLeftPerceptionRB2);
            funcVisionLeftProjectionRB3.AccessibleName = AppObj.LabelFilter(funcVisionLeftProjectionRB3);
            funcVisionLeftMeasurableRB4.AccessibleName = AppObj.LabelFilter(funcVisionLeftMeasurableRB4);
            okBtn.AccessibleName = AppObj.LabelFilter(okBtn);
            cancelBtn.AccessibleName = AppObj.LabelFilter(cancelBtn);
        }

        /// <summary>
        /// Runs once when the form is first shown, so RightEye and LeftEye must be set before
        /// showing for the preselection to reflect them. A value outside the four listed cases
        /// leaves that eye's group with no button checked.
        /// </summary>
        private void StdFunctioningVisionDlg_Load(object sender, EventArgs e)
        {
            switch (RightEye)
            {
                case BIVision.NoVision:
                    this.funcVisionRightNoVisionRB1.Checked = true;
                    break;
                case BIVision.LightPerception:
                    this.funcVisionRightPerceptionRB2.Checked = true;
                    break;
                case BIVision.LightProjection:
                    this.funcVisionRightProjectionRB3.Checked = true;
                    break;
                case BIVision.VisualAcuity:
                    this.funcVisionRightMeasurableRB4.Checked = true;
                    break;
            }
            switch (LeftEye)
            {
                case BIVision.NoVision:
                    this.funcVisionLeftNoVisionRB1.Checked = true;
                    break;
                case BIVision.LightPerception:
                    this.funcVisionLeftPerceptionRB2.Checked = true;
                    break;
                case BIVision.LightProjection:
                    this.funcVisionLeftProjectionRB3.Checked = true;
                    break;
                case BIVision.VisualAcuity:
                    this.funcVisionLeftMeasurableRB4.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// Radio buttons inside one group box are mutually exclusive, so at most one test per eye
        /// assigns a value. For example, with the right eye's Light Projection button checked,
        /// vRightEye becomes LightProjection. If no button in a group is checked, that eye keeps
        /// its earlier value.
        /// </summary>
        private void okBtn_Click(object sender, EventArgs e)
        {
            if (this.funcVisionRightNoVisionRB1.Checked == true)
            {
                vRightEye = BIVision.NoVision;
            }
            if (this.funcVisionRightPerceptionRB2.Checked == true)
            {
                vRightEye = BIVision.LightPerception;
            }
            if (this.funcVisionRightProjectionRB3.Checked == true)
            {
                vRightEye = BIVision.LightProjection;
            }
            if (this.funcVisionRightMeasurableRB4.Checked == true)
            {
                vRightEye = BIVision.VisualAcuity;
            }

            if (this.funcVisionLeftNoVisionRB1.Checked == true)
            {
                vLeftEye = BIVision.NoVision;
            }
            if (this.funcVisionLeftPerceptionRB2.Checked == true)
            {
                vLeftEye = BIVision.LightPerception;
            }
            if (this.funcVisionLeftProjectionRB3.Checked == true)
            {
                vLeftEye = BIVision.LightProjection;
            }
            if (this.funcVisionLeftMeasurableRB4.Checked == true)
            {
                vLeftEye = BIVision.VisualAcuity;
            }

            // Setting DialogResult to OK is what tells a caller using ShowDialog to read the two
            // properties.
            DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Leaves vRightEye and vLeftEye unchanged. Escape reaches this handler too, because the
        /// designer makes this button the form's CancelButton.
        /// </summary>
        private void cancelBtn_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Serves as both input and output: set it before showing to preselect a button, and read
        /// it after an OK result to get the choice.
        /// </summary>
        public BIVision RightEye
        {
            get { return vRightEye; }
            set { vRightEye = value; }
        }

        public BIVision LeftEye
        {
            get { return vLeftEye; }
            set { vLeftEye = value; }
        }
    }
}

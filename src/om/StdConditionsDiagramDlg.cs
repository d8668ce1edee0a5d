/*
 * Lets the user choose whether the eye diagram and its description go into the booklet, and
 * whether the color or black/white image is used. BaseClass must be set before the form loads,
 * because Load reads the image file names, folder and description text from it. The checkbox
 * handlers write straight into IncludeDiagram and UseColorDiagram, so the caller sees those values
 * whether the dialog closes with OK or Cancel.
 */
using System;
using System.Windows.Forms;

namespace om
{
    // edit text control
    public partial class StdConditionsDiagramDlg : Form
    {
        // class initialization
        lanvofen.AppStatic AppObj = new lanvofen.AppStatic();
        lanvofen.XmlStatic XmlObj = new lanvofen.XmlStatic();
        private BaseDoc BaseObj;

        private bool bIncludeDiagram = true;
        private bool bUseColorDiagram = true;

        // constructor
        public StdConditionsDiagramDlg()
        {
            // init base
            AppObj.ThemeBase( this );

            InitializeComponent();

            AppObj.ThemeUpdate( this );

            eyeDiagramIncludeCB.AccessibleName = AppObj.LabelFilter( eyeDiagramIncludeCB );
            colorDiagramCB.AccessibleName = AppObj.LabelFilter( colorDiagramCB );
            eyeDescRTB.AccessibleName = Text;
            eyeDescRTB.ReadOnly = true;
            okBtn.AccessibleName = AppObj.LabelFilter( okBtn );
            cancelBtn.AccessibleName = AppObj.LabelFilter( cancelBtn );
        }

        // access data from base class
        public BaseDoc BaseClass
        {
            set
            {
                BaseObj = value;
            }
        }

        private void StdConditionsDiagramDlg_Load( object sender, EventArgs e )
        {
            // Setting Checked raises CheckedChanged when the value differs from the unchecked
            // default, so with UseColorDiagram true the color handler already loads the image once
            // before the LoadDiagram call below.
            eyeDiagramIncludeCB.Checked = IncludeDiagram;
            colorDiagramCB.Checked = UseColorDiagram;

            LoadDiagram();

            eyeDescRTB.Text = BaseObj.EyeDiagramDescText;

            // Runs after the checkboxes are set, so the enabled state matches IncludeDiagram even
            // if no event fired.
            DiagramSetIncludeControls();
        }

        // include Eye Diagram + Description info
        private void eyeDiagramCB_CheckedChanged( object sender, EventArgs e )
        {
            IncludeDiagram = eyeDiagramIncludeCB.Checked;

            DiagramSetIncludeControls();
        }

        /// <summary>
        /// Clearing the include box only disables the color choice and description; their values
        /// stay as they were.
        /// </summary>
        private void DiagramSetIncludeControls()
        {
            colorDiagramCB.Enabled = IncludeDiagram;
            eyeDescRTB.Enabled = IncludeDiagram;
        }

        public bool IncludeDiagram
        {
            get { return bIncludeDiagram; }
            set { bIncludeDiagram = value; }
        }

        // standard condition image:  black/white or color version
        public bool UseColorDiagram
        {
            get { return bUseColorDiagram; }
            set { bUseColorDiagram = value; }
        }

        private void colorDiagramCB_CheckedChanged( object sender, EventArgs e )
        {
            UseColorDiagram = colorDiagramCB.Checked;
            LoadDiagram();
        }

        private void LoadDiagram()
        {
            string strEyeDiagramFileName = string.Empty;

            if ( UseColorDiagram )
            {
                strEyeDiagramFileName = BaseObj.EyeDiagramColorFileName;
            }
            else
            {
                strEyeDiagramFileName = BaseObj.EyeDiagramBlackWhiteFileName;
            }

            try
            {
                // The path is plain concatenation with no separator added, so AppPath and
                // EyeImagePath must carry their own trailing separators.
                conEyeDescPicBox.Load( AppObj.AppPath + BaseObj.EyeImagePath + strEyeDiagramFileName );
            }
            catch ( Exception ex )
            {
                // A load failure shows a message and leaves the previous picture in place.
                AppObj.ShowMsg( @"Diagram load error due to " + ex.Message, Text );
            }
        }

        private void okBtn_Click( object sender, EventArgs e )
        {
            // The caller reads this result from ShowDialog.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void cancelBtn_Click( object sender, EventArgs e )
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}

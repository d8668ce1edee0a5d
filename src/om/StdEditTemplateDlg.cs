/*
 * A modal dialog for editing a text template, with a read-only preview below the edit box that is
 * refreshed on every text change. The caller sets EditTitle, EditDescription and FilterBlanks,
 * then sets EditTexTemplate. When FilterBlanks is on, FilterData builds the preview: it parses the
 * paragraphs as XML, drops span nodes that fail AppObj.HashMatchData, and applies HashSubstitute.
 * Otherwise only HashSubstitute is applied. The edited text becomes readable through
 * EditTexTemplate only when the edit box loses focus, and OK or Cancel set DialogResult and close
 * the form.
 */
using lanvofen;
using System.Xml;
using System.Windows.Forms;
using System;

namespace om
{
    public class StdEditTemplateDlg : System.Windows.Forms.Form
    {
        //  attributes
        //
        AppStatic AppObj = new AppStatic();
        /// <summary>
        /// Used only by FilterData, for the conversions between paragraph text and XML.
        /// </summary>
        XmlStatic XmlObj = new XmlStatic();

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button okEditBtn;
        private System.Windows.Forms.Button cancelEditBtn;
        private System.Windows.Forms.Label editLabel;
        private lanvofen.RichTextBoxEx editTextRTB;
        private lanvofen.RichTextBoxEx editResultsRTB;
        
        private string strEditDescription = string.Empty;
        /// <summary>
        /// Backs EditTexTemplate; it is updated by that setter and by editTextRTB_Leave, not on
        /// each keystroke.
        /// </summary>
        private string strEditText = string.Empty;
        /// <summary>
        /// Set by the edit box's MouseEnter and MouseLeave handlers.
        /// </summary>
        private bool bMouseOver = false;
        /// <summary>
        /// Set by the edit box's Enter and Leave handlers.
        /// </summary>
        private bool bKeyFocus = false;

        #region "Constructor"
        public StdEditTemplateDlg()
        {
            // ThemeBase runs before the controls are created, and ThemeUpdate runs after
            // InitializeComponent, when the child controls exist.
            AppObj.ThemeBase(this);
            this.InitializeComponent();
            AppObj.ThemeUpdate(this);

            this.editResultsRTB.AccessibleName = "Edit Results";
            this.okEditBtn.AccessibleName = AppObj.LabelFilter(this.okEditBtn);
            this.cancelEditBtn.AccessibleName = AppObj.LabelFilter(this.cancelEditBtn);

            // These widths are set after InitializeComponent, so they override the resource layout
            // and leave 40 pixels of client width, e.g. a 600-pixel client gives 560-pixel boxes.
            this.editTextRTB.Width = this.ClientSize.Width - 40;
            this.editResultsRTB.Width = this.ClientSize.Width - 40;

            this.editResultsRTB.ReadOnly = true;
        }
        #endregion

        #region "Events"
        private void okEditBtn_Click(object sender, System.EventArgs e)
        {
            // The designer gives only cancelEditBtn a DialogResult, so OK sets it here.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void cancelEditBtn_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void editTextRTB_Leave(object sender, System.EventArgs e)
        {
            bKeyFocus = false;
            // Copies the edit box into the backing field, which is the point where the getter sees
            // the user's edits.
            strEditText = this.editTextRTB.Text;
        }
        #endregion

        #region "Public"
        public string EditTitle
        {
            set { this.Text = value; }
        }

        public string EditTexTemplate
        {
            get { return strEditText; }
            set
            {
                strEditText = value;

                this.editTextRTB.Text = strEditText;
                // Sets the preview through FilterData without checking FilterBlanks; later edits
                // go through editTextRTB_TextChanged, which does check it.
                this.editResultsRTB.Text = FilterData(strEditText);
            }
        }

        /// <summary>
        /// Builds the filtered preview: text to paragraph XML, remove span elements failing
        /// HashMatchData, back to text, then HashSubstitute.
        /// </summary>
        private string FilterData(string strText)
        {
            string strRetVal = string.Empty;
            string strResults = string.Empty;
            XmlDocument xmlDom = new XmlDocument();
            XmlNodeList xnl = null;

            //  extract the embedded text and sentence parts
            //
            strResults = XmlObj.StringToParagraphs(strText, true);

            //  convert the embedded XML string to an XML object
            //
            XmlObj.LoadXmlStr(xmlDom, "<head>" + strResults + "</head>");

            //  retrieve all the embedded defines
            //
            xnl = XmlObj.GetNodeList(xmlDom, XmlObj.XPAE("span"));

            // With no span elements, strResults stays as StringToParagraphs produced it and is not
            // re-serialised.
            if (xnl.Count > 0)
            {
                //  traverse the embedded text field data
                //
                foreach (XmlNode xn in xnl)
                {
                    //  delete the node if it fails a blank test
                    //
                    if (AppObj.HashMatchData(xn.OuterXml) == false)
                    {
                        XmlObj.DeleteNode(xn);
                    }
                }

                //  convert back to a string
                //
                strResults = xmlDom.FirstChild.InnerXml;
            }

            //  return converted text template
            //
            strRetVal = AppObj.HashSubstitute(XmlObj.ParagraphsToString("<head>" + strResults + "</head>"));

            return strRetVal;
        }
        
        public string EditDescription
        {
            get { return strEditDescription; }
            set 
            { 
                strEditDescription = value;
                this.editLabel.Text = strEditDescription;
            }
        }

        private void StdEditTemplateDlg_Load(object sender, System.EventArgs e)
        {
            // Load reads FilterBlanks once for the title suffix, so it must be set before the
            // dialog is shown.
            if (bFilterBlanks == true) {
                this.Text = this.Text + " (filtering sentences with blank fields)";
            }

            this.editLabel.AccessibleName = AppObj.LabelFilter(this.editLabel);
            // The edit box takes its accessible name from the description label.
            this.editTextRTB.AccessibleName = AppObj.LabelFilter(this.editLabel);
        }

        private bool bFilterBlanks = false;
        public bool FilterBlanks
        {
            get { return bFilterBlanks; }
            set { bFilterBlanks = value; }
        }

        private void editTextRTB_TextChanged(object sender, System.EventArgs e)
        {
            // The preview is rebuilt on each change, using the same rule as FilterBlanks.
            if (this.FilterBlanks == true)
            {
                this.editResultsRTB.Text = FilterData(this.editTextRTB.Text);
            }
            else
            {
                this.editResultsRTB.Text = AppObj.HashSubstitute(this.editTextRTB.Text);
            }
        }
        
        private void editTextRTB_Enter(object sender, System.EventArgs e)
        {
            this.bKeyFocus = true;
        }

        private void editTextRTB_MouseEnter(object sender, System.EventArgs e)
        {
            this.bMouseOver = true;
        }

        private void editTextRTB_MouseLeave(object sender, System.EventArgs e)
        {
            this.bMouseOver = false;
        }
        #endregion
        
        #region "Dispose"
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region "Windows Form Designer generated code"
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StdEditTemplateDlg));
            this.okEditBtn = new System.Windows.Forms.Button();
            this.cancelEditBtn = new System.Windows.Forms.Button();
            this.editLabel = new System.Windows.Forms.Label();
            this.editTextRTB = new lanvofen.RichTextBoxEx();
            this.editResultsRTB = new lanvofen.RichTextBoxEx();
            this.SuspendLayout();
            // 
            // okEditBtn
            // 
            resources.ApplyResources(this.okEditBtn, "okEditBtn");
            this.okEditBtn.Name = "okEditBtn";
            this.okEditBtn.UseVisualStyleBackColor = true;
            this.okEditBtn.Click += new System.EventHandler(this.okEditBtn_Click);
            // 
            // cancelEditBtn
            // 
            this.cancelEditBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.cancelEditBtn, "cancelEditBtn");
            this.cancelEditBtn.Name = "cancelEditBtn";
            this.cancelEditBtn.UseVisualStyleBackColor = true;
            this.cancelEditBtn.Click += new System.EventHandler(this.cancelEditBtn_Click);
            // 
            // editLabel
            // 
            resources.ApplyResources(this.editLabel, "editLabel");
            this.editLabel.Name = "editLabel";
            // 
            // editTextRTB
            // 
            resources.ApplyResources(this.editTextRTB, "editTextRTB");
            this.editTextRTB.Name = "editTextRTB";
            this.editTextRTB.Enter += new System.EventHandler(this.editTextRTB_Enter);
            this.editTextRTB.MouseEnter += new System.EventHandler(this.editTextRTB_MouseEnter);
            this.editTextRTB.Leave += new System.EventHandler(this.editTextRTB_Leave);
            this.editTextRTB.MouseLeave += new System.EventHandler(this.editTextRTB_MouseLeave);
            this.editTextRTB.TextChanged += new System.EventHandler(this.editTextRTB_TextChanged);
            // 
            // editResultsRTB
            // 
            resources.ApplyResources(this.editResultsRTB, "editResultsRTB");
            this.editResultsRTB.Name = "editResultsRTB";
            // 
            // StdEditTemplateDlg
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.cancelEditBtn;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.editResultsRTB);
            this.Controls.Add(this.editTextRTB);
            this.Controls.Add(this.editLabel);
            this.Controls.Add(this.cancelEditBtn);
            this.Controls.Add(this.okEditBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StdEditTemplateDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.StdEditTemplateDlg_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    };
};

/*
 * A list-selection dialog that shows names from one array and the matching description from a
 * second, parallel array. The caller sets ListTitle, ListLabel, NameList and DescList before
 * showing it. Load extends the title and labels, fills the owner-drawn list box and selects the
 * first item. selectListLB_DrawItem paints each name and rewrites the read-only description box as
 * items are drawn. OK copies the list's SelectedIndex into ListIndex for the caller to read after
 * DialogResult.OK; Cancel leaves ListIndex unchanged.
 */
using lanvofen;
using System.Windows.Forms;
using System;

namespace om
{
    public class StdStrategiesSelectDlg : System.Windows.Forms.Form
    {
        public StdStrategiesSelectDlg()
        {
            //  theme the form
            //
            AppObj.ThemeBase(this);

            // ThemeBase runs before the controls exist and ThemeUpdate after, so both the form and
            // its controls are themed.
            this.InitializeComponent();

            //  theme the form
            //
            AppObj.ThemeUpdate(this);

            //  make the text read-only
            //
            this.selectTextRTB.ReadOnly = true;

            //  enable name for screen reader
            //
            this.okBtn.AccessibleName = AppObj.LabelFilter(this.okBtn);
            this.cancelBtn.AccessibleName = AppObj.LabelFilter(this.cancelBtn);
        }

        #region "Attribute"
        //
        AppStatic AppObj = new AppStatic();

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button okBtn;
        private System.Windows.Forms.Button cancelBtn;
        private System.Windows.Forms.Label selectListLabel;
        private System.Windows.Forms.ListBox selectListLB;
        private System.Windows.Forms.Label selectTextLabel;
        private lanvofen.RichTextBoxEx selectTextRTB;

        /// <summary>
        /// The last index that DrawItem painted in the selected state; used when the item being
        /// drawn is not the focused selection.
        /// </summary>
        private int nSelectedIndex = 0;
        /// <summary>
        /// True while the list has keyboard focus or the pointer is over it.
        /// </summary>
        private bool bListFocus = false;
        private string strTitle = string.Empty;
        private string strLabel = string.Empty;
        /// <summary>
        /// Load reads its Length, so NameList must be set before the form loads.
        /// </summary>
        private string[] sNameList;
        /// <summary>
        /// Indexed with list positions in DrawItem, so it needs at least as many entries as
        /// NameList.
        /// </summary>
        private string[] sDescList;
        /// <summary>
        /// Stays -1, or whatever the caller set, until OK copies the selection in.
        /// </summary>
        private int nIndex = -1;

        private void StdStrategiesSelectDlg_Load(object sender, System.EventArgs e)
        {
            //  update the title and label
            //
            this.Text = this.Text + strTitle;
            // With the designer text "Select " and a ListLabel of "Strategy", the label reads
            // "Select Strategy:".
            this.selectListLabel.Text = this.selectListLabel.Text + strLabel + ":";

            //  update accessible names for screen reader
            //
            this.selectListLabel.AccessibleName = AppObj.LabelFilter(this.selectListLabel);
            this.selectListLB.AccessibleName = AppObj.LabelFilter(this.selectListLabel);

            //  update the list
            //
            if ( sNameList.Length > 0 )
            {
                this.selectListLB.Items.Clear();
                this.selectListLB.Items.AddRange(sNameList);
                // Selecting the first item lets its description appear once DrawItem paints it.
                this.selectListLB.SelectedIndex = 0;
            }

            //  update the screen reader
            //
            this.selectTextLabel.Text = strLabel + this.selectTextLabel.Text;
            this.selectTextLabel.AccessibleName = AppObj.LabelFilter(this.selectTextLabel);
            this.selectTextRTB.AccessibleName = AppObj.LabelFilter(this.selectTextLabel);
        }

        private void selectListLB_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            // This local hides the ListIndex backing field of the same name; the index checks
            // below read only this local.
            int nIndex = 0;

            //  error check
            //
            if (this.selectListLB.Items.Count == 0) { return; }
            // The list box can raise DrawItem with index -1, e.g. for its empty area.
            if (e.Index < 0) { return; }

            //  highlight the background
            //
            e.DrawBackground();

            //  highlight the item if selected
            //
            if ((e.State & System.Windows.Forms.DrawItemState.Selected)
                            == System.Windows.Forms.DrawItemState.Selected)
            {
                // Selected items are drawn from sNameList and others from Items; the text is the
                // same because Load fills Items from sNameList.
                e.Graphics.DrawString(sNameList[e.Index],
                                      this.Font,
                                      System.Drawing.SystemBrushes.HighlightText,
                                      e.Bounds);
                nSelectedIndex = e.Index;
            }
            else
            {
                e.Graphics.DrawString(this.selectListLB.Items[e.Index].ToString(),
                                      this.Font,
                                      System.Drawing.SystemBrushes.WindowText,
                                      e.Bounds);
            }

            //  when the list box has focus, show the description of the selected item
            //
            if (bListFocus == true && e.Index == this.selectListLB.SelectedIndex) { nIndex = e.Index; }
            else if (nIndex == -1) { nIndex = 0; }
            else { nIndex = nSelectedIndex; }

            if ((e.State & System.Windows.Forms.DrawItemState.Focus)
                            == System.Windows.Forms.DrawItemState.Focus)
            {
                e.DrawFocusRectangle();
            }

            // Every DrawItem call rewrites the description box, so it follows the most recent
            // repaint.
            this.selectTextRTB.Text = sDescList[nIndex];
        }

        private void selectListLB_Enter(object sender, System.EventArgs e)
        {
            this.bListFocus = true;
        }

        private void selectListLB_Leave(object sender, System.EventArgs e)
        {
            this.bListFocus = false;
        }

        private void selectListLB_MouseEnter(object sender, System.EventArgs e)
        {
            // Hovering counts the same as keyboard focus for choosing the description.
            this.bListFocus = true;
        }

        private void selectListLB_MouseLeave(object sender, System.EventArgs e)
        {
            this.bListFocus = false;
        }

        private void okBtn_Click(object sender, System.EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, and that value is then returned by
            // ListIndex.
            this.ListIndex = this.selectListLB.SelectedIndex;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void cancelBtn_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion

        #region "Public"
        public string ListTitle
        {
            set { this.strTitle = value; }
        }

        public string ListLabel
        {
            set { this.strLabel = value; }
        }

        public string[] NameList
        {
            set { this.sNameList = value; }
        }

        public string[] DescList
        {
            set { this.sDescList = value; }
        }

        public int ListIndex
        {
            get { return nIndex; }
            set { this.nIndex = value; }
        }
        #endregion

        #region "Dispose"
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region "Component Designer Generated Code"
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StdStrategiesSelectDlg ));
            this.okBtn = new System.Windows.Forms.Button();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.selectListLabel = new System.Windows.Forms.Label();
            this.selectListLB = new System.Windows.Forms.ListBox();
            this.selectTextLabel = new System.Windows.Forms.Label();
            this.selectTextRTB = new lanvofen.RichTextBoxEx();
            this.SuspendLayout();
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(284, 404);
            this.okBtn.Margin = new System.Windows.Forms.Padding(4);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new System.Drawing.Size(112, 30);
            this.okBtn.TabIndex = 10;
            this.okBtn.Text = "OK";
            this.okBtn.UseVisualStyleBackColor = true;
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // cancelBtn
            // 
            this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelBtn.Location = new System.Drawing.Point(414, 404);
            this.cancelBtn.Margin = new System.Windows.Forms.Padding(4);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(112, 30);
            this.cancelBtn.TabIndex = 11;
            this.cancelBtn.Text = "Cancel";
            this.cancelBtn.UseVisualStyleBackColor = true;
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            // 
            // selectListLabel
            // 
            this.selectListLabel.AutoSize = true;
            this.selectListLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.selectListLabel.Location = new System.Drawing.Point(23, 19);
            this.selectListLabel.Name = "selectListLabel";
            this.selectListLabel.Size = new System.Drawing.Size(64, 18);
            this.selectListLabel.TabIndex = 0;
            this.selectListLabel.Text = "Select ";
            this.selectListLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // selectListLB
            // 
            this.selectListLB.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.selectListLB.FormattingEnabled = true;
            this.selectListLB.ItemHeight = 18;
            this.selectListLB.Location = new System.Drawing.Point(23, 38);
            this.selectListLB.Margin = new System.Windows.Forms.Padding(1);
            this.selectListLB.Name = "selectListLB";
            this.selectListLB.Size = new System.Drawing.Size(502, 130);
            this.selectListLB.TabIndex = 1;
            this.selectListLB.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.selectListLB_DrawItem);
            this.selectListLB.Leave += new System.EventHandler(this.selectListLB_Leave);
            this.selectListLB.Enter += new System.EventHandler(this.selectListLB_Enter);
            this.selectListLB.MouseEnter += new System.EventHandler(this.selectListLB_MouseEnter);
            this.selectListLB.MouseLeave += new System.EventHandler(this.selectListLB_MouseLeave);
            // 
            // selectTextLabel
            // 
            this.selectTextLabel.AutoSize = true;
            this.selectTextLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.selectTextLabel.Location = new System.Drawing.Point(21, 180);
            this.selectTextLabel.Name = "selectTextLabel";
            this.selectTextLabel.Size = new System.Drawing.Size(113, 18);
            this.selectTextLabel.TabIndex = 2;
            this.selectTextLabel.Text = " Description:";
            // 
            // selectTextRTB
            // 
            this.selectTextRTB.Font = new System.Drawing.Font("Verdana", 12F);
            this.selectTextRTB.Location = new System.Drawing.Point(23, 199);
            this.selectTextRTB.Name = "selectTextRTB";
            this.selectTextRTB.Size = new System.Drawing.Size(502, 188);
            this.selectTextRTB.TabIndex = 4;
            this.selectTextRTB.Text = "";
            // 
            // StdStrategiesSelectDlg
            // 
            this.AcceptButton = this.okBtn;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.cancelBtn;
            this.ClientSize = new System.Drawing.Size(549, 449);
            this.Controls.Add(this.selectListLabel);
            this.Controls.Add(this.selectListLB);
            this.Controls.Add(this.selectTextLabel);
            this.Controls.Add(this.selectTextRTB);
            this.Controls.Add(this.okBtn);
            this.Controls.Add(this.cancelBtn);
            this.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StdStrategiesSelectDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "General Strategies - ";
            this.Load += new System.EventHandler(this.StdStrategiesSelectDlg_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    };
};

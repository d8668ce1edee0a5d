/*
 * Shows a pick list of standard activities built from three parallel string arrays (names,
 * purposes, activities) and a count, which the caller sets through write-only properties before
 * showing the dialog. On load the names fill an owner-drawn list box and the first is selected.
 * Each time an item is painted, the draw handler picks an index and fills the two read-only rich
 * text panes with that entry's purpose and activity text. OK copies the selected entry's three
 * strings into ItemName, ItemPurpose and ItemActivity for the caller to read after the dialog
 * closes.
 */
namespace om {
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class StdActivitiesListDlg: Form {
        private lanvofen.AppStatic AppObj = new lanvofen.AppStatic();
        private lanvofen.XmlStatic XmlObj = new lanvofen.XmlStatic();
        private string strName = string.Empty;
        private string strPurpose = string.Empty;
        private string strActivity = string.Empty;
        /// <summary>
        /// Index of the last item painted in the selected state; the draw handler falls back to it
        /// when the list is neither focused nor under the mouse.
        /// </summary>
        private int nSelectedIndex;
        /// <summary>
        /// Set by keyboard focus and by mouse hover alike, so leaving either way clears it even
        /// while the other still applies.
        /// </summary>
        private bool bListFocus;
        private string[] sNameFilterList;
        private string[] sPurposeFilterList;
        private string[] sActivityFilterList;
        private int nFilterListCount;

        public StdActivitiesListDlg() {
            AppObj.ThemeBase(this);

            InitializeComponent();

            // Called after InitializeComponent, when all child controls exist, while ThemeBase
            // runs on the bare form.
            AppObj.ThemeUpdate(this);

            // Accessible names are taken from the visible label and button texts via LabelFilter.
            activeFilterLB.AccessibleName = AppObj.LabelFilter(activeListLabel);
            activePurposeRTB.AccessibleName = AppObj.LabelFilter(activePurposeLabel);
            activePurposeRTB.ReadOnly = true;
            activeActivityRTB.AccessibleName = AppObj.LabelFilter(activeActivityLabel);
            activeActivityRTB.ReadOnly = true;
            okBtn.AccessibleName = AppObj.LabelFilter(okBtn);
            cancelBtn.AccessibleName = AppObj.LabelFilter(cancelBtn);
        }

        private void StdActivitiesListDlg_Load(object sender, EventArgs e) {
            if(sNameFilterList != null) {
                // The loop is bounded by the count, not the array length: a count of 3 with 5
                // names lists only the first three, so the count must not exceed any array's
                // length.
                for(int i = 0; i < nFilterListCount; i++) {
                    activeFilterLB.Items.Add(sNameFilterList[i]);
                }

                if(activeFilterLB.Items.Count > 0) {
                    // The panes stay empty until an item is drawn; selecting index 0 gives the
                    // first draw a selected item to follow.
                    activeFilterLB.SelectedIndex = 0;
                }
            }
        }

        private void activeFilterLB_DrawItem(object sender, DrawItemEventArgs e) {
            int nIndex = 0;

            if(activeFilterLB.Items.Count == 0) {
                return;
            }

            if(e.Index < 0) {
                return;
            }

            e.DrawBackground();

            if((e.State & DrawItemState.Selected) == DrawItemState.Selected) {
                e.Graphics.DrawString(activeFilterLB.Items[e.Index].ToString(), this.Font, SystemBrushes.HighlightText, e.Bounds);
                nSelectedIndex = e.Index;
            } else {
                e.Graphics.DrawString(activeFilterLB.Items[e.Index].ToString(), this.Font, SystemBrushes.WindowText, e.Bounds);
            }

            // While the mouse is over the list or it has focus, the selected item being painted
            // drives the panes; otherwise they follow the last item drawn as selected. nIndex is
            // always 0 here, so the -1 branch never runs.
            if(bListFocus && e.Index == activeFilterLB.SelectedIndex) {
                nIndex = e.Index;
            } else if(nIndex == -1) {
                nIndex = 0;
            } else {
                nIndex = nSelectedIndex;
            }

            // The focus rectangle is drawn after the text so it sits on top of it.
            if((e.State & DrawItemState.Focus) == DrawItemState.Focus) {
                e.DrawFocusRectangle();
            }

            // The panes are refreshed on every item paint, not only on selection changes, so
            // repainting any row re-applies the current choice.
            ActiveDataUpdate(nIndex);
        }

        private void activeFilterLB_Enter(object sender, EventArgs e) {
            bListFocus = true;
        }

        private void activeFilterLB_Leave(object sender, EventArgs e) {
            bListFocus = false;
        }

        private void activeFilterLB_MouseEnter(object sender, EventArgs e) {
            bListFocus = true;
        }

        private void activeFilterLB_MouseLeave(object sender, EventArgs e) {
            bListFocus = false;
        }

        private void ActiveDataUpdate(int nIndex) {
            // The purpose and activity arrays are read at the same index as the name, so all three
            // arrays must line up entry for entry.
            activePurposeRTB.Text = AppObj.HashSubstitute(sPurposeFilterList[nIndex]);
            activeActivityRTB.Text = AppObj.HashSubstitute(sActivityFilterList[nIndex]);
        }

        private void okBtn_Click(object sender, EventArgs e) {
            // With an empty list the Item properties keep their earlier values, yet the dialog
            // still returns OK.
            if(activeFilterLB.Items.Count > 0) {
                int nIndex = activeFilterLB.SelectedIndex;

                ItemName = sNameFilterList[nIndex];
                ItemPurpose = sPurposeFilterList[nIndex];
                ItemActivity = sActivityFilterList[nIndex];
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        private void cancelBtn_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Load reads these arrays once, so they must be set before the dialog is shown.
        /// </summary>
        public string[] NameFilterList {
            set {
                sNameFilterList = value;
            }
        }

        public string[] PurposeFilterList {
            set {
                sPurposeFilterList = value;
            }
        }

        public string[] ActivityFilterList {
            set {
                sActivityFilterList = value;
            }
        }

        public int FilterListCount {
            set {
                nFilterListCount = value;
            }
        }

        /// <summary>
        /// Starts as an empty string; only OK with a non-empty list overwrites it.
        /// </summary>
        public string ItemName {
            get {
                return strName;
            }

            set {
                strName = value;
            }
        }

        public string ItemPurpose {
            get {
                return strPurpose;
            }

            set {
                strPurpose = value;
            }
        }

        public string ItemActivity {
            get {
                return strActivity;
            }

            set {
                strActivity = value;
            }
        }
    }
}

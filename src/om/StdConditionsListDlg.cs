/*
 * Lets the user pick one standard eye condition from an owner-drawn list, see its description and
 * optional picture, choose which eye it affects, and hand the choice back through read-only
 * properties. Setting BaseClass fills the list and selects the first condition. Painting the
 * selected item then drives the description, the eye option buttons and the picture panel. A
 * change of selection clears the eye choice. OK validates the choice and records name,
 * description, option and picture, then closes with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace om
{
    public partial class StdConditionsListDlg : Form
    {
        /// <summary>
        /// Supplies theming, label-derived accessible names, the application path and message boxes
        /// for the dialog.
        /// </summary>
        lanvofen.AppStatic AppObj = new lanvofen.AppStatic();
        /// <summary>
        /// Source of condition names, descriptions, groups, option texts and picture names, looked
        /// up by list index; it stays null until BaseClass is set, so the list is empty before
        /// then.
        /// </summary>
        BaseDoc BaseObj;

        /// <summary>
        /// Index of the item most recently painted as selected; the description, picture and
        /// usually the eye group come from it. It starts at 0, so condition 0 is described until a
        /// selected item is painted.
        /// </summary>
        int nSelectedIndex;
        /// <summary>
        /// The condition the eye option and picture choices belong to; -1 before the first.
        /// </summary>
        int nChoiceIndex = -1;
        /// <summary>
        /// True after the pointer or focus enters the list, false after either leaves or the dialog
        /// is activated.
        /// </summary>
        bool bListFocus;

        /// <summary>
        /// These four results back EyeName, EyeDesc, EyeOption and EyePicture and are filled only
        /// by the OK button.
        /// </summary>
        string strEyeConditionName = string.Empty;
        string strEyeConditionDesc = string.Empty;
        BIEyeOptions biEyeOption = BIEyeOptions.NotSelected;
        string strEyePictureName = string.Empty;

        /// <summary>
        /// Theming is applied both before and after the controls are created; accessible names are
        /// then derived from visible label texts, and the picture box takes its group box's name.
        /// </summary>
        public StdConditionsListDlg()
        {
            AppObj.ThemeBase(this);
            InitializeComponent();
            AppObj.ThemeUpdate(this);
            conListBox.Text = AppObj.LabelFilter(conLabel);
            conListBox.AccessibleName = AppObj.LabelFilter(conLabel);
            eyeOptionRB1.AccessibleName = AppObj.LabelFilter(eyeOptionRB1);
            eyeOptionRB2.AccessibleName = AppObj.LabelFilter(eyeOptionRB2);
            eyeOptionRB3.AccessibleName = AppObj.LabelFilter(eyeOptionRB3);
            eyeOptionRB4.AccessibleName = AppObj.LabelFilter(eyeOptionRB4);
            conEyePicGB.AccessibleName = AppObj.LabelFilter(conEyePicGB);
            conEyePicBox.AccessibleName = AppObj.LabelFilter(conEyePicGB);
            conEyePicCB.AccessibleName = AppObj.LabelFilter(conEyePicCB);
        }

        private void StdConditionsListDlg_Activated(object sender, EventArgs e)
        {
            // Reset on every activation; Enter or MouseEnter on the list sets it again.
            bListFocus = false;
        }

        /// <summary>
        /// Clears the text results and appends every condition name; AddRange adds to whatever the
        /// list already holds. The name list must hold at least one entry, since a ListBox rejects
        /// SelectedIndex 0 when empty. Selecting index 0 raises SelectedIndexChanged, which, with
        /// nChoiceIndex still -1, clears the eye options and ticks the picture box.
        /// </summary>
        private void LoadData()
        {
            strEyeConditionName = string.Empty;
            strEyeConditionDesc = string.Empty;
            strEyePictureName = string.Empty;

            conListBox.Items.AddRange(BaseObj.EyeConditionNameList());
            conListBox.SelectedIndex = 0;
        }

        /// <summary>
        /// A newly selected condition starts with no eye option and its picture ticked, so a stale
        /// choice does not carry over from the condition before.
        /// </summary>
        private void conEyeConditionLB_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A click on the selected condition can raise the event again; its choices stay.
            if (conListBox.SelectedIndex == nChoiceIndex) return;
            // Stored before the reset, so the guard above compares against the condition whose
            // choices are now shown.
            nChoiceIndex = conListBox.SelectedIndex;

            eyeOptionRB1.Checked = false;
            eyeOptionRB2.Checked = false;
            eyeOptionRB3.Checked = false;
            eyeOptionRB4.Checked = false;
            // The picture starts ticked, so OK records the picture name unless the user unticks
            // it.
            conEyePicCB.Checked = true;
        }

        /// <summary>
        /// The list is owner-drawn (OwnerDrawFixed). Drawing an item also refreshes the
        /// description, the eye option buttons and the picture panel, from the item last painted
        /// as selected.
        /// </summary>
        private void conListBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Painting can be requested for an empty list or for index -1; both draw nothing and
            // leave the panels as they are.
            if (conListBox.Items.Count == 0) return;
            if (e.Index < 0) return;

            e.DrawBackground();
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                e.Graphics.DrawString(conListBox.Items[e.Index].ToString(),
                    this.Font,
                    SystemBrushes.HighlightText,
                    e.Bounds);
                // Only the selected item updates nSelectedIndex, so painting other items leaves it
                // on the current choice.
                nSelectedIndex = e.Index;
            }
            else
            {
                e.Graphics.DrawString(conListBox.Items[e.Index].ToString(),
                                this.Font,
                                SystemBrushes.WindowText,
                                e.Bounds);
            }

            if ((e.State & DrawItemState.Focus) == DrawItemState.Focus)
            {
                e.DrawFocusRectangle();
            }

            // The description follows nSelectedIndex, not the item being painted, so painting an
            // unselected item rewrites the same text.
            if (e.Index != -1)
            {
                conRTB.Text = BaseObj.EyeConditionDescText(nSelectedIndex);
            }
            else
            {
                conRTB.Text = BaseObj.EyeConditionDescText(0);
            }
            // Set again on every paint, keeping the description uneditable.
            conRTB.ReadOnly = true;

            if (e.Index != -1)
            {
                // If the selection matches the last item painted as selected, its group is used;
                // otherwise the painted item's group is. Example: selection moves from 2 to 5 and
                // item 2 is repainted first; nSelectedIndex is still 2, so item 2's group shows
                // until item 5 paints as selected.
                if (conListBox.SelectedIndex == nSelectedIndex)
                {
                    EyeGroup(BaseObj.EyeConditionGroup(nSelectedIndex));
                }
                else
                {
                    EyeGroup(BaseObj.EyeConditionGroup(e.Index));
                }
            }
            // Runs on every paint, so the picture is reloaded each time an item is drawn.
            EyeShowPicture(nSelectedIndex);
        }

        /// <summary>
        /// Shows one radio button per option the group allows, in the order left, right, both, not
        /// applicable, each labelled from BaseObj. NotSelected and None hide the whole group box.
        /// okBtn_Click maps the buttons back by position, so this order must match it.
        /// </summary>
        private void EyeGroup(BIEyeGroup bieg)
        {
            // A group not listed here leaves the buttons and group box as they were.
            switch (bieg)
            {
                case BIEyeGroup.NotSelected:
                case BIEyeGroup.None:
                    eyeOptionRB1.Hide();
                    eyeOptionRB2.Hide();
                    eyeOptionRB3.Hide();
                    eyeOptionRB4.Hide();
                    conEyeGB.Hide();
                    break;
                case BIEyeGroup.LeftOrRight:
                    eyeOptionRB1.Text = BaseObj.EyeConditionOptionText(BIEyeOptions.InLeftEye);
                    eyeOptionRB1.AccessibleName = BaseObj.EyeConditionOptionText(BIEyeOptions.InLeftEye);
                    eyeOptionRB1.Show();
                    eyeOptionRB2.Text = BaseObj.EyeConditionOptionText(BIEyeOptions.InRightEye);
                    eyeOptionRB2.AccessibleName = BaseObj.EyeConditionOptionText(BIEyeOptions.InRightEye);
                    eyeOptionRB2.Show();
                    eyeOptionRB3.Hide();
                    eyeOptionRB4.Hide();
                    conEyeGB.Show();
                    break;
                case BIEyeGroup.LeftRightOrBoth:
                    eyeOptionRB1.Text = BaseObj.EyeConditionOptionText(BIEyeOptions.InLeftEye);
                    eyeOptionRB1.AccessibleName = BaseObj.EyeConditionOptionText(BIEyeOptions.InLeftEye);
                    eyeOptionRB1.Show();
                    eyeOptionRB2.Text = BaseObj.EyeConditionOptionText(BIEyeOptions.InRightEye);
                    eyeOptionRB2.AccessibleName = BaseObj.EyeConditionOptionText(BIEyeOptions.InRightEye);
                    eyeOptionRB2.Show();
                    eyeOptionRB3.Text = BaseObj.EyeConditionOptionText(BIEyeOptions.InBothEyes);
                    eyeOptionRB3.AccessibleName = BaseObj.EyeConditionOptionText(BIEyeOptions.InBothEyes);
                    eyeOptionRB3.Show();
                    eyeOptionRB4.Hide();
                    conEyeGB.Show();
                    break;
                case BIEyeGroup.LeftRightBothOrNotApplicatble:
                    eyeOptionRB1.Text = BaseObj.EyeConditionOptionText(BIEyeOptions.InLeftEye);
                    eyeOptionRB1.AccessibleName = BaseObj.EyeConditionOptionText(BIEyeOptions.InLeftEye);
                    eyeOptionRB1.Show();
                    eyeOptionRB2.Text = BaseObj.EyeConditionOptionText(BIEyeOptions.InRightEye);
                    eyeOptionRB2.AccessibleName = BaseObj.EyeConditionOptionText(BIEyeOptions.InRightEye);
                    eyeOptionRB2.Show();
                    eyeOptionRB3.Text = BaseObj.EyeConditionOptionText(BIEyeOptions.InBothEyes);
                    eyeOptionRB3.AccessibleName = BaseObj.EyeConditionOptionText(BIEyeOptions.InBothEyes);
                    eyeOptionRB3.Show();
                    eyeOptionRB4.Text = BaseObj.EyeConditionOptionText(BIEyeOptions.NotApplicable);
                    eyeOptionRB4.AccessibleName = BaseObj.EyeConditionOptionText(BIEyeOptions.NotApplicable);
                    eyeOptionRB4.Show();
                    conEyeGB.Show();
                    break;
                // Same three buttons with the Of wording; OK converts the In values they map to by
                // the four-place shift.
                case BIEyeGroup.OfLeftEyeOfRightEyeOrOfBothEyes:
                    eyeOptionRB1.Text = BaseObj.EyeConditionOptionText(BIEyeOptions.OfLeftEye);
                    eyeOptionRB1.AccessibleName = BaseObj.EyeConditionOptionText(BIEyeOptions.OfLeftEye);
                    eyeOptionRB1.Show();
                    eyeOptionRB2.Text = BaseObj.EyeConditionOptionText(BIEyeOptions.OfRightEye);
                    eyeOptionRB2.AccessibleName = BaseObj.EyeConditionOptionText(BIEyeOptions.OfRightEye);
                    eyeOptionRB2.Show();
                    eyeOptionRB3.Text = BaseObj.EyeConditionOptionText(BIEyeOptions.OfBothEyes);
                    eyeOptionRB3.AccessibleName = BaseObj.EyeConditionOptionText(BIEyeOptions.OfBothEyes);
                    eyeOptionRB3.Show();
                    eyeOptionRB4.Hide();
                    conEyeGB.Show();
                    break;
            }
        }

        /// <summary>
        /// Shows the picture panel only when the condition's picture name is non-blank after Trim.
        /// The file is loaded from the application path plus BaseObj's image folder and stretched
        /// to the box.
        /// </summary>
        private void EyeShowPicture(int nListIndex)
        {
            string strPictureName = BaseObj.EyeConditionPictureName(nListIndex).Trim();

            if (strPictureName != string.Empty)
            {
                conEyePicGB.Show();
                conEyePicBox.SizeMode = PictureBoxSizeMode.StretchImage;
                conEyePicBox.Show();
                // A failed load is reported with the full path and exception message while the
                // panel and checkbox stay shown; since this runs on every paint, the message can
                // appear again on each redraw.
                try { conEyePicBox.Load(AppObj.AppPath + BaseObj.EyeImagePath + strPictureName); }
                catch (Exception ex) { AppObj.ShowMsg(AppObj.AppPath + BaseObj.EyeImagePath + strPictureName + " has " + ex.Message, this.Text); }
                conEyePicCB.Show();
            }
            else
            {
                conEyePicBox.Hide();
                conEyePicCB.Hide();
                conEyePicGB.Hide();
            }
        }

        /// <summary>
        /// These four handlers track pointer and focus on the list; leaving by either route clears
        /// the flag even while the other still holds.
        /// </summary>
        private void conListBox_MouseEnter(object sender, EventArgs e)
        {
            bListFocus = true;
        }

        private void conListBox_MouseLeave(object sender, EventArgs e)
        {
            bListFocus = false;
        }

        private void conListBox_Enter(object sender, EventArgs e)
        {
            bListFocus = true;
        }

        private void conListBox_Leave(object sender, EventArgs e)
        {
            bListFocus = false;
        }

        /// <summary>
        /// Requires a selected condition, then an eye option for groups above None, and closes with
        /// OK only when the recorded option is not NotSelected. Name, description and picture are
        /// recorded before that check, so a rejected attempt leaves them set.
        /// </summary>
        private void okBtn_Click(object sender, EventArgs e)
        {
            int nIndex = conListBox.SelectedIndex;
            if (nIndex != -1)
            {
                BIEyeOptions biTempEyeOption = BIEyeOptions.NotSelected;

                strEyeConditionName = BaseObj.EyeConditionNameText(nIndex);
                strEyeConditionDesc = BaseObj.EyeConditionDescText(nIndex);

                // Groups NotSelected and None skip the radio buttons and always record None. So
                // OK succeeds without an eye choice.
                if (BaseObj.EyeConditionGroup(nIndex) > BIEyeGroup.None)
                {
                        // The buttons share one group box, so at most one is checked; with none
                        // checked the option stays NotSelected.
                        if (eyeOptionRB1.Checked) biTempEyeOption = BIEyeOptions.InLeftEye;
                        if (eyeOptionRB2.Checked) biTempEyeOption = BIEyeOptions.InRightEye;
                        if (eyeOptionRB3.Checked) biTempEyeOption = BIEyeOptions.InBothEyes;
                        if (eyeOptionRB4.Checked) biTempEyeOption = BIEyeOptions.NotApplicable;

                        // Groups above LeftRightBothOrNotApplicatble store the chosen option
                        // shifted four places up in BIEyeOptions. For example, the option one above
                        // NotSelected becomes the option five above it. NotSelected is never
                        // shifted, so the NotSelected check below still sees it.
                        if (BaseObj.EyeConditionGroup(nIndex) > BIEyeGroup.LeftRightBothOrNotApplicatble)
                        {
                            if (biTempEyeOption != BIEyeOptions.NotSelected)
                            {
                                biTempEyeOption += 4;
                            }
                        }

                    biEyeOption = biTempEyeOption;
                }
                else
                {
                    biEyeOption = BIEyeOptions.None;
                }

                // The picture name is recorded only while its checkbox is ticked. The box is ticked
                // again each time another condition is selected.
                if (conEyePicCB.Checked)
                {
                    // Stored untrimmed. A condition with no picture keeps the box hidden but
                    // ticked, so its blank name is recorded. An unticked box leaves the earlier
                    // value, empty after LoadData.
                    strEyePictureName = BaseObj.EyeConditionPictureName(nIndex);
                }
                if (biEyeOption != BIEyeOptions.NotSelected)
                {
                    DialogResult = DialogResult.OK;
                    Close();
                }
                else
                {
                    // The dialog stays open so the user can pick an option and press OK again.
                    AppObj.ShowMsg("Please select an eye option.", this.Text);
                }
            }
            else
            {
                AppObj.ShowMsg("Select eye condition to continue.", this.Text);
            }
        }

        private void cancelBtn_Click(object sender, EventArgs e)
        {
            // The button's DialogResult and the form's CancelButton also give Cancel; the explicit
            // close covers direct calls too.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Read by the caller after the dialog returns OK. EyeOption holds the shifted value for
        /// Of-style groups and None for groups without eye options.
        /// </summary>
        public string EyeName { get { return strEyeConditionName; } }
        public string EyeDesc { get { return strEyeConditionDesc; } }
        public BIEyeOptions EyeOption { get { return biEyeOption; } }
        public string EyePicture { get { return strEyePictureName; } }
        /// <summary>
        /// A non-null BaseDoc loads the list at once, so set it before showing the dialog; null
        /// only clears the reference.
        /// </summary>
        public BaseDoc BaseClass { set { BaseObj = value; if (BaseObj != null) LoadData(); } }
    }
}

/*
 * A modal form that edits near and distance visual acuity, with and without glasses, for each eye,
 * plus free-text comments, all stored in a StdDoc. The caller assigns BaseClass and then StdClass;
 * assigning StdClass runs LoadData, which fills the fields and relabels them using text from the
 * BaseDoc. An eye whose stored vision type is not VisualAcuity has its group box hidden, and the
 * controls below it move up. bivRight and bivLeft keep each eye's type from load to save, so OK
 * writes back only the eyes that were shown, while the comments are always saved.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CULib;
using lanvofen;

namespace om
{
    public class StdFunctioningAcuitiesDlg : Form
    {
        private AppStatic AppObj = new AppStatic();
        private BaseDoc BaseObj;
        private StdDoc StdObj;
        /// <summary>
        /// Both default to VisualAcuity and are overwritten by LoadData; okBtn_Click reads them to
        /// decide which eye's text boxes are copied back into StdObj.
        /// </summary>
        private BIVision bivRight = BIVision.VisualAcuity;
        private BIVision bivLeft = BIVision.VisualAcuity;

        private IContainer components;
        private Button okBtn;
        private Button cancelBtn;
        private Label funcCommentLabel;
        private RichTextBoxEx funcCommentsRTB;
        private GroupBox acuityLeftEyeGB;
        private Label funcAcuityLeftNearLabel;
        private TextBoxEx funcAcuityLeftNearTB;
        private Label funcAcuityLeftNearGlassesLabel;
        private TextBoxEx funcAcuityLeftNearGlassesTB;
        private Label funcAcuityLeftDistanceLabel;
        private TextBoxEx funcAcuityLeftDistanceTB;
        private Label funcAcuityLeftDistanceGlassesLabel;
        private TextBoxEx funcAcuityLeftDistanceGlassesTB;
        private GroupBox acuityRightEyeGB;
        private Label funcAcuityRightNearLabel;
        private TextBoxEx funcAcuityRightNearTB;
        private Label funcAcuityRightNearGlassesLabel;
        private TextBoxEx funcAcuityRightNearGlassesTB;
        private Label funcAcuityRightDistanceLabel;
        private TextBoxEx funcAcuityRightDistanceTB;
        private Label funcAcuityRightDistanceGlassesLabel;
        private TextBoxEx funcAcuityRightDistanceGlassesTB;

        public StdFunctioningAcuitiesDlg()
        {
            AppObj.ThemeBase(this);
            InitializeComponent();
            AppObj.ThemeUpdate(this);

            // Each AccessibleName is taken from the caption of the control's label or group box
            // through LabelFilter, so it matches what is shown on screen.
            acuityRightEyeGB.AccessibleName = AppObj.LabelFilter(acuityRightEyeGB);
            funcAcuityRightNearTB.AccessibleName = AppObj.LabelFilter(funcAcuityRightNearLabel);
            funcAcuityRightNearGlassesTB.AccessibleName = AppObj.LabelFilter(funcAcuityRightNearGlassesLabel);
            funcAcuityRightDistanceTB.AccessibleName = AppObj.LabelFilter(funcAcuityRightDistanceLabel);
            funcAcuityRightDistanceGlassesTB.AccessibleName = AppObj.LabelFilter(funcAcuityRightDistanceGlassesLabel);

            acuityLeftEyeGB.AccessibleName = AppObj.LabelFilter(acuityLeftEyeGB);
            funcAcuityLeftNearTB.AccessibleName = AppObj.LabelFilter(funcAcuityLeftNearLabel);
            funcAcuityLeftNearGlassesTB.AccessibleName = AppObj.LabelFilter(funcAcuityLeftNearGlassesLabel);
            funcAcuityLeftDistanceTB.AccessibleName = AppObj.LabelFilter(funcAcuityLeftDistanceLabel);
            funcAcuityLeftDistanceGlassesTB.AccessibleName = AppObj.LabelFilter(funcAcuityLeftDistanceGlassesLabel);

            funcCommentsRTB.AccessibleName = AppObj.LabelFilter(funcCommentLabel);

            okBtn.AccessibleName = AppObj.LabelFilter(okBtn);
            cancelBtn.AccessibleName = AppObj.LabelFilter(cancelBtn);
        }

        private void LoadData()
        {
            // The stored integers are cast directly to BIVision, and each eye's section below is
            // shown only when its value equals VisualAcuity.
            bivRight = (BIVision)StdObj.GetInt(SI.FuncVisionRightEye);
            bivLeft = (BIVision)StdObj.GetInt(SI.FuncVisionLeftEye);

            // right eye
            if (bivRight == BIVision.VisualAcuity)
            {
                funcAcuityRightNearLabel.Text = BaseObj.FunctionAcuityTextList(BIAcuityText.NearNoGlasses);
                // The label text was just replaced, so the accessible name set in the constructor
                // is set again from the new caption.
                funcAcuityRightNearTB.AccessibleName = AppObj.LabelFilter(funcAcuityRightNearLabel);
                // PositionLabel must run after the label's Text is set, because it reads the
                // label's width after that change.
                PositionLabel(funcAcuityRightNearLabel, funcAcuityRightNearTB);
                funcAcuityRightNearTB.Text = StdObj.GetDivText(SI.FuncAcuityRightNear);
                funcAcuityRightNearGlassesLabel.Text = BaseObj.FunctionAcuityTextList(BIAcuityText.NearWithGlasses);
                funcAcuityRightNearGlassesTB.AccessibleName = AppObj.LabelFilter(funcAcuityRightNearGlassesLabel);
                PositionLabel(funcAcuityRightNearGlassesLabel, funcAcuityRightNearGlassesTB);
                funcAcuityRightNearGlassesTB.Text = StdObj.GetText(SI.FuncAcuityRightNearGlasses);
                funcAcuityRightDistanceLabel.Text = BaseObj.FunctionAcuityTextList(BIAcuityText.DistanceNoGlasses);
                funcAcuityRightDistanceTB.AccessibleName = AppObj.LabelFilter(funcAcuityRightDistanceLabel);
                PositionLabel(funcAcuityRightDistanceLabel, funcAcuityRightDistanceTB);
                funcAcuityRightDistanceTB.Text = StdObj.GetText(SI.FuncAcuityRightDistance);
                funcAcuityRightDistanceGlassesLabel.Text = BaseObj.FunctionAcuityTextList(BIAcuityText.DistanceWithGlasses);
                funcAcuityRightDistanceGlassesTB.AccessibleName = AppObj.LabelFilter(funcAcuityRightDistanceGlassesLabel);
                PositionLabel(funcAcuityRightDistanceGlassesLabel, funcAcuityRightDistanceGlassesTB);
                funcAcuityRightDistanceGlassesTB.Text = StdObj.GetText(SI.FuncAcuityRightDistanceGlasses);
            }
            else
            {
                // The left group box moves up into the right box's place at the top, then
                // PositionCommentButtons hides the right box and raises the comments and buttons
                // by its height plus 10.
                acuityLeftEyeGB.Top = 20;
                PositionCommentButtons(acuityRightEyeGB);
            }
            // Comments are loaded whatever type either eye has; they are stored as paragraphs and
            // saved back through SetParagraphsAsXml.
            funcCommentsRTB.Text = StdObj.GetParagraphsAsString(SI.FuncAcuityComments);

            // left eye
            if (bivLeft == BIVision.VisualAcuity)
            {
                funcAcuityLeftNearLabel.Text = BaseObj.FunctionAcuityTextList(BIAcuityText.NearNoGlasses);
                funcAcuityLeftNearTB.AccessibleName = AppObj.LabelFilter(funcAcuityLeftNearLabel);
                PositionLabel(funcAcuityLeftNearLabel, funcAcuityLeftNearTB);
                funcAcuityLeftNearTB.Text = StdObj.GetText(SI.FuncAcuityLeftNear);
                funcAcuityLeftNearGlassesLabel.Text = BaseObj.FunctionAcuityTextList(BIAcuityText.NearWithGlasses);
                funcAcuityLeftNearGlassesTB.AccessibleName = AppObj.LabelFilter(funcAcuityLeftNearGlassesLabel);
                PositionLabel(funcAcuityLeftNearGlassesLabel, funcAcuityLeftNearGlassesTB);
                funcAcuityLeftNearGlassesTB.Text = StdObj.GetDivText(SI.FuncAcuityLeftNearGlasses);
                funcAcuityLeftDistanceLabel.Text = BaseObj.FunctionAcuityTextList(BIAcuityText.DistanceNoGlasses);
                funcAcuityLeftDistanceTB.AccessibleName = AppObj.LabelFilter(funcAcuityLeftDistanceLabel);
                PositionLabel(funcAcuityLeftDistanceLabel, funcAcuityLeftDistanceTB);
                funcAcuityLeftDistanceTB.Text = StdObj.GetDivText(SI.FuncAcuityLeftDistance);
                funcAcuityLeftDistanceGlassesLabel.Text = BaseObj.FunctionAcuityTextList(BIAcuityText.DistanceWithGlasses);
                funcAcuityLeftDistanceGlassesTB.AccessibleName = AppObj.LabelFilter(funcAcuityLeftDistanceGlassesLabel);
                PositionLabel(funcAcuityLeftDistanceGlassesLabel, funcAcuityLeftDistanceGlassesTB);
                funcAcuityLeftDistanceGlassesTB.Text = StdObj.GetText(SI.FuncAcuityLeftDistanceGlasses);
                return;
            }
            else
            {
                // If neither eye is VisualAcuity, both boxes are hidden and the shift happens
                // twice: 2 × 168 = 336, so the comment label goes from Top 351 to 15.
                PositionCommentButtons(acuityLeftEyeGB);
            }
        }

        /// <summary>
        /// The labels are AutoSize, so Width follows the new caption. With the designer's text box
        /// at Left 356 and a label 298 wide, the label's Left becomes 58, and its right edge meets
        /// the box.
        /// </summary>
        private void PositionLabel(Label lb, TextBox tb)
        {
            // right-justify the label so it lines-up nicely with the text box
            lb.Left = tb.Left - lb.Width;
        }

        /// <summary>
        /// With the designer's box height of 158, nShift is 168. The comment label goes from 351 to
        /// 183, the buttons from 472 to 304, and the form becomes 168 pixels shorter.
        /// </summary>
        private void PositionCommentButtons(GroupBox gb)
        {
            // get rid of the group box of an eye that has no acuity test
            int nShift = gb.Height + 10;

            gb.Enabled = false;
            gb.Hide();

            // move-up the Comments field and the OK and Cancel buttons into the freed space
            funcCommentLabel.Top -= nShift;
            funcCommentsRTB.Top -= nShift;
            okBtn.Top -= nShift;
            cancelBtn.Top -= nShift;
            this.Height -= nShift;
        }

        //
        // OK button
        //
        private void okBtn_Click(System.Object sender, System.EventArgs e)
        {
            // right eye
            if (bivRight == BIVision.VisualAcuity)
            {
                // Every acuity value is saved with SetText, whichever getter filled the box in
                // LoadData.
                StdObj.SetText(SI.FuncAcuityRightNear, funcAcuityRightNearTB.Text);
                StdObj.SetText(SI.FuncAcuityRightNearGlasses, funcAcuityRightNearGlassesTB.Text);
                StdObj.SetText(SI.FuncAcuityRightDistance, funcAcuityRightDistanceTB.Text);
                StdObj.SetText(SI.FuncAcuityRightDistanceGlasses, funcAcuityRightDistanceGlassesTB.Text);
            }

            // left eye
            if (bivLeft == BIVision.VisualAcuity)
            {
                StdObj.SetText(SI.FuncAcuityLeftNear, funcAcuityLeftNearTB.Text);
                StdObj.SetText(SI.FuncAcuityLeftNearGlasses, funcAcuityLeftNearGlassesTB.Text);
                StdObj.SetText(SI.FuncAcuityLeftDistance, funcAcuityLeftDistanceTB.Text);
                StdObj.SetText(SI.FuncAcuityLeftDistanceGlasses, funcAcuityLeftDistanceGlassesTB.Text);
            }

            // The comments are written even when both eye boxes are hidden.
            StdObj.SetParagraphsAsXml(SI.FuncAcuityComments, funcCommentsRTB.Text);

            DialogResult = DialogResult.OK;
            Close();
        }

        //
        // Cancel button
        //
        private void cancelBtn_Click(System.Object sender, System.EventArgs e)
        {
            // Nothing is written to StdObj, so every edit made in the dialog is discarded.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        // property: BaseClass - write-only
        public BaseDoc BaseClass
        {
            // Must be assigned before StdClass, because the StdClass setter runs LoadData, which
            // calls BaseObj.FunctionAcuityTextList for any eye that is VisualAcuity.
            set
            {
                BaseObj = value;
            }
        }

        // property: StdClass - write-only
        public StdDoc StdClass
        {
            set
            {
                // Assigning StdClass is what loads the dialog. Assigning it a second time would
                // run LoadData again on controls that may already have been moved or hidden.
                StdObj = value;
                LoadData();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the right-eye box sits at Top 13 and the left-eye box at Top 179, both
        /// 158 high. The comments are at about 350 and the buttons at 472, which is the arrangement
        /// PositionCommentButtons shifts. Setting CancelButton to cancelBtn makes Esc close the
        /// form as a cancel.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StdFunctioningAcuitiesDlg));
            okBtn = new System.Windows.Forms.Button();
            cancelBtn = new System.Windows.Forms.Button();
            funcCommentLabel = new System.Windows.Forms.Label();
            acuityLeftEyeGB = new System.Windows.Forms.GroupBox();
            funcAcuityLeftNearLabel = new System.Windows.Forms.Label();
            funcAcuityLeftNearTB = new lanvofen.TextBoxEx();
            funcAcuityLeftNearGlassesLabel = new System.Windows.Forms.Label();
            funcAcuityLeftNearGlassesTB = new lanvofen.TextBoxEx();
            funcAcuityLeftDistanceLabel = new System.Windows.Forms.Label();
            funcAcuityLeftDistanceTB = new lanvofen.TextBoxEx();
            funcAcuityLeftDistanceGlassesLabel = new System.Windows.Forms.Label();
            funcAcuityLeftDistanceGlassesTB = new lanvofen.TextBoxEx();
            acuityRightEyeGB = new System.Windows.Forms.GroupBox();
            funcAcuityRightNearLabel = new System.Windows.Forms.Label();
            funcAcuityRightNearTB = new lanvofen.TextBoxEx();
            funcAcuityRightNearGlassesLabel = new System.Windows.Forms.Label();
            funcAcuityRightNearGlassesTB = new lanvofen.TextBoxEx();
            funcAcuityRightDistanceLabel = new System.Windows.Forms.Label();
            funcAcuityRightDistanceTB = new lanvofen.TextBoxEx();
            funcAcuityRightDistanceGlassesLabel = new System.Windows.Forms.Label();
            funcAcuityRightDistanceGlassesTB = new lanvofen.TextBoxEx();
            funcCommentsRTB = new lanvofen.RichTextBoxEx();
            acuityLeftEyeGB.SuspendLayout();
            acuityRightEyeGB.SuspendLayout();
            SuspendLayout();
            // 
            // okBtn
            // 
            okBtn.Location = new System.Drawing.Point(294, 472);
            okBtn.Margin = new System.Windows.Forms.Padding(4);
            okBtn.Name = "okBtn";
            okBtn.Size = new System.Drawing.Size(112, 30);
            okBtn.TabIndex = 10;
            okBtn.Text = "OK";
            okBtn.UseVisualStyleBackColor = true;
            okBtn.Click += new System.EventHandler(okBtn_Click);
            // 
            // cancelBtn
            // 
            cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            cancelBtn.Location = new System.Drawing.Point(424, 472);
            cancelBtn.Margin = new System.Windows.Forms.Padding(4);
            cancelBtn.Name = "cancelBtn";
            cancelBtn.Size = new System.Drawing.Size(112, 30);
            cancelBtn.TabIndex = 11;
            cancelBtn.Text = "Cancel";
            cancelBtn.UseVisualStyleBackColor = true;
            cancelBtn.Click += new System.EventHandler(cancelBtn_Click);
            // 
            // funcCommentLabel
            // 
            funcCommentLabel.AutoSize = true;
            funcCommentLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            funcCommentLabel.Location = new System.Drawing.Point(17, 351);
            funcCommentLabel.Name = "funcCommentLabel";
            funcCommentLabel.Size = new System.Drawing.Size(102, 18);
            funcCommentLabel.TabIndex = 4;
            funcCommentLabel.Text = "Comments:";
            // 
            // acuityLeftEyeGB
            // 
            acuityLeftEyeGB.Controls.Add(funcAcuityLeftNearLabel);
            acuityLeftEyeGB.Controls.Add(funcAcuityLeftNearTB);
            acuityLeftEyeGB.Controls.Add(funcAcuityLeftNearGlassesLabel);
            acuityLeftEyeGB.Controls.Add(funcAcuityLeftNearGlassesTB);
            acuityLeftEyeGB.Controls.Add(funcAcuityLeftDistanceLabel);
            acuityLeftEyeGB.Controls.Add(funcAcuityLeftDistanceTB);
            acuityLeftEyeGB.Controls.Add(funcAcuityLeftDistanceGlassesLabel);
            acuityLeftEyeGB.Controls.Add(funcAcuityLeftDistanceGlassesTB);
            acuityLeftEyeGB.Location = new System.Drawing.Point(20, 179);
            acuityLeftEyeGB.Name = "acuityLeftEyeGB";
            acuityLeftEyeGB.Size = new System.Drawing.Size(516, 158);
            acuityLeftEyeGB.TabIndex = 2;
            acuityLeftEyeGB.TabStop = false;
            acuityLeftEyeGB.Text = "Left Eye";
            // 
            // funcAcuityLeftNearLabel
            // 
            funcAcuityLeftNearLabel.AutoSize = true;
            funcAcuityLeftNearLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            funcAcuityLeftNearLabel.Location = new System.Drawing.Point(54, 25);
            funcAcuityLeftNearLabel.Name = "funcAcuityLeftNearLabel";
            funcAcuityLeftNearLabel.Size = new System.Drawing.Size(298, 18);
            funcAcuityLeftNearLabel.TabIndex = 3;
            funcAcuityLeftNearLabel.Text = "Near visual acuity without glasses:";
            funcAcuityLeftNearLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // funcAcuityLeftNearTB
            // 
            funcAcuityLeftNearTB.Location = new System.Drawing.Point(356, 22);
            funcAcuityLeftNearTB.Name = "funcAcuityLeftNearTB";
            funcAcuityLeftNearTB.Size = new System.Drawing.Size(142, 27);
            funcAcuityLeftNearTB.TabIndex = 1;
            // 
            // funcAcuityLeftNearGlassesLabel
            // 
            funcAcuityLeftNearGlassesLabel.AutoSize = true;
            funcAcuityLeftNearGlassesLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            funcAcuityLeftNearGlassesLabel.Location = new System.Drawing.Point(80, 56);
            funcAcuityLeftNearGlassesLabel.Name = "funcAcuityLeftNearGlassesLabel";
            funcAcuityLeftNearGlassesLabel.Size = new System.Drawing.Size(271, 18);
            funcAcuityLeftNearGlassesLabel.TabIndex = 2;
            funcAcuityLeftNearGlassesLabel.Text = "Near visual acuity with glasses:";
            funcAcuityLeftNearGlassesLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // funcAcuityLeftNearGlassesTB
            // 
            funcAcuityLeftNearGlassesTB.Location = new System.Drawing.Point(356, 53);
            funcAcuityLeftNearGlassesTB.Name = "funcAcuityLeftNearGlassesTB";
            funcAcuityLeftNearGlassesTB.Size = new System.Drawing.Size(142, 27);
            funcAcuityLeftNearGlassesTB.TabIndex = 3;
            // 
            // funcAcuityLeftDistanceLabel
            // 
            funcAcuityLeftDistanceLabel.AutoSize = true;
            funcAcuityLeftDistanceLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            funcAcuityLeftDistanceLabel.Location = new System.Drawing.Point(21, 88);
            funcAcuityLeftDistanceLabel.Name = "funcAcuityLeftDistanceLabel";
            funcAcuityLeftDistanceLabel.Size = new System.Drawing.Size(331, 18);
            funcAcuityLeftDistanceLabel.TabIndex = 4;
            funcAcuityLeftDistanceLabel.Text = "Distance visual acuity without glasses:";
            funcAcuityLeftDistanceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // funcAcuityLeftDistanceTB
            // 
            funcAcuityLeftDistanceTB.Location = new System.Drawing.Point(356, 85);
            funcAcuityLeftDistanceTB.Name = "funcAcuityLeftDistanceTB";
            funcAcuityLeftDistanceTB.Size = new System.Drawing.Size(142, 27);
            funcAcuityLeftDistanceTB.TabIndex = 5;
            // 
            // funcAcuityLeftDistanceGlassesLabel
            // 
            funcAcuityLeftDistanceGlassesLabel.AutoSize = true;
            funcAcuityLeftDistanceGlassesLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            funcAcuityLeftDistanceGlassesLabel.Location = new System.Drawing.Point(48, 120);
            funcAcuityLeftDistanceGlassesLabel.Name = "funcAcuityLeftDistanceGlassesLabel";
            funcAcuityLeftDistanceGlassesLabel.Size = new System.Drawing.Size(304, 18);
            funcAcuityLeftDistanceGlassesLabel.TabIndex = 6;
            funcAcuityLeftDistanceGlassesLabel.Text = "Distance visual acuity with glasses:";
            funcAcuityLeftDistanceGlassesLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // funcAcuityLeftDistanceGlassesTB
            // 
            funcAcuityLeftDistanceGlassesTB.Location = new System.Drawing.Point(356, 117);
            funcAcuityLeftDistanceGlassesTB.Name = "funcAcuityLeftDistanceGlassesTB";
            funcAcuityLeftDistanceGlassesTB.Size = new System.Drawing.Size(142, 27);
            funcAcuityLeftDistanceGlassesTB.TabIndex = 7;
            // 
            // acuityRightEyeGB
            // 
            acuityRightEyeGB.Controls.Add(funcAcuityRightNearLabel);
            acuityRightEyeGB.Controls.Add(funcAcuityRightNearTB);
            acuityRightEyeGB.Controls.Add(funcAcuityRightNearGlassesLabel);
            acuityRightEyeGB.Controls.Add(funcAcuityRightNearGlassesTB);
            acuityRightEyeGB.Controls.Add(funcAcuityRightDistanceLabel);
            acuityRightEyeGB.Controls.Add(funcAcuityRightDistanceTB);
            acuityRightEyeGB.Controls.Add(funcAcuityRightDistanceGlassesLabel);
            acuityRightEyeGB.Controls.Add(funcAcuityRightDistanceGlassesTB);
            acuityRightEyeGB.Location = new System.Drawing.Point(20, 13);
            acuityRightEyeGB.Name = "acuityRightEyeGB";
            acuityRightEyeGB.Size = new System.Drawing.Size(516, 158);
            acuityRightEyeGB.TabIndex = 0;
            acuityRightEyeGB.TabStop = false;
            acuityRightEyeGB.Text = "Right Eye";
            // 
            // funcAcuityRightNearLabel
            // 
            funcAcuityRightNearLabel.AutoSize = true;
            funcAcuityRightNearLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            funcAcuityRightNearLabel.Location = new System.Drawing.Point(54, 27);
            funcAcuityRightNearLabel.Name = "funcAcuityRightNearLabel";
            funcAcuityRightNearLabel.Size = new System.Drawing.Size(298, 18);
            funcAcuityRightNearLabel.TabIndex = 0;
            funcAcuityRightNearLabel.Text = "Near visual acuity without glasses:";
            funcAcuityRightNearLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // funcAcuityRightNearTB
            // 
            funcAcuityRightNearTB.Location = new System.Drawing.Point(356, 24);
            funcAcuityRightNearTB.Name = "funcAcuityRightNearTB";
            funcAcuityRightNearTB.Size = new System.Drawing.Size(142, 27);
            funcAcuityRightNearTB.TabIndex = 1;
            funcAcuityRightNearTB.WordWrap = false;
            // 
            // funcAcuityRightNearGlassesLabel
            // 
            funcAcuityRightNearGlassesLabel.AutoSize = true;
            funcAcuityRightNearGlassesLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            funcAcuityRightNearGlassesLabel.Location = new System.Drawing.Point(81, 57);
            funcAcuityRightNearGlassesLabel.Name = "funcAcuityRightNearGlassesLabel";
            funcAcuityRightNearGlassesLabel.Size = new System.Drawing.Size(271, 18);
            funcAcuityRightNearGlassesLabel.TabIndex = 2;
            funcAcuityRightNearGlassesLabel.Text = "Near visual acuity with glasses:";
            funcAcuityRightNearGlassesLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // funcAcuityRightNearGlassesTB
            // 
            funcAcuityRightNearGlassesTB.Location = new System.Drawing.Point(356, 55);
            funcAcuityRightNearGlassesTB.Name = "funcAcuityRightNearGlassesTB";
            funcAcuityRightNearGlassesTB.Size = new System.Drawing.Size(142, 27);
            funcAcuityRightNearGlassesTB.TabIndex = 3;
            // 
            // funcAcuityRightDistanceLabel
            // 
            funcAcuityRightDistanceLabel.AutoSize = true;
            funcAcuityRightDistanceLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            funcAcuityRightDistanceLabel.Location = new System.Drawing.Point(21, 88);
            funcAcuityRightDistanceLabel.Name = "funcAcuityRightDistanceLabel";
            funcAcuityRightDistanceLabel.Size = new System.Drawing.Size(331, 18);
            funcAcuityRightDistanceLabel.TabIndex = 4;
            funcAcuityRightDistanceLabel.Text = "Distance visual acuity without glasses:";
            funcAcuityRightDistanceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // funcAcuityRightDistanceTB
            // 
            funcAcuityRightDistanceTB.Location = new System.Drawing.Point(356, 86);
            funcAcuityRightDistanceTB.Name = "funcAcuityRightDistanceTB";
            funcAcuityRightDistanceTB.Size = new System.Drawing.Size(142, 27);
            funcAcuityRightDistanceTB.TabIndex = 5;
            // 
            // funcAcuityRightDistanceGlassesLabel
            // 
            funcAcuityRightDistanceGlassesLabel.AutoSize = true;
            funcAcuityRightDistanceGlassesLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            funcAcuityRightDistanceGlassesLabel.Location = new System.Drawing.Point(48, 119);
            funcAcuityRightDistanceGlassesLabel.Name = "funcAcuityRightDistanceGlassesLabel";
            funcAcuityRightDistanceGlassesLabel.Size = new System.Drawing.Size(304, 18);
            funcAcuityRightDistanceGlassesLabel.TabIndex = 6;
            funcAcuityRightDistanceGlassesLabel.Text = "Distance visual acuity with glasses:";
            funcAcuityRightDistanceGlassesLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // funcAcuityRightDistanceGlassesTB
            // 
            funcAcuityRightDistanceGlassesTB.Location = new System.Drawing.Point(356, 117);
            funcAcuityRightDistanceGlassesTB.Name = "funcAcuityRightDistanceGlassesTB";
            funcAcuityRightDistanceGlassesTB.Size = new System.Drawing.Size(142, 27);
            funcAcuityRightDistanceGlassesTB.TabIndex = 7;
            // 
            // funcCommentsRTB
            // 
            funcCommentsRTB.Font = new System.Drawing.Font("Verdana", 12F);
            funcCommentsRTB.Location = new System.Drawing.Point(123, 349);
            funcCommentsRTB.Name = "funcCommentsRTB";
            funcCommentsRTB.Size = new System.Drawing.Size(413, 106);
            funcCommentsRTB.TabIndex = 5;
            funcCommentsRTB.Text = "";
            // 
            // StdFunctioningAcuitiesDlg
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            CancelButton = cancelBtn;
            ClientSize = new System.Drawing.Size(560, 519);
            Controls.Add(acuityLeftEyeGB);
            Controls.Add(acuityRightEyeGB);
            Controls.Add(funcCommentLabel);
            Controls.Add(funcCommentsRTB);
            Controls.Add(okBtn);
            Controls.Add(cancelBtn);
            Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            KeyPreview = true;
            Margin = new System.Windows.Forms.Padding(4);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "StdFunctioningAcuitiesDlg";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Visual Functioning - Visual Acuity";
            acuityLeftEyeGB.ResumeLayout(false);
            acuityLeftEyeGB.PerformLayout();
            acuityRightEyeGB.ResumeLayout(false);
            acuityRightEyeGB.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

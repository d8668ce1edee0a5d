/*
 * Edits two free-text fields, a list of other devices and a comment, in a modal form. Load copies
 * the two properties into the rich text boxes, and OK writes the trimmed box text back. The caller
 * reads the edited values once ShowDialog returns OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using lanvofen;

namespace om
{
public class StdFunctioningOtherDevicesDlg : Form
{
    private IContainer components;
    private Button okBtn;
    private Button cancelBtn;
    private Label funcNamesLabel;
    private RichTextBoxEx funcNamesRTB;
    private Label funcCommentsLabel;
    private RichTextBoxEx funcCommentsRTB;
    // Members
    AppStatic AppObj = new AppStatic();
    private string strOtherDeviceNames = String.Empty;
    private string strOtherComments = String.Empty;

    /// <summary>
    /// The caller sets OtherDeviceNames and OtherComments before ShowDialog; they are copied into
    /// the boxes on Load.
    /// </summary>
    public StdFunctioningOtherDevicesDlg()
    {
        AppObj.ThemeBase(this);
        InitializeComponent();
        AppObj.ThemeUpdate(this);

        // Both labels carry designer text, so their accessible names can be built in the
        // constructor.
        funcNamesRTB.AccessibleName = AppObj.LabelFilter(funcNamesLabel);
        funcCommentsRTB.AccessibleName = AppObj.LabelFilter(funcCommentsLabel);
        okBtn.AccessibleName = AppObj.LabelFilter(okBtn);
        cancelBtn.AccessibleName = AppObj.LabelFilter(cancelBtn);
    }
    private void StdFunctioningOtherDevicesDlg_Load(object sender, EventArgs e)
    {
        funcNamesRTB.Text = OtherDeviceNames;
        funcCommentsRTB.Text = OtherComments;
    }
    private void okBtn_Click(object sender, EventArgs e)
    {
        // Trimmed, so text that is only whitespace comes back as an empty string.
        OtherDeviceNames = funcNamesRTB.Text.Trim();
        // Trim removes only leading and trailing whitespace, line breaks included; breaks between
        // lines of text stay.
        OtherComments = funcCommentsRTB.Text.Trim();
        DialogResult = DialogResult.OK;
        Close();
    }
    private void cancelBtn_Click(object sender, EventArgs e)
    {
        // Cancel leaves both values as they were passed in.
        DialogResult = DialogResult.Cancel;
        Close();
    }
    // Access data properties ----------------------
    public string OtherDeviceNames { get { return strOtherDeviceNames; } set { strOtherDeviceNames = value; } }
    /// <summary>
    /// Both properties serve as input before the form shows and as output after OK, through the
    /// same two fields.
    /// </summary>
    public string OtherComments { get { return strOtherComments; } set { strOtherComments = value; } }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    /// <summary>
    /// Unlike the other two dialogs, this form sets both AcceptButton and CancelButton.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new Container();
        this.okBtn = new Button();
        this.cancelBtn = new Button();
        this.funcNamesLabel = new Label();
        this.funcNamesRTB = new RichTextBoxEx();
        this.funcCommentsLabel = new Label();
        this.funcCommentsRTB = new RichTextBoxEx();
        this.SuspendLayout();
        //
        // funcNamesLabel
        //
        this.funcNamesLabel.AutoSize = true;
        this.funcNamesLabel.Location = new Point(20, 20);
        this.funcNamesLabel.Name = "funcNamesLabel";
        this.funcNamesLabel.TabIndex = 0;
        this.funcNamesLabel.Text = "Other devices:";
        //
        // funcNamesRTB
        //
        this.funcNamesRTB.Font = new Font("Verdana", 12F);
        this.funcNamesRTB.Location = new Point(20, 40);
        this.funcNamesRTB.Name = "funcNamesRTB";
        this.funcNamesRTB.Size = new Size(713, 102);
        this.funcNamesRTB.TabIndex = 1;
        this.funcNamesRTB.Text = "";
        //
        // funcCommentsLabel
        //
        this.funcCommentsLabel.AutoSize = true;
        this.funcCommentsLabel.Location = new Point(20, 160);
        this.funcCommentsLabel.Name = "funcCommentsLabel";
        this.funcCommentsLabel.TabIndex = 2;
        this.funcCommentsLabel.Text = "Comments:";
        //
        // funcCommentsRTB
        //
        this.funcCommentsRTB.Font = new Font("Verdana", 12F);
        this.funcCommentsRTB.Location = new Point(20, 180);
        this.funcCommentsRTB.Name = "funcCommentsRTB";
        this.funcCommentsRTB.Size = new Size(713, 142);
        this.funcCommentsRTB.TabIndex = 3;
        this.funcCommentsRTB.Text = "";
        //
        // okBtn
        //
        this.okBtn.Location = new Point(488, 338);
        this.okBtn.Margin = new Padding(4);
        this.okBtn.Name = "okBtn";
        this.okBtn.Size = new Size(112, 30);
        this.okBtn.TabIndex = 10;
        this.okBtn.Text = "OK";
        this.okBtn.UseVisualStyleBackColor = true;
        this.okBtn.Click += new EventHandler(this.okBtn_Click);
        //
        // cancelBtn
        //
        this.cancelBtn.DialogResult = DialogResult.Cancel;
        this.cancelBtn.Location = new Point(621, 338);
        this.cancelBtn.Margin = new Padding(4);
        this.cancelBtn.Name = "cancelBtn";
        this.cancelBtn.Size = new Size(112, 30);
        this.cancelBtn.TabIndex = 11;
        this.cancelBtn.Text = "Cancel";
        this.cancelBtn.UseVisualStyleBackColor = true;
        this.cancelBtn.Click += new EventHandler(this.cancelBtn_Click);
        //
        // StdFunctioningOtherDevicesDlg
        //
        this.AcceptButton = this.okBtn;
        this.AutoScaleMode = AutoScaleMode.None;
        this.CancelButton = this.cancelBtn;
        this.ClientSize = new Size(754, 386);
        this.Controls.Add(this.funcNamesLabel);
        this.Controls.Add(this.funcNamesRTB);
        this.Controls.Add(this.funcCommentsLabel);
        this.Controls.Add(this.funcCommentsRTB);
        this.Controls.Add(this.okBtn);
        this.Controls.Add(this.cancelBtn);
        this.Font = new Font("Verdana", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.KeyPreview = true;
        this.Margin = new Padding(4);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "StdFunctioningOtherDevicesDlg";
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = "Visual Functioning - Other Devices";
        this.Load += new EventHandler(this.StdFunctioningOtherDevicesDlg_Load);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
}

/*
 * Modal dialog that shows a field definition above an editable visual fields text box. The caller
 * sets FieldDefinition and FieldText before ShowDialog, Load copies them into the two boxes, and
 * OK stores the trimmed text back in FieldText and returns OK; Cancel or Esc returns Cancel and
 * leaves FieldText as it was.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using lanvofen;

namespace om
{
public class StdFunctioningFieldsDlg : Form
{
    private IContainer components;
    private Button okBtn;
    private Button cancelBtn;
    private RichTextBoxEx funcFieldDefRTB;
    private Label funcFieldLabel;
    private RichTextBoxEx funcFieldRTB;
    // Members
    AppStatic AppObj = new AppStatic();
    private string strFieldDefinition = String.Empty;
    private string strFieldText = String.Empty;
        
    public StdFunctioningFieldsDlg()                                          // Constructor     ------------------------------
    {
        AppObj.ThemeBase(this);     // ------   Set color/style theme.  *** Start of this sequence *****
        InitializeComponent();
        AppObj.ThemeUpdate(this);      // *** End of this sequence ***
                
        // The definition box has no label of its own, so it gets a fixed accessible name, while
        // the text box takes its name from funcFieldLabel.
        funcFieldDefRTB.AccessibleName = "Field definition";
        funcFieldRTB.AccessibleName = AppObj.LabelFilter(funcFieldLabel);
        okBtn.AccessibleName = AppObj.LabelFilter(okBtn);
        cancelBtn.AccessibleName = AppObj.LabelFilter(cancelBtn);
    }
    private void StdFunctioningFieldsDlg_Load(object sender, EventArgs e)
    {
        funcFieldDefRTB.Text = FieldDefinition;
        funcFieldRTB.Text = FieldText;
    }
    private void okBtn_Click(object sender, EventArgs e)
    {
        // Trimmed so leading or trailing spaces and blank lines are not stored.
        FieldText = funcFieldRTB.Text.Trim();
        DialogResult = DialogResult.OK;
        Close();
    }
    private void cancelBtn_Click(object sender, EventArgs e)
    {
        DialogResult = DialogResult.Cancel;
        Close();
    }
    // Access data properties ----------------------
    public string FieldDefinition { get { return strFieldDefinition; } set { strFieldDefinition = value; } }
    public string FieldText { get { return strFieldText; } set { strFieldText = value; } }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    private void InitializeComponent()
    {
        this.components = new Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(StdFunctioningFieldsDlg));
        this.okBtn = new Button();
        this.cancelBtn = new Button();
        this.funcFieldDefRTB = new RichTextBoxEx();
        this.funcFieldLabel = new Label();
        this.funcFieldRTB = new RichTextBoxEx();
        this.SuspendLayout();
        //
        // okBtn
        //
        this.okBtn.Location = new Point(488, 318);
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
        this.cancelBtn.Location = new Point(621, 319);
        this.cancelBtn.Margin = new Padding(4);
        this.cancelBtn.Name = "cancelBtn";
        this.cancelBtn.Size = new Size(112, 30);
        this.cancelBtn.TabIndex = 11;
        this.cancelBtn.Text = "Cancel";
        this.cancelBtn.UseVisualStyleBackColor = true;
        this.cancelBtn.Click += new EventHandler(this.cancelBtn_Click);
        //
        // funcFieldDefRTB
        //
        this.funcFieldDefRTB.Font = new Font("Verdana", 12F);
        this.funcFieldDefRTB.Location = new Point(20, 20);
        this.funcFieldDefRTB.Name = "funcFieldDefRTB";
        this.funcFieldDefRTB.Size = new Size(713, 102);
        this.funcFieldDefRTB.TabIndex = 1;
        this.funcFieldDefRTB.Text = "";
        //
        // funcFieldLabel
        //
        this.funcFieldLabel.AutoSize = true;
        this.funcFieldLabel.ImeMode = ImeMode.NoControl;
        this.funcFieldLabel.Location = new Point(20, 140);
        this.funcFieldLabel.Name = "funcFieldLabel";
        this.funcFieldLabel.Size = new Size(119, 18);
        this.funcFieldLabel.TabIndex = 2;
        this.funcFieldLabel.Text = "Visual Fields:";
        //
        // funcFieldRTB
        //
        this.funcFieldRTB.Font = new Font("Verdana", 12F);
        this.funcFieldRTB.Location = new Point(20, 160);
        this.funcFieldRTB.Name = "funcFieldRTB";
        this.funcFieldRTB.Size = new Size(713, 142);
        this.funcFieldRTB.TabIndex = 3;
        this.funcFieldRTB.Text = "";
        //
        // StdFunctioningFieldsDlg
        //
        this.AcceptButton = this.okBtn;
        this.AutoScaleMode = AutoScaleMode.None;
        this.CancelButton = this.cancelBtn;
        this.ClientSize = new Size(754, 366);
        this.Controls.Add(this.funcFieldDefRTB);
        this.Controls.Add(this.funcFieldLabel);
        this.Controls.Add(this.funcFieldRTB);
        this.Controls.Add(this.okBtn);
        this.Controls.Add(this.cancelBtn);
        this.Font = new Font("Verdana", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
        this.KeyPreview = true;
        this.Margin = new Padding(4);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "StdFunctioningFieldsDlg";
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = "Visual Functioning - Visual Fields";
        this.Load += new EventHandler(this.StdFunctioningFieldsDlg_Load);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
}

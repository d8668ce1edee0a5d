/*
 * Generic dialog for editing one block of text. The caller sets TitleText, LabelText and EditText
 * before showing it. On load, the window title becomes "title - label", the label becomes the
 * editor's accessible name, and the editor is filled from EditText. OK writes the editor's text
 * back to EditText; Cancel leaves EditText unchanged.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using lanvofen;

namespace om
{
	/// <summary>
	/// Summary description for StdEditTextDlg.
	/// </summary>
	public class StdEditTextDlg : Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Button okBtn;
		private System.Windows.Forms.Button cancelBtn;
		private lanvofen.RichTextBoxEx editTextRTB;

		private AppStatic AppObj = new AppStatic();

		public StdEditTextDlg()
		{
			//
			// Required for Windows Form Designer support
			//
			AppObj.ThemeBase( this );
			InitializeComponent();
			AppObj.ThemeUpdate( this );

			// Only the buttons are named here; the editor's accessible name depends on LabelText,
			// which is known only by load time.
			okBtn.AccessibleName = AppObj.LabelFilter( okBtn );
			cancelBtn.AccessibleName = AppObj.LabelFilter( cancelBtn );
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// All three start empty, so an unset title and label still give the title " - ".
		/// </summary>
		private string strTitleText = string.Empty;
		private string strLabelText = string.Empty;
		private string strEditText = string.Empty;

		#region Windows Form Designer generated code
		private void InitializeComponent() {
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StdEditTextDlg));
			this.okBtn = new System.Windows.Forms.Button();
			this.cancelBtn = new System.Windows.Forms.Button();
			this.editTextRTB = new lanvofen.RichTextBoxEx();
			this.SuspendLayout();
			// 
			// okBtn
			// 
			this.okBtn.Location = new System.Drawing.Point(488, 298);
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
			this.cancelBtn.Location = new System.Drawing.Point(618, 298);
			this.cancelBtn.Margin = new System.Windows.Forms.Padding(4);
			this.cancelBtn.Name = "cancelBtn";
			this.cancelBtn.Size = new System.Drawing.Size(112, 30);
			this.cancelBtn.TabIndex = 11;
			this.cancelBtn.Text = "Cancel";
			this.cancelBtn.UseVisualStyleBackColor = true;
			this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
			// 
			// editTextRTB
			// 
			this.editTextRTB.Font = new System.Drawing.Font("Verdana", 12F);
			this.editTextRTB.Location = new System.Drawing.Point(20, 20);
			this.editTextRTB.Name = "editTextRTB";
			this.editTextRTB.Size = new System.Drawing.Size(710, 260);
			this.editTextRTB.TabIndex = 1;
			this.editTextRTB.Text = "";
			// 
			// StdEditTextDlg
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.cancelBtn;
			this.ClientSize = new System.Drawing.Size(754, 342);
			this.Controls.Add(this.editTextRTB);
			this.Controls.Add(this.okBtn);
			this.Controls.Add(this.cancelBtn);
			this.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Margin = new System.Windows.Forms.Padding(4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "StdEditTextDlg";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Edit Text";
			this.Load += new System.EventHandler(StdEditTextDlg_Load);
			this.ResumeLayout(false);

		}
		#endregion

		private void StdEditTextDlg_Load(object sender, System.EventArgs e)
		{			
			// Only the exact "<br />" form is replaced; for example, TitleText "Goals<br />Short"
			// and LabelText "Notes" give "Goals Short - Notes".
			this.Text = strTitleText.Replace("<br />", " ") + " - " + strLabelText;
			editTextRTB.AccessibleName = strLabelText;
			editTextRTB.Text = this.EditText;
		}

		private void okBtn_Click(object sender, System.EventArgs e)
		{
			// EditText changes only on OK, so the caller's value survives a cancel.
			EditText = editTextRTB.Text;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void cancelBtn_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		/// <summary>
		/// TitleText and LabelText are write-only and are read only in the Load handler.
		/// </summary>
		public string TitleText
		{
			set
			{
				strTitleText = value;
			}
		}

		public string LabelText
		{
			set
			{
				strLabelText = value;
			}
		}

		public string EditText
		{
			get
			{
				return strEditText;
			}
			set
			{
				strEditText = value;
			}
		}
	}
}

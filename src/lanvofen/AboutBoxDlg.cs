using System;
using System.Windows.Forms;

namespace lanvofen
{
	/// <summary>
	/// About box: product name and version, then MoreInfo, in one read-only text box so a
	/// screen reader can read all of it.
	/// </summary>
	public class AboutBoxDlg : Form
	{
		private System.Windows.Forms.Button okBtn;
		protected lanvofen.RichTextBoxEx infoRTB;

		protected AppStatic AppObj = new AppStatic();

		public AboutBoxDlg()
		{
			AppObj.ThemeBase( this );
			InitializeComponent();
			AppObj.ThemeUpdate( this );

			this.Text = "About " + AppObj.AssemblyTitle;
			infoRTB.Text = AppObj.AssemblyProduct + "\nVersion " + AppObj.FileVersion;
			okBtn.AccessibleName = AppObj.LabelFilter( okBtn );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent() {
			this.okBtn = new System.Windows.Forms.Button();
			this.infoRTB = new lanvofen.RichTextBoxEx();
			this.SuspendLayout();
			// 
			// okBtn
			// 
			this.okBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okBtn.Location = new System.Drawing.Point(468, 290);
			this.okBtn.Name = "okBtn";
			this.okBtn.Size = new System.Drawing.Size(112, 30);
			this.okBtn.TabIndex = 2;
			this.okBtn.Text = "OK";
			this.okBtn.UseVisualStyleBackColor = true;
			// 
			// infoRTB
			// 
			this.infoRTB.Location = new System.Drawing.Point(20, 20);
			this.infoRTB.Name = "infoRTB";
			this.infoRTB.ReadOnly = true;
			this.infoRTB.Size = new System.Drawing.Size(560, 250);
			this.infoRTB.TabIndex = 1;
			// 
			// AboutBoxDlg
			// 
			this.AcceptButton = this.okBtn;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.okBtn;
			this.ClientSize = new System.Drawing.Size(600, 340);
			this.Controls.Add(this.infoRTB);
			this.Controls.Add(this.okBtn);
			this.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutBoxDlg";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.AboutBoxDlg_Load);
			this.ResumeLayout(false);

		}
		#endregion

		private void AboutBoxDlg_Load(object sender, System.EventArgs e)
		{
			// Runs after a derived dialog has set its own caption.
			infoRTB.AccessibleName = this.Text;
		}

		/// <summary>
		/// Shown under the product name and version, after a blank line.
		/// </summary>
		public string MoreInfo
		{
			set
			{
				infoRTB.Text = infoRTB.Text + "\n\n" + value;
			}
		}
	}
}

/*
 * Holds working copies of the page's background and text colours, seeded from the WebStyle when
 * WebClass is set. Each colour pick or font change redraws the sample label from these copies and
 * from the WebStyle's font fields. Cancel closes without copying the colours back, but a font
 * already chosen stays in the WebStyle.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace lanvofen
{
	/// <summary>
	/// Page colours and font of a WebStyle. The colours are written back on OK; the font, chosen
	/// through WebStyle.ShowFontDLg, is written at once, as the zoom dialog writes its options.
	/// </summary>
	public class WebStyleThemeDlg : Form
	{
		private System.Windows.Forms.Label sampleLabel;
		private System.Windows.Forms.Button backBtn;
		private System.Windows.Forms.Button foreBtn;
		private System.Windows.Forms.Button fontBtn;
		private System.Windows.Forms.Button okBtn;
		private System.Windows.Forms.Button cancelBtn;

		private AppStatic AppObj = new AppStatic();
		private WebStyle WebObj;
		// CSS colours, "window" or "#rrggbb"
		private string strBackColor = string.Empty;
		private string strForeColor = string.Empty;

		public WebStyleThemeDlg()
		{
			AppObj.ThemeBase( this );
			InitializeComponent();
			AppObj.ThemeUpdate( this );

			backBtn.AccessibleName = AppObj.LabelFilter( backBtn );
			foreBtn.AccessibleName = AppObj.LabelFilter( foreBtn );
			fontBtn.AccessibleName = AppObj.LabelFilter( fontBtn );
			okBtn.AccessibleName = AppObj.LabelFilter( okBtn );
			cancelBtn.AccessibleName = AppObj.LabelFilter( cancelBtn );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent() {
			this.sampleLabel = new System.Windows.Forms.Label();
			this.backBtn = new System.Windows.Forms.Button();
			this.foreBtn = new System.Windows.Forms.Button();
			this.fontBtn = new System.Windows.Forms.Button();
			this.okBtn = new System.Windows.Forms.Button();
			this.cancelBtn = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// sampleLabel
			// 
			this.sampleLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.sampleLabel.Location = new System.Drawing.Point(20, 20);
			this.sampleLabel.Name = "sampleLabel";
			this.sampleLabel.Size = new System.Drawing.Size(300, 110);
			this.sampleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// backBtn
			// 
			this.backBtn.Location = new System.Drawing.Point(340, 20);
			this.backBtn.Name = "backBtn";
			this.backBtn.Size = new System.Drawing.Size(200, 30);
			this.backBtn.TabIndex = 1;
			this.backBtn.Text = "&Background Color...";
			this.backBtn.UseVisualStyleBackColor = true;
			this.backBtn.Click += new System.EventHandler(this.backBtn_Click);
			// 
			// foreBtn
			// 
			this.foreBtn.Location = new System.Drawing.Point(340, 60);
			this.foreBtn.Name = "foreBtn";
			this.foreBtn.Size = new System.Drawing.Size(200, 30);
			this.foreBtn.TabIndex = 2;
			this.foreBtn.Text = "&Text Color...";
			this.foreBtn.UseVisualStyleBackColor = true;
			this.foreBtn.Click += new System.EventHandler(this.foreBtn_Click);
			// 
			// fontBtn
			// 
			this.fontBtn.Location = new System.Drawing.Point(340, 100);
			this.fontBtn.Name = "fontBtn";
			this.fontBtn.Size = new System.Drawing.Size(200, 30);
			this.fontBtn.TabIndex = 3;
			this.fontBtn.Text = "&Font...";
			this.fontBtn.UseVisualStyleBackColor = true;
			this.fontBtn.Click += new System.EventHandler(this.fontBtn_Click);
			// 
			// okBtn
			// 
			this.okBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okBtn.Location = new System.Drawing.Point(298, 160);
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
			this.cancelBtn.Location = new System.Drawing.Point(428, 160);
			this.cancelBtn.Name = "cancelBtn";
			this.cancelBtn.Size = new System.Drawing.Size(112, 30);
			this.cancelBtn.TabIndex = 11;
			this.cancelBtn.Text = "Cancel";
			this.cancelBtn.UseVisualStyleBackColor = true;
			// 
			// WebStyleThemeDlg
			// 
			this.AcceptButton = this.okBtn;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.cancelBtn;
			this.ClientSize = new System.Drawing.Size(560, 210);
			this.Controls.Add(this.sampleLabel);
			this.Controls.Add(this.backBtn);
			this.Controls.Add(this.foreBtn);
			this.Controls.Add(this.fontBtn);
			this.Controls.Add(this.okBtn);
			this.Controls.Add(this.cancelBtn);
			this.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "WebStyleThemeDlg";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Page Colors and Font";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Set this before the dialog is shown, since ShowSample and every button handler read
		/// WebObj.
		/// </summary>
		public WebStyle WebClass
		{
			set
			{
				WebObj = value;
				strBackColor = WebObj.Background;
				strForeColor = WebObj.Foreground;
				ShowSample();
			}
		}

		/// <summary>
		/// The sample shows the chosen colours and the font name, size, weight and style.
		/// </summary>
		private void ShowSample()
		{
			System.Drawing.FontStyle fs = System.Drawing.FontStyle.Regular;

			if (WebObj.FontWeight == "bold")
				fs |= System.Drawing.FontStyle.Bold;
			if (WebObj.FontStyle == "italic")
				fs |= System.Drawing.FontStyle.Italic;
			sampleLabel.BackColor = ColorTranslator.FromHtml(strBackColor);
			sampleLabel.ForeColor = ColorTranslator.FromHtml(strForeColor);
			// The sample uses the dialog's own font size, so the label's layout stays fixed; the
			// page's point size appears only in the text.
			sampleLabel.Font = new Font(WebObj.FontFamily, this.Font.Size, fs);
			sampleLabel.Text = WebObj.FontFamily + ", " + WebObj.FontSize + " pt";
		}

		private string PickColor(string strColor)
		{
			ColorDialog dlg = new ColorDialog();

			dlg.Color = ColorTranslator.FromHtml(strColor);
			// On Cancel the incoming string is returned unchanged, so a value such as "window"
			// keeps its form instead of becoming "#rrggbb".
			if (dlg.ShowDialog(this) == DialogResult.OK)
				strColor = ColorTranslator.ToHtml(dlg.Color);
			return strColor;
		}

		private void backBtn_Click(object sender, System.EventArgs e)
		{
			strBackColor = PickColor(strBackColor);
			ShowSample();
		}

		private void foreBtn_Click(object sender, System.EventArgs e)
		{
			strForeColor = PickColor(strForeColor);
			ShowSample();
		}

		private void fontBtn_Click(object sender, System.EventArgs e)
		{
			// ShowFontDLg writes the chosen font into WebObj, so the sample is redrawn from it
			// straight away.
			WebObj.ShowFontDLg();
			ShowSample();
		}

		/// <summary>
		/// Runs only for OK; Cancel skips it and leaves the old colours in place.
		/// </summary>
		private void okBtn_Click(object sender, System.EventArgs e)
		{
			// The button's DialogResult closes the dialog after this.
			WebObj.Background = strBackColor;
			WebObj.Foreground = strForeColor;
		}
	}
}

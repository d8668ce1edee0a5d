/*
 * Help window that loads a fixed HTML page into an embedded browser and fills its mainDiv with the
 * HTML that HlpObj returns for one section id. HelpClass and SetDisplayInfo must be called before
 * the form loads: Load reads the stored size and position from HlpObj, and DocumentCompleted shows
 * the section id set earlier. Moves and resizes are written back to HlpObj with FormChanged
 * raised.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace lanvofen
{
	public class HelpDlg : System.Windows.Forms.Form
	{
		HelpBase HlpObj;

        System.ComponentModel.IContainer components;
        System.Windows.Forms.Button okBtn;
        System.Windows.Forms.WebBrowser webBrowser1;
        
        bool bInitSize;
		bool bInitPosition;

		AppStatic AppObj = new AppStatic();
		WebStyle WebObj = new WebStyle();

		string strMainID = "mainDiv";
		string strID = string.Empty;
        Timer reloadTimer = new Timer();

		public HelpDlg()
		{
			AppObj.ThemeBase(this);

		    InitializeComponent();

			AppObj.ThemeUpdate(this);

			// At this point Text is still the designer caption; SetDisplayInfo replaces it later.
			webBrowser1.AccessibleDescription = Text;
			okBtn.AccessibleName = AppObj.LabelFilter(okBtn);
		}
        private void HelpDlg_Load(object sender, System.EventArgs e)
        {
            WebObj.WebCtrl = webBrowser1;
            webBrowser1.IsWebBrowserContextMenuEnabled = false;
            webBrowser1.AllowWebBrowserDrop = false;
            webBrowser1.Navigate("file:///" + AppObj.AppPath + "om_form.htm");

            // The flags are raised only after restoring, so the move and resize events caused by
            // restoring do not mark HlpObj as changed.
            Top = HlpObj.FormTop;
            Left = HlpObj.FormLeft;
            bInitPosition = true;

            Height = HlpObj.FormHeight;
            Width = HlpObj.FormWidth;
            bInitSize = true;

            PositionControls();
        }
        
        private void okBtn_Click(object sender, System.EventArgs e)
			{
				DialogResult = DialogResult.OK;
				Close();
			}
        
        private void HelpDlg_Resize(object sender, System.EventArgs e)
			{
				PositionControls();
				
				if(bInitSize)
				{
					HlpObj.FormHeight = Height;
					HlpObj.FormWidth = Width;
					HlpObj.FormChanged = true;
				}
			}

		private void PositionControls()
			{
				AppObj.PositionButtonRowRight(okBtn);
				// Margins are equal on both sides: a client width of 600 with Left 10 gives a
				// browser width of 580. The height stops 40 pixels above the button.
				webBrowser1.Width = this.ClientSize.Width - (webBrowser1.Left * 2);
                webBrowser1.Height = okBtn.Top - 40;
			}

        private void HelpDlg_LocationChanged(object sender, System.EventArgs e)
			{
				if(bInitPosition)
				{
					HlpObj.FormTop = Top;
					HlpObj.FormLeft = Left;
					HlpObj.FormChanged = true;
				}
			}

		private void webBrowser1_DocumentCompleted(object sender, System.Windows.Forms.WebBrowserDocumentCompletedEventArgs e)
			{
				WebObj.DocumentComplete_Event();
				ShowSection(strID);

                // work around for a redraw problem: F5 starts
                // a short timer that rewrites the section content
                reloadTimer.Tick += new EventHandler(ReloadTimerHandler);
                // Only the handler and interval are set here; the timer is started by F5.
                reloadTimer.Interval = 5;			
			}

		private void webBrowser1_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
			{
				if(e.KeyCode == Keys.F5)
                {
                    reloadTimer.Start();
                }
			}

		public void SetDisplayInfo(string strScreen, string strTitle, string strSectionID)
			{
				strID = strSectionID;
				Text = strScreen + " - " + strTitle;
			}

        private void ReloadTimerHandler(Object obj, EventArgs e)
        {
            // Stopping first means each F5 press gives a single rewrite.
            reloadTimer.Stop();
            ShowSection(strID);
        }

		public void ShowSection(string strSectionID)
			{
				// Image base path and size are set after the HTML is written, so they apply to the
				// images of the new section.
				WebObj.SetElementHtml(strMainID, HlpObj.ContextHtml(strSectionID));
				WebObj.SetImageBasePath(AppObj.AppPath);
				WebObj.SetImageSizeByPercentage("50%");
				WebObj.ScrollIntoView(strMainID);
			}

		public HelpBase HelpClass
		{
			set
			{
				HlpObj = value;
			}
		}

        protected override void Dispose(bool disposing)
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

		private void InitializeComponent()
			{
				System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HelpDlg));
				this.okBtn = new System.Windows.Forms.Button();
				this.webBrowser1 = new System.Windows.Forms.WebBrowser();
				this.SuspendLayout();
				// 
				// okBtn
				// 
				resources.ApplyResources(this.okBtn, "okBtn");
				this.okBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
				this.okBtn.Name = "okBtn";
				this.okBtn.UseVisualStyleBackColor = true;
				this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
				// 
				// webBrowser1
				// 
				this.webBrowser1.AllowWebBrowserDrop = false;
				resources.ApplyResources(this.webBrowser1, "webBrowser1");
				this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
				this.webBrowser1.Name = "webBrowser1";
				this.webBrowser1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.webBrowser1_PreviewKeyDown);
				this.webBrowser1.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser1_DocumentCompleted);
				// 
				// HelpDlg
				// 
				this.AcceptButton = this.okBtn;
				this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
				this.CancelButton = this.okBtn;
				resources.ApplyResources(this, "$this");
				this.Controls.Add(this.webBrowser1);
				this.Controls.Add(this.okBtn);
				this.Name = "HelpDlg";
				this.ShowInTaskbar = false;
				this.Load += new System.EventHandler(this.HelpDlg_Load);
				this.Resize += new System.EventHandler(this.HelpDlg_Resize);
				this.LocationChanged += new System.EventHandler(this.HelpDlg_LocationChanged);
				this.ResumeLayout(false);
		}
	}


}

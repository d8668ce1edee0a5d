/*
 * Holds shared UI pieces: integer beep codes, a wrapper that presents a raw window handle as an
 * IWin32Window, a borderless splash form, and a themed message dialog. The splash form reads
 * AppCode and AppImage only in its Load handler, so set them before showing it. The message dialog
 * re-lays out its text box and button on load and on every resize.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace lanvofen
{
  internal static class MsgBeepType
  {
    public static int Default { get { return -1; } }
    public static int Ok { get { return 0; } }
    public static int Error { get { return 16; } }
    public static int Question { get { return 32; } }
    public static int Warning { get { return 48; } }
    public static int Information { get { return 64; } }
  }

  /// <summary>
  /// Lets a window handle from outside Windows Forms be passed wherever an IWin32Window owner is
  /// expected, such as ShowDialog.
  /// </summary>
  public class IWnd : IWin32Window
  {
    private IntPtr _hwnd;

    public IWnd(IntPtr handle)
    {
      _hwnd = handle;
    }

    public IntPtr Handle
    {
      get { return _hwnd; }
    }
  }

  public class AppSplash : Form
  {
    #region Windows Forms Code

    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources =
        new System.ComponentModel.ComponentResourceManager(typeof(AppSplash));
      this.SuspendLayout();
      // 
      // $this
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "AppSplash";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.Load += new System.EventHandler(this.AppSplash_Load);
      this.ResumeLayout(false);

    }

    #endregion

    private string strAppCode = string.Empty;
    private string strAppImage = string.Empty;

    public AppSplash()
    {
      InitializeComponent();
      this.Text = "Loading " + this.ProductName;
    }

    /// <summary>
    /// AppCode takes precedence over AppImage. When a code is set, the bitmap in the code's image
    /// folder is used and the method returns without resizing the form, so AppImage is ignored.
    /// </summary>
    private void AppSplash_Load(object sender, EventArgs e)
    {
      string strExeFolder = System.Windows.Forms.Application.ExecutablePath;
      // Keeps the trailing separator, so "C:\\App\\om.exe" gives "C:\\App\\" and file names can be
      // appended directly.
      int nPos = strExeFolder.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
      // If no separator were found, -1 becomes 0 and the folder prefix is empty.
      nPos += 1;
      strExeFolder = strExeFolder.Substring(0, nPos);
      string strImageFile = string.Empty;
      if (strAppCode != string.Empty)
      {
        strImageFile = strExeFolder + strAppCode + "_image\\" + strAppCode + "_wif.bmp";
        if (System.IO.File.Exists(strImageFile))
        {
          BackgroundImage = new Bitmap(strImageFile);
        }
        return;
      }
      if (strAppImage != string.Empty)
      {
        strImageFile = strExeFolder + strAppImage;
        if (System.IO.File.Exists(strImageFile))
        {
          // Only this branch sizes the form to the bitmap. A 400x300 image gives a 400x300 splash,
          // which is then recentered because its size changed.
          Image imgSplash = new Bitmap(strImageFile);
          this.Height = imgSplash.Height;
          this.Width = imgSplash.Width;
          this.CenterToScreen();
          this.BackgroundImage = imgSplash;
        }
      }
    }

    public string AppCode
    {
      set { strAppCode = value; }
    }

    public string AppImage
    {
      set { strAppImage = value; }
    }
  }

  public class AppMsgDlg : Form
  {
    AppStatic AppObj = new AppStatic();

    #region Windows Forms Code

    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Button okBtn;
    private RichTextBoxEx msgRTB;

    public AppMsgDlg()
    {
      // ThemeBase runs before the designer settings and ThemeUpdate runs after them; keep that
      // order when adding setup code.
      AppObj.ThemeBase(this);
      InitializeComponent();
      AppObj.ThemeUpdate(this);
      msgRTB.AccessibleName = AppObj.AssemblyTitle + " message.";
      msgRTB.ReadOnly = true;
      okBtn.AccessibleName = AppObj.LabelFilter(okBtn);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources =
        new System.ComponentModel.ComponentResourceManager(typeof(AppMsgDlg));
      msgRTB = new RichTextBoxEx();
      this.okBtn = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // msgRTB
      // 
      resources.ApplyResources(msgRTB, "msgRTB");
      msgRTB.Name = "msgRTB";
      // 
      // okBtn
      // 
      this.okBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      resources.ApplyResources(this.okBtn, "okBtn");
      this.okBtn.Name = "okBtn";
      this.okBtn.UseVisualStyleBackColor = true;
      this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
      // 
      // AppMsgDlg
      // 
      this.AcceptButton = this.okBtn;
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.CancelButton = this.okBtn;
      resources.ApplyResources(this, "$this");
      this.Controls.Add(this.okBtn);
      this.Controls.Add(msgRTB);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "AppMsgDlg";
      this.ShowInTaskbar = false;
      this.Load += new System.EventHandler(this.AppMsgDlg_Load);
      this.SizeChanged += new System.EventHandler(this.AppMsgDlg_SizeChanged);
      this.Activated += new System.EventHandler(this.AppMsgDlg_Activated);
      this.ResumeLayout(false);

    }

    #endregion

    private void AppMsgDlg_Load(object sender, EventArgs e)
    {
      SizeControls();
    }

    private void AppMsgDlg_Activated(object sender, EventArgs e)
    {
      // Each activation puts focus on the read-only message text rather than on the button.
      msgRTB.Focus();
    }

    private void AppMsgDlg_SizeChanged(object sender, EventArgs e)
    {
      SizeControls();
    }

    /// <summary>
    /// Stretches the text box to the client width with equal side margins and leaves 64 px below
    /// it. The button goes 16 px under the box, right-aligned to the same margin. For a 400x300
    /// client with the box at Left 12, Top 12: height 224, width 376, button top 252.
    /// </summary>
    private void SizeControls()
    {
      msgRTB.Height = ClientRectangle.Height - msgRTB.Top - 64;
      msgRTB.Width = ClientRectangle.Width - (msgRTB.Left * 2);
      okBtn.Top = msgRTB.Bottom + 16;
      okBtn.Left = ClientRectangle.Width - okBtn.Width - msgRTB.Left;
    }

    private void okBtn_Click(object sender, EventArgs e)
    {
      this.Close();
    }

    public string Title
    {
      // The assembly title is always prefixed, so "Error" shows as "<title> - Error".
      set { this.Text = AppObj.AssemblyTitle + " - " + value; }
    }

    public string Message
    {
      set { msgRTB.Text = value; }
    }
  }
}

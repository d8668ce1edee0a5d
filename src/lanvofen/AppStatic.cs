using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Media;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Security.Principal;
using System.Windows.Forms;
using Microsoft.Win32;

namespace lanvofen
{
	/// <summary>
	/// Application helpers. Every class makes its own instance, so the state that one class sets
	/// and another reads lives in static fields behind the instance members. The constructor does
	/// no work.
	/// </summary>
	public class AppStatic
	{
		// shared state
		private static string strCode = "";
		private static IntPtr hWnd = IntPtr.Zero;
		private static IWin32Window wndMain;
		private static Form frmMain;
		private static bool bIsDemo;
		private static bool bUserReady;
		private static int nThemeIndex;
		private static bool bUpdated;
		private static bool? bNetwork;
		private static int nScrHeight;
		private static int nScrWidth;
		private static Random rnd = new Random();

		// Token name (a StdToken or UserTokens member name) and its current value.
		private static Dictionary<string, string> hashTokens = new Dictionary<string, string>();

		// theme colours: form back, text, control back; 0 is the system look
		private static Color[,] sThemeColors = new Color[,]
			{
				{SystemColors.Control, SystemColors.ControlText, SystemColors.Control},
				{Color.FromArgb(220, 235, 250), Color.Black, Color.FromArgb(180, 210, 240)},
				{Color.FromArgb(30, 60, 120), Color.White, Color.FromArgb(45, 90, 160)},
				{Color.FromArgb(220, 245, 220), Color.Black, Color.FromArgb(180, 230, 180)},
				{Color.FromArgb(30, 90, 40), Color.White, Color.FromArgb(45, 120, 60)},
				{Color.FromArgb(255, 240, 190), Color.Black, Color.FromArgb(240, 200, 80)}
			};
		private static Brush[] sThemeBrushes = new Brush[6];

		// layout: outer margin, gap between column buttons, gap between panel buttons
		private const int nMargin = 20;
		private const int nColumnGap = 20;
		private const int nPanelGap = 6;

		public AppStatic()
		{}

//********************************************************************
		// shared application state

		public string Code
		{
			get { return strCode; }
			set { strCode = value; }
		}

		public IntPtr HWnd
		{
			get { return hWnd; }
			set { hWnd = value; }
		}

		public IWin32Window Wnd
		{
			get { return wndMain; }
			set { wndMain = value; }
		}

		public Form mainFrm
		{
			get { return frmMain; }
			set { frmMain = value; }
		}

		public bool IsDemo
		{
			get { return bIsDemo; }
			set { bIsDemo = value; }
		}

		public bool UserReady
		{
			get { return bUserReady; }
			set { bUserReady = value; }
		}

		public int ThemeIndex
		{
			get { return nThemeIndex; }
			set { nThemeIndex = value; }
		}

		public bool Updated
		{
			get { return bUpdated; }
			set { bUpdated = value; }
		}

		public bool IsNetworkConnection
		{
			get
			{
				if (bNetwork == null)
					bNetwork = NetworkInterface.GetIsNetworkAvailable();
				return (bool)bNetwork;
			}
			set { bNetwork = value; }
		}

		public int ScrHeight
		{
			get { return nScrHeight != 0 ? nScrHeight : Screen.PrimaryScreen.WorkingArea.Height; }
			set { nScrHeight = value; }
		}

		public int ScrWidth
		{
			get { return nScrWidth != 0 ? nScrWidth : Screen.PrimaryScreen.WorkingArea.Width; }
			set { nScrWidth = value; }
		}

//********************************************************************
		// identity, version, environment

		private static Assembly AppAssembly
		{
			get { return Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly(); }
		}

		public string AssemblyTitle
		{
			get
			{
				object[] attrs = AppAssembly.GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
				if (attrs.Length > 0 && ((AssemblyTitleAttribute)attrs[0]).Title != "")
					return ((AssemblyTitleAttribute)attrs[0]).Title;
				return AppAssembly.GetName().Name;
			}
		}

		public string AssemblyProduct
		{
			get
			{
				object[] attrs = AppAssembly.GetCustomAttributes(typeof(AssemblyProductAttribute), false);
				if (attrs.Length > 0)
					return ((AssemblyProductAttribute)attrs[0]).Product;
				return AssemblyTitle;
			}
		}

		public string FileVersion
		{
			get
			{
				object[] attrs = AppAssembly.GetCustomAttributes(typeof(AssemblyFileVersionAttribute), false);
				if (attrs.Length > 0)
					return ((AssemblyFileVersionAttribute)attrs[0]).Version;
				return AppAssembly.GetName().Version.ToString();
			}
		}

		/// <summary>
		/// File version of a module, or "n/a" when the file is missing.
		/// </summary>
		public string ModuleVersion(string strPath)
		{
			strPath = NativePath(strPath);
			if (!File.Exists(strPath))
				return "n/a";
			return FileVersionInfo.GetVersionInfo(strPath).FileVersion ?? "n/a";
		}

		public bool IsBeta
		{
			get { return false; }
		}

		public string UserName
		{
			get { return Environment.UserName; }
		}

		public bool IsUserAdmin
		{
			get { return IsInRole(WindowsBuiltInRole.Administrator); }
		}

		public bool IsUserGuest
		{
			get { return IsInRole(WindowsBuiltInRole.Guest); }
		}

		private bool IsInRole(WindowsBuiltInRole role)
		{
			try
			{
				return new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(role);
			}
			catch (Exception)
			{
				return false;
			}
		}

		public int WinVersionMajor
		{
			get { return Environment.OSVersion.Version.Major; }
		}

		public string LANVOFENWebURL
		{
			get { return ConfigurationManager.AppSettings["LANVOFENWebURL"] ?? ""; }
		}

//********************************************************************
		// paths, files, folders

		public string AppPath
		{
			get { return AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar; }
		}

		/// <summary>
		/// LocalApplicationData/Code/, created on first use. It holds the instructor and student
		/// files and the instructor photos.
		/// </summary>
		public string UserDataFolder
		{
			get
			{
				string strFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Code);
				Directory.CreateDirectory(strFolder);
				return strFolder + Path.DirectorySeparatorChar;
			}
		}

		public string PersonalFolder
		{
			get { return Environment.GetFolderPath(Environment.SpecialFolder.Personal); }
		}

		/// <summary>
		/// The vendor folder under Common Files; the program folder where the system has none.
		/// </summary>
		public string CommonFilesFolder
		{
			get
			{
				string strCommon = Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles);
				if (strCommon == "")
					return AppPath;
				return Path.Combine(strCommon, "LANVOFEN") + Path.DirectorySeparatorChar;
			}
		}

		/// <summary>
		/// Install folder of a product set up by Inno Setup, or "" when it is not installed.
		/// </summary>
		public string InnoProductPath(string strAppName)
		{
			string strKey = @"Software\Microsoft\Windows\CurrentVersion\Uninstall\" + strAppName + "_is1";
			try
			{
				foreach (RegistryKey keyRoot in new RegistryKey[] {Registry.LocalMachine, Registry.CurrentUser})
				{
					using (RegistryKey key = keyRoot.OpenSubKey(strKey))
					{
						string strPath = key == null ? null : key.GetValue("InstallLocation") as string;
						if (!string.IsNullOrEmpty(strPath))
							return strPath.TrimEnd('\\', '/') + Path.DirectorySeparatorChar;
					}
				}
			}
			catch (Exception)
			{}
			return "";
		}

		// Callers write Windows separators; off Windows they become the system's.
		private static string NativePath(string strPath)
		{
			if (strPath == null || Path.DirectorySeparatorChar == '\\')
				return strPath;
			return strPath.Replace('\\', Path.DirectorySeparatorChar);
		}

		public bool FileExists(string strPath, bool bShowMsg)
		{
			if (!string.IsNullOrEmpty(strPath) && File.Exists(NativePath(strPath)))
				return true;
			if (bShowMsg)
				ShowMsg("The file " + strPath + " is missing.", "File Error");
			return false;
		}

		public bool FolderExists(string strPath, bool bShowMsg)
		{
			if (!string.IsNullOrEmpty(strPath) && Directory.Exists(NativePath(strPath)))
				return true;
			if (bShowMsg)
				ShowMsg("The folder " + strPath + " is missing.", "Folder Error");
			return false;
		}

		public void FolderCreate(string strPath)
		{
			try
			{
				Directory.CreateDirectory(NativePath(strPath));
			}
			catch (Exception exc)
			{
				ShowMsg("The folder " + strPath + " could not be created: " + exc.Message, "Folder Error");
			}
		}

		public string FolderPath(string strFile)
		{
			return Path.GetDirectoryName(NativePath(strFile));
		}

		public string FileBase(string strPath)
		{
			return Path.GetFileNameWithoutExtension(NativePath(strPath));
		}

		public string FileExt(string strPath)
		{
			return Path.GetExtension(NativePath(strPath));
		}

		/// <summary>
		/// Yes when the target holds a usable copy afterwards: copied, already the same file, or
		/// kept because the user declined to overwrite it (No). Cancel or Abort otherwise.
		/// </summary>
		public DialogResult FileCopy(string strSource, string strTarget)
		{
			strSource = NativePath(strSource);
			strTarget = NativePath(strTarget);
			try
			{
				if (Path.GetFullPath(strSource) == Path.GetFullPath(strTarget))
					return DialogResult.Yes;
				if (File.Exists(strTarget))
				{
					DialogResult dr = MessageBox.Show(Wnd, "The file " + Path.GetFileName(strTarget) +
						" already exists.\n\nReplace it?", AssemblyTitle + " - Copy File",
						MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
					if (dr != DialogResult.Yes)
						return dr;
				}
				File.Copy(strSource, strTarget, true);
				return DialogResult.Yes;
			}
			catch (Exception exc)
			{
				ShowMsg("The file " + strSource + " could not be copied: " + exc.Message, "File Error");
				return DialogResult.Abort;
			}
		}

		public void FileWriteText(string strPath, string strText)
		{
			try
			{
				File.WriteAllText(NativePath(strPath), strText, System.Text.Encoding.UTF8);
			}
			catch (Exception exc)
			{
				ShowMsg("The file " + strPath + " could not be written: " + exc.Message, "File Error");
			}
		}

		/// <summary>
		/// Opens a document or a web address with the program the system has for it.
		/// </summary>
		public void FileOpen(string strPath)
		{
			try
			{
				Process.Start(new ProcessStartInfo(strPath) { UseShellExecute = true });
			}
			catch (Exception exc)
			{
				ShowMsg(strPath + " could not be opened: " + exc.Message, "Open Error");
			}
		}

		public void FileOpen(string strExe, string strArgs)
		{
			try
			{
				Process.Start(NativePath(strExe), strArgs);
			}
			catch (Exception exc)
			{
				ShowMsg(strExe + " could not be started: " + exc.Message, "Open Error");
			}
		}

		/// <summary>
		/// Replaces the characters Windows refuses in a file name, so the name stays portable.
		/// </summary>
		public string ReplaceInvalidPathChars(string strName)
		{
			char[] sChars = strName.ToCharArray();
			for (int i = 0; i < sChars.Length; i++)
			{
				if (sChars[i] < ' ' || "\\/:*?\"<>|".IndexOf(sChars[i]) >= 0)
					sChars[i] = '_';
			}
			return new string(sChars);
		}

//********************************************************************
		// tokens: text carries #Name#, Name a StdToken or UserTokens member

		public void HashSetData(string strName, string strValue)
		{
			hashTokens[strName] = strValue ?? "";
		}

		public string HashSubstitute(string strText)
		{
			foreach (KeyValuePair<string, string> kv in hashTokens)
				strText = strText.Replace("#" + kv.Key + "#", kv.Value);
			return strText;
		}

		/// <summary>
		/// False when the text holds a token whose value is empty.
		/// </summary>
		public bool HashMatchData(string strText)
		{
			foreach (KeyValuePair<string, string> kv in hashTokens)
			{
				if (kv.Value == "" && strText.Contains("#" + kv.Key + "#"))
					return false;
			}
			return true;
		}

//********************************************************************
		// registry (the web control's settings under HKEY_CURRENT_USER)

		public string KeyUserData(string strSubKey, string strName)
		{
			try
			{
				using (RegistryKey key = Registry.CurrentUser.OpenSubKey(strSubKey))
				{
					object objValue = key == null ? null : key.GetValue(strName);
					return objValue == null ? "" : objValue.ToString();
				}
			}
			catch (Exception)
			{
				return "";
			}
		}

		public void KeyUserSetData(string strSubKey, string strName, string strValue)
		{
			if (strValue == null)
				return;
			try
			{
				using (RegistryKey key = Registry.CurrentUser.CreateSubKey(strSubKey))
					key.SetValue(strName, strValue);
			}
			catch (Exception)
			{}
		}

//********************************************************************
		// browser version

		public string GetIEVersion()
		{
			try
			{
				using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Internet Explorer"))
				{
					if (key == null)
						return "";
					object objVersion = key.GetValue("svcVersion") ?? key.GetValue("Version");
					return objVersion == null ? "" : objVersion.ToString();
				}
			}
			catch (Exception)
			{
				return "";
			}
		}

		private int IEVersionMajor()
		{
			string strVersion = GetIEVersion();
			int nDot = strVersion.IndexOf('.');
			int nMajor;
			int.TryParse(nDot < 0 ? strVersion : strVersion.Substring(0, nDot), out nMajor);
			return nMajor;
		}

		public bool IsIEVersionAbove6()
		{
			return IEVersionMajor() > 6;
		}

		public bool IsIEVersionAbove7()
		{
			return IEVersionMajor() > 7;
		}

//********************************************************************
		// messages, sound, misc

		/// <summary>
		/// Shows a message in AppMsgDlg, on the window's thread when called from another thread.
		/// </summary>
		public void ShowMsg(string strMessage, string strTitle)
		{
			if (frmMain != null && frmMain.InvokeRequired)
			{
				frmMain.Invoke(new MethodInvoker(delegate { ShowMsg(strMessage, strTitle); }));
				return;
			}
			using (AppMsgDlg dlgMsg = new AppMsgDlg())
			{
				dlgMsg.Title = strTitle;
				dlgMsg.Message = strMessage;
				dlgMsg.ShowDialog(Wnd);
			}
		}

		public void MsgBeep(int nType)
		{
			try
			{
				if (nType == MsgBeepType.Error)
					SystemSounds.Hand.Play();
				else if (nType == MsgBeepType.Question)
					SystemSounds.Question.Play();
				else if (nType == MsgBeepType.Warning)
					SystemSounds.Exclamation.Play();
				else if (nType == MsgBeepType.Information)
					SystemSounds.Asterisk.Play();
				else
					SystemSounds.Beep.Play();
			}
			catch (Exception)
			{}
		}

		public int Random(int n)
		{
			return rnd.Next(n);
		}

		/// <summary>
		/// The date n years before today, as mm/dd/yyyy.
		/// </summary>
		public string DateBeforeNow(int nYears)
		{
			return DateTime.Today.AddYears(-nYears).ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// The largest size with the image's proportions that fits the box.
		/// </summary>
		public Size ImageScaleDimensions(int nImgWidth, int nImgHeight, int nBoxWidth, int nBoxHeight)
		{
			double dScale = Math.Min((double)nBoxWidth / Math.Max(nImgWidth, 1), (double)nBoxHeight / Math.Max(nImgHeight, 1));
			return new Size(Math.Max(1, (int)(nImgWidth * dScale)), Math.Max(1, (int)(nImgHeight * dScale)));
		}

		/// <summary>
		/// Doubles each ampersand, so a label that reads mnemonics shows the text as written.
		/// </summary>
		public string FilterAmpersand(string strText)
		{
			return strText.Replace("&", "&&");
		}

		public string FilterPercent20ToSpace(string strText)
		{
			return strText.Replace("%20", " ");
		}

		/// <summary>
		/// Accessible name from a control's caption: no mnemonics, no trailing colon or ellipsis.
		/// </summary>
		public string LabelFilter(Control ctrl)
		{
			// Drops the mnemonic ampersands; a doubled one stays as one.
			string strLabel = ctrl.Text.Replace("&&", "\0").Replace("&", "").Replace("\0", "&").Trim();
			if (strLabel.EndsWith("..."))
				strLabel = strLabel.Substring(0, strLabel.Length - 3);
			return strLabel.TrimEnd(':', ' ');
		}

//********************************************************************
		// layout: a button row at the bottom right, a button column at the right, and the browser
		// in the space that is left

		public void PositionButtonRowRight(Button btn)
		{
			btn.Left = btn.Parent.ClientSize.Width - btn.Width - nMargin;
			btn.Top = btn.Parent.ClientSize.Height - btn.Height - nMargin;
		}

		public void PositionButtonRowNext(Button btn, Button btnRight)
		{
			btn.Top = btnRight.Top;
			btn.Left = btnRight.Left - nColumnGap - btn.Width;
		}

		public void PositionButtonColumnTop(Button btn)
		{
			btn.Left = btn.Parent.ClientSize.Width - btn.Width - nMargin;
			btn.Top = nMargin;
		}

		public void PositionButtonColumnNext(Button btn, Button btnAbove)
		{
			btn.Left = btnAbove.Left;
			btn.Top = btnAbove.Bottom + nColumnGap;
		}

		public void SizeWB(WebBrowser wb, Button btnRow, Button btnColumn)
		{
			wb.Width = Math.Max(0, btnColumn.Left - nMargin - wb.Left);
			wb.Height = Math.Max(0, btnRow.Top - nMargin - wb.Top);
		}

		/// <summary>
		/// The scrolling button panel: as wide as its buttons with margins and a scroll bar, from
		/// its top down to above the button row.
		/// </summary>
		public void PanelSizePanel(Panel pnl, Button btnFirst, Button btnRow)
		{
			pnl.Width = btnFirst.Width + nMargin + SystemInformation.VerticalScrollBarWidth;
			pnl.Height = Math.Max(0, btnRow.Top - nMargin - pnl.Top);
		}

		public void PanelButtonColumnTop(Button btn)
		{
			Panel pnl = btn.Parent as Panel;
			btn.Left = nMargin / 2;
			btn.Top = nPanelGap + (pnl == null ? 0 : pnl.AutoScrollPosition.Y);
		}

		public void PanelButtonColumnNext(Button btn, Button btnAbove)
		{
			btn.Left = btnAbove.Left;
			btn.Top = btnAbove.Bottom + nPanelGap;
		}

		/// <summary>
		/// The browser takes the width beside the panel, on whichever side the panel is, and the
		/// panel's height.
		/// </summary>
		public void PanelSizeWB(WebBrowser wb, Panel pnl)
		{
			int nClientWidth = wb.Parent.ClientSize.Width;
			wb.Top = pnl.Top;
			wb.Height = pnl.Height;
			if (pnl.Left < wb.Left || pnl.Left < nClientWidth / 2)
			{
				wb.Left = pnl.Right + nMargin;
				wb.Width = Math.Max(0, nClientWidth - nMargin - wb.Left);
			}
			else
				wb.Width = Math.Max(0, pnl.Left - nMargin - wb.Left);
		}

//********************************************************************
		// themes: 0 default, 1 light blue, 2 blue, 3 light green, 4 green, 5 gold

		private int Theme
		{
			get { return nThemeIndex >= 0 && nThemeIndex < sThemeBrushes.Length ? nThemeIndex : 0; }
		}

		public Brush ThemeBackControlColorBrush
		{
			get
			{
				if (sThemeBrushes[Theme] == null)
					sThemeBrushes[Theme] = new SolidBrush(sThemeColors[Theme, 2]);
				return sThemeBrushes[Theme];
			}
		}

		public void ThemeBase(Form frm)
		{
			ThemeBase(frm, false);
		}

		public void ThemeBase(Form frm, bool bRefresh)
		{
			frm.BackColor = sThemeColors[Theme, 0];
			frm.ForeColor = sThemeColors[Theme, 1];
			if (bRefresh)
				frm.Invalidate();
		}

		public void ThemeUpdate(Form frm)
		{
			ThemeUpdate(frm, false);
		}

		public void ThemeUpdate(Form frm, bool bRefresh)
		{
			ThemeBase(frm, false);
			ThemeControls(frm.Controls);
			if (bRefresh)
				frm.Refresh();
		}

		// Text boxes, lists and browsers keep the window colours; the rest take the theme.
		private void ThemeControls(Control.ControlCollection controls)
		{
			foreach (Control ctrl in controls)
			{
				// Mono's MaskedTextBox would take the theme's text colour on its white box.
				if (ctrl is MaskedTextBox)
					ctrl.ForeColor = SystemColors.WindowText;
				if (ctrl is TextBoxBase || ctrl is ListControl || ctrl is ListView || ctrl is WebBrowser)
					continue;
				if (ctrl is Button)
				{
					ctrl.BackColor = sThemeColors[Theme, 2];
					((Button)ctrl).UseVisualStyleBackColor = Theme == 0;
				}
				else if (ctrl is MdiClient)
					ctrl.BackColor = Theme == 0 ? SystemColors.AppWorkspace : sThemeColors[Theme, 0];
				else
					ctrl.BackColor = sThemeColors[Theme, 0];
				ctrl.ForeColor = sThemeColors[Theme, 1];
				ThemeControls(ctrl.Controls);
			}
		}

//********************************************************************
		// tool bars

		public void ToolBarShown(ToolStrip ts, bool bShow)
		{
			ts.Visible = bShow;
			ts.Enabled = bShow;
		}

		/// <summary>
		/// 0 image, 1 text, 2 image and text, the codes WebStyleZoomDlg writes.
		/// </summary>
		public void ToolBarBtnStyle(ToolStripButton btn, int nStyle)
		{
			if (nStyle == 1)
				btn.DisplayStyle = ToolStripItemDisplayStyle.Text;
			else if (nStyle == 2)
				btn.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
			else
				btn.DisplayStyle = ToolStripItemDisplayStyle.Image;
		}
	}
}

/*
 * Wraps a WinForms WebBrowser control so the rest of the application can read and change the
 * loaded HTML page by element id, name or tag, build text descriptions of elements, save the page
 * with its images, and adjust Internet Explorer print and display values in the current user's
 * registry. The host assigns WebCtrl first and then calls DocumentComplete_Event, which captures
 * the document into HtmlDoc and sets Ready. Many page methods check Ready, but lookup helpers such
 * as GetElement use HtmlDoc directly. Registry access goes through AppObj.KeyUserData and
 * KeyUserSetData. The constructor snapshots display values so ResetdData can write them back, and
 * PrintGetSystemInfo with PrintSetSystemInfo does the same for print values.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace lanvofen
{
	public class WebBase
	{
		/// <summary>
		/// Null until the host sets WebCtrl; the Ready-guarded members reach the control through
		/// this field.
		/// </summary>
		private System.Windows.Forms.WebBrowser	webBrowser1;
		/// <summary>
		/// Captured from the control in DocumentComplete_Event. Before the first completion it is
		/// null, so GetElement, GetElementList and GetNamedElements throw a NullReferenceException
		/// if called that early.
		/// </summary>
		private System.Windows.Forms.HtmlDocument HTMLDoc;
		/// <summary>
		/// Set true only by DocumentComplete_Event once a document was captured, and set false
		/// there if none was found.
		/// </summary>
		private bool bReady;
		wbCommandIDs wbID = new wbCommandIDs();
		AppStatic	AppObj = new AppStatic();
		StyleDisplayTypes	Disp = new StyleDisplayTypes();

		// regkey to access ie scripts data
		// the 3 key used to set print
		private string strIntlScriptKey = "Software\\Microsoft\\Internet Explorer\\International\\Scripts";
		/// <summary>
		/// PrintGetInfo reads IEFontSize only from this Scripts\3 subkey, while PrintSetInfo writes
		/// IEFontSize to both the Scripts key and this subkey, and writes IEFontSizePrivate only
		/// here.
		/// </summary>
		private string strIntlScript3Key = "Software\\Microsoft\\Internet Explorer\\International\\Scripts\\3";
		private string strIntlScriptsFontSizeData = "IEFontSize";
		private string strIntlScriptsFontSizePrivateData = "IEFontSizePrivate";
		/// <summary>
		/// Written unchanged by PrintSetDefaultInfo; the string is passed through to KeyUserSetData
		/// as is.
		/// </summary>
		private string strIntlScriptsDefFontSize = "02,00,00,00";
		private string strIntlScriptsDefFontSizePrivate = "02,00,00,00";

		// regkey to access and set the print info
		private string strPrnPageSetupKey = "Software\\Microsoft\\Internet Explorer\\PageSetup";
		private string strPrnFontData = "font";
		private string strPrnMarginTopData = "margin_top";
		private string strPrnMarginLeftData = "margin_left";
		private string strPrnMarginBottomData = "margin_bottom";
		private string strPrnMarginRightData = "margin_right";
		private string strPrnPageHeaderData = "header";
		private string strPrnPageFooterData = "footer";
		private string strPrnShrinkToFitData = "Shrink_To_Fit";
		/// <summary>
		/// Written to the PageSetup "font" value by PrintSetInfo, but only when
		/// AppObj.IsIEVersionAbove7 returns true.
		/// </summary>
		private	string strPrnDefFont			= "font-family: Verdana; font-size: 12pt; color: rgb(0,0,0);";
		/// <summary>
		/// Margins are kept as strings and written unchanged; none of the code here parses or
		/// checks them.
		/// </summary>
		private string strPrnDefMarginTop = "0.7500";
		private string strPrnDefMarginLeft = "1.0000";
		private string strPrnDefMarginBottom = "0.7500";
		private string strPrnDefMarginRight = "1.0000";
		private string strPrnDefPageHeader = "";
		private string strPrnDefPageFooter = "&";
		/// <summary>
		/// PrintPageFooterPage copies this into the working footer; it reaches the registry only
		/// when PrintSetInfo runs afterwards.
		/// </summary>
		private string strPrnDefPageFooterPage = "&b&p";
		private string strPrnDefShrinkToFit = "no";
		/// <summary>
		/// Print values live in three layers: the strPrnDef* constants, this strPrnSystem* snapshot
		/// taken by PrintGetSystemInfo, and the strPrnCurrent* working values behind the Print*
		/// properties. PrintSetInfo is the only method here that writes the working layer to the
		/// registry.
		/// </summary>
		private string strPrnSystemFont;
		private string strPrnSystemTop;
		private string strPrnSystemLeft;
		private string strPrnSystemBottom;
		private string strPrnSystemRight;
		private string strPrnSystemHeader;
		private string strPrnSystemFooter;
		private string strPrnSystemShrink;
		private string strIntlSystemFontSize;
		private string strIntlSystemFontSizePrivate;
		/// <summary>
		/// Working values behind the Print* properties, filled by PrintGetInfo or by callers and
		/// written by PrintSetInfo.
		/// </summary>
		private string strPrnCurrentFont;
		private string strPrnCurrentTop;
		private string strPrnCurrentLeft;
		private string strPrnCurrentBottom;
		private string strPrnCurrentRight;
		private string strPrnCurrentHeader;
		private string strPrnCurrentFooter;
		private string strPrnCurrentShrink;
		private string strIntlCurrentFontSize;
		private string strIntlCurrentFontSizePrivate;

		// regkeys to access and set the display info
		private string strAccMainKey = "Software\\Microsoft\\Internet Explorer\\Main";
		/// <summary>
		/// Every *Data string names a registry value under the key declared above it, and the field
		/// that follows holds the working value exposed by the matching Acc* property.
		/// </summary>
		private string strAccExpandAltData = "Expand Alt Text";
		private string strAccExpandAlt = "yes";
		private string strAccMoveCaratData = "Move System Caret";
		private string strAccMoveCarat = "yes";
		private string strAccUseDlgColorsData = "Use_DlgBox_Colors";
		private string strAccUseDlgColors = "yes";
		private string strAccSettingsKey = "Software\\Microsoft\\Internet Explorer\\Settings";
		private string strAccUseMyColorsData = "Always Use My Colors";
		private string strAccUseMyColors = "1";
		private string strAccUseMyFontFaceData = "Always Use My Font Face";
		private string strAccUseMyFOntFace = "0";
		private string strAccUseMyFontSizeData = "Always Use My Font Size";
		private string strAccUseMyFontSize = "0";
		private string strAccAnchorColorData = "Anchor Color";
		private string strAccAnchorColor = "255,255,255";
		private string strAccAnchorColorHoverData = "Anchor Color Hover";
		private string strAccAnchorColorHover = "0,255,255";
		private string strAccAnchorColorVisitedData = "Anchor Color Visited";
		private string strAccAnchorColorVisited = "192,192,192";
		private string strAccBackgroundColorData = "Background Color";
		private string strAccBackgroundColor = "255,0,0";
		private string strAccTextColorData = "Text Color";
		private string strAccTextColor = "128,255,0";
		private string strAccUseAnchorHoverColorData = "Use Anchor Hover Color";
		private string strAccUseAnchorHoverColor = "yes";
		private string strAccStylesKey = "Software\\Microsoft\\Internet Explorer\\Styles";
		private string strAccUseMyStylesheetData = "Use My Stylesheet";
		private string strAccUseMyStylesheet = "0";
		private string strAccUserStylesheetData = "User Stylesheet";
		private string strAccUserStylesheet = string.Empty;
		/// <summary>
		/// The strSystem* strings are filled from the registry by LoadData, written back by
		/// ResetdData, and copied into the Acc* working values when Appearance is set to 0.
		/// </summary>
		private string strSystemExpandAlt = string.Empty;
		private string[] strSystemExpandAltDefault = new string[] {"yes", "yes", "no"};
		private string strSystemMoveCarat = string.Empty;
		private string[] strSystemMoveCaratDefault = new string[] {"yes", "yes", "no"};
		private string strSystemUseDlgColors = string.Empty;
		private string[] strSystemUseDlgColorsDefualt = new string[] {"no", "yes", "yes"};
		private string strSystemUseMyColors= string.Empty;
		private int[] strSystemUseMyColorsDefault = new int [3] {0, 0, 0};
		private string strSystemUseMyFOntFace = string.Empty;
		private int[] strSystemUseMyFOntFaceDefault = new int [3] {0, 0, 0};
		private string strSystemUseMyFontSize = string.Empty;
		private int[] strSystemUseMyFontSizeDefault = new int [3] {0, 0, 0};
		private string strSystemAnchorColor = string.Empty;
		private string[] strSystemAnchorColorDefault = new string[4] {"255,255,255", "255,255,255", "255,255,255", "255,255,255"};
		private string strSystemAnchorColorHover = string.Empty;
		private string[] strSystemAnchorColorHoverDefault = new string[4] {"0,255,255", "0,255,255", "0,255,255", "0,255,255"};
		private string strSystemAnchorColorVisited = string.Empty;
		private string[] strSystemAnchorColorVisitedDefault = new string[4] {"192,192,192", "192,192,192", "192,192,192", "192,192,192"};
		private string strSystemBackgroundColor = string.Empty;
		private string[] strSystemBackgroundColorDefault = new string[4] {"255,0,0", "255,0,0", "255,0,0", "255,0,0"};
		private string strSystemTextColor = string.Empty;
		private string[] strSystemTextColorDefault = new string[4] {"128,255,0", "128,255,0", "128,255,0", "128,255,0"};
		private string strSystemUseAnchorHoverColor = string.Empty;
		private string[] strSystemUseAnchorHoverColorDefault = new string[4] {"yes", "yes", "yes", "yes"};
		private string strSystemUseMyStylesheet = string.Empty;
		private int[] strSystemUseMyStylesheetDefault = new int [3] {0, 0, 0};
		private string strSystemUserStylesheet = string.Empty;
		private string[] strSystemUserStylesheetDefault = new string[4] {"", "", "", "lanvofen_base.css"};
		/// <summary>
		/// Chooses the branch taken by UpdateData; it changes only through the Appearance setter.
		/// </summary>
		private int nAppearance;
		/// <summary>
		/// Used by IsConnectedToInternet; the Description flags it returns are discarded there.
		/// </summary>
		[DllImport("wininet.dll")] 
		private static extern bool InternetGetConnectedState(out int Description, int ReservedValue); 
		/// <summary>
		/// COM interop binds methods by declaration order, so QueryStatus has to stay ahead of Exec
		/// even though only Exec is called, from FindText.
		/// </summary>
		[ComImport, Guid("B722BCCB-4E68-101B-A2BC-00AA00404770"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
		private interface IOleCommandTarget
		{
			void QueryStatus(ref Guid pguidCmdGroup, uint cCmds, IntPtr prgCmds, IntPtr pCmdText);
			void Exec(ref Guid pguidCmdGroup, uint nCmdID, uint nCmdExecOpt, ref object pvaIn, ref object pvaOut);
		}
		

		/// <summary>
		/// Snapshots the display registry values at construction, before any page loads, so a later
		/// ResetdData restores the state found at this moment.
		/// </summary>
		public WebBase()
		{
			LoadData();
		}

		public bool Ready
		{
			get {return this.bReady;}
		}

		public System.Windows.Forms.HtmlDocument HtmlDoc
		{
			get {return this.HTMLDoc;}
		}

		/// <summary>
		/// Reports the control's ProductName once Ready, otherwise an empty string.
		/// </summary>
		public string Name
		{
			get
			{
				string RetVal = "";
				if (this.Ready)
				{
					RetVal = this.webBrowser1.ProductName;
				}
				return RetVal;
			}
		}

		/// <summary>
		/// Joins the IE version from AppObj, a space and the minor number of the control's Version.
		/// Before Ready, GetBuildStr returns "", so the result ends with the space.
		/// </summary>
		public string Version
		{
			get
			{
				return AppObj.GetIEVersion() + " " + this.GetBuildStr();
			}
		}

		private string GetBuildStr()
		{
			string RetVal = string.Empty;
			if (this.Ready)
			{
				RetVal = this.webBrowser1.Version.Minor.ToString();
			}
			return RetVal;
		}

		/// <summary>
		/// Before Ready the getter returns false and the setter does nothing, so a value set too
		/// early is lost.
		/// </summary>
		public bool ShortcutsEnabled
		{
			get
			{
				bool RetVal = false;
				if (this.Ready)
				{
					RetVal = this.webBrowser1.WebBrowserShortcutsEnabled;
				}
				return RetVal;
			}

			set
			{
				if (this.Ready)
				{
					this.webBrowser1.WebBrowserShortcutsEnabled = value;
				}
			}
		}

		/// <summary>
		/// Focuses the document as a whole. The return value is Ready, so false tells the caller
		/// that nothing was focused.
		/// </summary>
		public bool SetFocus()
		{
			if (this.Ready)
			{
				this.HtmlDoc.Focus();
			}
			return this.Ready;
		}

		public bool SetFocus(string strId)
		{
			return this.SetFocus(strId, 0);
		}

		/// <summary>
		/// Focuses the element with id strId. For a radio input, strId is also used as the group
		/// name and nIndex picks the member; an nIndex outside the group makes GetNamedByIndex
		/// return null, and the Focus call then throws. An unknown id falls back to focusing the
		/// document. Tags other than input, textarea and select are left unfocused, but Ready is
		/// still returned.
		/// </summary>
		public bool SetFocus(string strId, int nIndex)
		{
			System.Windows.Forms.HtmlElement	dispObj = this.GetElement(strId);
				if (dispObj != null)
				{
					string	strTag = dispObj.TagName.ToLower();
					if (strTag == "input")
					{
						string	strType = dispObj.GetAttribute("type").ToLower();
						if (strType == "radio")
						{
							dispObj = this.GetNamedByIndex(strId, nIndex);
							dispObj.Focus();
						}
						else
						{
							dispObj.Focus();
						}
					}
					if (strTag == "textarea" || strTag == "select")
					{
						dispObj.Focus();
					}
				}
				else
				{
					this.SetFocus();
				}
			return this.Ready;
		}

		/// <summary>
		/// Returns false before Ready, otherwise the document's own Focused flag.
		/// </summary>
		public bool Focused
		{
			get
			{
				if (this.Ready)
				{
					return this.HtmlDoc.Focused;
				}
				return this.Ready;
			}
		}

		/// <summary>
		/// Runs the DOM select method to highlight the contents of text, password and textarea
		/// fields. Unlike the other helpers, the type attribute is compared here without lowering
		/// its case, and there is no Ready check.
		/// </summary>
		public void SetSelect(string strId)
		{
			System.Windows.Forms.HtmlElement	dispObj = this.GetElement(strId);
			if (dispObj != null)
			{
				string	strTag = dispObj.TagName.ToLower();
				if (strTag == "input")
				{
					string	strType = dispObj.GetAttribute("type");
					if (strType == "text" || strType == "password")
					{
						dispObj.InvokeMember("select");
					}
				}
				if (strTag == "textarea")
				{
					dispObj.InvokeMember("select");
				}
			}
		}

		/// <summary>
		/// Sets readOnly only on input and textarea elements; other tags and unknown ids are
		/// ignored.
		/// </summary>
		public void SetReadOnly(string strId)
		{
			if (this.Ready)
			{
				System.Windows.Forms.HtmlElement	dispObj = this.GetElement(strId);
				if (dispObj != null)
				{
					string strTag = dispObj.TagName.ToLower();
					if (strTag == "input" || strTag == "textarea")
					{
						dispObj.SetAttribute("readOnly", "true");
					}
				}
			}
		}

		/// <summary>
		/// Writes text according to the tag: textarea, text/password/button inputs, div and span
		/// get InnerText, and every other tag is left unchanged.
		/// </summary>
		public void SetElementText(string strId, string strText, bool bReadOnly)
		{
			if (this.Ready)
			{
				System.Windows.Forms.HtmlElement	dispObj = this.GetElement(strId);
				
				if (dispObj != null)
				{
					string	strTag = dispObj.TagName.ToLower();
							
					if (strTag == "textarea")
					{
						dispObj.InnerText = strText;
						if (bReadOnly)
						{
							dispObj.SetAttribute("readOnly", "true");
						}
					}
					if (strTag.ToLower() == "input")
					{
						String strType = dispObj.GetAttribute("type").ToLower();
						if (strType == "text" || strType == "password" || strType == "button")
						{
							dispObj.InnerText = strText;
						}
						if (bReadOnly)
						{
							// For inputs, the read-only request is carried out by writing
							// Enabled=false, and this happens for any input type, even when the
							// text above was not written.
							dispObj.SetAttribute("Enabled", "false");
						}
					}
					if (strTag == "div" || strTag == "span")
					{
						dispObj.InnerText = strText;
					}
				}
			}
		}

		/// <summary>
		/// Replaces the inner HTML of any tag without checking it; nothing happens before Ready or
		/// for an unknown id.
		/// </summary>
		public void SetElementHtml(string strId, string strHtml)
		{
			if (this.Ready)
			{
				System.Windows.Forms.HtmlElement	dispObj = this.GetElement(strId);
				if (dispObj != null)
				{
					dispObj.InnerHtml = strHtml;
				}
			}
		}

		public void SetImageBasePath(string strBasePath)
		{
			string	strElement = "img";
			string	strAttrib = "src";

			System.Windows.Forms.HtmlElementCollection	imgList = this.GetElementList(strElement);
			if (imgList.Count > 0)
			{
				string	strFile, strPath;
				int		nLen;

				foreach (System.Windows.Forms.HtmlElement dispObj in imgList)
				{
					strPath = "file:///" + AppObj.AppPath;
					nLen = strPath.Length;
					strFile = AppObj.FilterPercent20ToSpace(dispObj.GetAttribute(strAttrib));
					strFile = strFile.Substring(nLen, strFile.Length-nLen);
					dispObj.SetAttribute(strAttrib, "file:///" + strBasePath.Replace("\\", "/") + strFile);
				}
			}
		}

		/// <summary>
		/// Replaces each image's whole inline style. For example, "50%" gives "height: 50%; width:
		/// 50%; float: left; margin-right: 5px;", and the percentage text is inserted exactly as
		/// given.
		/// </summary>
		public void SetImageSizeByPercentage(string strPercentage)
		{
			string	strElement = "img";

			System.Windows.Forms.HtmlElementCollection	imgList = this.GetElementList(strElement);
			if (imgList.Count > 0)
			{
				foreach (System.Windows.Forms.HtmlElement dispObj in imgList)
				{
					dispObj.Style = "height: " + strPercentage + "; width: " + strPercentage + "; float: left; margin-right: 5px;";
				}
			}
		}

		/// <summary>
		/// The same rebasing as SetImageBasePath, for the single element with id strId, with the
		/// same rule that its src must start with the application path prefix.
		/// </summary>
		public void SetImageBasePathById(string strId, string strBasePath)
		{
			string	strAttrib = "src";

			System.Windows.Forms.HtmlElement	dispObj = this.GetElement(strId);
			if (dispObj != null)
			{				
				string	strFile, strPath;
				int		nLen;

				strPath = "file:///" + AppObj.AppPath;
				nLen = strPath.Length;
				strFile = AppObj.FilterPercent20ToSpace(dispObj.GetAttribute(strAttrib));
				strFile = strFile.Substring(nLen, strFile.Length-nLen);
				dispObj.SetAttribute(strAttrib, "file:///" + strBasePath.Replace("\\", "/") + strFile);
			}
		}

		public void SetCtrlState(string strId, bool bState)
		{
			if (this.Ready)
			{
				System.Windows.Forms.HtmlElement	dispObj = this.GetElement(strId);
				if (dispObj != null)
				{
					if (dispObj.TagName.ToLower() == "input")
					{
						string	strType = dispObj.GetAttribute("type").ToLower();
						// Only "checkbox" or "radio" types are set; the value is written as "True"
						// or "False".
						if (strType == "checkbox" || strType == "radio")
						{
							dispObj.SetAttribute("checked", bState.ToString());
						}
					}
				}
			}
		}

		public string GetElementHtml(string strId)
		{
			string	strRetVal="";
			System.Windows.Forms.HtmlElement	dispObj = this.GetElement(strId);

			if (dispObj != null)
			{
				// Returns "" when the element has no inner HTML at all.
				if (dispObj.InnerHtml != null)
				{
					strRetVal = dispObj.InnerHtml;
				}
			}
			return strRetVal;
		}

		/// <summary>
		/// Returns null when no element has the id, and throws if no document has been captured
		/// yet.
		/// </summary>
		public System.Windows.Forms.HtmlElement GetElement(string strId)
		{
			return this.HtmlDoc.GetElementById(strId);
		}

		public System.Windows.Forms.HtmlElementCollection GetElementList(string strElement)
		{
			return this.HtmlDoc.GetElementsByTagName(strElement);
		}

		/// <summary>
		/// A null node gives a null collection, so callers that read Count, such as the tr branch
		/// of GetElementText, must pass a real node.
		/// </summary>
		public System.Windows.Forms.HtmlElementCollection GetElementList(System.Windows.Forms.HtmlElement hNode, string strElement)
		{
			if (hNode != null)
			{
				return hNode.GetElementsByTagName(strElement);
			}
			return null;
		}

		/// <summary>
		/// Matches on the name attribute across the whole document through the All collection.
		/// </summary>
		public System.Windows.Forms.HtmlElementCollection GetNamedElements(string strName)
		{
			return this.HtmlDoc.All.GetElementsByName(strName);
		}

		/// <summary>
		/// Returns 0 when the collection is null; otherwise returns the number of elements sharing
		/// the name.
		/// </summary>
		public int GetNamedCount(string strName)
		{
			System.Windows.Forms.HtmlElementCollection	nodeList = GetNamedElements(strName);
			int nCount = 0;
			if (nodeList != null)
			{
				nCount = nodeList.Count;
			}
			return nCount;
		}

		/// <summary>
		/// Walks the whole collection and keeps the element at position nIndex. With three elements
		/// named "q", index 2 returns the third and index 3 or -1 returns null.
		/// </summary>
		public System.Windows.Forms.HtmlElement GetNamedByIndex(string strName, int nIndex)
		{
			System.Windows.Forms.HtmlElementCollection	nodeList = GetNamedElements(strName);
			System.Windows.Forms.HtmlElement	hRetVal = null;
			if (nodeList != null)
			{				
				int nCount = nodeList.Count;
				if (nIndex < nCount && nIndex >= 0)
				{
					int i=0;
					foreach (System.Windows.Forms.HtmlElement hNode in nodeList)
					{
						if (i == nIndex)
						{
							hRetVal = hNode;
						}
						i ++;
					}
				}
			}
			return hRetVal;
		}

		/// <summary>
		/// Sets checked on the chosen member only; unchecking the other members is left to the
		/// browser's radio group handling.
		/// </summary>
		public void SetNamedByIndex(string strName, int nIndex)
		{
			System.Windows.Forms.HtmlElement	hNode = GetNamedByIndex(strName, nIndex);
			if (hNode != null)
			{
				hNode.SetAttribute("checked", "true");
			}
		}

		/// <summary>
		/// Returns the position of the last checked member, or -1 when none is checked. For
		/// example, if only the second of three is checked the result is 1. Each checked attribute
		/// must be a string that Convert.ToBoolean can parse.
		/// </summary>
		public int GetNamedSelected(string strName)
		{
			System.Windows.Forms.HtmlElementCollection	nodeList = GetNamedElements(strName);
			int nRetVal = -1;
			if (nodeList != null)
			{	
				int i=0;
				foreach (System.Windows.Forms.HtmlElement hNode in nodeList)
				{
					if (System.Convert.ToBoolean(hNode.GetAttribute("checked")))
					{
						nRetVal = i;
					}
					i++;
				}
			}
			return nRetVal;
		}

		/// <summary>
		/// Returns the outer HTML of the html element (the body's parent), or "" before Ready; a
		/// document without a body would throw here.
		/// </summary>
		public string GetFullText()
		{
			string strFullText = "";
			if (this.Ready)
			{
				strFullText = strFullText + this.HtmlDoc.Body.Parent.OuterHtml;
			}
			return strFullText;
		}

		public System.Windows.Forms.HtmlElementCollection ImageList
		{
			get{return this.HtmlDoc.Images;}
		}

		/// <summary>
		/// Asks the user for a target file, copies every page image and the base stylesheet next to
		/// it, writes the page HTML with its img src values pointing at the copies, then puts the
		/// displayed sources back. The folder to start from, or the folder that was chosen, is
		/// returned.
		/// </summary>
		public string SaveAs(string strPath, string strName, bool bUseFolder)
		{
			string strNewPath = strPath;
			string[] strImagePath = null;
			// If the requested start folder does not exist, the dialog opens in
			// AppObj.PersonalFolder instead.
			if (!AppObj.FolderExists(strNewPath, false))
			{
				strNewPath = AppObj.PersonalFolder;
			}

			System.Windows.Forms.SaveFileDialog saveObj = new System.Windows.Forms.SaveFileDialog();
			saveObj.FileName = strName;
			saveObj.Filter = "HTML Document (*.htm)|*.htm";
			saveObj.FilterIndex = 0;
			saveObj.InitialDirectory = strNewPath;
			saveObj.Title = "Save Booklet to HTML File";
			saveObj.AddExtension = true;
			saveObj.CheckPathExists = true;
			saveObj.ValidateNames = true;
			saveObj.OverwritePrompt = true;
			// On Cancel nothing is copied or written, and the start folder is returned.
			if (saveObj.ShowDialog(AppObj.Wnd) == System.Windows.Forms.DialogResult.OK)
			{
				// From here on the return value becomes the chosen file's folder, not the start
				// folder.
				strNewPath = AppObj.FolderPath(saveObj.FileName);
				string	strNewFolder	= strNewPath;
				string	strNewBase		= AppObj.FileBase(saveObj.FileName);
				string	strNewExt		= AppObj.FileExt(saveObj.FileName);
				// check the folder making...
				if (bUseFolder)
				{
					// The base name is added as a subfolder unless the folder already ends with
					// it. For folder "C:\Docs" and base "Book", LastIndexOf gives -1, and -1+4=3 <
					// 7, so the result is "C:\Docs\Book". For "C:\Docs\Book", 8+4=12 is not below
					// 12, so the folder is kept as it is.
					if (strNewFolder.LastIndexOf(strNewBase)+strNewBase.Length<strNewFolder.Length)
					{
						strNewFolder = strNewFolder + "\\" + strNewBase;
					}
					if (!AppObj.FolderExists(strNewFolder, false))
					{
						AppObj.FolderCreate(strNewFolder);
					}
					strNewFolder = strNewFolder + "\\";
				}

				// A chosen name without an extension gets ".htm".
				if (strNewExt == string.Empty)
				{
					strNewExt = strNewExt + ".htm";
				}

					System.Windows.Forms.HtmlElementCollection imageList = this.ImageList;
					// Holds each original src by position so that the restore loop below can put
					// it back.
					strImagePath = new string[imageList.Count];
					string	strFullPath = string.Empty;
					string	strRelPath = string.Empty;
					string	strNewFilename = string.Empty;

					// save the update the new page with new images...
					int i = 0;
					foreach (System.Windows.Forms.HtmlElement hNode in imageList)
					{
						// Each src is turned into a local path, its file name is written into the
						// page as a bare relative src, and the image file is copied under that
						// name into the target folder.
						strImagePath[i] = hNode.GetAttribute("src");
						strFullPath = this.UriStringToFolder(strImagePath[i]);
						strRelPath = this.UriStringToFolder(strFullPath);
						strNewFilename = AppObj.FileBase(strRelPath) + AppObj.FileExt(strRelPath);
						hNode.SetAttribute("src", strNewFilename);
						AppObj.FileCopy(strFullPath, strNewFolder + strNewFilename);
						i++;
					}

					// save the new page...
					string strNewFilename2 = strNewBase + strNewExt;
					string	strStyleSheet = "lanvofen_base.css";
					// The page is written after the src rewrite, so the saved HTML points at the
					// copied images and at the stylesheet copied beside them.
					AppObj.FileCopy(AppObj.AppPath + strStyleSheet, strNewFolder + strStyleSheet);
					this.AppObj.FileWriteText(strNewFolder+strNewFilename2, this.GetFullText());

					// restore the images to the current values in display
					i = 0;
					// Restoring the sources keeps the on-screen page working from its original
					// locations after the save.
					foreach (System.Windows.Forms.HtmlElement hNode in imageList)
					{
						hNode.SetAttribute("src", strImagePath[i]);
						i++;
					}
			}
			return strNewPath;
		}

		public void ScrollIntoView(string strID)
		{
			if (this.Ready)
			{
				System.Windows.Forms.HtmlElement hFrom = GetElement(strID);
				if (hFrom != null)
				{
					hFrom.ScrollIntoView(true);
				}
			}
		}

		public string UriStringToFolder(string strUri)
		{
			return new Uri(strUri).LocalPath;
		}

		public string UriStringToRelaticeFolder(string strBasePath, string strUri)
		{
			System.Uri	uData = new Uri(strUri);
			string strPath = uData.LocalPath;
			int		nLen;
			int nIndex = strPath.IndexOf(strBasePath);
			nLen = strPath.Length;
			strPath = strPath.Substring(nIndex, nLen - nIndex);
			return strPath;
		}

		public void SizeTextArea(System.Windows.Forms.HtmlElement hNode, bool bSetHeight)
		{
			if (hNode != null)
			{
			}
		}

		/// <summary>
		/// Gives each element found for strId an accessKey from LabelText, counting from 0. Where
		/// the next sibling is a div, that div's text is set to the label.
		/// </summary>
		public void LabelList(string strId, int nLabelType)
		{
			System.Windows.Forms.HtmlElementCollection nodeList = this.GetNamedElements(strId);
			int nCount = nodeList.Count;
			if (nCount > 0)
			{
				int i=0;
				System.Windows.Forms.HtmlElement labelObj;
				foreach (System.Windows.Forms.HtmlElement hNode in nodeList)
				{
					hNode.SetAttribute("accessKey", this.LabelText(nLabelType, i, false));
					labelObj = hNode.NextSibling;
					if (labelObj != null && labelObj.TagName.ToLower() == "div")
					{
						labelObj.InnerText = this.LabelText(nLabelType, i, false);
					}
					i++;
				}
			}
		}

		/// <summary>
		/// Describes the parent of the element with id strId; an unknown id makes GetElement return
		/// null, and reading Parent then throws.
		/// </summary>
		public string GetParentText(string strId)
		{
			return this.GetElementText(this.GetElement(strId).Parent);
		}
		public string GetElementText(string strId)
		{
			return this.GetElementText(this.GetElement(strId));
		}

		/// <summary>
		/// Describes whichever element currently has focus in the document.
		/// </summary>
		public string GetElementText()
		{
			return GetElementText(this.HtmlDoc.ActiveElement);
		}

		/// <summary>
		/// Builds a spoken-style description of one element. Labels are found by the convention id
		/// + "Label" and described recursively, and a missing label element adds nothing because a
		/// null node returns "". Input, textarea and select descriptions append to the label text,
		/// the div, span, table and td branches replace what was built before, and tr and label
		/// append.
		/// </summary>
		private string GetElementText(System.Windows.Forms.HtmlElement hNode)
		{
			string	strRetVal = "";
			if (hNode == null) return strRetVal;

			string	strTag = hNode.TagName.ToLower();
			
			if (strTag == "input")
			{
				string strType = hNode.GetAttribute("type").ToLower();

				if (strType == "button")
				{
					// For example, a button whose InnerText is "OK" gives "OK button ".
					strRetVal = strRetVal + hNode.InnerText + " button ";
				}
				if (strType == "text")
				{
					// need to get the proper label...
					strRetVal = strRetVal + this.GetElementText(hNode.Id.ToString() + "Label");

					strRetVal = strRetVal + hNode.InnerText + " ";
				}
				// Password text is rebuilt from the label, and one '*' is added per character of
				// the value, so "abc" becomes "***".
				if (strType == "password")
				{
					// need to get the proper label...
					strRetVal = GetElementText(hNode.Id.ToString() + "Label");

					for (int i=0; i<hNode.InnerText.Length; i++)
					{
						strRetVal = strRetVal + '*';
					}
					strRetVal = strRetVal + " ";
				}
				if (strType == "checkbox")
				{
					strRetVal = GetElementText(hNode.Id.ToString() + "Label");
					if (hNode.GetAttribute("checked").ToLower() == "true")
					{
						strRetVal = strRetVal + "checked. ";
					}
					else
					{
						strRetVal = strRetVal + "not checked. ";
					}
				}
				if (strType == "radio")
				{
					// Radio groups are looked up through GetNamedElements with the element id as
					// the group name.
					System.Windows.Forms.HtmlElementCollection	list = this.GetNamedElements(hNode.Id);
					System.Windows.Forms.HtmlElement			labelObj = null;
					foreach (System.Windows.Forms.HtmlElement groupObj in list)
					{
						// Each group member's next sibling is taken as its label, so a radio with
						// no following sibling throws here.
						labelObj = groupObj.NextSibling;
						strRetVal = strRetVal + labelObj.InnerText + " ";
					}
					// The reported selection is the last checked member, or the first member when
					// none is checked.
					System.Windows.Forms.HtmlElement InputSelected = null;
					int i = 0;
					foreach (System.Windows.Forms.HtmlElement groupObj in list)
					{
						// default to first item in list
						if (i == 0) InputSelected = groupObj;
						// selected always overrides the default
						if (System.Convert.ToBoolean(groupObj.GetAttribute("checked"))) InputSelected = groupObj;
						i++;
					}
					if (InputSelected != null)
					{
						labelObj = InputSelected.NextSibling;
						strRetVal = strRetVal + labelObj.InnerText + " checked. ";
					}
				}
				if (!hNode.Enabled) strRetVal = strRetVal + "disabled. ";
			}

			if (strTag == "textarea")
			{
				// need to get the proper label...
				strRetVal = strRetVal + this.GetElementText(hNode.Id + "Label");
				strRetVal = strRetVal + hNode.InnerText + " ";
			}

			if (strTag == "select")
			{
				// need to get the proper label...
				strRetVal = strRetVal + this.GetElementText(hNode.Id.ToString() + "Label");

				// A selectedIndex of -1 reads the first option, and the options are looked up
				// among the select's direct children.
				int nSelected = System.Convert.ToInt32(hNode.GetAttribute("selectedIndex"));
				if (nSelected == -1)
				{
					nSelected = 0;
				}
				strRetVal = strRetVal + hNode.Children[nSelected].InnerText;
			}

			if (strTag == "div" && hNode.InnerText != string.Empty)
			{
				strRetVal = hNode.InnerText + " ";
			}
			if (strTag == "span" && hNode.InnerText != string.Empty)
			{
				strRetVal = hNode.InnerText + " ";
			}
			if (strTag == "table" && hNode.GetAttribute("title") != null)
			{
				strRetVal = hNode.GetAttribute("title") + ". ";
			}

			if (strTag == "td")
			{
				strRetVal = hNode.InnerText + ". ";
			}

			// Row text is its td cells separated by spaces, or its th cells when the row has no
			// td.
			if (strTag == "tr")
			{
				System.Windows.Forms.HtmlElementCollection	list;
				list = this.GetElementList(hNode, "td");
				if (list.Count > 0)
				{
					foreach (System.Windows.Forms.HtmlElement nodeObj in list)
					{
						strRetVal = strRetVal + nodeObj.InnerText + " ";
					}
				}
				else
				{
					list = this.GetElementList(hNode, "th");
					if (list.Count > 0)
					{
						foreach (System.Windows.Forms.HtmlElement nodeObj in list)
						{
							strRetVal = strRetVal + nodeObj.InnerText + " ";
						}
					}
				}
			}

			if (strTag == "label" && hNode.InnerText != string.Empty)
			{
				strRetVal = strRetVal + hNode.InnerText + " ";
			}

			return strRetVal;
		}

		/// <summary>
		/// Builds a hint such as "Password - Alt+P" from the element's label and its accessKey
		/// attribute. Disabled or null elements give "", and a non-empty label with no accessKey
		/// still gets the " - Alt+" suffix.
		/// </summary>
		public string GetAccessKeyText(System.Windows.Forms.HtmlElement hNode)
		{
			string	strRetVal = "";
			if (hNode != null)
			{
				if (!hNode.Enabled) return strRetVal;

				int nIndex;
				string	strTranslated;
			
				string	strTag = hNode.TagName.ToLower();
			
				if (strTag == "input")
				{
					string strType = hNode.GetAttribute("type").ToLower();

					if (strType == "button")
					{
						strRetVal = hNode.GetAttribute("title");
					}
					if (strType == "text" || strType == "password")
					{
						// need to get the proper label...
						strTranslated = this.GetElementText(hNode.Id + "Label");
						// Text up to the last colon is kept without trimming. For example, the
						// label "User name: " gives "User name".
						nIndex = strTranslated.LastIndexOf(":");
						if (nIndex > -1)
						{
							strRetVal = strTranslated.Substring(0, nIndex);
						}
						else
						{
							strRetVal = strTranslated.Trim();
						}
					}
					if (strType == "radio")
					{
						// A radio's hint is the text of its next sibling, which is the element
						// that LabelList writes into.
						strRetVal = strRetVal + hNode.NextSibling.InnerText;
					}
					if (strType == "checkbox")
					{
						// A checkbox's hint is the whole text of its parent, which assumes the box
						// sits inside its label.
						strRetVal = strRetVal + hNode.Parent.InnerText;
					}
				}
				// For every tag other than select, the "Label" element's text is used when the
				// input branches above built no text.
				if (strTag == "select")
				{
					if (hNode.GetAttribute("title") != string.Empty)
					{
						strRetVal = hNode.GetAttribute("title");
					}
				}
				else if (strRetVal == string.Empty)
				{
					// need to get the proper label...
					strTranslated = this.GetElementText(hNode.Id.ToString() + "Label");
					nIndex = strTranslated.LastIndexOf(":", strTranslated.Length);
					if (nIndex > -1)
					{
						strRetVal = strTranslated.Substring(0, nIndex);
					}
					else
					{
						strRetVal = strTranslated.Trim();
					}
				}
				// For a span, its own text replaces anything that was built from a "Label" element
				// above.
				if (strTag == "span")
				{
					strRetVal = hNode.InnerText;
				}
				// A textarea's hint is taken again from its "Label" element in the same way as the
				// fallback branch.
				if (strTag == "textarea")
				{
					// need to get the proper label...
					strTranslated = this.GetElementText(hNode.Id + "Label");
					nIndex = strTranslated.LastIndexOf(":", strTranslated.Length);
					if (nIndex > -1)
					{
						strRetVal = strTranslated.Substring(0, nIndex);
					}
					else
					{
						strRetVal = strTranslated.Trim();
					}
				}
			}
			
			if (strRetVal != string.Empty)
			{
				return strRetVal + " - Alt+" + hNode.GetAttribute("accessKey");
			}
			else
			{
				return strRetVal;
			}
		}

		/// <summary>
		/// Returns a letter for nLabelType 0 or the decimal number for other types, wrapped as
		/// "&amp;nbsp;X." when bFormat is set. For example, (0, 2, true) gives "&amp;nbsp;C." and
		/// (1, 2, false) gives "2". Letters cover numbers 0 to 12 only; 13 or more makes Substring
		/// throw.
		/// </summary>
		public string LabelText(int nLabelType, int nNumber, bool bFormat)
		{
			string letterString = "ABCDEFGHIJKLM";

			string TextStr = "";
			if (bFormat)
			{
				TextStr = TextStr + "&nbsp;";
			}

			if (nLabelType == 0)
			{
				TextStr = TextStr + letterString.Substring(nNumber, 1);
			}
			else
			{
				TextStr = TextStr + Convert.ToString(nNumber);
			}
			if (bFormat)
			{
				TextStr = TextStr + ".";
			}

			return TextStr;
		}

		/// <summary>
		/// Assigning the control does not capture its document or change Ready;
		/// DocumentComplete_Event has to run afterwards.
		/// </summary>
		public System.Windows.Forms.WebBrowser WebCtrl
		{
			get {return this.webBrowser1;}
			set
			{
				this.webBrowser1 = value;
				if (this.webBrowser1 ==  null)
				{
					System.Windows.Forms.MessageBox.Show(AppObj.Wnd, "wb ctrl NULL!?");
				}
			}
		}

		/// <summary>
		/// Resets the wait cursor that Navigating_Event set, takes the control's current document,
		/// and sets Ready from whether HtmlDoc is non-null. If the control is missing, HTMLDoc
		/// keeps its earlier value and Ready follows that value.
		/// </summary>
		public void DocumentComplete_Event()
		{
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			if (this.webBrowser1 != null)
			{
				try
				{
					this.HTMLDoc = this.webBrowser1.Document;
				}
				catch (Exception e)
				{
						System.Windows.Forms.MessageBox.Show(AppObj.Wnd, e.Message, "Web Interfaces Error:");
				}
			}
			else
			{
				System.Windows.Forms.MessageBox.Show(AppObj.Wnd, "Broswer pointer SET failed");
			}
			if (this.HtmlDoc != null)
			{
				this.bReady = true;
			}
			else
			{
				this.bReady = false;
				System.Windows.Forms.MessageBox.Show(AppObj.Wnd, "web browser setup failed", "Ready: No");
			}
		}

		/// <summary>
		/// Pins the control to the left edge and sizes it. Note the parameter order: height comes
		/// before width. Top is not changed.
		/// </summary>
		public void Resize_Event(int nHeight, int nWidth)
		{
			if (this.webBrowser1 != null)
			{
				this.webBrowser1.Left = 0;
				this.webBrowser1.Height = nHeight;
				this.webBrowser1.Width = nWidth;
			}
			else
			{
				System.Windows.Forms.MessageBox.Show(AppObj.Wnd, "THe web browser control is not initialized after create.", AppObj.AssemblyTitle);
			}
		}

		/// <summary>
		/// Paired with DocumentComplete_Event and NavigateError_Event, which put the default cursor
		/// back.
		/// </summary>
		public void Navigating_Event()
		{
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
		}

		public void NavigateError_Event()
		{
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
		}

		/// <summary>
		/// The control's own dialog is shown only when Ready; otherwise the call does nothing.
		/// </summary>
		public void PageSetup()
		{
			if (this.Ready)
			{
				this.webBrowser1.ShowPageSetupDialog();
			}
		}

		public void PrintPreview()
		{
			if (this.Ready)
			{
				this.webBrowser1.ShowPrintPreviewDialog();
			}
		}

		public void PrintDlg()
		{
			if (this.Ready)
			{
				this.webBrowser1.ShowPrintDialog();
			}
		}

		/// <summary>
		/// Reads the registry into the working values, then copies them into the strPrnSystem*
		/// snapshot. Font, shrink-to-fit and the private font size are read and copied only when
		/// IsIEVersionAbove7 is true; otherwise those snapshot fields keep their earlier values.
		/// </summary>
		public void PrintGetSystemInfo()
		{
			this.PrintGetInfo();
			// begin System Var Setup
			if (this.AppObj.IsIEVersionAbove7())
			{
				strPrnSystemFont = this.PrintFont;
			}
			strPrnSystemTop = this.PrintMarginTop;
			strPrnSystemLeft = this.PrintMarginLeft;
			strPrnSystemBottom = this.PrintMarginBottom;
			strPrnSystemRight = this.PrintMarginRight;
			strPrnSystemHeader = this.PrintPageHeader;
			strPrnSystemFooter = this.PrintPageFooter;
			if (this.AppObj.IsIEVersionAbove7())
			{
				strPrnSystemShrink = this.PrintShrinkToFit;
			}
			strIntlSystemFontSize = this.PrintIntlScriptsFontSize;
			if (this.AppObj.IsIEVersionAbove7())
			{
				strIntlSystemFontSizePrivate = this.PrintIntlScriptsFontSizePrivate;
			}
			// end System Var Setup
		}

		/// <summary>
		/// Copies the snapshot back into the working values and writes them, using the same IE
		/// version gate as the read. If PrintGetSystemInfo has not run, the snapshot fields are
		/// null and those nulls are what gets passed to the registry writer.
		/// </summary>
		public void PrintSetSystemInfo()
		{
			if (AppObj.IsIEVersionAbove7())
			{
				this.PrintFont = strPrnSystemFont;
			}
			this.PrintMarginTop = strPrnSystemTop;
			this.PrintMarginLeft = strPrnSystemLeft;
			this.PrintMarginBottom = strPrnSystemBottom;
			this.PrintMarginRight = strPrnSystemRight;
			this.PrintPageHeader = strPrnSystemHeader;
			this.PrintPageFooter = strPrnSystemFooter;
			if (AppObj.IsIEVersionAbove7())
			{
				this.PrintShrinkToFit = strPrnSystemShrink;
			}
			this.PrintIntlScriptsFontSize = strIntlSystemFontSize;
			if (AppObj.IsIEVersionAbove7())
			{
				this.PrintIntlScriptsFontSizePrivate = strIntlSystemFontSizePrivate;
			}
			this.PrintSetInfo();
		}

		/// <summary>
		/// Sets all ten working values, but PrintSetInfo still writes font, shrink-to-fit and the
		/// private font size only when IsIEVersionAbove7 is true.
		/// </summary>
		public void PrintSetDefaultInfo()
		{
			this.PrintFont = strPrnDefFont;
			this.PrintMarginTop = strPrnDefMarginTop;
			this.PrintMarginLeft = strPrnDefMarginLeft;
			this.PrintMarginBottom = strPrnDefMarginBottom;
			this.PrintMarginRight = strPrnDefMarginRight;
			this.PrintPageHeader = strPrnDefPageHeader;
			this.PrintPageFooter = strPrnDefPageFooter;
			this.PrintShrinkToFit = strPrnDefShrinkToFit;
			this.PrintIntlScriptsFontSize = strIntlScriptsDefFontSize;
			this.PrintIntlScriptsFontSizePrivate = strIntlScriptsDefFontSizePrivate;
			this.PrintSetInfo();
		}
		
		/// <summary>
		/// Writes the working values under the PageSetup and Scripts keys. IEFontSize goes to both
		/// the Scripts key and the Scripts\3 key, so either location carries the same size
		/// afterwards.
		/// </summary>
		public void PrintSetInfo()
		{
			if (this.AppObj.IsIEVersionAbove7())
			{
				this.AppObj.KeyUserSetData(strPrnPageSetupKey, strPrnFontData, this.PrintFont);
			}
			this.AppObj.KeyUserSetData(strPrnPageSetupKey, strPrnMarginTopData, this.PrintMarginTop);
			this.AppObj.KeyUserSetData(strPrnPageSetupKey, strPrnMarginLeftData, this.PrintMarginLeft);
			this.AppObj.KeyUserSetData(strPrnPageSetupKey, strPrnMarginBottomData, this.PrintMarginBottom);
			this.AppObj.KeyUserSetData(strPrnPageSetupKey, strPrnMarginRightData, this.PrintMarginRight);
			this.AppObj.KeyUserSetData(strPrnPageSetupKey, strPrnPageHeaderData, this.PrintPageHeader);
			this.AppObj.KeyUserSetData(strPrnPageSetupKey, strPrnPageFooterData, this.PrintPageFooter);
			if (this.AppObj.IsIEVersionAbove7())
			{
				this.AppObj.KeyUserSetData(strPrnPageSetupKey, strPrnShrinkToFitData, this.PrintShrinkToFit);
			}

			this.AppObj.KeyUserSetData(strIntlScriptKey, strIntlScriptsFontSizeData, this.PrintIntlScriptsFontSize);
			this.AppObj.KeyUserSetData(strIntlScript3Key, strIntlScriptsFontSizeData, this.PrintIntlScriptsFontSize);
			if (this.AppObj.IsIEVersionAbove7())
			{
				this.AppObj.KeyUserSetData(strIntlScript3Key, strIntlScriptsFontSizePrivateData, this.PrintIntlScriptsFontSizePrivate);
			}
		}

		/// <summary>
		/// Fills the working values from the registry; the IE-version-gated values are left as they
		/// were when the check fails.
		/// </summary>
		private void PrintGetInfo()
		{
			if (this.AppObj.IsIEVersionAbove7())
			{
				this.PrintFont = this.AppObj.KeyUserData(strPrnPageSetupKey, strPrnFontData);
			}
			this.PrintMarginTop = this.AppObj.KeyUserData(strPrnPageSetupKey, strPrnMarginTopData);
			this.PrintMarginLeft = this.AppObj.KeyUserData(strPrnPageSetupKey, strPrnMarginLeftData);
			this.PrintMarginBottom = this.AppObj.KeyUserData(strPrnPageSetupKey, strPrnMarginBottomData);
			this.PrintMarginRight = this.AppObj.KeyUserData(strPrnPageSetupKey, strPrnMarginRightData);
			this.PrintPageHeader = this.AppObj.KeyUserData(strPrnPageSetupKey, strPrnPageHeaderData);
			this.PrintPageFooter = this.AppObj.KeyUserData(strPrnPageSetupKey, strPrnPageFooterData);
			if (this.AppObj.IsIEVersionAbove7())
			{
				this.PrintShrinkToFit = this.AppObj.KeyUserData(strPrnPageSetupKey, strPrnShrinkToFitData);
			}
			this.PrintIntlScriptsFontSize = this.AppObj.KeyUserData(strIntlScript3Key, strIntlScriptsFontSizeData);
			if (this.AppObj.IsIEVersionAbove7())
			{
				this.PrintIntlScriptsFontSizePrivate = this.AppObj.KeyUserData(strIntlScript3Key, strIntlScriptsFontSizePrivateData);
			}
		}

		public string PrintFont
		{
			get { return this.strPrnCurrentFont; }
			set {this.strPrnCurrentFont = value;}
		}

		public string PrintMarginTop
		{
			get { return this.strPrnCurrentTop; }
			set {this.strPrnCurrentTop = value;}
		}

		public string PrintMarginLeft
		{
			get { return this.strPrnCurrentLeft; }
			set {this.strPrnCurrentLeft = value;}
		}

		public string PrintMarginBottom
		{
			get { return this.strPrnCurrentBottom; }
			set {this.strPrnCurrentBottom = value;}
		}

		public string PrintMarginRight
		{
			get { return this.strPrnCurrentRight; }
			set {this.strPrnCurrentRight = value;}
		}

		public string PrintPageHeader
		{
			get { return this.strPrnCurrentHeader; }
			set {this.strPrnCurrentHeader = value;}
		}

		public string PrintPageFooter
		{
			get { return this.strPrnCurrentFooter; }
			set {this.strPrnCurrentFooter = value;}
		}

		public string PrintShrinkToFit
		{
			get { return this.strPrnCurrentShrink; }
			set {this.strPrnCurrentShrink = value;}
		}

		public string PrintIntlScriptsFontSize
		{
			get { return this.strIntlCurrentFontSize; }
			set {this.strIntlCurrentFontSize = value;}
		}

		public string PrintIntlScriptsFontSizePrivate
		{
			get { return this.strIntlCurrentFontSizePrivate; }
			set {this.strIntlCurrentFontSizePrivate = value;}
		}

		/// <summary>
		/// Changes the working footer only; PrintSetInfo must run for it to reach the registry.
		/// </summary>
		public void PrintPageFooterPage()
		{
			this.PrintPageFooter = strPrnDefPageFooterPage;
		}

		public void Properties()
		{
			if (this.Ready)
			{
				this.webBrowser1.ShowPropertiesDialog();
			}
		}

		public void InternetOptions()
		{
			System.Windows.Forms.MessageBox.Show("Internet Options not available.", "debug web base");
		}

		public void ViewSource()
		{
			System.Windows.Forms.MessageBox.Show("view source not available.", "debug web base");
		}

		public void FindText()
		{
			// Opens the browser's own Find dialog on the shown page (command group
			// CGID_IWebBrowser, command 1 = Find).
			if (this.Ready)
			{
				Guid guidCmdGroup = new Guid("ED016940-BD5B-11CF-BA4E-00C04FD70816");
				// The same null object is passed as both input and output, and no result is read
				// back.
				object objNone = null;
				((IOleCommandTarget)this.HtmlDoc.DomDocument).Exec(ref guidCmdGroup, 1, 0, ref objNone, ref objNone);
			}
		}

		/// <summary>
		/// Public so that a later call can take a fresh snapshot of the display values, which
		/// replaces what ResetdData would restore.
		/// </summary>
		public void LoadData()
		{
			this.SaveMainData();
			this.SaveSettingsData();
			this.SaveStyleData();
		}

		private void SaveMainData()
		{
			this.strSystemExpandAlt = this.AppObj.KeyUserData(strAccMainKey, strAccExpandAltData);
			this.strSystemMoveCarat = this.AppObj.KeyUserData(strAccMainKey, strAccMoveCaratData);
			this.strSystemUseDlgColors = this.AppObj.KeyUserData(strAccMainKey, strAccUseDlgColorsData);
		}

		private void SaveSettingsData()
		{
			this.strSystemUseMyColors = this.AppObj.KeyUserData(strAccSettingsKey, strAccUseMyColorsData);
			this.strSystemUseMyFOntFace = this.AppObj.KeyUserData(strAccSettingsKey, strAccUseMyFontFaceData);
			this.strSystemUseMyFontSize = this.AppObj.KeyUserData(strAccSettingsKey, strAccUseMyFontSizeData);
			this.strSystemAnchorColor = this.AppObj.KeyUserData(strAccSettingsKey, strAccAnchorColorData);
			this.strSystemAnchorColorHover = this.AppObj.KeyUserData(strAccSettingsKey, strAccAnchorColorHoverData);
			this.strSystemAnchorColorVisited = this.AppObj.KeyUserData(strAccSettingsKey, strAccAnchorColorVisitedData);
			this.strSystemBackgroundColor = this.AppObj.KeyUserData(strAccSettingsKey, strAccBackgroundColorData);
			this.strSystemTextColor = this.AppObj.KeyUserData(strAccSettingsKey, strAccTextColorData);
			this.strSystemUseAnchorHoverColor = this.AppObj.KeyUserData(strAccSettingsKey, strAccUseAnchorHoverColorData);
		}

		private void SaveStyleData()
		{
			this.strSystemUseMyStylesheet = this.AppObj.KeyUserData(strAccStylesKey, strAccUseMyStylesheetData);
			this.strSystemUserStylesheet = this.AppObj.KeyUserData(strAccStylesKey, strAccUserStylesheetData);
		}
		
		/// <summary>
		/// Writes the snapshot taken by LoadData back to the Main, Settings and Styles keys.
		/// </summary>
		public void ResetdData()
		{
			this.RestoreMainData();
			this.RestoreSettingsData();
			this.RestoreStyleData();
		}

		private void RestoreMainData()
		{
			this.AppObj.KeyUserSetData(strAccMainKey, strAccExpandAltData, this.strSystemExpandAlt);
			this.AppObj.KeyUserSetData(strAccMainKey, strAccMoveCaratData, this.strSystemMoveCarat);
			this.AppObj.KeyUserSetData(strAccMainKey, strAccUseDlgColorsData, this.strSystemUseDlgColors);
		}

		private void RestoreSettingsData()
		{
			this.AppObj.KeyUserSetData(strAccSettingsKey, strAccUseMyColorsData, this.strSystemUseMyColors);
			this.AppObj.KeyUserSetData(strAccSettingsKey, strAccUseMyFontFaceData, this.strSystemUseMyFOntFace);
			this.AppObj.KeyUserSetData(strAccSettingsKey, strAccUseMyFontSizeData, this.strSystemUseMyFontSize);
			this.AppObj.KeyUserSetData(strAccSettingsKey, strAccAnchorColorData, this.strSystemAnchorColor);
			this.AppObj.KeyUserSetData(strAccSettingsKey, strAccAnchorColorHoverData, this.strSystemAnchorColorHover);
			this.AppObj.KeyUserSetData(strAccSettingsKey, strAccAnchorColorVisitedData, this.strSystemAnchorColorVisited);
			this.AppObj.KeyUserSetData(strAccSettingsKey, strAccBackgroundColorData, this.strSystemBackgroundColor);
			this.AppObj.KeyUserSetData(strAccSettingsKey, strAccTextColorData, this.strSystemTextColor);
			this.AppObj.KeyUserSetData(strAccSettingsKey, strAccUseAnchorHoverColorData, this.strSystemUseAnchorHoverColor);
		}

		private void RestoreStyleData()
		{
			this.AppObj.KeyUserSetData(strAccStylesKey, strAccUseMyStylesheetData, this.strSystemUseMyStylesheet);
			this.AppObj.KeyUserSetData(strAccStylesKey, strAccUserStylesheetData, this.strSystemUserStylesheet);
		}

		/// <summary>
		/// Values outside 0 to 3 match no case and change nothing.
		/// </summary>
		private void UpdateData()
		{
			switch (this.Appearance)
			{
				case 0:
					this.SetAccCurrent();
					break;
				case 1:
					this.SetAccSystem();
					break;
				case 2:
					this.SetAccCustom();
					break;
				case 3:
					this.SetAccDefault();
					break;
			}
		}
		
		/// <summary>
		/// Copies the registry snapshot into the Acc* working values; nothing is written to the
		/// registry here.
		/// </summary>
		private void SetAccCurrent()
		{
			this.AccExpandAlt = this.strSystemExpandAlt;
			this.AccMoveCarat = this.strSystemMoveCarat;
			this.AccUseDlgColors = this.strSystemUseDlgColors;
			this.AccUseMyColors = this.strSystemUseMyColors;
			this.AccUseMyFOntFace = this.strSystemUseMyFOntFace;
			this.AccUseMyFontSize = this.strSystemUseMyFontSize;
			this.AccAnchorColor = this.strSystemAnchorColor;
			this.AccAnchorColorHover = this.strSystemAnchorColorHover;
			this.AccAnchorColorVisited = this.strSystemAnchorColorVisited;
			this.AccBackgroundColor = this.strSystemBackgroundColor;
			this.AccTextColor = this.strSystemTextColor;
			this.AccUseAnchorHoverColor = this.strSystemUseAnchorHoverColor;
			this.AccUseMyStylesheet = this.strSystemUseMyStylesheet;
			this.AccUserStylesheet = this.strSystemUserStylesheet;
		}

		private void SetAccSystem()
		{
		}

		private void SetAccCustom()
		{
		}

		private void SetAccDefault()
		{
		}
		
		/// <summary>
		/// Every assignment runs UpdateData, even when the value is unchanged.
		/// </summary>
		public int Appearance
		{
			get { return this.nAppearance; }
			set 
			{ 
				this.nAppearance = value;
				this.UpdateData();
			}
		}

		/// <summary>
		/// The Acc* properties only read and write their backing fields; setting them does not
		/// touch the registry.
		/// </summary>
		public string AccExpandAlt
		{
			get
			{
				return this.strAccExpandAlt;
			}
			set
			{
				this.strAccExpandAlt = value;
			}
		}

		public string AccMoveCarat
		{
			get
			{
				return this.strAccMoveCarat;
			}
			set
			{
				this.strAccMoveCarat = value;
			}
		}

		public string AccUseDlgColors
		{
			get
			{
				return this.strAccUseDlgColors;
			}
			set
			{
				this.strAccUseDlgColors = value;
			}
		}
		public string AccUseMyColors
		{
			get
			{
				return this.strAccUseMyColors;
			}
			set
			{
				this.strAccUseMyColors = value;
			}
		}

		public string AccUseMyFOntFace
		{
			get
			{
				return this.strAccUseMyFOntFace;
			}
			set
			{
				this.strAccUseMyFOntFace = value;
			}
		}

		public string AccUseMyFontSize
		{
			get
			{
				return this.strAccUseMyFontSize;
			}
			set
			{
				this.strAccUseMyFontSize = value;
			}
		}

		public string AccAnchorColor
		{
			get
			{
				return this.strAccAnchorColor;
			}
			set
			{
				this.strAccAnchorColor = value;
			}
		}

		public string AccAnchorColorHover
		{
			get
			{
				return this.strAccAnchorColorHover;
			}
			set
			{
				this.strAccAnchorColorHover = value;
			}
		}

		public string AccAnchorColorVisited
		{
			get
			{
				return this.strAccAnchorColorVisited;
			}
			set
			{
				this.strAccAnchorColorVisited = value;
			}
		}

		public string AccBackgroundColor
		{
			get
			{
				return this.strAccBackgroundColor;
			}
			set
			{
				this.strAccBackgroundColor = value;
			}
		}

		public string AccTextColor
		{
			get
			{
				return this.strAccTextColor;
			}
			set
			{
				this.strAccTextColor = value;
			}
		}

		public string AccUseAnchorHoverColor
		{
			get
			{
				return this.strAccUseAnchorHoverColor;
			}
			set
			{
				this.strAccUseAnchorHoverColor = value;
			}
		}
		public string AccUseMyStylesheet
		{
			get
			{
				return this.strAccUseMyStylesheet;
			}
			set
			{
				this.strAccUseMyStylesheet = value;
			}
		}

		public string AccUserStylesheet
		{
			get
			{
				return this.strAccUserStylesheet;
			}
			set
			{
				this.strAccUserStylesheet = value;
			}
		}

 		/// <summary>
 		/// Static, so it can be called without a browser or a loaded page; it returns the wininet
 		/// result and ignores the connection flags.
 		/// </summary>
 		public static bool IsConnectedToInternet()
		{
			int Desc;
			return InternetGetConnectedState(out Desc, 0);
		}
	}
}

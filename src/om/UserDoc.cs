using System;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Xml;

namespace om
{
	/// <summary>
	/// All instructors ("users") in one XML file in the user data folder. Each user element holds
	/// the sign-in attributes and that instructor's settings, one child element per UI value;
	/// every UI getter and setter acts on the current instructor, LastLogin.
	/// </summary>
	public class UserDoc
		{
		private lanvofen.AppStatic AppObj = new lanvofen.AppStatic();
		private lanvofen.XmlStatic XmlObj = new lanvofen.XmlStatic();
		private BaseDoc BaseObj;

		/// <summary>
		/// LoadData prepends the user data folder and AppObj.Code.
		/// </summary>
		private string strFileName = "_user.xml";
		private XmlDocument UserXml;
		private XmlNode xUser;
		private string strLastLogin = string.Empty;

		private bool bInitialized = false;
		private bool bModified = false;
		private bool bIsAdmin = false;
		private bool bSystemUserAdded = false;

		/// <summary>
		/// Element names, in the same order as the UI enum.
		/// </summary>
		private string[] sUserElem =
			{
				"name_first", "name_middle", "name_last",
				"cert_option", "cert_nfb", "cert_other", "cert_text",
				"agency", "address1", "address2", "city", "state", "postal_code", "country",
				"office_phone", "office_call_time", "fax", "office_email",
				"cell_phone", "cell_call_time", "home_phone", "home_call_time", "home_email",
				"picture_file_name", "picture_path_name", "picture_caption",
				"last_student_id", "save_as_path", "theme_index",
				"strat_vision_list", "strat_multi_list", "active_item_list",
				"zoom_show_bar", "zoom_button_style", "zoom_large_icons", "zoom_scale_index",
				"zoom_scale_factor", "std_list_view", "context_help_form"
			};

		/// <summary>
		/// The user element and its attributes in UIUser order (phrase holds the challenge
		/// question, response its answer), then info, the status UserSetInfo keeps.
		/// </summary>
		private string[] sUserAttr = { "user", "name", "password", "phrase", "response", "info" };

		/// <summary>
		/// Settings a new user starts with; std_list_view holds the widths in UIStdListView order
		/// and context_help_form the help window's top, left, height and width.
		/// </summary>
		private string strUserDefault =
			"<zoom_show_bar>true</zoom_show_bar><zoom_scale_index>1</zoom_scale_index>" +
			"<std_list_view>150 150 100 100 100</std_list_view><context_help_form>20 20 410 400</context_help_form>";

		/// <summary>
		/// The UI value behind each UserTokens member, in UserTokens order; the last token, the
		/// address block, is built by LoadXslt.
		/// </summary>
		private UI[] uiTokenField =
			{
				UI.NameFirst, UI.NameMiddle, UI.NameLast, UI.OfficePhone, UI.OfficeCallTime,
				UI.OfficeEmail, UI.CellPhone, UI.CellCallTime, UI.HomePhone, UI.HomeCallTime,
				UI.HomeEmail, UI.PictureFileName, UI.PictureCaption, UI.CertText, UI.Agency
			};

		// strategy and activity libraries: one array per item field, base items first
		private string[] sStratItemElem = { "strat_vision_item", "strat_multi_item" };
		private string[] sStratFields = { "name", "text" };
		private string[] sActiveFields = { "criteria", "name", "purpose_text", "activity_text" };
		private string[][] sVisionLists;
		private string[][] sMultiLists;
		private string[][] sActiveLists;

		private static string[] sStateList =
			{
				"AL", "AK", "AZ", "AR", "CA", "CO", "CT", "DE", "DC", "FL", "GA", "HI", "ID", "IL",
				"IN", "IA", "KS", "KY", "LA", "ME", "MD", "MA", "MI", "MN", "MS", "MO", "MT", "NE",
				"NV", "NH", "NJ", "NM", "NY", "NC", "ND", "OH", "OK", "OR", "PA", "RI", "SC", "SD",
				"TN", "TX", "UT", "VT", "VA", "WA", "WV", "WI", "WY"
			};


		public UserDoc()
			{}

		public BaseDoc BaseClass
			{
			set{BaseObj = value;}
			}

		/// <summary>
		/// Returns true when there was no user file, so a new empty one was started; it is
		/// written by the first Save.
		/// </summary>
		public bool LoadData()
			{
			strFileName = AppObj.UserDataFolder + AppObj.Code + strFileName;
			bool bNewFile = !AppObj.FileExists(strFileName, false);

			UserXml = new XmlDocument();
			if (bNewFile || !XmlObj.LoadXml(UserXml, strFileName))
				{
				UserXml.LoadXml("<user_list last_user_id=\"\" admin=\"\" use_system_user=\"true\"/>");
				}
			return(bNewFile);
			}

		public bool Initialized
			{
			get{return(bInitialized);}
			set{bInitialized=value;}
			}

		public bool Modified
			{
			get{return(bModified);}
			}

		/// <summary>
		/// Changes made while Initialized is false are kept but do not raise Modified, so the file
		/// is written on every call.
		/// </summary>
		public void Save()
			{
			if (UserXml != null && XmlObj.SaveXml(UserXml, strFileName))
				{
				bModified = false;
				}
			}

		private void Changed()
			{
			if (bInitialized)
				{
				bModified = true;
				}
			}

		/// <summary>
		/// Makes sure one instructor exists, adding the system user on the first run, and makes
		/// the last one signed in (or the first) current.
		/// </summary>
		public void CheckDefaultUser()
			{
			if (GetUserNodeList().Count == 0)
				{
				CreateUser(AppObj.UserName, string.Empty, true);
				SystemUserAdded = true;
				}
			if (UserNode(LastUserID) == null)
				{
				LastUserID = XmlObj.AttrText(GetUserNodeList().Item(0), 0);
				}
			LastLogin = LastUserID;
			}


	// users

		public XmlNodeList GetUserNodeList()
			{
			return(XmlObj.GetNodeList(UserXml.DocumentElement, XmlObj.XPCE(sUserAttr[(int) UIUser.Element])));
			}

		private XmlNode UserNode(string strUserID)
			{
			foreach (XmlNode xNode in GetUserNodeList())
				{
				if (XmlObj.AttrText(xNode, 0) == strUserID)
					{
					return(xNode);
					}
				}
			return(null);
			}

		public string[] GetUserIDListStr()
			{
			return(XmlObj.GetNodeAttrListString(UserXml.DocumentElement, sUserAttr[(int) UIUser.Element], 0));
			}

		/// <summary>
		/// First and last name of each user in GetUserNodeList order, or the ID when both are empty.
		/// </summary>
		public string[] GetUserNameListStr
			{
			get
				{
				XmlNodeList xNodes = GetUserNodeList();
				string[] sNames = new string[xNodes.Count];
				for (int i = 0; i < xNodes.Count; i++)
					{
					sNames[i] = (NodeText(xNodes[i], UI.NameFirst) + " " + NodeText(xNodes[i], UI.NameLast)).Trim();
					if (sNames[i] == string.Empty)
						{
						sNames[i] = XmlObj.AttrText(xNodes[i], 0);
						}
					}
				return(sNames);
				}
			}

		public bool UserExists(string strUserID)
			{
			return(UserNode(strUserID) != null);
			}

		/// <summary>
		/// Appends a user with the default settings. bAdmin makes it the administrator, as the
		/// system user CheckDefaultUser adds is.
		/// </summary>
		public void CreateUser(string strUserID, string strPassword, bool bAdmin)
			{
			XmlNode xNode = XmlObj.CreateNodeAttrs(UserXml, UserXml.DocumentElement, sUserAttr);
			XmlObj.AttrText(xNode, sUserAttr[(int) UIUser.Name], strUserID);
			XmlObj.AttrText(xNode, sUserAttr[(int) UIUser.Password], PWHash(strPassword));
			xNode.InnerXml = strUserDefault;
			if (bAdmin)
				{
				XmlObj.AttrText(UserXml.DocumentElement, "admin", strUserID);
				}
			Changed();
			}

		public void DeleteUser(string strUserID)
			{
			XmlObj.DeleteNode(UserNode(strUserID));
			Changed();
			}

		/// <summary>
		/// 0 = active, 1 = marked for deletion; MainForm deletes the marked users.
		/// </summary>
		public void UserSetInfo(string strUserID, int nInfo)
			{
			SetAttr(UserNode(strUserID), "info", nInfo.ToString());
			}

		public bool UserGetInfo(string strUserID, int nInfo)
			{
			return(XmlObj.AttrText(UserNode(strUserID), "info") == nInfo.ToString());
			}

		public void PictureDelete(string strUserID)
			{
			string strPicture = NodeText(UserNode(strUserID), UI.PictureFileName);
			if (strPicture != string.Empty)
				{
				File.Delete(AppObj.UserDataFolder + strPicture);
				}
			}

		/// <summary>
		/// The current user. Setting it points every UI getter and setter at that user.
		/// </summary>
		public string LastLogin
			{
			get{return(strLastLogin);}
			set
				{
				strLastLogin = value;
				xUser = UserNode(value);
				}
			}

		/// <summary>
		/// The last user signed in or added, kept in the file; CheckDefaultUser starts with it.
		/// </summary>
		public string LastUserID
			{
			get{return(XmlObj.AttrText(UserXml.DocumentElement, "last_user_id"));}
			set{SetAttr(UserXml.DocumentElement, "last_user_id", value);}
			}

		public string Admin
			{
			get{return(XmlObj.AttrText(UserXml.DocumentElement, "admin"));}
			}

		public bool IsAdmin
			{
			get{return(bIsAdmin);}
			set{bIsAdmin = value;}
			}

		public bool UseSystemUser
			{
			get{return(XmlObj.AttrText(UserXml.DocumentElement, "use_system_user") == "true");}
			set{SetAttr(UserXml.DocumentElement, "use_system_user", value ? "true" : "false");}
			}

		public bool SystemUserAdded
			{
			get{return(bSystemUserAdded);}
			set{bSystemUserAdded = value;}
			}

		private void SetAttr(XmlNode xNode, string strName, string strValue)
			{
			if (XmlObj.AttrText(xNode, strName) != strValue)
				{
				XmlObj.AttrText(xNode, strName, strValue);
				Changed();
				}
			}


	// passwords: kept as "pbkdf2:salt:hash" (a salted PBKDF2 hash in base 64), empty for none; a
	// value without that prefix is an older password kept as typed

		public string GetUserPW(XmlNode xNode)
			{
			return(XmlObj.AttrText(xNode, sUserAttr[(int) UIUser.Password]));
			}

		public void SetPWByIndex(int nIndex, string strPassword)
			{
			SetAttr(GetUserNodeList().Item(nIndex), sUserAttr[(int) UIUser.Password], PWHash(strPassword));
			}

		/// <summary>
		/// The sign-in check. An older password kept as typed is stored hashed once it matches.
		/// </summary>
		public bool UserPWMatches(XmlNode xNode, string strTyped)
			{
			string strStored = GetUserPW(xNode);
			string[] sParts = strStored.Split(':');
			if ((sParts.Length == 3) && (sParts[0] == "pbkdf2"))
				{
				return(PWHash(strTyped, Convert.FromBase64String(sParts[1])) == strStored);
				}
			if (strStored != strTyped)
				{
				return(false);
				}
			SetAttr(xNode, sUserAttr[(int) UIUser.Password], PWHash(strTyped));
			return(true);
			}

		private string PWHash(string strPassword)
			{
			if (strPassword == string.Empty)
				{
				return(string.Empty);
				}
			byte[] bSalt = new byte[16];
			using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
				{
				rng.GetBytes(bSalt);
				}
			return(PWHash(strPassword, bSalt));
			}

		private string PWHash(string strPassword, byte[] bSalt)
			{
			using (Rfc2898DeriveBytes kdf = new Rfc2898DeriveBytes(strPassword, bSalt, 10000, HashAlgorithmName.SHA256))
				{
				return("pbkdf2:" + Convert.ToBase64String(bSalt) + ":" + Convert.ToBase64String(kdf.GetBytes(32)));
				}
			}

		public string GetChallengeQuestion(string strUserID)
			{
			return(XmlObj.AttrText(UserNode(strUserID), sUserAttr[(int) UIUser.Prase]));
			}

		public string GetChallengePhrase(string strUserID)
			{
			return(XmlObj.AttrText(UserNode(strUserID), sUserAttr[(int) UIUser.Response]));
			}


	// fields of the current user

		private XmlNode FieldNode(XmlNode xUserNode, UI ui)
			{
			return(XmlObj.GetNode(xUserNode, XmlObj.XPCE(sUserElem[(int) ui]), false));
			}

		private string NodeText(XmlNode xUserNode, UI ui)
			{
			return(XmlObj.GetNodeText(FieldNode(xUserNode, ui)));
			}

		public string GetText(UI ui)
			{
			return(NodeText(xUser, ui));
			}

		/// <summary>
		/// Also refreshes the token of a field that has one (uiTokenField).
		/// </summary>
		public void SetText(UI ui, string strValue)
			{
			if (GetText(ui) != strValue)
				{
				XmlNode xNode = FieldNode(xUser, ui);
				if (xNode == null)
					{
					xNode = XmlObj.CreateNode(UserXml, xUser, sUserElem[(int) ui]);
					}
				xNode.InnerText = strValue;
				Changed();
				}
			int nToken = Array.IndexOf(uiTokenField, ui);
			if (nToken > -1)
				{
				AppObj.HashSetData(((UserTokens) nToken).ToString(), strValue);
				}
			}

		public void SetText(UI ui, string strValue, UserTokens token)
			{
			SetText(ui, strValue);
			AppObj.HashSetData(token.ToString(), strValue);
			}

		public int GetInt(UI ui)
			{
			int nValue = 0;
			int.TryParse(GetText(ui), out nValue);
			return(nValue);
			}

		public void SetInt(UI ui, int nValue)
			{
			SetText(ui, nValue.ToString());
			}

		public bool GetBoolean(UI ui)
			{
			return(GetText(ui) == "true");
			}

		public void SetBoolean(UI ui, bool bValue)
			{
			SetText(ui, bValue ? "true" : "false");
			}


	// instructor tokens

		/// <summary>
		/// Sets every instructor token from the current user, empty ones too, so nothing is left
		/// from the instructor signed in before.
		/// </summary>
		public void UpdateTokenValues()
			{
			for (int i = 0; i < uiTokenField.Length; i++)
				{
				AppObj.HashSetData(((UserTokens) i).ToString(), GetText(uiTokenField[i]));
				}
			LoadXslt();
			}

		/// <summary>
		/// Builds the address block token from the current user's address, one line each for the
		/// street lines, "city, state postal code" and the country, leaving out empty ones. The
		/// base file's instructor_block_address is the signature around it, filled by StdDoc.
		/// </summary>
		public void LoadXslt()
			{
			string[] sLines =
				{
				GetText(UI.Address1), GetText(UI.Address2),
				(GetText(UI.City) + ", " + GetText(UI.State) + " " + GetText(UI.PostalCode)).Trim(',', ' '),
				GetText(UI.Country)
				};
			string strBlock = string.Join("\n", Array.FindAll(sLines, strLine => strLine != string.Empty));
			AppObj.HashSetData(UserTokens.InstructorAddressBlock.ToString(),
				XmlObj.AmpArrowsToEntity(strBlock).Replace("\n", "<br />"));
			}

		/// <summary>
		/// The base wording of the chosen certification (option 2 is the other one typed in), NFB
		/// when checked and the other certification text, joined with commas.
		/// </summary>
		public string CertificationText()
			{
			int nOption = GetInt(UI.CertOption);
			string[] sParts =
				{
				nOption < (int) BIIntroCert.NFB ? BaseObj.InstructorCertText((BIIntroCert) nOption) : string.Empty,
				GetBoolean(UI.CertNFB) ? BaseObj.InstructorCertText(BIIntroCert.NFB) : string.Empty,
				GetText(UI.CertOther)
				};
			return(string.Join(", ", Array.FindAll(sParts, strPart => strPart != string.Empty)));
			}

		public string[] StateList
			{
			get{return(sStateList);}
			}


	// dialogs

		private DialogResult ShowDlg(Form dlg, Form frmOwner)
			{
			dlg.Owner = frmOwner;
			dlg.Icon = frmOwner.Icon;
			DialogResult dlgResult = dlg.ShowDialog();
			dlg.Dispose();
			return(dlgResult);
			}

		/// <summary>
		/// ShowInfoButtons must be set before UserClass, which loads the dialog.
		/// </summary>
		public DialogResult ShowNameCertDlg(Form frmOwner, bool bShowInfoButtons)
			{
			UserNameCertDlg dlg = new UserNameCertDlg();
			dlg.ShowInfoButtons = bShowInfoButtons;
			dlg.UserClass = this;
			return(ShowDlg(dlg, frmOwner));
			}

		/// <summary>
		/// The address fields have no tokens of their own, so the address block is rebuilt on OK.
		/// </summary>
		public DialogResult ShowAddressDlg(Form frmOwner)
			{
			UserAddressDlg dlg = new UserAddressDlg();
			dlg.UserClass = this;
			DialogResult dlgResult = ShowDlg(dlg, frmOwner);
			if (dlgResult == DialogResult.OK)
				{
				LoadXslt();
				}
			return(dlgResult);
			}

		public DialogResult ShowContactDlg(Form frmOwner)
			{
			UserContactDlg dlg = new UserContactDlg();
			dlg.UserClass = this;
			return(ShowDlg(dlg, frmOwner));
			}

		public DialogResult ShowPhotoDlg(Form frmOwner)
			{
			UserPhotoDlg dlg = new UserPhotoDlg();
			dlg.UserClass = this;
			return(ShowDlg(dlg, frmOwner));
			}

		/// <summary>
		/// Sets the password and challenge of any user, not only the current one.
		/// </summary>
		public void ShowPasswordDlg(string strUserID)
			{
			XmlNode xNode = UserNode(strUserID);
			UserPasswordDlg dlg = new UserPasswordDlg();
			dlg.Text += " - " + strUserID;
			dlg.ChallengeQuestion = GetChallengeQuestion(strUserID);
			dlg.ChallengePhrase = GetChallengePhrase(strUserID);
			if (dlg.ShowDialog(AppObj.Wnd) == DialogResult.OK)
				{
				SetAttr(xNode, sUserAttr[(int) UIUser.Password], PWHash(dlg.Password));
				SetAttr(xNode, sUserAttr[(int) UIUser.Prase], dlg.ChallengeQuestion);
				SetAttr(xNode, sUserAttr[(int) UIUser.Response], dlg.ChallengePhrase);
				}
			dlg.Dispose();
			}


	// student list columns and context help window, as space separated numbers

		/// <summary>
		/// The values are read from the current user on every call, so there is nothing to load.
		/// </summary>
		public void StdListAndHelpSetLists()
			{}

		private int ListGetInt(UI ui, int nIndex)
			{
			return(Convert.ToInt32(GetText(ui).Split(' ')[nIndex]));
			}

		private void ListSetInt(UI ui, int nIndex, int nValue)
			{
			string[] sValues = GetText(ui).Split(' ');
			sValues[nIndex] = nValue.ToString();
			SetText(ui, string.Join(" ", sValues));
			}

		public int StdListViewGetColumn(UIStdListView column)
			{
			return(ListGetInt(UI.StdListView, (int) column));
			}

		/// <summary>
		/// Widths set while Initialized is false (StdList laying out its columns) are not kept.
		/// </summary>
		public void StdListViewSetColumn(UIStdListView column, int nWidth)
			{
			if (bInitialized)
				{
				ListSetInt(UI.StdListView, (int) column, nWidth);
				}
			}

		public int ContextHelpGetForm(UIContextHelpForm item)
			{
			return(ListGetInt(UI.ContextHelpForm, (int) item));
			}

		public void ContextHelpSetForm(UIContextHelpForm item, int nValue)
			{
			ListSetInt(UI.ContextHelpForm, (int) item, nValue);
			}


	// zoom

		public double ZoomScaleFactor
			{
			get
				{
				double dFactor;
				if (!double.TryParse(GetText(UI.ZoomScaleFactor), NumberStyles.Float, CultureInfo.InvariantCulture, out dFactor))
					{
					dFactor = 0.10;
					}
				return(dFactor);
				}
			set{SetText(UI.ZoomScaleFactor, value.ToString(CultureInfo.InvariantCulture));}
			}

		/// <summary>
		/// UI.ZoomScaleIndex indexes these steps.
		/// </summary>
		public string[] ZoomScaleList()
			{
			return(new string[] { "0.05", "0.10", "0.25", "0.50" });
			}


	// strategy and activity libraries

		/// <summary>
		/// The items of a base list followed by the current user's items of the same list: one
		/// array per field, for example { names, texts }.
		/// </summary>
		private string[][] ItemLists(string strBaseXml, UI ui, string[] sFields)
			{
			XmlDocument xDoc = new XmlDocument();
			xDoc.LoadXml("<list>" + strBaseXml + XmlObj.GetNodeInnerXml(FieldNode(xUser, ui)) + "</list>");
			XmlNodeList xItems = xDoc.DocumentElement.ChildNodes;
			string[][] sLists = new string[sFields.Length][];

			for (int f = 0; f < sFields.Length; f++)
				{
				sLists[f] = new string[xItems.Count];
				for (int i = 0; i < xItems.Count; i++)
					{
					sLists[f][i] = XmlObj.GetNodeText(xItems[i][sFields[f]]);
					}
				}
			return(sLists);
			}

		private void AddItem(UI ui, string strItemElem, string[] sFields, string[] sValues)
			{
			XmlNode xList = FieldNode(xUser, ui);
			if (xList == null)
				{
				xList = XmlObj.CreateNode(UserXml, xUser, sUserElem[(int) ui]);
				}
			XmlNode xItem = XmlObj.CreateNode(UserXml, xList, strItemElem);
			for (int f = 0; f < sFields.Length; f++)
				{
				XmlObj.CreateNode(UserXml, xItem, sFields[f]).InnerText = sValues[f];
				}
			Changed();
			}

		public void StrategiesSetVisionList()
			{
			sVisionLists = ItemLists(BaseObj.StrategiesVisionListXml, UI.StrategiesVisionList, sStratFields);
			}

		public void StrategiesSetAdditionalList()
			{
			sMultiLists = ItemLists(BaseObj.StrategiesAdditionalListXml, UI.StrategiesAdditionalList, sStratFields);
			}

		public string[] StrategiesVisionGetNameList()
			{
			return(sVisionLists[0]);
			}

		public string[] StrategiesVisionGetTextList()
			{
			return(sVisionLists[1]);
			}

		public string[] StrategiesMultiGetNameList()
			{
			return(sMultiLists[0]);
			}

		public string[] StrategiesMultiGetTextList()
			{
			return(sMultiLists[1]);
			}

		/// <summary>
		/// Shares a strategy into the current user's list; the caller then reloads that list.
		/// </summary>
		public void StrategiesAddItem(UI uiList, UIStrat itemElem, string strName, string strText)
			{
			AddItem(uiList, sStratItemElem[(int) itemElem], sStratFields, new string[] { strName, strText });
			}

		public void ActivitiesSetLists()
			{
			sActiveLists = ItemLists(BaseObj.ActivitiesItemListText, UI.ActivitiesItemList, sActiveFields);
			}

		public int ActivitiesListCount
			{
			get{return(sActiveLists[1].Length);}
			}

		/// <summary>
		/// CriteriaFilter bits of the item; 255 is every setting, vision and age.
		/// </summary>
		public int ActivitiesCriteriaGetItem(int nIndex)
			{
			return(Convert.ToInt32(sActiveLists[0][nIndex]));
			}

		public string ActivitiesNameGetText(int nIndex)
			{
			return(sActiveLists[1][nIndex]);
			}

		public string ActivitiesPurposeGetText(int nIndex)
			{
			return(sActiveLists[2][nIndex]);
			}

		public string ActivitiesActivityGetText(int nIndex)
			{
			return(sActiveLists[3][nIndex]);
			}

		/// <summary>
		/// The caller reads the lists again at once without ActivitiesSetLists, so they are
		/// rebuilt here.
		/// </summary>
		public void ActivitiesAddItem(int nCriteria, string strName, string strPurpose, string strActivity)
			{
			AddItem(UI.ActivitiesItemList, "active_item", sActiveFields,
				new string[] { nCriteria.ToString(), strName, strPurpose, strActivity });
			ActivitiesSetLists();
			}
		}
	}

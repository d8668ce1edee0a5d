/*
 * Keeps one instructor's student records in an XML file and builds the HTML of the family booklet
 * from the selected student. LoadData reads or starts the file. The StudentID setter selects a
 * record, creating the blank placeholder when there is no real student, and pushes its name, age
 * and date tokens into AppObj. Save writes the file back only after a change. Every value goes
 * through Node, which adds a missing element with its default from DefaultXml, partly seeded from
 * BaseDoc, so BaseClass must be set before values or booklet HTML are used. Most booklet parts
 * pair a BookHtml builder, ending in HashSubstitute, with a BookSection wrapper that applies the
 * print flag and the page-break format.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml;

namespace om
{
	/// <summary>
	/// The students of one instructor, kept in one file per instructor, and the family booklet
	/// built from the current student. Each student is a student element keyed by its id, holding
	/// one element per SI value, named after it. The blank student stands in while the instructor
	/// has no real student and is never listed.
	/// </summary>
	public class StdDoc
	{
		private lanvofen.AppStatic AppObj = new lanvofen.AppStatic();
		private lanvofen.XmlStatic XmlObj = new lanvofen.XmlStatic();
		/// <summary>
		/// Source of the seeded default texts and of all booklet wording. It is null until
		/// BaseClass is set.
		/// </summary>
		private BaseDoc BaseObj;

		/// <summary>
		/// The whole instructor file, with root om_student_data. It is null before the first
		/// LoadData.
		/// </summary>
		private XmlDocument StdXml = null;
		/// <summary>
		/// The selected student element. Every GetText and SetText goes to it, so a student must be
		/// selected through StudentID before values are read.
		/// </summary>
		private XmlElement xStudent = null;
		private string strUserID = string.Empty;
		/// <summary>
		/// StudentID switches to this record when no real student exists, and StudentUpdateBlank
		/// later renames it to a real id.
		/// </summary>
		private string strBlankID = "_blank_";

		private bool bInitialized = false;
		private bool bModified = false;
		/// <summary>
		/// Set from outside and read only by StudentTitle, where it adds the same " *" marker as
		/// bModified. Save does not clear it.
		/// </summary>
		private bool bUserModified = false;
		// Set by every change, Initialized or not, so Save writes it.
		private bool bChanged = false;

		// Student texts seeded from the booklet wording, each with its BaseDoc entry.
		private SI[] siSeed = { SI.IntroGreetingText, SI.IntroPhotoAttachText, SI.IntroLessonText, SI.IntroMessageText, SI.AboutWhyBooklet, SI.AboutBookletIncludes, SI.AboutWhatIsOM, SI.AboutINstructionalAreas, SI.GoalsIntro };
		/// <summary>
		/// Paired with siSeed by index, so both arrays must keep the same length and order.
		/// DefaultXml takes the entry at the index where the SI value was found.
		/// </summary>
		private BI[] biSeed = { BI.IntroGreetingText, BI.IntroPhotoAttachText, BI.IntroLessonText, BI.IntroMessageText, BI.AboutWhyBookletText, BI.AboutIncludesText, BI.AboutWhatIsDefText, BI.AboutWhatIsInstructionText, BI.GoalsIntroText };

		// Instruction options in BIInstructionItem order; SI keeps Cane after Indoor.
		private SI[] siInstruction = { SI.InstructionMotorOption, SI.InstructionSensoryOption, SI.InstructionVisualOption, SI.InstructionCaneOption, SI.InstructionOpticalDevicesOption, SI.InstructionOtherDevicesOption, SI.InstructionSocialOption, SI.InstructionGuideOption, SI.InstructionIndoorOption, SI.InstructionOrientationOption, SI.InstructionResidentialOption, SI.InstructionCrossingsOption, SI.InstructionBusinessOption, SI.InstructionTransportationOption };

		// Child elements of one item of each list.
		private string[] sEyeItem = { "name", "description", "option", "picture_name" };
		/// <summary>
		/// ItemAdd pairs these names with its text arguments by position, so callers pass their
		/// texts in this order.
		/// </summary>
		private string[] sStratItem = { "name", "text" };
		private string[] sActiveItem = { "name", "purpose_text", "activity_text" };

		public StdDoc()
		{
		}

		public BaseDoc BaseClass
		{
			set { BaseObj = value; }
		}

	// file

		private string FileName(string strUser)
		{
			// For example, user id u1 gives UserDataFolder + Code + "_std_u1.xml". The same rule
			// locates other instructors' files for the count and delete calls.
			return AppObj.UserDataFolder + AppObj.Code + "_std_" + strUser + ".xml";
		}

		/// <summary>
		/// Loads the instructor's file, or starts an empty one. True when the instructor has no
		/// student yet.
		/// </summary>
		public bool LoadData(string strUser)
		{
			string strFile = FileName(strUser);
			strUserID = strUser;
			// Everything is reset before loading, so no student is selected afterwards until
			// StudentID is set.
			StdXml = new XmlDocument();
			xStudent = null;
			bChanged = false;
			bModified = false;

			// A missing or unreadable file is replaced by an empty document in memory only. With
			// bChanged false, nothing is written until a change is made and Save is called.
			if (!AppObj.FileExists(strFile, false) || !XmlObj.LoadXml(StdXml, strFile))
			{
				StdXml.LoadXml("<om_student_data version=\"1\"/>");
			}
			// Also true when the file holds only the blank student, since the count leaves it out.
			return (StudentListCount() == 0);
		}

		public void Save()
		{
			// Flags are cleared only after a successful write, so a failed save leaves them set
			// and a later Save tries again.
			if ((StdXml != null) && bChanged && XmlObj.SaveXml(StdXml, FileName(strUserID)))
			{
				bChanged = false;
				bModified = false;
			}
		}

		/// <summary>
		/// Changes always take effect; only those made while Initialized count as the user's.
		/// </summary>
		public bool Initialized
		{
			get { return bInitialized; }
			set { bInitialized = value; }
		}

		public bool Modified
		{
			get { return bModified; }
		}

		public bool UserModified
		{
			set { bUserModified = value; }
		}

		private void Changed()
		{
			// bChanged decides whether Save writes. bModified, the title marker, follows only
			// changes made while Initialized is true, so earlier changes are saved but not shown
			// as edits.
			bChanged = true;
			if (bInitialized)
			{
				bModified = true;
			}
		}

		public string StudentTitle()
		{
			// Both no selection and the blank student give the placeholder title.
			if ((xStudent == null) || (StudentID == strBlankID))
			{
				return "New Student";
			}
			// Collapsing whitespace closes the gap left by an empty middle name: first Ann, middle
			// empty and last Lee give "Ann  Lee" and then "Ann Lee".
			string strTitle = Regex.Replace(GetText(SI.StudentFirstName) + " " + GetText(SI.StudentMiddle) + " " + GetText(SI.StudentLastName), @"\s+", " ").Trim();
			if (bModified || bUserModified)
			{
				strTitle = strTitle + " *";
			}
			return strTitle;
		}

	// students

		private XmlElement FindStudent(XmlDocument xDoc, string strID)
		{
			// Linear scan of the root's children in document order. The first element with the id
			// wins, and null means no match.
			foreach (XmlElement xNode in xDoc.DocumentElement.ChildNodes)
			{
				if (xNode.GetAttribute("id") == strID)
				{
					return xNode;
				}
			}
			return null;
		}

		private XmlNodeList Students(XmlDocument xDoc)
		{
			// Only direct student children of the root count, in document order. Excluding the
			// blank id here keeps it out of counts, lists and the first-student choice.
			return xDoc.DocumentElement.SelectNodes("student[@id != \"" + strBlankID + "\"]");
		}

		/// <summary>
		/// Selecting an unknown id selects the first student, or the blank one when there is none.
		/// </summary>
		public string StudentID
		{
			// Empty when nothing is selected, as after LoadData.
			get { return (xStudent == null ? string.Empty : xStudent.GetAttribute("id")); }
			set
			{
				xStudent = FindStudent(StdXml, value);
				// For an unknown id, when there is no real student the blank one is created
				// (StudentCreate skips an existing one) and selected. Otherwise the first real
				// student is selected.
				if (xStudent == null)
				{
					if (StudentFirstID() == strBlankID)
					{
						StudentCreateBlank();
					}
					xStudent = FindStudent(StdXml, StudentFirstID());
				}
				// Tokens follow every selection, so booklet HTML built afterwards shows the new
				// student's names and age.
				StudentSetTokensData();
			}
		}

		public string StudentBlankID
		{
			get { return strBlankID; }
		}

		public string StudentFirstID()
		{
			XmlNodeList xList = Students(StdXml);
			// First in file order, not alphabetical.
			return (xList.Count > 0 ? ((XmlElement) xList[0]).GetAttribute("id") : strBlankID);
		}

		/// <summary>
		/// Letters and digits of the names, with _2, _3 ... added while the id is taken.
		/// </summary>
		public string CreateID(string strLast, string strFirst, string strMiddle)
		{
			// Every character but ASCII letters and digits is removed. For example, last O'Neil,
			// first Ann and middle empty give ONeilAnn, or ONeilAnn_2 when that id is taken.
			string strBase = Regex.Replace(strLast + strFirst + strMiddle, "[^A-Za-z0-9]", "");
			if (strBase == string.Empty)
			{
				strBase = "Student";
			}
			string strID = strBase;
			// The check includes the blank record, and n counts up until an unused id is found.
			for (int n = 2; FindStudent(StdXml, strID) != null; n++)
			{
				strID = strBase + "_" + n.ToString();
			}
			return strID;
		}

		/// <summary>
		/// Adds a student with every value at its default; the caller then selects it.
		/// </summary>
		public void StudentCreate(string strID)
		{
			// An existing id leaves the file as it is and marks no change.
			if (FindStudent(StdXml, strID) == null)
			{
				XmlElement xNew = (XmlElement) XmlObj.CreateNode(StdXml, StdXml.DocumentElement, "student");
				xNew.SetAttribute("id", strID);
				foreach (SI si in Enum.GetValues(typeof(SI)))
				{
					// Node adds each missing element with its default, so a new record holds one
					// element per SI value. The seeded texts need BaseObj at this point.
					Node(xNew, si);
				}
				Changed();
			}
		}

		public void StudentCreateBlank()
		{
			StudentCreate(strBlankID);
		}

		/// <summary>
		/// Turns the blank student, with what was entered for it, into a real one and selects it.
		/// </summary>
		public bool StudentUpdateBlank(string strNewID)
		{
			XmlElement xBlank = FindStudent(StdXml, strBlankID);
			if (xBlank != null)
			{
				// Only the id changes, so every value entered for the blank stays with the renamed
				// record.
				xBlank.SetAttribute("id", strNewID);
				xStudent = xBlank;
				Changed();
			}
			// False when there is no blank student to rename.
			return (xBlank != null);
		}

		public void DeleteStudent(string strID)
		{
			XmlElement xNode = FindStudent(StdXml, strID);
			if (xNode != null)
			{
				// The record is deleted before a successor is chosen, so StudentFirstID cannot
				// return it. Deleting the last real student falls back to a newly created blank
				// one.
				XmlObj.DeleteNode(xNode);
				Changed();
				if (xNode == xStudent)
				{
					StudentID = StudentFirstID();
				}
			}
		}

		public int StudentListCount()
		{
			return Students(StdXml).Count;
		}

		public int GetStudentList(ref string[] sID, ref string[] sLast, ref string[] sFirst, ref string[] sMiddle, ref string[] sBirthDate)
		{
			// The five arrays share one index per student in file order. They are empty, not null,
			// when there are no students.
			XmlNodeList xList = Students(StdXml);
			int nCount = xList.Count;
			sID = new string[nCount];
			sLast = new string[nCount];
			sFirst = new string[nCount];
			sMiddle = new string[nCount];
			sBirthDate = new string[nCount];
			for (int i = 0; i < nCount; i++)
			{
				XmlElement xNode = (XmlElement) xList[i];
				sID[i] = xNode.GetAttribute("id");
				// Reading through Node adds any missing name or birth date element to that record
				// with its default, without marking a change.
				sLast[i] = Node(xNode, SI.StudentLastName).InnerText;
				sFirst[i] = Node(xNode, SI.StudentFirstName).InnerText;
				sMiddle[i] = Node(xNode, SI.StudentMiddle).InnerText;
				sBirthDate[i] = Node(xNode, SI.StudentBirthDate).InnerText;
			}
			return nCount;
		}

		/// <summary>
		/// The list is read from the file on each call, so there is nothing to rebuild.
		/// </summary>
		public void SetStudentList()
		{
		}

		public void StudentSetTokensData()
		{
			// Values are stored under StdToken keys for AppObj.HashSubstitute. These calls need a
			// selected student.
			AppObj.HashSetData(StdToken.StudentID.ToString(), StudentID);
			AppObj.HashSetData(StdToken.FirstName.ToString(), GetText(SI.StudentFirstName));
			AppObj.HashSetData(StdToken.MiddleName.ToString(), GetText(SI.StudentMiddle));
			AppObj.HashSetData(StdToken.LastName.ToString(), GetText(SI.StudentLastName));
			// The age is computed from the birth date at this moment, not read from SI.StudentAge.
			AppObj.HashSetData(StdToken.Age.ToString(), AgeText(GetText(SI.StudentBirthDate)));
			AppObj.HashSetData(StdToken.BookletDate.ToString(), GetText(SI.TitleDate));
			AppObj.HashSetData(StdToken.Copyright.ToString(), "\u00a9 " + DateTime.Today.Year.ToString() + " " + AppObj.AssemblyProduct);
		}

		/// <summary>
		/// Takes the date as mm/dd/yyyy and keeps the age in years with it.
		/// </summary>
		public string StudentBirthDate
		{
			set
			{
				SetText(SI.StudentBirthDate, value);
				// The stored age and its token are refreshed together, and both are empty when the
				// date does not parse.
				SetText(SI.StudentAge, AgeText(value), StdToken.Age);
			}
		}

		private string AgeText(string strBirthDate)
		{
			DateTime dtBirth;
			// Only M/d/yyyy in the invariant culture is accepted, with one or two digits for month
			// and day. Anything else, including empty text, gives an empty age.
			if (!DateTime.TryParseExact(strBirthDate.Trim(), "M/d/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out dtBirth))
			{
				return string.Empty;
			}
			int nAge = DateTime.Today.Year - dtBirth.Year;
			// One is subtracted before the birthday. For someone born 3/15/2010, on 3/14/2024 the
			// years differ by 14, but 3/15/2024 is still ahead, so the age is 13. AddYears moves a
			// 2/29 birthday to 2/28 in other years.
			if (dtBirth.AddYears(nAge) > DateTime.Today)
			{
				nAge--;
			}
			return nAge.ToString();
		}

		public void StudentExport(string strFile)
		{
			XmlDocument xDoc = new XmlDocument();
			xDoc.LoadXml("<om_student_record version=\"1\"/>");
			// ImportNode copies the selected student deeply into the new document, its id
			// included, so a student must be selected.
			xDoc.DocumentElement.AppendChild(xDoc.ImportNode(xStudent, true));
			XmlObj.SaveXml(xDoc, strFile);
		}

		/// <summary>
		/// Adds the student of an exported record under a new id made from its names. It replaces
		/// the blank student when that is current.
		/// </summary>
		public bool StudentImport(string strFile, string strUser)
		{
			XmlDocument xDoc = new XmlDocument();
			XmlNodeList xList = null;
			if (XmlObj.LoadXml(xDoc, strFile))
			{
				// Only student elements directly under the root are considered.
				xList = xDoc.DocumentElement.SelectNodes("student");
			}
			// A file that fails to load, or one with anything but exactly one such element, is
			// refused with a message.
			if ((xList == null) || (xList.Count != 1))
			{
				AppObj.ShowMsg("The file holds no student record.", "Import Student Record");
				return false;
			}

			XmlElement xNew = (XmlElement) StdXml.ImportNode(xList[0], true);
			// The record's own id is replaced by one built from its names. CreateID makes it
			// unique against this file before the node is added.
			xNew.SetAttribute("id", CreateID(Node(xNew, SI.StudentLastName).InnerText, Node(xNew, SI.StudentFirstName).InnerText, Node(xNew, SI.StudentMiddle).InnerText));
			StdXml.DocumentElement.AppendChild(xNew);
			// When the blank is selected, the import takes its place and becomes the selection.
			// Otherwise the selection is left unchanged.
			if (StudentID == strBlankID)
			{
				XmlObj.DeleteNode(xStudent);
				xStudent = xNew;
			}
			Changed();
			return true;
		}

		/// <summary>
		/// Counts the students of another instructor's file.
		/// </summary>
		public int StudentListDeleteCount(string strUser)
		{
			XmlDocument xDoc = new XmlDocument();
			string strFile = FileName(strUser);
			// Reads into a separate document, so the loaded file and the selection are untouched.
			// A missing or unreadable file gives 0.
			if (AppObj.FileExists(strFile, false) && XmlObj.LoadXml(xDoc, strFile))
			{
				return Students(xDoc).Count;
			}
			return 0;
		}

		public void StudentListDelete(string strUser)
		{
			// Removes the file from disk only. File.Delete does nothing when the file does not
			// exist.
			File.Delete(FileName(strUser));
		}

	// values

		/// <summary>
		/// The element of an SI value, added with its default when the record lacks it.
		/// </summary>
		private XmlNode Node(XmlElement xParent, SI si)
		{
			// The indexer returns the first child element with this name.
			XmlNode xNode = xParent[si.ToString()];
			if (xNode == null)
			{
				xNode = XmlObj.CreateNode(StdXml, xParent, si.ToString());
				// The new element is not reported through Changed, so filling in defaults alone
				// does not make Save write.
				xNode.InnerXml = DefaultXml(si);
			}
			return xNode;
		}

		private XmlNode Node(SI si)
		{
			return Node(xStudent, si);
		}

		private string DefaultXml(SI si)
		{
			// Seeded values come first. For example, SI.GoalsIntro is at index 8 in siSeed, so its
			// default is the BaseDoc text for biSeed[8], BI.GoalsIntroText.
			int nSeed = Array.IndexOf(siSeed, si);
			if (nSeed >= 0)
			{
				return BaseObj.GetInnerXml(biSeed[nSeed]);
			}
			// Values not in the switch fall through to the last line. Names ending in Option, such
			// as SI.InstructionCaneOption, get -1, and all others start empty.
			switch (si)
			{
				case SI.Version:
					return "1";
				case SI.TitleDate:
					return AppObj.DateBeforeNow(0);
				case SI.EyeDiagramInclude:
				case SI.EyeDiagramColor:
					return "true";
				case SI.FuncVisionFlag:
				case SI.FuncDeviceFlag:
				case SI.ActivitiesCriteriaFlag:
					return "false";
				case SI.IntroPhotoType:
				case SI.FuncVisionLeftEye:
				case SI.FuncVisionRightEye:
				case SI.ActivitiesCriteriaFilter:
				case SI.BookletPrintingFormat:
					return "0";
				case SI.ZoomLevel:
					return "1.0";
				case SI.WebColor:
					return "windowtext";
				case SI.WebBackgroundColor:
					return "window";
				case SI.WebFontSize:
					return "12";
			}
			// Answers and ratings start unanswered.
			return (si.ToString().EndsWith("Option") ? "-1" : string.Empty);
		}

		public string GetText(SI si)
		{
			return Node(si).InnerText;
		}

		public void SetText(SI si, string strValue)
		{
			// Writing the same text again is ignored and marks no change.
			if (Node(si).InnerText != strValue)
			{
				Node(si).InnerText = strValue;
				Changed();
			}
		}

		public void SetText(SI si, string strValue, StdToken token)
		{
			SetText(si, strValue);
			// The token is refreshed even when the stored value did not change.
			AppObj.HashSetData(token.ToString(), strValue);
		}

		public int GetInt(SI si)
		{
			// Throws when the text is not an integer, including empty text. Only values whose
			// defaults are numbers should be read this way.
			return int.Parse(GetText(si), CultureInfo.InvariantCulture);
		}

		public void SetInt(SI si, int nValue)
		{
			SetText(si, nValue.ToString(CultureInfo.InvariantCulture));
		}

		public bool GetBoolean(SI si)
		{
			// Only the exact text true counts. Anything else, including empty text, is false.
			return (GetText(si) == "true");
		}

		public void SetBoolean(SI si, bool bValue)
		{
			SetText(si, (bValue ? "true" : "false"));
		}

		public float GetFloat(SI si)
		{
			return float.Parse(GetText(si), CultureInfo.InvariantCulture);
		}

		public double WebZoomLevel
		{
			// Stored in the invariant culture, so 1.5 is kept as 1.5 even where the decimal
			// separator is a comma.
			get { return double.Parse(GetText(SI.ZoomLevel), CultureInfo.InvariantCulture); }
			set { SetText(SI.ZoomLevel, value.ToString(CultureInfo.InvariantCulture)); }
		}

		/// <summary>
		/// Paragraph texts are kept as p elements with a span per sentence.
		/// </summary>
		public string GetParagraphsAsString(SI si)
		{
			// Reads the outer XML, wrapper element included, while SetParagraphsAsXml replaces
			// only the inner XML.
			return XmlObj.ParagraphsToString(Node(si).OuterXml);
		}

		public void SetParagraphsAsXml(SI si, string strText)
		{
			string strXml = XmlObj.StringToParagraphs(strText, true);
			// Compared on the converted XML, so saving the same text again marks no change.
			if (Node(si).InnerXml != strXml)
			{
				Node(si).InnerXml = strXml;
				Changed();
			}
		}

		public string GetDivText(SI si)
		{
			return XmlObj.DivsToText(Node(si).InnerXml);
		}

		/// <summary>
		/// One flag per booklet section, named after its screen; a missing flag prints.
		/// </summary>
		public bool BookletGetPrint(ScrID scr)
		{
			// Only screens from BookletIntroduction to ContactForm carry a flag. Any other screen
			// always reads as not printed.
			if ((scr < ScrID.BookletIntroduction) || (scr > ScrID.ContactForm))
			{
				return false;
			}
			XmlNode xFlag = Node(SI.BookletPrintList)[scr.ToString()];
			// Only the text false turns a section off, so a missing flag or any other text prints
			// it.
			return ((xFlag == null) || (xFlag.InnerText != "false"));
		}

		public void BookletSetPrint(ScrID scr, bool bPrint)
		{
			// Nothing is written when the flag already reads the wanted way, so setting a missing
			// flag to true does not create it.
			if (BookletGetPrint(scr) != bPrint)
			{
				XmlNode xFlag = Node(SI.BookletPrintList)[scr.ToString()];
				if (xFlag == null)
				{
					xFlag = XmlObj.CreateNode(StdXml, Node(SI.BookletPrintList), scr.ToString());
				}
				xFlag.InnerText = (bPrint ? "true" : "false");
				Changed();
			}
		}

	// lists: eye conditions, strategies, activities

		private XmlNodeList Items(SI si)
		{
			return Node(si).SelectNodes("item");
		}

		private void ItemAdd(SI si, string[] sElem, params string[] sText)
		{
			// Needs at least as many texts as element names. Each text becomes one child of the
			// new item, which goes at the end of the list.
			XmlNode xItem = XmlObj.CreateNode(StdXml, Node(si), "item");
			for (int i = 0; i < sElem.Length; i++)
			{
				XmlObj.CreateNode(StdXml, xItem, sElem[i]).InnerText = sText[i];
			}
			Changed();
		}

		private void ItemRemove(SI si, int nIndex)
		{
			XmlNodeList xList = Items(si);
			// Out-of-range indexes, including -1 from a failed lookup, change nothing.
			if ((nIndex >= 0) && (nIndex < xList.Count))
			{
				XmlObj.DeleteNode(xList[nIndex]);
				Changed();
			}
		}

		private string ItemText(SI si, int nIndex, string strElem)
		{
			XmlNodeList xList = Items(si);
			// An index outside the list gives an empty string.
			return ((nIndex >= 0) && (nIndex < xList.Count) ? xList[nIndex][strElem].InnerText : string.Empty);
		}

		/// <summary>
		/// Null when the list is empty.
		/// </summary>
		private string[] ItemList(SI si, string strElem)
		{
			XmlNodeList xList = Items(si);
			string[] sList = null;
			if (xList.Count > 0)
			{
				sList = new string[xList.Count];
				for (int i = 0; i < xList.Count; i++)
				{
					sList[i] = xList[i][strElem].InnerText;
				}
			}
			return sList;
		}

		/// <summary>
		/// The lists are read from the current student on each call, so these have nothing to
		/// rebuild.
		/// </summary>
		public void EyeConditionSetLists()
		{
		}

		public void StrategiesSetItemLists()
		{
		}

		public void ActivitiesSetItemLists()
		{
		}

		public void EyeConditionAdd(string strName, string strDesc, BIEyeOptions bieOption, string strPicture)
		{
			// The option is stored as its integer, which EyeConditionBookHtml parses back.
			ItemAdd(SI.EyeConditionList, sEyeItem, strName, strDesc, ((int) bieOption).ToString(), strPicture);
		}

		public int EyeConditionListCount
		{
			get { return Items(SI.EyeConditionList).Count; }
		}

		public string[] EyeConditionNameList()
		{
			return ItemList(SI.EyeConditionList, "name");
		}

		public string EyeConditionName(int nIndex)
		{
			return ItemText(SI.EyeConditionList, nIndex, "name");
		}

		public void EyeConditionRemove(string strName)
		{
			// Removes the first item whose name matches. An empty list counts as having no names,
			// and an unknown name gives -1, so nothing is removed.
			ItemRemove(SI.EyeConditionList, Array.IndexOf(EyeConditionNameList() ?? new string[0], strName));
		}

		public void StrategiesAddItem(string strName, string strText)
		{
			ItemAdd(SI.StrategiesItemList, sStratItem, strName, strText);
		}

		public void StrategiesRemoveItem(int nIndex)
		{
			ItemRemove(SI.StrategiesItemList, nIndex);
		}

		public string[] StrategiesGetNameList
		{
			get { return ItemList(SI.StrategiesItemList, "name"); }
		}

		public string[] StrategiesGetTextList
		{
			// Same order as StrategiesGetNameList, so the two arrays pair by index.
			get { return ItemList(SI.StrategiesItemList, "text"); }
		}

		public int StrategiesItemListCount
		{
			get { return Items(SI.StrategiesItemList).Count; }
		}

		public void ActivitiesAddItem(string strName, string strPurpose, string strActivity)
		{
			ItemAdd(SI.ActivitiesItemList, sActiveItem, strName, strPurpose, strActivity);
		}

		public void ActivitiesDeleteItem(int nIndex)
		{
			ItemRemove(SI.ActivitiesItemList, nIndex);
		}

		public int ActivitiesItemListCount
		{
			get { return Items(SI.ActivitiesItemList).Count; }
		}

		public string[] ActivitiesNameGetList()
		{
			return ItemList(SI.ActivitiesItemList, "name");
		}

		public string ActivitiesName(int nIndex)
		{
			return ItemText(SI.ActivitiesItemList, nIndex, "name");
		}

		public string ActivitiesPurpose(int nIndex)
		{
			return ItemText(SI.ActivitiesItemList, nIndex, "purpose_text");
		}

		public string ActivitiesActivity(int nIndex)
		{
			return ItemText(SI.ActivitiesItemList, nIndex, "activity_text");
		}

	// booklet html

		/// <summary>
		/// Drops each sentence span whose tokens have no value, as the template editor shows it.
		/// </summary>
		private string Filter(string strXml)
		{
			XmlDocument xDoc = new XmlDocument();
			// The wrapper gives the fragment a single root, so LoadXml accepts several top-level
			// paragraphs. The fragment must be well-formed XML.
			xDoc.LoadXml("<head>" + strXml + "</head>");
			// Count reads the whole list first, so deleting does not disturb it.
			XmlNodeList xList = xDoc.SelectNodes("//span");
			for (int i = xList.Count - 1; i >= 0; i--)
			{
				// A span is kept only when HashMatchData accepts its whole markup.
				if (!AppObj.HashMatchData(xList[i].OuterXml))
				{
					XmlObj.DeleteNode(xList[i]);
				}
			}
			return xDoc.DocumentElement.InnerXml;
		}

		private string Para(SI si)
		{
			return Filter(Node(si).InnerXml);
		}

		private string Text(string strText)
		{
			return XmlObj.StringToParagraphs(strText, false);
		}

		private string SubHeading(string strText)
		{
			return "<h3>" + XmlObj.AmpArrowsToEntity(strText) + "</h3>";
		}

		private string Image(string strPath)
		{
			return "<p><img src=\"" + new Uri(strPath).AbsoluteUri + "\" alt=\"\"/></p>";
		}

		/// <summary>
		/// A section of the whole booklet: empty when left out, on a new page when by topic.
		/// </summary>
		private string Section(ScrID scr, string strHtml)
		{
			if (!BookletGetPrint(scr))
			{
				return string.Empty;
			}
			// Format 0 runs sections together. Any other value starts each printed section on a
			// new page.
			if (GetInt(SI.BookletPrintingFormat) != 0)
			{
				strHtml = "<div style=\"page-break-before:always\">" + strHtml + "</div>";
			}
			return strHtml;
		}

		public string IntroBookHtml()
		{
			string strHtml = BaseObj.IntroHeadingXml(BIIntroHeading.Section) + BaseObj.IntroHeadingXml(BIIntroHeading.Greeting) + Para(SI.IntroGreetingText);
			int nPhoto = GetInt(SI.IntroPhotoType);
			// Photo type 0 adds no photo part, 1 adds the picture file with its caption, and 2
			// adds the attachment text.
			if (nPhoto == 1)
			{
				// The file-name token is substituted at once because Image builds a URI from the
				// finished path. The caption token stays in the HTML for the final HashSubstitute.
				strHtml += BaseObj.IntroHeadingXml(BIIntroHeading.Photo) + Image(AppObj.UserDataFolder + AppObj.HashSubstitute("#" + UserTokens.PicFileName + "#")) + "<p>#" + UserTokens.PicCaption + "#</p>";
			}
			if (nPhoto == 2)
			{
				strHtml += BaseObj.IntroHeadingXml(BIIntroHeading.Photo) + Para(SI.IntroPhotoAttachText);
			}
			strHtml += BaseObj.IntroHeadingXml(BIIntroHeading.Lessons) + Para(SI.IntroLessonText)
				+ BaseObj.IntroHeadingXml(BIIntroHeading.Message) + Para(SI.IntroMessageText)
				+ Filter(BaseObj.InstructorAddressBlockText);
			return AppObj.HashSubstitute(strHtml);
		}

		/// <summary>
		/// The title page always opens the booklet.
		/// </summary>
		public string IntroBookSection()
		{
			// The title pages sit outside Section, so they print even when the introduction is
			// switched off.
			return AppObj.HashSubstitute(BaseObj.TitleSectionText + BaseObj.TitleInfoText + BaseObj.TitleAuthorsText) + Section(ScrID.BookletIntroduction, IntroBookHtml());
		}

		public string AboutBookHtml()
		{
			return AppObj.HashSubstitute(BaseObj.AboutHeadingXml(BIAboutHeading.Section)
				+ BaseObj.AboutHeadingXml(BIAboutHeading.WHyABooklet) + Para(SI.AboutWhyBooklet)
				+ BaseObj.AboutHeadingXml(BIAboutHeading.WhatsIncluded) + Para(SI.AboutBookletIncludes)
				+ BaseObj.AboutHeadingXml(BIAboutHeading.WhatIsOandM) + Para(SI.AboutWhatIsOM)
				+ BaseObj.AboutHeadingXml(BIAboutHeading.Instruction) + Para(SI.AboutINstructionalAreas));
		}

		public string AboutBookSection()
		{
			return Section(ScrID.AboutThisBooklet, AboutBookHtml());
		}

		public string EyeConditionBookHtml()
		{
			string strHtml = BaseObj.EyeHeadingXml(BIEyeHeadings.Section) + BaseObj.EyeConditionIntroNameText + BaseObj.EyeConditionIntroAgeText + BaseObj.EyeHeadingXml(BIEyeHeadings.EyeCondition);
			foreach (XmlNode xItem in Items(SI.EyeConditionList))
			{
				// The option was stored as an integer by EyeConditionAdd. A value of 0 or less
				// adds no option line.
				int nOption = int.Parse(xItem["option"].InnerText);
				strHtml += SubHeading(xItem["name"].InnerText);
				if (nOption > 0)
				{
					strHtml += "<p>" + BaseObj.EyeConditionOptionText((BIEyeOptions) nOption) + "</p>";
				}
				strHtml += Text(xItem["description"].InnerText);
				if (xItem["picture_name"].InnerText != string.Empty)
				{
					// Condition pictures come from the application's image folder, not the user
					// data folder.
					strHtml += Image(AppObj.AppPath + BaseObj.EyeImagePath + xItem["picture_name"].InnerText) + "<p>" + BaseObj.EyeImageCaption + "</p>";
				}
			}
			if (GetBoolean(SI.EyeDiagramInclude))
			{
				strHtml += BaseObj.EyeHeadingXml(BIEyeHeadings.Diagram)
					+ Image(AppObj.AppPath + BaseObj.EyeImagePath + (GetBoolean(SI.EyeDiagramColor) ? BaseObj.EyeDiagramColorFileName : BaseObj.EyeDiagramBlackWhiteFileName))
					+ XmlObj.ParagraphBlockToUnordered(BaseObj.EyeDiagramDescListXml, 0);
			}
			return AppObj.HashSubstitute(strHtml);
		}

		public string EyeConditionBookSection()
		{
			return Section(ScrID.EyeConditions, EyeConditionBookHtml());
		}

		/// <summary>
		/// Shows only the parts whose buttons the eyes' vision enables on the screen, so answers
		/// left from an earlier choice do not print.
		/// </summary>
		public string FunctioningBookHtml()
		{
			string strHtml = BaseObj.FunctionHeadingXml(BIFuncHeadings.Section);
			if (!GetBoolean(SI.FuncVisionFlag))
			{
				// Until a vision type is chosen, only the heading and the SelectVision definition
				// are returned.
				return AppObj.HashSubstitute(strHtml + BaseObj.FunctionVisionDefinitionXml(BIVision.SelectVision));
			}
			int nRight = GetInt(SI.FuncVisionRightEye);
			int nLeft = GetInt(SI.FuncVisionLeftEye);
			// Either eye can set a flag. For example, right VisualAcuity and left LightPerception
			// set bMeasurable and bPerception, so the acuity, additional and evaluation parts
			// print, with an acuity table for the right eye only.
			bool bMeasurable = (nRight == (int) BIVision.VisualAcuity) || (nLeft == (int) BIVision.VisualAcuity);
			bool bProjection = (nRight == (int) BIVision.LightProjection) || (nLeft == (int) BIVision.LightProjection);
			bool bPerception = (nRight == (int) BIVision.LightPerception) || (nLeft == (int) BIVision.LightPerception);

			strHtml += FunctionEye(BIFuncHeadings.RightEye, nRight) + FunctionEye(BIFuncHeadings.LeftEye, nLeft);
			if (bMeasurable)
			{
				strHtml += BaseObj.FunctionHeadingXml(BIFuncHeadings.Acuity)
					+ FunctionAcuity(BIFuncHeadings.RightEye, nRight, SI.FuncAcuityRightNear)
					+ FunctionAcuity(BIFuncHeadings.LeftEye, nLeft, SI.FuncAcuityLeftNear) + Para(SI.FuncAcuityComments)
					+ BaseObj.FunctionHeadingXml(BIFuncHeadings.Field) + BaseObj.FunctionFieldIntroText + BaseObj.FunctionFieldDefinitionXml + Para(SI.FuncFieldText)
					+ BaseObj.FunctionHeadingXml(BIFuncHeadings.Depth) + BaseObj.FunctionDepthDefinitionXml
					+ FunctionAnswer(BIVisionPerception.DepthProblems, SI.FuncDepthProblemsOption);
			}
			if (bMeasurable || bProjection || bPerception)
			{
				strHtml += BaseObj.FunctionHeadingXml(BIFuncHeadings.Additional)
					+ FunctionAnswer(BIVisionPerception.VisionFluctuates, SI.FuncFluctuationOption)
					+ FunctionAnswer(BIVisionPerception.GlareProblems, SI.FuncGlareProblemsOption)
					+ FunctionAnswer(BIVisionPerception.SunLens, SI.FuncSunGlassesOption);
			}
			if (bMeasurable && GetBoolean(SI.FuncDeviceFlag))
			{
				strHtml += BaseObj.FunctionHeadingXml(BIFuncHeadings.OpticalDevices) + BaseObj.FunctionOpticalDeviceIntroXml;
				// Telescope, magnifier and video keep the order of BIFuncOptical and their headings.
				for (int i = 0; i < 3; i++)
				{
					// For i = 1 and 2 this reads the two SI values after FuncDeviceTelescope, so
					// those three must stay consecutive.
					string strNames = GetText(SI.FuncDeviceTelescope + i);
					if (strNames != string.Empty)
					{
						strHtml += BaseObj.FunctionHeadingXml(BIFuncHeadings.Telescopes + i)
							+ "<p>" + BaseObj.FunctionOpticalDeviceLebelText + " " + XmlObj.AmpArrowsToEntity(strNames) + "</p>"
							+ BaseObj.FunctionOpticalDeviceListXml((BIFuncOptical) i)
							+ BaseObj.FunctionHeadingXml(BIFuncHeadings.DeviceCareIntro) + BaseObj.FunctionOpticalDeviceCareListXml((BIFuncOptical) i);
					}
				}
			}
			// Other devices print whenever names were entered, whatever the vision type.
			if (GetText(SI.FuncDeviceOtherNames) != string.Empty)
			{
				strHtml += BaseObj.FunctionHeadingXml(BIFuncHeadings.OtherDevices) + BaseObj.FunctionHeadingXml(BIFuncHeadings.OtherDeviceIntro)
					+ Para(SI.FuncDeviceOtherNames) + Para(SI.FuncDeviceOtherComments);
			}
			if (bMeasurable || bProjection)
			{
				strHtml += BaseObj.FunctionHeadingXml(BIFuncHeadings.Evaluation) + FunctionAnswer(BIVisionPerception.LowVisionEvaluation, SI.FuncLowVisionEvaluationOption);
			}
			return AppObj.HashSubstitute(strHtml);
		}

		private string FunctionEye(BIFuncHeadings bifEye, int nVision)
		{
			return BaseObj.FunctionHeadingXml(bifEye) + "<p>" + BaseObj.FunctionVisionTextList((BIVision) nVision) + "</p>" + BaseObj.FunctionVisionDefinitionXml((BIVision) nVision);
		}

		/// <summary>
		/// The eye's four acuities, in BIAcuityText order from its near value on.
		/// </summary>
		private string FunctionAcuity(BIFuncHeadings bifEye, int nVision, SI siNear)
		{
			if (nVision != (int) BIVision.VisualAcuity)
			{
				return string.Empty;
			}
			string strHtml = "<table><caption>" + BaseObj.FunctionHeadingText(bifEye) + "</caption>";
			for (int i = 0; i < 4; i++)
			{
				// Reads siNear and the three SI values after it. An empty value shows the
				// NotAvailable text.
				string strValue = XmlObj.AmpArrowsToEntity(GetDivText(siNear + i));
				strHtml += "<tr><td>" + BaseObj.FunctionAcuityTextList((BIAcuityText) i) + "</td><td>"
					+ (strValue == string.Empty ? BaseObj.FunctionAcuityTextList(BIAcuityText.NotAvailable) : strValue) + "</td></tr>";
			}
			return strHtml + "</table>";
		}

		/// <summary>
		/// Option 0 is the dialog's first answer (no), 1 its second (yes); below 0 is unanswered.
		/// The comments follow the option in SI.
		/// </summary>
		private string FunctionAnswer(BIVisionPerception bivp, SI siOption)
		{
			int nOption = GetInt(siOption);
			// An unanswered option (-1, its default) prints nothing, its comments included.
			if (nOption < 0)
			{
				return string.Empty;
			}
			string strHtml = "<p><b>" + BaseObj.FunctionPerceptionDisplayListText(bivp) + "</b> "
				+ (nOption == 0 ? BaseObj.FunctionPerceptionNoListtText(bivp) : BaseObj.FunctionPerceptionYesListText(bivp)) + "</p>";
			// A yes answer also adds the longer description.
			if (nOption == 1)
			{
				strHtml += "<p>" + BaseObj.FunctionPerceptionDisplayTextList(bivp) + "</p>";
			}
			// Comments follow any given answer and are filtered like the other paragraphs.
			return strHtml + Para(siOption + 1);
		}

		public string FunctioningBookSection()
		{
			// With no vision type chosen, the section is left out even when its print flag is on,
			// so the select-vision text never reaches the booklet.
			return (GetBoolean(SI.FuncVisionFlag) ? Section(ScrID.VisualFunctioning, FunctioningBookHtml()) : string.Empty);
		}

		public string AddImpairmentsBookHtml()
		{
			return AppObj.HashSubstitute(BaseObj.AddImpairmentsHeadingXml(BIAddImpairmentsHeadin.Section)
				+ BaseObj.AddImpairmentsHeadingXml(BIAddImpairmentsHeadin.Description) + Para(SI.AddImpairmentText)
				+ BaseObj.AddImpairmentsHeadingXml(BIAddImpairmentsHeadin.Impact) + Para(SI.AddImpairmentImpactText));
		}

		public string AddDisBookSection()
		{
			return Section(ScrID.AdditionalImpairments, AddImpairmentsBookHtml());
		}

		public string GoalsBookHtml()
		{
			// Goals become an unordered list built from the whole GoalsText element.
			return AppObj.HashSubstitute(BaseObj.GoalsHeadingXml(BIGoalsHeading.Section) + BaseObj.GoalsHeadingXml(BIGoalsHeading.ThisYear)
				+ Para(SI.GoalsIntro) + XmlObj.ParagraphsToUnorderedList(Node(SI.GoalsText).OuterXml));
		}

		public string GoalsBookSection()
		{
			return Section(ScrID.SpecificGoals, GoalsBookHtml());
		}

		/// <summary>
		/// The rated concepts or instruction skills, each with its rating and comments.
		/// </summary>
		private string SkillHtml(bool bSection, bool bConcepts)
		{
			string strHtml = (bSection ? BaseObj.SkillHeadingXml(BISkillHeading.Section) : string.Empty)
				+ BaseObj.SkillHeadingXml(bConcepts ? BISkillHeading.Concepts : BISkillHeading.Instruction);
			// Concepts are a fixed five, their options two SI values apart with the comments right
			// after each one, so i = 2 reads ConceptBodyOption + 4 with comments at + 5.
			// Instruction options come from siInstruction, with comments also at option + 1.
			int nCount = (bConcepts ? 5 : siInstruction.Length);
			for (int i = 0; i < nCount; i++)
			{
				SI siOption = (bConcepts ? SI.ConceptBodyOption + 2 * i : siInstruction[i]);
				int nOption = GetInt(siOption);
				// Ratings below 0, meaning unanswered, are skipped.
				if (nOption >= 0)
				{
					strHtml += "<p><b>" + (bConcepts ? BaseObj.ConceptGetItemText((BIConceptItem) i) : BaseObj.InstructionGetItemText((BIInstructionItem) i)) + "</b><br/>"
						+ (bConcepts ? BaseObj.ConceptGetOptionText((BIConceptOption) nOption) : BaseObj.InstructionGetOptionText((BIInstructionOption) nOption)) + "</p>"
						+ Para(siOption + 1);
				}
			}
			return AppObj.HashSubstitute(strHtml);
		}

		public string OMSkillConceptsBookHtml()
		{
			return SkillHtml(true, true);
		}

		public string OMSkillConceptssBookSection()
		{
			return Section(ScrID.OMSkillConcepts, OMSkillConceptsBookHtml());
		}

		public string OMSkillInstructionBookHtml()
		{
			return SkillHtml(true, false);
		}

		/// <summary>
		/// Printed after the concepts, it goes on under their skills heading.
		/// </summary>
		public string OMSkillInstructionBookSection()
		{
			// The skills section heading goes here only when the concepts part, which carries it,
			// is not printed.
			return Section(ScrID.OMSkillInstruction, SkillHtml(!BookletGetPrint(ScrID.OMSkillConcepts), false));
		}

		public string StrategiesBookHtml()
		{
			string strHtml = BaseObj.StrategiesSectionXml;
			foreach (XmlNode xItem in Items(SI.StrategiesItemList))
			{
				strHtml += SubHeading(xItem["name"].InnerText) + Text(xItem["text"].InnerText);
			}
			return AppObj.HashSubstitute(strHtml);
		}

		public string StrategiesBookSection()
		{
			return Section(ScrID.GeneralStrategies, StrategiesBookHtml());
		}

		public string ActivitiesBookHtml()
		{
			string strHtml = BaseObj.ActivitiesSectionText;
			foreach (XmlNode xItem in Items(SI.ActivitiesItemList))
			{
				strHtml += SubHeading(xItem["name"].InnerText)
					+ "<p><b>" + BaseObj.ActiveTitleText(BIActivityTitles.PUrposeLabel) + "</b></p>" + Text(xItem["purpose_text"].InnerText)
					+ "<p><b>" + BaseObj.ActiveTitleText(BIActivityTitles.ActivityLabel) + "</b></p>" + Text(xItem["activity_text"].InnerText);
			}
			return AppObj.HashSubstitute(strHtml);
		}

		public string ActivitiesBookSection()
		{
			return Section(ScrID.SpecificActivities, ActivitiesBookHtml());
		}

		/// <summary>
		/// The instructor's address and contacts, then a form for the family to fill in.
		/// </summary>
		public string ContactBookHtml()
		{
			string strHtml = BaseObj.ContactHeadings(BIContactHeading.Section) + BaseObj.ContactIntroText + Filter(BaseObj.InstructorAddressBlockText)
				+ BaseObj.ContactHeadings(BIContactHeading.Form) + "<table style=\"width:100%\">";
			// Rows run through every BIContactItem from YourName to Questions in enum order.
			// Questions gets 8em of writing space and the others 2em.
			for (BIContactItem bici = BIContactItem.YourName; bici <= BIContactItem.Questions; bici++)
			{
				strHtml += "<tr><td>" + BaseObj.ContactGetLabelText(bici) + "</td><td style=\"width:70%;border-bottom:1px solid;height:"
					+ (bici == BIContactItem.Questions ? "8em" : "2em") + "\"></td></tr>";
			}
			return AppObj.HashSubstitute(strHtml + "</table>");
		}

		public string ContactBookSection()
		{
			return Section(ScrID.ContactForm, ContactBookHtml());
		}
	}
}

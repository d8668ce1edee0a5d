/*
 * Loads a base text file of booklet wording and turns it into cached strings and string arrays,
 * grouped by booklet section. LoadData builds the file name from AppObj.Code plus "_base.xml" and
 * parses the file into BaseXml. It then runs LoadLists on a thread-pool thread, and LoadLists
 * calls one set-up method per section in a fixed order. Each BI value's number picks an element
 * name from sBaseElem by position, and the GetInnerXml, GetText, GetNode and GetList helpers query
 * BaseXml through that name. The public accessors then index the cached arrays by casting a
 * section enum to int, so they give valid results only after Initialized turns true.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace om
	{
	/// <summary>
	/// Each value's number is the position of its element name in sBaseElem, so BI.TitleInfoText
	/// (2) selects "title_info_text"; adding, removing or reordering a value needs the same change
	/// at the same place in sBaseElem, or every later lookup reads the wrong element.
	/// </summary>
	public enum BI
		{
		/// <summary>
		/// The explicit zero anchors the numbering that the casts in GetInnerXml, GetText, GetNode,
		/// GetList and AddText depend on.
		/// </summary>
		ScreenName = 0,
		TitleSection,
		TitleInfoText,
		TitleAuthorsText,
		SharedHeadings,
		IntroHeadingList,
		introCertificationList,
		InstructorAddressBlock,
		IntroGreetingText,
		IntroPhotoAttachText,
		IntroLessonText,
		IntroMessageText,
		AboutHeadingList,
		AboutWhyBookletText,
		AboutIncludesText,
		AboutWhatIsDefText,
		AboutWhatIsInstructionText,
		EyeConditionHeadingList,
		EyeConditionIntroNameText,
		EyeConditionIntroAgeText,
		EyeName,
		EyeDesc,
		EyeGroup,
		EyePicture,
		EyeOptionText,
		EyeImageCaption,
		EyeImagePath,
		EyeDiagramBlackWhiteFileName,
		EyeDiagramColorFileName,
		EyeDiagramImage,
		EyeDiagramDesc,
		FuncHeadingList,
		FuncVisionDefinitions,
		FuncVisionTexts,
		FuncAcuityText,
		FuncFieldIntro,
		FuncFieldDefinition,
		FuncDepthDefinition,
		FuncPerceptionNoList,
		FuncPerceptionYesList,
		FuncPerceptionDisplayList,
		FuncPerceptionDisplayTextList,
		FuncOpticalDeviceLabel,
		FuncOpticalDeviceIntro,
		FuncOpticalDeviceList,
		FuncOpticalDeviceCareList,
		AddImpairmentsHeadingList,
		GoalsHeadingList,
		GoalsIntroText,
		SkillHeadingList,
		ConceptItem,
		ConceptOption,
		InstructionItem,
		InstructionOption,
		StrategiesSection,
		StrategiesVisionList,
		StrategiesAdditionalList,
		StrategiesTitle,
		ActiveSection,
		ActiveItemList,
		ActiveTitles,
		ContacthEADINGS,
		ContactIntro,
		ContactItemList
		}

	/// <summary>
	/// AboutHeadingXml and AboutHeadingText use these values as array indexes, and the arrays
	/// follow the document order of the children of about_heading_list, so Section (0) reads the
	/// first child and Instruction (5) reads the sixth.
	/// </summary>
	public enum BIAboutHeading
		{
		Section,
		WHyABooklet,
		WhatsIncluded,
		WhatIsOandM,
		Goal,
		Instruction
		}

	public class BaseDoc
		{
		/// <summary>
		/// Supplies the program code, the install path and the message box used by LoadData and
		/// TitleSetLists.
		/// </summary>
		private lanvofen.AppStatic AppObj = new lanvofen.AppStatic();
		/// <summary>
		/// Does all XPath building and node reading against BaseXml, so every lookup in this class
		/// depends on its helpers.
		/// </summary>
		private lanvofen.XmlStatic XmlObj = new lanvofen.XmlStatic();
        /// <summary>
        /// Filled by SetListText from every screen_name match, in document order, and read by
        /// ScreennameItem with a one-based index.
        /// </summary>
        private string[] sScreenNames;

		// shared
		private string[] sSharedHeadingText;

		// introduction
		private string[] sIntroHeadingXml;
		private string[] sIntroHeadingText;
		private string[] sIntroCertificationXml;
		private string[] sIntroCertificationText;

		// about booklet
		private string[] sAboutHeadingXml;
		private string[] sAboutHeadingText;

		// eye conditions
		private string[] sEyeConditionHeadingXml;
		private string[] sEyeConditionHeadingText;
		/// <summary>
		/// Set to the number of eye_option_group nodes read; it stays 0 when none match, so it
		/// counts groups rather than names or descriptions.
		/// </summary>
		private int nEyeConditionListCount = 0;
		private string[] sEyeConditionNameText;
		private string[] sEyeConditionDescText;
		/// <summary>
		/// Runs parallel to sEyeConditionNameText and sEyeConditionDescText, so index n in each
		/// array describes the same eye condition.
		/// </summary>
		private int[] nEyeGroupList;
		private string[] sEyePictreNaneText;
		private string[] sEyeOptionsText;

		// functions
		private string[] sFuncHeadingXml;
		private string[] sFuncHeadingText;
		private string[] sFuncVisionDefinitionXml;
		private string[] sFuncVisionDefinitionText;
		private string[] sFuncVisionTextList;
		private string[] sFuncAcuityTextList;
		private string[] sFuncPerceptionNoListText;
		private string[] sFuncPerceptionYesListText;
		private string[] sFuncPerceptionDisplayListText;
		private string[] sFuncPerceptionDisplayTextList;
		private string strFuncOpticalDeviceIntroText = "";
		private string strFuncOpticalDeviceIntroXml = "";
		private string[] sFuncOpticalDeviceListText;
		private string[] sFuncOpticalDeviceListXml;
		private string[] sFuncOpticalDeviceCareListText;
		private string[] sFuncOpticalDeviceCareListXml;

		// additional impairments
		private string[] sAddImpairmentsHeadingXml;
		private string[] sAddImpairmentsHeadingText;

		// goals
		private string[] sGoalsHeadingXml;
		private string[] sGoalsHeadingText;

		// skills - subject matter
		// skills - concepts
		private string[] sSkillHeadingXml;
		private string[] sSkillHeadingText;
		private string[] sConceptItemList;
		private string[] sConceptOptionListText;

		// skills - teaching strategies
		private string[] sInstructionItemList;
		private string[] sInstructionOptionListText;

		// strategies
		private string[] sStratTitleText;

		// activities
		private string[] sActiveTitleText;

		// contact
		private string[] sContactHeadings;
		private string[] sContactItemListText;

		/// <summary>
		/// LoadData prefixes this with AppObj.Code before the file is opened, so the default value
		/// is only the suffix of the real name.
		/// </summary>
		private string strFileName = "_base.xml";
		/// <summary>
		/// Holds the whole parsed file for the life of the object; the set-up methods read it once,
		/// and AddText keeps querying it after loading.
		/// </summary>
		private XmlDocument BaseXml = new XmlDocument();
		/// <summary>
		/// Indexed by (int) BI, so the order here must match the BI declaration one for one; the
		/// trailing comments give the BI value expected at each position.
		/// </summary>
		private string[] sBaseElem =
			{					// XmlPath
				"screen_name",							//	ScreenName
                                "title_section",							//	TitleSection
				"title_info_text",							//	TitleInfoText
				"title_author_text",						//	TitleAuthorsText
				"shared_heading_text",					//	SharedHeadings
				"intro_heading_list",					//	IntroHeadingList
				"intro_certification_list",				//	introCertificationList
				"instructor_block_address",				//	InstructorAddressBlock
				"intro_greeting_text",					//	IntroGreetingText
				"intro_pic_attach_text",					//	IntroPhotoAttachText
				"intro_lesson_text",						//	IntroLessonText
				"intro_message_text",					//	IntroMessageText
				"about_heading_list",					//	AboutHeadingList
                "about_why_booklet_text",				//	AboutWhyBookletText
				"about_why_include_text",				//	AboutIncludesText
				"about_what_is_def_text",				//	AboutWhatIsDefText
				"about_what_is_instruction_text",		//	AboutWhatIsInstructionText
                "eye_condition_heading_list",			//	EyeConditionHeadingList
				"eye_condition_intro_name_text",			//	EyeConditionIntroNameText
				"eye_condition_intro_age_text",			//	EyeConditionIntroAgeText
				"eye_name",								//	EyeName
				"eye_desc",								//	EyeDesc
				"eye_option_group",						//	EyeGroup
				"eye_picture_name",						//	EyePicture
				"eye_option_text",						//	EyeOptionText
				"eye_image_caption",						//	EyeImageCaption
				"eye_image_path",						//	EyeImagePath
				"eye_diagram_black_white_filename",		//	EyeDiagramBlackWhiteFileName
				"eye_diagram_color_filename",			//	EyeDiagramColorFileName
				"eye_diagram_image",						//	EyeDiagramImage
				"eye_diagram_desc",						//	EyeDiagramDesc
                "func_headings",							//	FuncHeadingList
				"func_vision_def_list",					//	FuncVisionDefinitions
				"func_vision_text_list",					//	FuncVisionTexts
				"func_acuity_text_list",					//	FuncAcuityText
				"func_field_intro",						//	FuncFieldIntro
				"func_field_def",						//	FuncFieldDefinition
				"func_depth_def",						//	FuncDepthDefinition
				"func_perception_item_no_list",			// FuncPerceptionNoList
				"func_perception_item_yes_list",			// FuncPerceptionYesList
				"func_perception_display_list",			// FuncPerceptionDisplayList
				"func_perception_display_text_list",		// FuncPerceptionDisplayTextList
				"func_optical_dev_label",				//	FuncOpticalDeviceLabel
				"func_optical_dev_intro",				//	FuncOpticalDeviceIntro
				"func_optical_dev_text",					//	FuncOpticalDeviceList
				"func_optical_dev_care_text",			//	FuncOpticalDeviceCareList
                "add_impairments_heading_list",			//	AddImpairmentsHeadingList
				"goals_heading_list",					//	GoalsHeadingList
				"goals_intro_text",						//	GoalsIntroText
				"skills_heading_list",					//	SkillHeadingList
				"concept_item",							//	ConceptItem
				"concept_option",						//	ConceptOption
				"instruction_item",						//	InstructionItem
				"instruction_option",					//	InstructionOption
				"strat_section",							//	StrategiesSection
				"strat_vision_list",						//	StrategiesVisionList
				"strat_multi_list",						//	StrategiesAdditionalList
				"strat_title",							//	StrategiesTitle
				"active_section",						//	ActiveSection
				"active_item_list",						//	ActiveItemList
				"active_title",							//	ActiveTitles
				"contact_headings",						//	ContacthEADINGS
				"contact_intro",							//	ContactIntro
				"contact_item_list",						//	ContactItemList
			};

		// titles
		private string strTitleSectionText = "";
		/// <summary>
		/// The single-value fields below start as empty strings, so reading a property before
		/// LoadLists has reached its section returns "" instead of null.
		/// </summary>
		private string strTitleInfoText = "";
		private string strTitleAuthorsText = "";

		//introduction
		private string strInstructorAddressBlockText = "";

		// eye conditions
		private string strEyeConditionIntroNameText = "";
		private string strEyeConditionIntroAgeText = "";
        private string strEyeImageCaption = "";
		private string strEyeImagePath = "";
		private string strEyeDiagramBlackWhiteFileName = "";
		private string strEyeDiagramColorFileName = "";
		private string strEyeDiagramImageXml = "";
		private string strEyeDiagramDescXml = "";

		// functions
		private string strFuncFieldDefinitionText = "";
		private string strFuncFieldDefinitionXml = "";
		private string strFuncFieldIntroText = "";
		private string strFuncDepthDefinitionText = "";
		private string strFuncDepthDefinitionXml = "";
		private string strFuncOpticalDeviceLabelText = "";

		// strategies
		private string strStratSection = "";
		private string strStratVisionListXml = "";
		private string strStratAdditionalListXml = "";

		// activities 
		private string strActiveSection = "";
		private string strActiveItemListText = "";

		// contact
		private string strContactIntroText = "";

		/// <summary>
		/// Only read through Ready; nothing shown in this class assigns it.
		/// </summary>
		private bool bReady = false;
		/// <summary>
		/// Written by the worker thread in LoadLists and read by callers on other threads, which
		/// treat true as the signal that every cache is filled.
		/// </summary>
		private bool bInitialized = false;


		public BaseDoc()
			{}

/// <summary>
/// Returns false only when the file cannot be loaded; a true result means the parse worked and the
/// background fill has started, not that the caches are ready.
/// </summary>
public bool LoadData()
    {
    bool bLoadData = true;

    // The code is put in front of the suffix, so a Code of "abc" gives "abc_base.xml", which is
    // then looked up under AppObj.AppPath.
    strFileName = AppObj.Code + strFileName;

    if (XmlObj.LoadXml(BaseXml, AppObj.AppPath + strFileName))
        {
        // The lists are built asynchronously on a thread-pool thread, so this method returns
        // before they are filled. Callers must wait for Initialized to become true before reading
        // any list. EndInvoke passes a failure on to the program's unhandled exception handler.
        MethodInvoker miLoadBaseLists = new MethodInvoker(this.LoadLists);
        miLoadBaseLists.BeginInvoke(new AsyncCallback(miLoadBaseLists.EndInvoke), null);
    }
    else
        {
        // Missing or unreadable data leaves nothing to show, so the user is told and the program
        // is shut down.
        AppObj.ShowMsg("Error: base text file is missing.\n\nRe-install of the program is required.\n\nPress OK to Exit.", "Start Up Error");
        bLoadData = false;
        // ExitThread ends the message loop of the calling thread, and the false return tells the
        // caller not to go on.
        Application.ExitThread();
        }
    return (bLoadData);
    }
        
		/// <summary>
		/// Runs on the thread-pool thread started by LoadData and fills every section cache in the
		/// order listed.
		/// </summary>
		private void LoadLists()
			{
			// Cleared first so callers polling Initialized keep waiting while the caches are being
			// rebuilt.
			Initialized = false;

			// Screen names come from repeated screen_name elements, while shared headings come
			// from the children of a single element, which is why two different helpers are used.
			SetListText(BI.ScreenName, ref sScreenNames);
			SetListTextFromChildren(BI.SharedHeadings, ref sSharedHeadingText);

			TitleSetLists();
			IntroductionSetLists();
			AboutBookletSetLists();
			EyeConditionSetLists();
			FunctioningSetText();
			FunctionOpticalDevSetLists();
			SkillConceptSetItemTextLists();
			SkillInstructionSetTextLists();
			AddImpairmentsSetTextLists();
			GoalsSetTextLists();

			StrategiesSetTexts();
			ActiveSetTextLists();
			ContactSetText();

			// Reached only when every set-up call above returns normally; if one throws,
			// Initialized stays false and the exception surfaces through EndInvoke.
			Initialized = true;
			}


		public bool Ready
			{
			get{return(bReady);}
			}

		public bool Initialized
			{
			get{return(bInitialized);}
			set{bInitialized=value;}
			}

		/// <summary>
		/// Passes the whole document as the query context; GetNode and GetList below start from
		/// BaseXml.FirstChild instead.
		/// </summary>
		public string GetInnerXml(BI biIndex)
			{
			// For example, GetInnerXml(BI.IntroLessonText) casts to 10, reads sBaseElem[10] =
			// "intro_lesson_text" and returns that node's inner XML.
			return( XmlObj.GetNodeInnerXml(BaseXml, XmlObj.XPAE(sBaseElem[(int) biIndex]), true) );
			}

		public string GetOuterXml(BI biIndex)
			{
			return( XmlObj.GetNodeOuterXml(BaseXml, XmlObj.XPAE(sBaseElem[(int) biIndex])) );
			}
		public string GetText(BI biIndex)
			{
			// Returns the node text through XmlObj, which the eye image caption, image path and
			// diagram file names use in place of markup.
			return(XmlObj.GetNodeText(BaseXml, XmlObj.XPAE(sBaseElem[(int) biIndex])));
			}

		private XmlNode GetNode(BI biIndex)
			{
			return(XmlObj.GetNode(BaseXml.FirstChild, XmlObj.XPAE(sBaseElem[(int)biIndex])));
			}
		private XmlNodeList GetList(BI biIndex)
			{
			// Returns every node matching the element path, which SetListText and its variants
			// turn into one array entry per node.
			return(XmlObj.GetNodeList(BaseXml.FirstChild, XmlObj.XPAE(sBaseElem[(int) biIndex])));
			}

		private XmlNodeList GetChildList(XmlNode xNode, string strElem)
			{
			// Builds a child-element path with XPCE relative to the given node.
			return(XmlObj.GetNodeList(xNode, XmlObj.XPCE(strElem)));
			}

		/// <summary>
		/// Copies each matching node's inner XML into a new array, in document order; an array that
		/// already has a value is left as it is, and no match leaves a null array null.
		/// </summary>
		private void SetListText(BI bi, ref string[] sTextList)
			{
			XmlNodeList xNL = GetList(bi);
			int i = 0;

			if (sTextList == null)
				{
				int cnt = xNL.Count;
				if (cnt > 0)
					{
					sTextList = new string[cnt];
					foreach (XmlNode xNode in xNL)
						{
						sTextList[i] = xNode.InnerXml;
						i++;
						}
					}
				}
			}

		/// <summary>
		/// Stores each node's inner XML, the same value SetListText stores, and follows the same
		/// rule of filling only a null array.
		/// </summary>
		private void SetListXml(BI bi, ref string[] sXmlList)
			{
			XmlNodeList xNL = GetList(bi);
			int i = 0;

			if (sXmlList == null)
				{
				int cnt = xNL.Count;
				if (cnt > 0)
					{
					sXmlList = new string[cnt];
					foreach (XmlNode xNode in xNL)
						{
						sXmlList[i] = xNode.InnerXml;
						i++;
						}
					}
				}
			}

		/// <summary>
		/// Only a null sTextList triggers filling, and sXmlList is then replaced whatever it held;
		/// index i of both arrays refers to the same node.
		/// </summary>
		private void SetListTextXml(BI bi, ref string[] sTextList, ref string[] sXmlList)
			{
			XmlNodeList xNL = GetList(bi);
			int i = 0;

			if (sTextList == null)
				{
				int cnt = xNL.Count;
				if (cnt > 0)
					{
					sTextList = new string[cnt];
					sXmlList = new string[cnt];
					foreach (XmlNode xNode in xNL)
						{
						// Text is made from the outer XML, tags included, by ParagraphsToString,
						// while the XML copy keeps only the inner markup.
						sTextList[i] = XmlObj.ParagraphsToString(xNode.OuterXml);
						sXmlList[i] = xNode.InnerXml;
						i++;
						}
					}
				}
			}


		/// <summary>
		/// Unlike SetListText, this replaces the array whenever the node has children, so a second
		/// LoadLists pass refreshes it; with no children the array keeps its old value.
		/// </summary>
		private void SetListTextFromChildren(BI bi, ref string[] sTextList)
			{
			XmlNode xNode = GetNode(bi);
			int i = 0;

			int cnt = xNode.ChildNodes.Count;
			if (cnt > 0)
				{
				sTextList = new string[cnt];
				for(; i < cnt; i++)
					{
					// Entry i is the inner XML of child i, so the enum-indexed accessors depend on
					// the children's order in the file.
					sTextList[i] = xNode.ChildNodes[i].InnerXml;
					}
				}
			}

		private void SetListXmlFromChildren(BI bi, ref string[] sXmlList)
			{
			XmlNode xNode = GetNode(bi);
			int i = 0;

			int cnt = xNode.ChildNodes.Count;
			if (cnt > 0)
				{
				sXmlList = new string[cnt];
				for(; i < cnt; i++)
					{
					// Outer XML keeps each child's own tags, so callers receive whole elements
					// rather than their content.
					sXmlList[i] = xNode.ChildNodes[i].OuterXml;
					}
				}
			}

		/// <summary>
		/// For a child &lt;p&gt;Hi&lt;/p&gt;, entry i of sTextList becomes "Hi" and entry i of
		/// sXmlList becomes "&lt;p&gt;Hi&lt;/p&gt;".
		/// </summary>
		private void SetListTextXmlFromChildren(BI bi, ref string[] sTextList, ref string[] sXmlList)
			{
			XmlNode xNode = GetNode(bi);
			int i = 0;

			int cnt = xNode.ChildNodes.Count;
			if (cnt > 0)
				{
				sTextList = new string[cnt];
				sXmlList = new string[cnt];
				for(; i < cnt; i++)
					{
					sTextList[i] = xNode.ChildNodes[i].InnerXml;
					sXmlList[i] = xNode.ChildNodes[i].OuterXml;
					}
				}
			}



	// screen name

		public string ScreennameItem(ScrID scrID)
			{
			// The index is one-based: a ScrID whose value is 1 reads entry 0, and a value of 0
			// would give index -1 and throw.
			return(sScreenNames[(int) scrID-1]);
			}




	// shared heading text


		public string SharedHeadingText(BISharedHeadings bish)
			{
			// The enum value is the position of a child of shared_heading_text, counted from 0.
			return(sSharedHeadingText[(int) bish]);
			}



	// titles

		private void TitleSetLists()
			{
			// The section's inner XML can hold several top-level nodes, so it is wrapped in a
			// <head> root to make it a well-formed document that can be edited.
			XmlDocument xDoc = new XmlDocument();
			xDoc.LoadXml("<head>" + GetInnerXml(BI.TitleSection) + "</head>");
			
			// The first img element inside the wrapped section is the one whose path gets
			// rewritten.
			XmlNode xNode = XmlObj.GetNode(xDoc.FirstChild, XmlObj.XPAE("img"));
			// Prefixes the attribute at position 1, as XmlObj counts attributes, with the install
			// path; a value of "pics/t.png" becomes AppPath + "pics/t.png".
			string strPath = AppObj.AppPath + XmlObj.GetNodeAttrText(xNode, 1);
			XmlObj.SetNodeAttrText(xNode, 1, strPath);

			// Taking the inner XML of the <head> wrapper removes the temporary root and keeps the
			// section's own markup with the rewritten image path.
			strTitleSectionText = XmlObj.GetNode(xDoc.FirstChild, XmlObj.XPAE("head")).InnerXml;
			strTitleInfoText = GetInnerXml(BI.TitleInfoText);
			strTitleAuthorsText = GetInnerXml(BI.TitleAuthorsText);
			}

		public string TitleSectionText
			{
			get{return(strTitleSectionText);}
			}

		public string TitleInfoText
			{
			get{return(strTitleInfoText);}
			}
			
		public string TitleAuthorsText
			{
			get{return(strTitleAuthorsText);}
			}


	// introduction



		public void IntroductionSetLists()
			{
			// Both heading arrays and both certification arrays line up by child position, so
			// index i gives the same entry in text and XML form.
			SetListTextXmlFromChildren(BI.IntroHeadingList, ref sIntroHeadingText, ref sIntroHeadingXml);
			SetListTextXmlFromChildren(BI.introCertificationList, ref sIntroCertificationText, ref sIntroCertificationXml);
			strInstructorAddressBlockText = GetInnerXml(BI.InstructorAddressBlock);
			}

		public string IntroHeadingXml(BIIntroHeading biih)
			{
			// Reading this before Initialized is true finds a null array and throws; an enum value
			// beyond the child count throws an index error.
			return(sIntroHeadingXml[(int) biih]);
			}

		public string IntroHeadingText(BIIntroHeading biih)
			{
			return(sIntroHeadingText[(int) biih]);
			}


		public string InstructorCertText(BIIntroCert biic)
			{
			return(sIntroCertificationText[(int) biic]);
			}

		public string InstructorAddressBlockText
			{
			get{return(strInstructorAddressBlockText);}
			}
	

	// about booklet

		private void AboutBookletSetLists()
			{
			SetListTextXmlFromChildren(BI.AboutHeadingList, ref sAboutHeadingText, ref sAboutHeadingXml);
			}

		public string AboutHeadingXml(BIAboutHeading biah)
			{
			return(sAboutHeadingXml[(int) biah]);
			}

		public string AboutHeadingText(BIAboutHeading biah)
			{
			return(sAboutHeadingText[(int) biah]);
			}


	// eye conditions

		public void EyeConditionSetLists()
			{
			// The per-condition arrays filled below (names, descriptions, groups, picture names)
			// are parallel lists indexed by the same condition number.
			SetListTextXmlFromChildren(BI.EyeConditionHeadingList, ref sEyeConditionHeadingText, ref sEyeConditionHeadingXml);
			strEyeConditionIntroNameText = GetInnerXml(BI.EyeConditionIntroNameText);
			strEyeConditionIntroAgeText = GetInnerXml(BI.EyeConditionIntroAgeText);
            strEyeImageCaption = GetText(BI.EyeImageCaption);
			strEyeImagePath = GetText(BI.EyeImagePath);
			SetListText(BI.EyeName, ref sEyeConditionNameText);
			SetListText(BI.EyeDesc, ref sEyeConditionDescText);
			XmlNodeList xNodeList = GetList(BI.EyeGroup);
			// Without group nodes, nEyeGroupList stays null and nEyeConditionListCount keeps its
			// last value, which is 0 on a first load.
			if (xNodeList.Count  > 0)
				{
				nEyeGroupList = new int[xNodeList.Count];
				int i = 0;
				foreach(XmlNode xNode in xNodeList)
					{
					// Each group node's text must parse as a whole number; otherwise
					// Convert.ToInt32 throws, LoadLists stops and Initialized never becomes true.
					nEyeGroupList[i] = System.Convert.ToInt32(XmlObj.GetNodeText(xNode));
					i++;
					}
				// After the loop, i equals the number of group nodes, so this count bounds the
				// indexes that EyeConditionGroup can read.
				nEyeConditionListCount = i;
				}
			SetListText(BI.EyePicture, ref sEyePictreNaneText);
			SetListText(BI.EyeOptionText, ref sEyeOptionsText);
			strEyeDiagramBlackWhiteFileName = GetText(BI.EyeDiagramBlackWhiteFileName);
			strEyeDiagramColorFileName = GetText(BI.EyeDiagramColorFileName);
			strEyeDiagramImageXml = GetInnerXml(BI.EyeDiagramImage);
			// The description is kept as outer XML so EyeDiagramDescText can turn it into plain
			// text on each read, while EyeDiagramDescListXml returns the markup itself.
			strEyeDiagramDescXml = GetOuterXml(BI.EyeDiagramDesc);
			}

		/// <summary>
		/// Returns the cached array itself, so a caller changing an element changes what
		/// EyeConditionNameText returns afterwards.
		/// </summary>
		public string[] EyeConditionNameList()
			{
			return(sEyeConditionNameText);
			}

		public string EyeHeadingXml(BIEyeHeadings bieh)
			{
			return(sEyeConditionHeadingXml[(int) bieh]);
			}

		public string EyeHeadingText(BIEyeHeadings bieh)
			{
			return(sEyeConditionHeadingText[(int) bieh]);
			}

		public string EyeConditionIntroNameText
			{
			get{return(strEyeConditionIntroNameText);}
			}

		public string EyeConditionIntroAgeText
			{
			get{return(strEyeConditionIntroAgeText);}
			}

		public int EyeConditionListCount
			{
			get{return(nEyeConditionListCount);}
			}

		public string EyeConditionNameText(int nIndex)
			{
			return(sEyeConditionNameText[nIndex]);
			}

		public string EyeConditionDescText(int nIndex)
			{
			return(sEyeConditionDescText[nIndex]);
			}

		/// <summary>
		/// When no groups were loaded, every index returns the group with value 0; when groups were
		/// loaded, an index at or past their count throws.
		/// </summary>
		public BIEyeGroup EyeConditionGroup(int nIndex)
			{
			int nGroup=0;

			if (nEyeGroupList !=null)
				{
				nGroup = nEyeGroupList[nIndex];
				}

			return((BIEyeGroup) nGroup);
			}

		public string EyeConditionPictureName(int nIndex)
			{
			return(sEyePictreNaneText[nIndex]);
			}

		public string EyeConditionOptionText(BIEyeOptions bicOption)
			{
			return(sEyeOptionsText[(int) bicOption]);
			}

        public string EyeImageCaption
        {
            get { return (strEyeImageCaption); }
        }

		public string EyeImagePath
			{
            get { return (strEyeImagePath); }
			}

		public string EyeDiagramBlackWhiteFileName
			{
			get{return(strEyeDiagramBlackWhiteFileName);}
			}

		public string EyeDiagramColorFileName
			{
			get{return(strEyeDiagramColorFileName);}
			}

		public string EyeDiagramImageXml
			{
			get{return(strEyeDiagramImageXml);}
			}

		public string EyeDiagramDescText
			{
			// ParagraphsToString runs on every read, because only the XML form is cached.
			get{return(XmlObj.ParagraphsToString(strEyeDiagramDescXml));}
			}

		public string EyeDiagramDescListXml
			{
			get{return(strEyeDiagramDescXml);}
			}


	// functioning

	private void FunctioningSetText()
        {
        // Function headings and vision definitions come from child elements, and the two arrays in
        // each call share the child index.
        SetListTextXmlFromChildren(BI.FuncHeadingList, ref sFuncHeadingText, ref sFuncHeadingXml);
        SetListTextXmlFromChildren(BI.FuncVisionDefinitions, ref sFuncVisionDefinitionText, ref sFuncVisionDefinitionXml);
			SetListTextFromChildren(BI.FuncVisionTexts, ref sFuncVisionTextList);
			SetListTextFromChildren(BI.FuncAcuityText, ref sFuncAcuityTextList);
			strFuncFieldDefinitionXml = GetInnerXml(BI.FuncFieldDefinition);
			// The field definition text comes from the outer XML, so ParagraphsToString sees the
			// element's own tags.
			strFuncFieldDefinitionText = XmlObj.ParagraphsToString(GetOuterXml(BI.FuncFieldDefinition));
			strFuncFieldIntroText = GetInnerXml(BI.FuncFieldIntro);
			strFuncDepthDefinitionXml = GetInnerXml(BI.FuncDepthDefinition);
			// The depth text is built from the inner XML, unlike the field definition text above
			// it.
			strFuncDepthDefinitionText = XmlObj.ParagraphsToString(GetInnerXml(BI.FuncDepthDefinition));
			// The four perception lists are all indexed by BIVisionPerception, so each needs its
			// children in the same order.
			SetListTextFromChildren(BI.FuncPerceptionNoList, ref sFuncPerceptionNoListText);
			SetListTextFromChildren(BI.FuncPerceptionYesList, ref sFuncPerceptionYesListText);
			SetListTextFromChildren(BI.FuncPerceptionDisplayList, ref sFuncPerceptionDisplayListText);
			SetListTextFromChildren(BI.FuncPerceptionDisplayTextList, ref sFuncPerceptionDisplayTextList);
			}


		public string FunctionHeadingXml(BIFuncHeadings bifHeading)
			{
			return(sFuncHeadingXml[(int) bifHeading]);
			}

		public string FunctionHeadingText(BIFuncHeadings bifHeading)
			{
			return(sFuncHeadingText[(int) bifHeading]);
			}

		public string FunctionVisionDefinitionText(BIVision bivIndex)
			{
			return(sFuncVisionDefinitionText[(int) bivIndex]);
			}

		public string FunctionVisionDefinitionXml(BIVision bivIndex)
			{
			return(sFuncVisionDefinitionXml[(int) bivIndex]);
			}

		public string FunctionVisionTextList(BIVision bivIndex)
			{
			return(sFuncVisionTextList[(int) bivIndex]);
			}

		public string FunctionAcuityTextList(BIAcuityText biat)
			{
			return(sFuncAcuityTextList[(int) biat]);
			}

		public string FunctionFieldDefinitionXml
			{
			get{return(strFuncFieldDefinitionXml);}
			}

		public string FunctionFieldDefinitionText
			{
			get{return(strFuncFieldDefinitionText);}
			}

		public string FunctionFieldIntroText
			{
			get{return(strFuncFieldIntroText);}
			}

		public string FunctionDepthDefinitionXml
			{
			get{return(strFuncDepthDefinitionXml);}
			}

		public string FunctionDepthDefinitionText
			{
			get{return(strFuncDepthDefinitionText);}
			}

		public string FunctionPerceptionNoListtText(BIVisionPerception bivp)
			{
			return(sFuncPerceptionNoListText[(int) bivp]);
			}

		public string FunctionPerceptionYesListText(BIVisionPerception bivp)
			{
			return(sFuncPerceptionYesListText[(int) bivp]);
			}

		public string FunctionPerceptionDisplayListText(BIVisionPerception bivp)
			{
			return(sFuncPerceptionDisplayListText[(int) bivp]);
			}

		public string FunctionPerceptionDisplayTextList(BIVisionPerception bivp)
			{
			return(sFuncPerceptionDisplayTextList[(int) bivp]);
			}


	// optical device

		private void FunctionOpticalDevSetLists()
			{
			strFuncOpticalDeviceLabelText = GetInnerXml(BI.FuncOpticalDeviceLabel);
			// As with the field definition, the plain text is built from the outer XML and the XML
			// copy holds only the inner markup.
			strFuncOpticalDeviceIntroText = XmlObj.ParagraphsToString(GetOuterXml(BI.FuncOpticalDeviceIntro));
			strFuncOpticalDeviceIntroXml = GetInnerXml(BI.FuncOpticalDeviceIntro);
			// Each optical device node gives one entry in both arrays, and both are read with the
			// same BIFuncOptical index.
			SetListTextXml(BI.FuncOpticalDeviceList, ref sFuncOpticalDeviceListText, ref sFuncOpticalDeviceListXml);
			SetListTextXml(BI.FuncOpticalDeviceCareList, ref sFuncOpticalDeviceCareListText, ref sFuncOpticalDeviceCareListXml);
			}
			
		public string FunctionOpticalDeviceLebelText
			{
			get{return(strFuncOpticalDeviceLabelText);}
			}
		public string FunctionOpticalDeviceIntroText
			{
			get{return(strFuncOpticalDeviceIntroText);}
			}

		public string FunctionOpticalDeviceIntroXml
			{
			get{return(strFuncOpticalDeviceIntroXml);}
			}

		public string FunctionOpticalDeviceListText(BIFuncOptical bio)
			{
			return(sFuncOpticalDeviceListText[(int) bio]);
			}

		public string FunctionOpticalDeviceListXml(BIFuncOptical bio)
			{
			return(sFuncOpticalDeviceListXml[(int) bio]);
			}

		public string FunctionOpticalDeviceCareListText(BIFuncOptical bio)
			{
			return(sFuncOpticalDeviceCareListText[(int) bio]);
			}

		public string FunctionOpticalDeviceCareListXml(BIFuncOptical bio)
			{
			return(sFuncOpticalDeviceCareListXml[(int) bio]);
			}


	// skills  - subject matter, concepts 

		private void SkillConceptSetItemTextLists()
			{
			// Headings come from the children of one element, while concept items and options come
			// from repeated elements across the document.
			SetListTextXmlFromChildren(BI.SkillHeadingList, ref sSkillHeadingText, ref sSkillHeadingXml);
			SetListText(BI.ConceptItem, ref sConceptItemList);
			SetListText(BI.ConceptOption, ref sConceptOptionListText);
			}

		public string SkillHeadingXml(BISkillHeading bish)
			{
			return(sSkillHeadingXml[(int) bish]);
			}

		public string SkillHeadingText(BISkillHeading bish)
			{
			return(sSkillHeadingText[(int) bish]);
			}

		public string ConceptGetItemText(BIConceptItem bicItem)
			{
			return(sConceptItemList[(int) bicItem]);
			}

		public string ConceptGetOptionText(BIConceptOption bicOption)
			{
			return(sConceptOptionListText[(int) bicOption]);
			}


	// skills - individual strategies

		public void SkillInstructionSetTextLists()
			{
			// Items and options are separate arrays, and each gets its own enum for indexing.
			SetListText(BI.InstructionItem, ref sInstructionItemList);
			SetListText(BI.InstructionOption, ref sInstructionOptionListText);
			}
		
		public string InstructionGetItemText(BIInstructionItem biiItem)
			{
			return(sInstructionItemList[(int) biiItem]);
			}

		public string InstructionGetOptionText(BIInstructionOption biiOption)
			{
			return(sInstructionOptionListText[(int) biiOption]);
			}



	// additional impairments
	
		public void AddImpairmentsSetTextLists()
			{
			SetListTextXmlFromChildren(BI.AddImpairmentsHeadingList, ref sAddImpairmentsHeadingText, ref sAddImpairmentsHeadingXml);
			}

		public string AddImpairmentsHeadingXml(BIAddImpairmentsHeadin biadh)
			{
			return(sAddImpairmentsHeadingXml[(int) biadh]);
			}
		public string AddImpairmentsHeadingText(BIAddImpairmentsHeadin biadh)
			{
			return(sAddImpairmentsHeadingText[(int) biadh]);
			}



	// goals

		public void GoalsSetTextLists()
			{
			SetListTextXmlFromChildren(BI.GoalsHeadingList, ref sGoalsHeadingText, ref sGoalsHeadingXml);
			}

		public string GoalsHeadingXml(BIGoalsHeading bigh)
			{
			return(sGoalsHeadingXml[(int) bigh]);
			}

		public string GoalsHeadingText(BIGoalsHeading bigh)
			{
			return(sGoalsHeadingText[(int) bigh]);
			}


	// strategies

		public void StrategiesSetTexts()
			{
			// Strategy sections and lists are cached as raw inner XML, and only the titles become
			// an array.
			strStratSection = GetInnerXml(BI.StrategiesSection);
			strStratVisionListXml = GetInnerXml(BI.StrategiesVisionList);
			strStratAdditionalListXml = GetInnerXml(BI.StrategiesAdditionalList);
			SetListText(BI.StrategiesTitle, ref sStratTitleText);
			}

		public string StrategiesSectionXml
			{
			get{return(strStratSection);}
			}

		public string StrategiesVisionListXml
			{
			get{return(strStratVisionListXml);}
			}

		public string StrategiesAdditionalListXml
			{
			get{return(strStratAdditionalListXml);}
			}

		public string StrategiesTitleText(BIStratTitle bist)
			{
			return(sStratTitleText[(int) bist]);
			}



	// activities

		private void ActiveSetTextLists()
			{
			// The activity section and item list are single strings; only the titles are split
			// into an indexed array.
			strActiveSection = GetInnerXml(BI.ActiveSection);
			strActiveItemListText = GetInnerXml(BI.ActiveItemList);
			SetListText(BI.ActiveTitles, ref sActiveTitleText);
			}

		public string ActivitiesSectionText
			{
			get{return(strActiveSection);}
			}
		public string ActivitiesItemListText
			{
			get{return(strActiveItemListText);}
			}

		public string ActiveTitleText(BIActivityTitles biat)
			{
			return(sActiveTitleText[(int) biat]);
			}


	// contacts

		private void ContactSetText()
			{
			strContactIntroText = GetInnerXml(BI.ContactIntro);
			// Contact headings keep their outer XML, tags included, while the contact item labels
			// keep only inner XML.
			SetListXmlFromChildren(BI.ContacthEADINGS, ref sContactHeadings);
			SetListTextFromChildren(BI.ContactItemList, ref sContactItemListText);
			}

		public string ContactHeadings(BIContactHeading bich)
			{
			return(sContactHeadings[(int) bich]);
			}

		public string ContactIntroText
			{
			get{return(strContactIntroText);}
			}

		public string ContactGetLabelText(BIContactItem bici)
			{
			return(sContactItemListText[(int) bici]);
			}


	// util

		public void AddText(XmlNode xNodeTarget, BI biElem)
			{
			// Queries BaseXml on each call instead of the caches, so it does not depend on
			// Initialized; the element name comes from sBaseElem through the same BI-to-position
			// mapping.
			XmlNode xNode = XmlObj.GetNode(BaseXml.FirstChild, XmlObj.XPAE(sBaseElem[(int) biElem]), true);
			if (xNode != null)
				{
				// Assigning InnerXml replaces all existing children of the target with the copied
				// markup, and a missing source node leaves the target unchanged.
				xNodeTarget.InnerXml = XmlObj.GetNodeInnerXml(xNode);
				}
			}
		}
	}

/*
 * Drives StdDoc through the same call sequences that the sign-in, the student list and the section
 * screens use, then checks the stored student data and the HTML of each booklet section. Each test
 * signs in its own new instructor, so it starts with only the blank student. SignInNewUser,
 * EnterStudent and NewStudent build that state, and StdListSortTests reuses the last two. Tokens
 * such as #FirstName# are filled from AppStatic's token table, which is static and shared by all
 * tests. Section methods are read after the data they show has been written.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using lanvofen;
using Xunit;

namespace om.Tests
{
	/// <summary>
	/// The student data and the booklet through StdDoc, called as the sign-in, the student list
	/// and the section screens call it.
	/// </summary>
	public class StdDocTests
	{
		/// <summary>
		/// Sets and substitutes tokens in AppStatic's shared static table, so a value set here
		/// stays for later tests unless they overwrite it.
		/// </summary>
		private AppStatic AppObj = new AppStatic();

		/// <summary>
		/// A new instructor signs in as MainFormOM does: no students, so the blank one is made.
		/// Then the student list opens.
		/// </summary>
		private static StdDoc SignInNewUser(string strUser)
		{
			StdDoc StdObj = new StdDoc();
			StdObj.BaseClass = TestEnv.Base;
			Assert.True(StdObj.LoadData(strUser));
			// Initialized is false while the blank student is made and saved. A change made this
			// way is saved but does not leave Modified set, as Save_ThenANewStdDocLoadsTheSameData
			// shows for WebZoomLevel.
			StdObj.Initialized = false;
			StdObj.StudentCreateBlank();
			StdObj.StudentID = StdObj.StudentBlankID;
			StdObj.Save();
			// From here on, changes count as the user's edits and mark the document modified.
			StdObj.Initialized = true;
			return StdObj;
		}

		private static string NewUser()
		{
			// Format "N" gives 32 hex digits without dashes, so each call names a different
			// instructor and no test loads another test's file.
			return "t" + Guid.NewGuid().ToString("N");
		}

		/// <summary>
		/// The student list's info dialog returning OK, for Add or Update.
		/// </summary>
		internal static string EnterStudent(StdDoc StdObj, bool bAdd, string strLast, string strFirst)
		{
			string strID;
			// Add always makes a new ID. An Update of the blank student turns it into a real one.
			// An Update of any other student keeps its ID.
			if (bAdd)
			{
				// The ID is built from the last and first names: Lee, Ann becomes "LeeAnn" in the
				// import test. A second Lee Ann gets a different ID, as
				// StudentList_AddsAndRenamesStudents asserts.
				strID = StdObj.CreateID(strLast, strFirst, "");
				StdObj.StudentCreate(strID);
			}
			else if (StdObj.StudentID == StdObj.StudentBlankID)
			{
				strID = StdObj.CreateID(strLast, strFirst, "");
				// When StudentUpdateBlank returns false, a new student is created under the ID
				// instead.
				if (!StdObj.StudentUpdateBlank(strID))
				{
					StdObj.StudentCreate(strID);
				}
			}
			else
			{
				strID = StdObj.StudentID;
			}
			// The student is made current before the SetText calls. The rename test shows they
			// write to the current student: updating the second Lee Ann renames that one to Park.
			StdObj.StudentID = strID;
			StdObj.SetText(SI.StudentLastName, strLast, StdToken.LastName);
			StdObj.SetText(SI.StudentFirstName, strFirst, StdToken.FirstName);
			StdObj.SetText(SI.StudentMiddle, "", StdToken.MiddleName);
			StdObj.StudentBirthDate = "03/04/2010";
			StdObj.SetStudentList();
			return strID;
		}

		internal static StdDoc NewStudent()
		{
			StdDoc StdObj = SignInNewUser(NewUser());
			EnterStudent(StdObj, false, "Lee", "Ann");
			return StdObj;
		}

		[Fact]
		public void StudentList_AddsAndRenamesStudents()
		{
			TestEnv.Init();
			StdDoc StdObj = SignInNewUser(NewUser());
			// A new instructor has only the blank student, and StudentListCount does not count it.
			Assert.Equal(0, StdObj.StudentListCount());

			// Trace: the first Update turns the blank into Lee Ann, Add makes a second Lee Ann,
			// and the last Update renames that current second student to Park Bo. The list is then
			// [first: Lee, second: Park].
			string strFirst = EnterStudent(StdObj, false, "Lee", "Ann");
			string strSecond = EnterStudent(StdObj, true, "Lee", "Ann");
			EnterStudent(StdObj, false, "Park", "Bo");

			string[] sID = null, sLast = null, sFirst = null, sMiddle = null, sBirth = null;
			Assert.Equal(2, StdObj.GetStudentList(ref sID, ref sLast, ref sFirst, ref sMiddle, ref sBirth));
			Assert.NotEqual(strFirst, strSecond);
			Assert.Equal(new[] { strFirst, strSecond }, sID);
			Assert.Equal(new[] { "Lee", "Park" }, sLast);
			Assert.Equal("03/04/2010", sBirth[1]);
			Assert.Equal(strSecond, StdObj.StudentID);
			// The asterisk shows here and after import, but not in a document freshly loaded from
			// a saved file (see the Save test).
			Assert.Equal("Bo Park *", StdObj.StudentTitle());
		}

		[Fact]
		public void StudentList_RemoveSelectsNextThenLeavesTheBlankStudent()
		{
			TestEnv.Init();
			StdDoc StdObj = SignInNewUser(NewUser());
			string strFirst = EnterStudent(StdObj, false, "Lee", "Ann");
			string strSecond = EnterStudent(StdObj, true, "Park", "Bo");

			// Deleting the current student and refreshing the list leaves the remaining first
			// student current.
			StdObj.DeleteStudent(strSecond);
			StdObj.SetStudentList();
			Assert.Equal(strFirst, StdObj.StudentID);
			Assert.Equal(1, StdObj.StudentListCount());

			// The last student: StdList makes the blank one current first.
			StdObj.StudentCreateBlank();
			StdObj.StudentID = StdObj.StudentBlankID;
			StdObj.DeleteStudent(strFirst);
			StdObj.SetStudentList();
			Assert.Equal(0, StdObj.StudentListCount());
			Assert.Equal(StdObj.StudentBlankID, StdObj.StudentID);
			// With no real students left, the blank student is both current and first.
			Assert.Equal(StdObj.StudentBlankID, StdObj.StudentFirstID());
		}

		[Fact]
		public void StudentExport_ThenImportIntoAnotherInstructorReplacesTheBlankStudent()
		{
			TestEnv.Init();
			StdDoc StdObj = NewStudent();
			StdObj.SetParagraphsAsXml(SI.GoalsText, "Walk to school.");
			string strFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + "_Record.xml");
			StdObj.StudentExport(strFile);

			string strOther = NewUser();
			StdDoc StdOther = SignInNewUser(strOther);
			// The student is exported under one instructor and imported under another. The import
			// takes the blank student's place, so exactly one student, "LeeAnn", remains.
			Assert.True(StdOther.StudentImport(strFile, strOther));
			File.Delete(strFile);
			StdOther.SetStudentList();
			StdOther.StudentSetTokensData();

			Assert.Equal(1, StdOther.StudentListCount());
			Assert.Equal("LeeAnn", StdOther.StudentID);
			Assert.Equal(StdOther.StudentID, StdOther.StudentFirstID());
			// Paragraphs come back each followed by a blank line: "Walk to school." reads back as
			// "Walk to school.\n\n".
			Assert.Equal("Walk to school.\n\n", StdOther.GetParagraphsAsString(SI.GoalsText));
			Assert.Equal("Ann Lee *", StdOther.StudentTitle());
		}

		[Fact]
		public void IntroBookHtml_FillsTheGreetingAndDropsSentencesWithBlankTokens()
		{
			TestEnv.Init();
			StdDoc StdObj = NewStudent();
			// HomePhone is empty, so the sentence holding #HomePhone# is dropped whole. The
			// sentence holding #FirstName# stays, filled as "Ann".
			AppObj.HashSetData(UserTokens.HomePhone.ToString(), "");
			StdObj.SetParagraphsAsXml(SI.IntroGreetingText, "Dear family of #FirstName#. Call me at #HomePhone# any time.");
			StdObj.SetParagraphsAsXml(SI.IntroLessonText, "We practise crossing streets.");
			// Photo type 2 is a value that brings the Photo heading and the attach text into the
			// section, as the asserts below check.
			StdObj.SetInt(SI.IntroPhotoType, 2);
			StdObj.SetParagraphsAsXml(SI.IntroPhotoAttachText, "A photo is attached.");

			string strHtml = StdObj.IntroBookHtml();

			Assert.Contains("Dear family of Ann.", strHtml);
			Assert.DoesNotContain("any time", strHtml);
			Assert.Contains("We practise crossing streets.", strHtml);
			Assert.Contains(TestEnv.Base.IntroHeadingXml(BIIntroHeading.Photo), strHtml);
			Assert.Contains("A photo is attached.", strHtml);
		}

		[Fact]
		public void AboutBookHtml_ShowsTheFourTexts()
		{
			TestEnv.Init();
			StdDoc StdObj = NewStudent();
			StdObj.SetParagraphsAsXml(SI.AboutWhyBooklet, "Why text.");
			StdObj.SetParagraphsAsXml(SI.AboutBookletIncludes, "Includes text.");
			StdObj.SetParagraphsAsXml(SI.AboutWhatIsOM, "OM text.");
			StdObj.SetParagraphsAsXml(SI.AboutINstructionalAreas, "Areas text.");

			string strHtml = StdObj.AboutBookHtml();

			// The four texts appear in a fixed order, whatever order they were set in.
			Assert.True(strHtml.IndexOf("Why text.") < strHtml.IndexOf("Includes text."));
			Assert.True(strHtml.IndexOf("Includes text.") < strHtml.IndexOf("OM text."));
			Assert.True(strHtml.IndexOf("OM text.") < strHtml.IndexOf("Areas text."));
		}

		[Fact]
		public void EyeConditionBookHtml_ShowsAddedConditionsUntilRemoved()
		{
			TestEnv.Init();
			StdDoc StdObj = NewStudent();
			StdObj.EyeConditionAdd("Cataract", "The lens is cloudy.", BIEyeOptions.InLeftEye, "");
			StdObj.EyeConditionAdd("Nystagmus", "The eyes move.", BIEyeOptions.None, "");

			string strHtml = StdObj.EyeConditionBookHtml();
			Assert.Contains("Cataract", strHtml);
			Assert.Contains(TestEnv.Base.EyeConditionOptionText(BIEyeOptions.InLeftEye), strHtml);
			Assert.Contains("The lens is cloudy.", strHtml);

			StdObj.EyeConditionRemove(StdObj.EyeConditionName(0));
			Assert.Equal(new[] { "Nystagmus" }, StdObj.EyeConditionNameList());
			Assert.DoesNotContain("Cataract", StdObj.EyeConditionBookHtml());
		}

		[Fact]
		public void FunctioningBookHtml_ShowsTheAnswersTheEyesAllow()
		{
			TestEnv.Init();
			StdDoc StdObj = NewStudent();
			StdObj.SetInt(SI.FuncVisionRightEye, (int) BIVision.VisualAcuity);
			// Only the right eye has acuity, so its near value 20/200 is shown. The left eye's
			// 20/400 is left out because that eye is set to no vision.
			StdObj.SetInt(SI.FuncVisionLeftEye, (int) BIVision.NoVision);
			StdObj.SetBoolean(SI.FuncVisionFlag, true);
			StdObj.SetText(SI.FuncAcuityRightNear, "20/200");
			StdObj.SetText(SI.FuncAcuityLeftNear, "20/400");
			StdObj.SetInt(SI.FuncGlareProblemsOption, 1);
			StdObj.SetParagraphsAsXml(SI.FuncGlareProblemsComments, "Wears a cap outdoors.");

			string strHtml = StdObj.FunctioningBookHtml();

			Assert.Contains(TestEnv.Base.FunctionVisionTextList(BIVision.VisualAcuity), strHtml);
			Assert.Contains("20/200", strHtml);
			Assert.DoesNotContain("20/400", strHtml);
			Assert.Contains("Wears a cap outdoors.", strHtml);
		}

		[Fact]
		public void AddImpairmentsBookHtml_ShowsDescriptionAndImpact()
		{
			TestEnv.Init();
			StdDoc StdObj = NewStudent();
			StdObj.SetParagraphsAsXml(SI.AddImpairmentText, "Hearing loss.");
			StdObj.SetParagraphsAsXml(SI.AddImpairmentImpactText, "Traffic is hard to hear.");

			string strHtml = StdObj.AddImpairmentsBookHtml();

			Assert.Contains("Hearing loss.", strHtml);
			Assert.Contains("Traffic is hard to hear.", strHtml);
		}

		[Fact]
		public void GoalsBookHtml_ListsEachGoal()
		{
			TestEnv.Init();
			StdDoc StdObj = NewStudent();
			// Each line of the text becomes a separate goal in a bulleted list.
			StdObj.SetParagraphsAsXml(SI.GoalsText, "Cross the street.\nRide the bus.");

			string strHtml = StdObj.GoalsBookHtml();

			Assert.Contains("<ul>", strHtml);
			Assert.Contains("Cross the street.", strHtml);
			Assert.Contains("Ride the bus.", strHtml);
		}

		[Fact]
		public void OMSkillConceptsBookHtml_ShowsRatedConcepts()
		{
			TestEnv.Init();
			StdDoc StdObj = NewStudent();
			StdObj.SetInt(SI.ConceptShapeOption, (int) BIConceptOption.HasGoodUnderstanding);
			StdObj.SetParagraphsAsXml(SI.ConceptShapeComments, "Knows circles.");

			string strHtml = StdObj.OMSkillConceptsBookHtml();

			Assert.Contains(TestEnv.Base.ConceptGetItemText(BIConceptItem.Shapes), strHtml);
			Assert.Contains(TestEnv.Base.ConceptGetOptionText(BIConceptOption.HasGoodUnderstanding), strHtml);
			Assert.Contains("Knows circles.", strHtml);
			// Only concepts that were given a rating appear. Colors was never set, so its label is
			// absent.
			Assert.DoesNotContain(TestEnv.Base.ConceptGetItemText(BIConceptItem.Colors), strHtml);
		}

		[Fact]
		public void OMSkillInstructionBookHtml_ShowsTheCaneUnderItsOwnName()
		{
			TestEnv.Init();
			StdDoc StdObj = NewStudent();
			StdObj.SetInt(SI.InstructionCaneOption, (int) BIInstructionOption.ReceivingInstruction);
			StdObj.SetParagraphsAsXml(SI.InstructionCaneComments, "Uses a cane at school.");

			string strHtml = StdObj.OMSkillInstructionBookHtml();

			Assert.Contains(TestEnv.Base.InstructionGetItemText(BIInstructionItem.LongCane), strHtml);
			Assert.DoesNotContain(TestEnv.Base.InstructionGetItemText(BIInstructionItem.IndoorTravel), strHtml);
			Assert.Contains(TestEnv.Base.InstructionGetOptionText(BIInstructionOption.ReceivingInstruction), strHtml);
			Assert.Contains("Uses a cane at school.", strHtml);
		}

		[Fact]
		public void StrategiesBookHtml_ShowsAddedStrategiesUntilRemoved()
		{
			TestEnv.Init();
			StdDoc StdObj = NewStudent();
			// StrategiesGetNameList is null until a strategy is added, not an empty array.
			Assert.Null(StdObj.StrategiesGetNameList);
			StdObj.StrategiesAddItem("Good light", "Use a desk lamp & a shade.");
			StdObj.StrategiesAddItem("Contrast", "Use a dark mat.");

			// An ampersand in a description is escaped as &amp; in the HTML.
			Assert.Contains("Use a desk lamp &amp; a shade.", StdObj.StrategiesBookHtml());

			StdObj.StrategiesRemoveItem(0);
			Assert.Equal(new[] { "Contrast" }, StdObj.StrategiesGetNameList);
			Assert.DoesNotContain("Good light", StdObj.StrategiesBookHtml());
		}

		[Fact]
		public void ActivitiesBookHtml_ShowsAddedActivitiesUntilDeleted()
		{
			TestEnv.Init();
			StdDoc StdObj = NewStudent();
			StdObj.ActivitiesAddItem("Grocery trip", "Find the store.", "Walk to the store with #FirstName#.");

			string strHtml = StdObj.ActivitiesBookHtml();
			Assert.Contains("Grocery trip", strHtml);
			Assert.Contains("Find the store.", strHtml);
			Assert.Contains("Walk to the store with Ann.", strHtml);

			// Index -1 deletes nothing, so one activity remains until index 0 is deleted.
			StdObj.ActivitiesDeleteItem(-1);
			Assert.Equal(1, StdObj.ActivitiesItemListCount);
			StdObj.ActivitiesDeleteItem(0);
			Assert.DoesNotContain("Grocery trip", StdObj.ActivitiesBookHtml());
		}

		[Fact]
		public void ContactBookHtml_HoldsTheInstructorsTokensFilled()
		{
			TestEnv.Init();
			StdDoc StdObj = NewStudent();
			// The contact section fills the instructor's tokens from the shared table, so no
			// #NameFirst# placeholder is left in it.
			AppObj.HashSetData(UserTokens.NameFirst.ToString(), "Maria");
			AppObj.HashSetData(UserTokens.NameLast.ToString(), "Garcia");
			AppObj.HashSetData(UserTokens.InstructorAddressBlock.ToString(), "12 Oak Street");

			string strHtml = StdObj.ContactBookHtml();

			Assert.Contains("Maria", strHtml);
			Assert.Contains("Garcia", strHtml);
			Assert.Contains("12 Oak Street", strHtml);
			Assert.DoesNotContain("#NameFirst#", strHtml);
			Assert.Contains(TestEnv.Base.ContactGetLabelText(BIContactItem.Questions), strHtml);
		}

		[Fact]
		public void Booklet_HasTheSectionsInOrderAndLeavesOutUnprinted()
		{
			TestEnv.Init();
			StdDoc StdObj = NewStudent();
			BaseDoc BaseObj = TestEnv.Base;
			StdObj.SetBoolean(SI.FuncVisionFlag, true);
			// Headings are listed in booklet order. The function section is checked with the
			// vision flag set.
			string[] sHeading = {
				BaseObj.IntroHeadingXml(BIIntroHeading.Section), BaseObj.AboutHeadingXml(BIAboutHeading.Section),
				BaseObj.EyeHeadingXml(BIEyeHeadings.Section), BaseObj.FunctionHeadingXml(BIFuncHeadings.Section),
				BaseObj.AddImpairmentsHeadingXml(BIAddImpairmentsHeadin.Section), BaseObj.GoalsHeadingXml(BIGoalsHeading.Section),
				BaseObj.SkillHeadingXml(BISkillHeading.Concepts), BaseObj.SkillHeadingXml(BISkillHeading.Instruction),
				BaseObj.StrategiesSectionXml, BaseObj.ActivitiesSectionText, BaseObj.ContactHeadings(BIContactHeading.Section) };

			string strBooklet = Booklet(StdObj);
			int nLast = -1;
			foreach (string strHeading in sHeading)
			{
				// Each heading is searched for after the previous match, so it must occur later
				// for the order to hold. Headings go through HashSubstitute first because the
				// booklet holds them with their tokens filled.
				int nAt = strBooklet.IndexOf(AppObj.HashSubstitute(strHeading), nLast + 1);
				Assert.True(nAt > nLast, strHeading);
				nLast = nAt;
			}

			StdObj.BookletSetPrint(ScrID.AboutThisBooklet, false);
			StdObj.SetInt(SI.BookletPrintingFormat, 1);
			// With About's print flag off, its section is empty and its heading leaves the
			// booklet.
			Assert.Equal("", StdObj.AboutBookSection());
			Assert.DoesNotContain(AppObj.HashSubstitute(sHeading[1]), Booklet(StdObj));
			// With BookletPrintingFormat 1, a printed section such as Goals begins with a
			// page-break div.
			Assert.StartsWith("<div style=\"page-break-before:always\">", StdObj.GoalsBookSection());
		}

		/// <summary>
		/// The family booklet as StdBooklet builds it.
		/// </summary>
		private static string Booklet(StdDoc StdObj)
		{
			return StdObj.IntroBookSection() + StdObj.AboutBookSection() + StdObj.EyeConditionBookSection()
				+ StdObj.FunctioningBookSection() + StdObj.AddDisBookSection() + StdObj.GoalsBookSection()
				+ StdObj.OMSkillConceptssBookSection() + StdObj.OMSkillInstructionBookSection()
				+ StdObj.StrategiesBookSection() + StdObj.ActivitiesBookSection() + StdObj.ContactBookSection();
		}

		[Fact]
		public void Save_ThenANewStdDocLoadsTheSameData()
		{
			TestEnv.Init();
			string strUser = NewUser();
			StdDoc StdObj = SignInNewUser(strUser);
			string strID = EnterStudent(StdObj, false, "Lee", "Ann");
			StdObj.EyeConditionAdd("Cataract", "The lens is cloudy.", BIEyeOptions.InBothEyes, "");
			StdObj.BookletSetPrint(ScrID.ContactForm, false);
			Assert.True(StdObj.Modified);

			// A change made while loading is saved but is not the user's.
			StdObj.Save();
			// A change made while Initialized is false is still written by the second Save. The
			// reload shows 1.5, yet Modified stays false.
			StdObj.Initialized = false;
			StdObj.WebZoomLevel = 1.5;
			Assert.False(StdObj.Modified);
			StdObj.Save();

			StdDoc StdLoaded = new StdDoc();
			StdLoaded.BaseClass = TestEnv.Base;
			// LoadData returns false here, where a saved file exists, but true for a new
			// instructor in SignInNewUser.
			Assert.False(StdLoaded.LoadData(strUser));
			StdLoaded.StudentID = strID;
			Assert.Equal("Ann", StdLoaded.GetText(SI.StudentFirstName));
			Assert.Equal(new[] { "Cataract" }, StdLoaded.EyeConditionNameList());
			Assert.False(StdLoaded.BookletGetPrint(ScrID.ContactForm));
			Assert.Equal(1.5, StdLoaded.WebZoomLevel);
			// A freshly loaded document's title has no asterisk.
			Assert.Equal("Ann Lee", StdLoaded.StudentTitle());
		}

		[Fact]
		public void BookletStyle_WritesItsNumbersAsCssUnderAnyCulture()
		{
			TestEnv.Init();
			CultureInfo ciOld = Thread.CurrentThread.CurrentCulture;
			// de-DE writes decimals with a comma, so 12.5 formatted under this culture would read
			// "12,5". CSS needs the point, which the asserts check.
			Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
			try
			{
				// The booklet's font size and zoom level, as StdBooklet hands them to WebStyle.
				WebStyle WebObj = new WebStyle();
				WebObj.FontSize = 12.5f;
				WebObj.ZoomLevel = 1.5;
				string strStyle = WebObj.GetStyleAllString();
				Assert.Contains("font-size: 12.5pt; ", strStyle);
				Assert.Contains("zoom: 1.5; ", strStyle);
			}
			finally
			{
				// The thread's culture is restored even when an assert fails, because the tests
				// run one after another and the next test would otherwise inherit de-DE.
				Thread.CurrentThread.CurrentCulture = ciOld;
			}
		}
	}
}

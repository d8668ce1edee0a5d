using System;
using System.Reflection;
using System.Xml;
using lanvofen;
using Xunit;

namespace om.Tests
{
	/// <summary>
	/// om_base.xml as BaseDoc reads it at start. A list shorter than the enum that indexes it only
	/// fails when a screen first reads the missing entry, so every value of every such enum is read
	/// here.
	/// </summary>
	public class BaseDocTests
	{
		static void AssertEach<T>(Func<T, string> fnText, int nFirst = 0) where T : struct, Enum
		{
			foreach (T t in Enum.GetValues(typeof(T)))
			{
				// Values below nFirst (NotSelected = -1, ScrID.Previous and Next) index nothing.
				if (Convert.ToInt32(t) >= nFirst)
				{
					Assert.False(string.IsNullOrWhiteSpace(fnText(t)), typeof(T).Name + "." + t);
				}
			}
		}

		[Fact]
		public void EveryElement_IsInTheFileAndHasContent()
		{
			TestEnv.Init();
			BaseDoc baseObj = TestEnv.Base;
			string[] sElem = (string[]) typeof(BaseDoc).GetField("sBaseElem",
				BindingFlags.NonPublic | BindingFlags.Instance).GetValue(baseObj);
			XmlDocument xDoc = new XmlDocument();
			xDoc.Load(new AppStatic().AppPath + "om_base.xml");

			Assert.Equal(Enum.GetValues(typeof(BI)).Length, sElem.Length);
			// Looked up here first, as BaseDoc shows a message box for a missing element.
			foreach (string strElem in sElem)
			{
				Assert.True(xDoc.SelectSingleNode("//" + strElem) != null, strElem);
			}
			AssertEach<BI>(bi => baseObj.GetInnerXml(bi));
		}

		[Fact]
		public void HeadingItemAndOptionLists_HaveAnEntryForEachValue()
		{
			TestEnv.Init();
			BaseDoc baseObj = TestEnv.Base;

			AssertEach<ScrID>(scr => baseObj.ScreennameItem(scr), 1);
			AssertEach<BISharedHeadings>(bish => baseObj.SharedHeadingText(bish));
			AssertEach<BIIntroHeading>(biih => baseObj.IntroHeadingText(biih) + baseObj.IntroHeadingXml(biih));
			AssertEach<BIAboutHeading>(biah => baseObj.AboutHeadingText(biah) + baseObj.AboutHeadingXml(biah));
			AssertEach<BIEyeHeadings>(bieh => baseObj.EyeHeadingText(bieh) + baseObj.EyeHeadingXml(bieh));
			AssertEach<BIFuncHeadings>(bifh => baseObj.FunctionHeadingText(bifh) + baseObj.FunctionHeadingXml(bifh));
			AssertEach<BIAddImpairmentsHeadin>(biah => baseObj.AddImpairmentsHeadingText(biah) +
				baseObj.AddImpairmentsHeadingXml(biah));
			AssertEach<BIGoalsHeading>(bigh => baseObj.GoalsHeadingText(bigh) + baseObj.GoalsHeadingXml(bigh));
			AssertEach<BISkillHeading>(bish => baseObj.SkillHeadingText(bish) + baseObj.SkillHeadingXml(bish));
			AssertEach<BIContactHeading>(bich => baseObj.ContactHeadings(bich));
			AssertEach<BIIntroCert>(biic => baseObj.InstructorCertText(biic));
			AssertEach<BIEyeOptions>(bieo => baseObj.EyeConditionOptionText(bieo));
			AssertEach<BIVision>(biv => baseObj.FunctionVisionDefinitionText(biv) +
				baseObj.FunctionVisionDefinitionXml(biv) + baseObj.FunctionVisionTextList(biv));
			AssertEach<BIAcuityText>(biat => baseObj.FunctionAcuityTextList(biat));
			AssertEach<BIVisionPerception>(bivp => baseObj.FunctionPerceptionNoListtText(bivp) +
				baseObj.FunctionPerceptionYesListText(bivp) + baseObj.FunctionPerceptionDisplayListText(bivp) +
				baseObj.FunctionPerceptionDisplayTextList(bivp));
			AssertEach<BIFuncOptical>(bio => baseObj.FunctionOpticalDeviceListText(bio) +
				baseObj.FunctionOpticalDeviceListXml(bio) + baseObj.FunctionOpticalDeviceCareListText(bio) +
				baseObj.FunctionOpticalDeviceCareListXml(bio));
			AssertEach<BIConceptItem>(bici => baseObj.ConceptGetItemText(bici));
			AssertEach<BIConceptOption>(bico => baseObj.ConceptGetOptionText(bico));
			AssertEach<BIInstructionItem>(biii => baseObj.InstructionGetItemText(biii));
			AssertEach<BIInstructionOption>(biio => baseObj.InstructionGetOptionText(biio));
			AssertEach<BIStratTitle>(bist => baseObj.StrategiesTitleText(bist));
			AssertEach<BIActivityTitles>(biat => baseObj.ActiveTitleText(biat));
			AssertEach<BIContactItem>(bici => baseObj.ContactGetLabelText(bici));
		}

		[Fact]
		public void EyeConditions_EachHasNameDescriptionGroupAndPicture()
		{
			TestEnv.Init();
			BaseDoc baseObj = TestEnv.Base;

			// The count comes from the groups; the names fill the list box.
			Assert.True(baseObj.EyeConditionListCount >= 5);
			Assert.Equal(baseObj.EyeConditionListCount, baseObj.EyeConditionNameList().Length);
			for (int i = 0; i < baseObj.EyeConditionListCount; i++)
			{
				Assert.NotEqual("", baseObj.EyeConditionNameText(i));
				Assert.NotEqual("", baseObj.EyeConditionDescText(i));
				Assert.InRange((int) baseObj.EyeConditionGroup(i), 0, (int) BIEyeGroup.OfLeftEyeOfRightEyeOrOfBothEyes);
				Assert.NotEqual("", baseObj.EyeConditionPictureName(i));
			}
		}

		[Fact]
		public void DialogTexts_AreTakenFromTheParagraphs()
		{
			TestEnv.Init();
			BaseDoc baseObj = TestEnv.Base;

			// Each is empty when its element does not hold the paragraphs as ParagraphsToString
			// wants them (the depth definition needs one root element around them).
			Assert.NotEqual("", baseObj.FunctionDepthDefinitionText);
			Assert.NotEqual("", baseObj.FunctionFieldDefinitionText);
			Assert.NotEqual("", baseObj.FunctionOpticalDeviceIntroText);
			Assert.NotEqual("", baseObj.EyeDiagramDescText);
			// The title picture is made a path under the program folder.
			Assert.Contains("src=\"" + new AppStatic().AppPath + "om_image/", baseObj.TitleSectionText);
		}
	}
}

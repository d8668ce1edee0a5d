using System.IO;
using System.Xml;
using lanvofen;
using Xunit;

namespace om.Tests
{
	/// <summary>
	/// Context help and the overview topics read their text from om_doc.htm by id.
	/// </summary>
	public class HelpTests
	{
		// Every id the program asks for: each screen ShowWindow can reach (MainFormOM), the sign-in
		// help (MainFormOM Load), the OverView topic buttons and the adapting help (StdActivities).
		static readonly ScrID[] sHelpIDs = {
			ScrID.StudentList, ScrID.BookletIntroduction, ScrID.AboutThisBooklet, ScrID.EyeConditions,
			ScrID.VisualFunctioning, ScrID.AdditionalImpairments, ScrID.SpecificGoals,
			ScrID.OMSkillConcepts, ScrID.OMSkillInstruction, ScrID.GeneralStrategies,
			ScrID.SpecificActivities, ScrID.ContactForm, ScrID.FamilyBooklet, ScrID.Overview,
			ScrID.SignIn, ScrID.SampleOne, ScrID.HelpfulReferences, ScrID.CulturalSensitivity,
			ScrID.RecreationalPrograms, ScrID.DogGuideSchools, ScrID.SpecificActivitiesAdapt };

		[Fact]
		public void ContextHtml_AnswersForEveryIdTheProgramAsksFor()
		{
			TestEnv.Init();
			string strDoc = new AppStatic().AppPath + "om_doc.htm";
			// A missing file or id opens a message box, so both are checked first.
			Assert.True(File.Exists(strDoc), strDoc);
			XmlDocument xDoc = new XmlDocument();
			xDoc.Load(strDoc);

			HelpBase HelpObj = new HelpBase();
			HelpObj.LoadData();
			Assert.True(HelpObj.ContextReady);

			foreach (ScrID id in sHelpIDs)
			{
				Assert.True(xDoc.SelectSingleNode("//*[@id = \"" + id + "\"]") != null, id + " is missing");
				Assert.NotEqual("", HelpObj.ContextHtml(id.ToString()).Trim());
			}
		}
	}
}

using lanvofen;
using Xunit;

namespace om.Tests
{
	/// <summary>
	/// The text conversions the template editor and BaseDoc run the booklet wording through.
	/// </summary>
	public class XmlStaticTests
	{
		[Fact]
		public void EntityToAmpArrows_GivesBackWhatAmpArrowsToEntityEscaped()
		{
			TestEnv.Init();
			XmlStatic XmlObj = new XmlStatic();

			string strXml = XmlObj.AmpArrowsToEntity("Tom <5> & Sam");

			Assert.Equal("Tom &lt;5&gt; &amp; Sam", strXml);
			Assert.Equal("Tom <5> & Sam", XmlObj.EntityToAmpArrows(strXml));
		}

		[Fact]
		public void AmpArrowsToEntity_DoesNotEscapeAnEntityAgain()
		{
			TestEnv.Init();

			Assert.Equal("a &amp; b &lt;", new XmlStatic().AmpArrowsToEntity("a &amp; b <"));
		}

		[Fact]
		public void AmpArrowsToEntity_FlattensCurlyQuotes()
		{
			TestEnv.Init();

			Assert.Equal("\"Hi\" it's", new XmlStatic().AmpArrowsToEntity("\u201cHi\u201d it\u2019s"));
		}

		[Fact]
		public void ParagraphsToString_KeepsTheParagraphsOfStringToParagraphs()
		{
			TestEnv.Init();
			XmlStatic XmlObj = new XmlStatic();

			// As StdEditTemplateDlg.FilterData does: spans on, then wrapped in one root.
			string strXml = XmlObj.StringToParagraphs("First paragraph.\n\n\nSecond one.", true);

			Assert.Equal("First paragraph.\n\nSecond one.\n\n", XmlObj.ParagraphsToString("<head>" + strXml + "</head>"));
		}

		[Fact]
		public void StringToParagraphs_PutsEachSentenceAndColonPartInASpan()
		{
			TestEnv.Init();

			// The template editor drops the spans whose tokens are empty, so a sentence goes
			// as a whole.
			Assert.Equal("<p><span>Note: </span><span>see #FirstName#. </span><span>Who? </span><span>You.</span></p>",
				new XmlStatic().StringToParagraphs("Note: see #FirstName#. Who? You.", true));
		}

		[Fact]
		public void StringToParagraphs_KeepsOnePeriodAfterAWordLikeIE()
		{
			TestEnv.Init();

			// "ime." is not "i.e.": the sentence keeps its one period.
			Assert.Equal("<p><span>Call any time.</span></p>",
				new XmlStatic().StringToParagraphs("Call any time.", true));
		}
	}
}

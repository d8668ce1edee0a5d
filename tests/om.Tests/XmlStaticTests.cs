using System;
using System.IO;
using System.Xml;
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

		[Fact]
		public void GetNodeAttrText_GivesEmptyForAMissingAttribute()
		{
			TestEnv.Init();
			XmlDocument xDoc = new XmlDocument();
			xDoc.LoadXml("<item id=\"a\"/>");

			Assert.Equal("", new XmlStatic().GetNodeAttrText(xDoc.DocumentElement, "name"));
		}

		[Fact]
		public void TraverseXml_EscapesAttributeValues()
		{
			TestEnv.Init();
			XmlDocument xDoc = new XmlDocument();
			xDoc.LoadXml("<p title=\"Tom &amp; &quot;Sam&quot; &lt;5&gt;\"><br class=\"a&amp;b\"/>Hi</p>");

			// Format reloads this text, so it must parse back to the same values.
			XmlDocument xNew = new XmlDocument();
			xNew.LoadXml(new XmlStatic().TraverseXml(xDoc.DocumentElement, "", false));
			Assert.Equal("Tom & \"Sam\" <5>", xNew.DocumentElement.GetAttribute("title"));
			Assert.Equal("a&b", ((XmlElement)xNew.DocumentElement.FirstChild).GetAttribute("class"));
		}

		[Fact]
		public void DivsAddSpans_KeepsAnEmptyDiv()
		{
			TestEnv.Init();

			Assert.Equal("<div></div><div><span>Hi.</span></div>",
				new XmlStatic().DivsAddSpans("<head><div></div><div>Hi.</div></head>"));
		}

		[Fact]
		public void DomDirFolders_ListsEachFolderWithItsMatchingFile()
		{
			TestEnv.Init();
			string strRoot = Path.Combine(Path.GetTempPath(), "om-dirs-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Path.Combine(strRoot, "one"));
			Directory.CreateDirectory(Path.Combine(strRoot, "two"));
			File.WriteAllText(Path.Combine(strRoot, "one", "a.xml"), "");
			foreach (string strName in new[] { "b.txt", "c.xml", "a.txt" })
			{
				File.WriteAllText(Path.Combine(strRoot, "two", strName), "");
			}

			// A folder with a single file, and a matching file that is not the first one.
			XmlDocument xDoc = new XmlDocument();
			Assert.True(new XmlStatic().DomDirFolders(xDoc, strRoot + Path.DirectorySeparatorChar, ".xml", "", true));
			string strFound = "";
			foreach (XmlNode xNode in xDoc.SelectNodes("//diritem"))
			{
				strFound += xNode["folder"].InnerText + "/" + Path.GetFileName(xNode["filename"].InnerText) + " ";
			}
			Assert.Contains("one/a.xml ", strFound);
			Assert.Contains("two/c.xml ", strFound);
			Directory.Delete(strRoot, true);
		}
	}
}

/*
 * Wraps System.Xml for the application: it loads and saves XmlDocument objects from files or
 * strings, compiles and runs XSLT, selects and edits nodes through small XPath builders, and
 * converts between plain text, paragraph or div markup and sentence-level span markup. Load, save
 * and transform failures are reported through a false or empty return plus the last-error fields,
 * often with a message box owned by AppObj.Wnd. The text converters parse their input with
 * LoadXmlStr, pick p, div or span children with GetNodeList, and build output by string
 * concatenation. AmpArrowsToEntity and EntityToAmpArrows handle the &lt;, &gt; and &amp; entities
 * at the edges, and TextToSpans splits text into spans at newlines, ". ", ": " and "? ".
 */
using System;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Windows.Forms;
using System.IO;
using System.Security;
using System.Text.RegularExpressions;

namespace lanvofen
{
	/// <summary>
	/// Each instance builds its own AppStatic and uses it for the owner window, the assembly title,
	/// file checks, message display and random numbers; the error fields below are per instance.
	/// </summary>
	public class XmlStatic
	{
		// Member data
		private AppStatic AppObj = new AppStatic();
		/// <summary>
		/// Holds the last recorded error message; SetErrorInfo(null, ...) resets it to empty after
		/// a successful string or file load.
		/// </summary>
		private string strLastErrorMsg = string.Empty;
		/// <summary>
		/// Line and position default to -1, meaning no location is known; only an XmlException
		/// supplies real values.
		/// </summary>
		private int nLine = -1;		
		private int nPosition = -1;

		// Entities member data
		private string[] sEntText = new string[] {"&lt;", "&gt;", "&amp;"};
		/// <summary>
		/// Character lengths of the matching sEntText entries, used by EntityFound to bound its
		/// Substring; the two arrays must stay in the same order as the Entities enum.
		/// </summary>
		private int[] nEntLen = new int[] {4, 4, 5};
		// Indexes of sEntText and nEntLen, in their order.
		private enum Entities {Less, Greater, Amp}
		/// <summary>
		/// Element names used when both selecting and emitting paragraph, span, div and list
		/// markup.
		/// </summary>
		private string strPElem = "p";
		private string strSpanElem = "span";
		private string strDivElem = "div";
		private string strULElem = "ul";
		private string strLIElem = "li";

		// Error properties
		public string LastErrorMsg
		{
			get { return strLastErrorMsg; }
			set { strLastErrorMsg = value; }
		}

		public int LastErrorLine
		{
			get { return nLine; }
			set { nLine = value; }
		}

		public int LastErrorPosition
		{
			get { return nPosition; }
			set { nPosition = value; }
		}

		// Methods
		private void SetErrorInfo(XmlException xmlEx, string strTitle)
		{
			// With an exception, copies its message, line and position into the error fields and
			// shows a box titled strTitle plus the assembly title; with null, clears all three to
			// empty and -1.
			if (xmlEx != null)
			{
				LastErrorMsg = xmlEx.Message;
				LastErrorLine = xmlEx.LineNumber;
				LastErrorPosition = xmlEx.LinePosition;
				MessageBox.Show(AppObj.Wnd, xmlEx.Message,
					strTitle + " - " + AppObj.AssemblyTitle);
			}
			else
			{
				LastErrorMsg = string.Empty;
				LastErrorLine = -1;
				LastErrorPosition = -1;
			}
		}

		/// <summary>
		/// Returns false without touching xmlDoc when AppObj.FileExists rejects the path;
		/// XmlException failures go through SetErrorInfo with a dialog, while other exceptions only
		/// set LastErrorMsg and leave line and position as they were.
		/// </summary>
		public bool LoadXml(XmlDocument xmlDoc, string strPathName)
		{
			bool bLoaded = false;

			if (AppObj.FileExists(strPathName, true))
			{
				try
				{
					// With a null resolver the document does not fetch external resources, such as
					// a DTD referenced from the file.
					xmlDoc.XmlResolver = null;
					xmlDoc.Load(strPathName);
					// ToString() is not overridden here, so the dialog title is the class's full
					// type name.
					SetErrorInfo(null, ToString());
					bLoaded = true;
				}
				catch (XsltCompileException xce)
				{
					LastErrorMsg = xce.Message;
				}
				catch (XmlException e)
				{
					SetErrorInfo(e, ToString());
				}
				catch (Exception ex)
				{
					LastErrorMsg = ex.Message;
				}
			}
			return bLoaded;
		}

		/// <summary>
		/// On XmlException the raw input string is shown first through AppObj.ShowMsg, and then the
		/// parser error; exception types other than XmlException are not caught and reach the
		/// caller.
		/// </summary>
		public bool LoadXmlStr(XmlDocument xmlDoc, string strXML)
		{
			bool bLoaded = false;
			try
			{
				xmlDoc.XmlResolver = null;
				xmlDoc.LoadXml(strXML);
				bLoaded = true;
				SetErrorInfo(null, ToString());
			}
			catch (XmlException e)
			{
				AppObj.ShowMsg(strXML, ToString());
				SetErrorInfo(e, ToString());
			}
			return bLoaded;
		}

		/// <summary>
		/// XmlException failures are recorded with location through SetErrorInfo; any other
		/// exception, such as an IO failure, gets a "Saving XML" dialog and only sets the message.
		/// A successful save does not clear an earlier error.
		/// </summary>
		public bool SaveXml(XmlDocument xmlDoc, string strPathName)
		{
			bool bSaved = false;
			try
			{
				xmlDoc.Save(strPathName);
				bSaved = true;
			}
			catch (XmlException e)
			{
				SetErrorInfo(e, ToString());
			}
			catch (Exception ex)
			{
				MessageBox.Show(AppObj.Wnd, ex.Message, "Saving XML - " + AppObj.AssemblyTitle);
				LastErrorMsg = ex.Message;
			}
			return bSaved;
		}

		// Windows Forms Specific
		public void WriteXmlToSectionFile(string strXml)
		{
		}

		// Loading and transforming XML from Xslt
		public bool LoadXslt(XslCompiledTransform Xslt, string strXslt)
		{
			// The stylesheet text is parsed with PreserveWhitespace on, so whitespace text nodes
			// in it reach the XSLT compiler.
			bool bLoaded = false;
			XmlDocument xmlDom = new XmlDocument();

			xmlDom.PreserveWhitespace = true;
			// The bool from LoadXmlStr is not checked; if the parse fails, Xslt.Load runs on the
			// unloaded document and its exception lands in the catches below.
			LoadXmlStr(xmlDom, strXslt);
			try
			{
				Xslt.Load(xmlDom);
				bLoaded = true;
			}
			catch (XsltCompileException xce)
			{
				LastErrorMsg = xce.Message;
			}
			catch (Exception ex)
			{
				LastErrorMsg = ex.Message;
			}
			return bLoaded;
		}

		/// <summary>
		/// Returns the transform output as a string, or an empty string after an XsltException,
		/// which is shown with its line and source URI; other exception types propagate.
		/// </summary>
		public string TransformXml(XslCompiledTransform Xslt, XmlNode xNode, XsltArgumentList xArgs, bool bIndent)
		{
			string strOut = string.Empty;
			StringWriter strWriter = new StringWriter();
			// The navigator is rooted at xNode, so the transform sees that node as its context
			// rather than the whole document.
			XPathNavigator xpNav = xNode.CreateNavigator();
			
			try
			{
				Xslt.Transform(xpNav, xArgs, strWriter);
				strOut = strWriter.ToString();
			}
			catch (XsltException xe)
			{
				MessageBox.Show(AppObj.Wnd,
					xe.Message + " at line " + xe.LineNumber,
					xe.SourceUri + " - " + AppObj.AssemblyTitle);
				LastErrorMsg = xe.Message;
			}
			return strOut;
		}

		// XML Helpers
		// Navigate node
		public XmlNode GetNode(XmlNode xNode, string strXPath)
		{
			// This overload always shows dialogs for a bad XPath or an empty result.
			return GetNode(xNode, strXPath, true);
		}

		/// <summary>
		/// Returns null silently when xNode is null or serializes to nothing; otherwise a bad XPath
		/// and a missing match both end with null, with dialogs only when bShowError is true.
		/// </summary>
		public XmlNode GetNode(XmlNode xNode, string strXPath, bool bShowError)
		{
			XmlNode xFound = null;

			if ((xNode != null) && (xNode.OuterXml != string.Empty))
			{
				try
				{
					xFound = xNode.SelectSingleNode(strXPath);
				}
				catch (Exception e)
				{
					if (bShowError)
					{
						MessageBox.Show(AppObj.Wnd,
							e.Message + "\n\n For xPath: " + strXPath);
					}
					xFound = null;
				}
				if (xFound == null)
				{
					if (bShowError)
					{
						MessageBox.Show(AppObj.Wnd,
							"The node returns null for " + strXPath,
							"Error selecting: " + strXPath);
					}
					xFound = null;
				}
			}
			return xFound;
		}

		// Access and set attributes
		public void SetNodeAttrText(XmlNode xNode, int nAttrIndex, string strValue)
		{
			if (xNode != null)
			{
				xNode.Attributes.Item(nAttrIndex).InnerText = strValue;
			}
		}

		/// <summary>
		/// Returns an empty string when the node is null or nAttrIndex is not below the attribute
		/// count.
		/// </summary>
		public string GetNodeAttrText(XmlNode xNode, int nAttrIndex)
		{
			string strValue = string.Empty;

			if (xNode != null)
			{
				if (xNode.Attributes.Count > nAttrIndex)
				{
					strValue = xNode.Attributes.Item(nAttrIndex).InnerText;
				}
			}
			return strValue;
		}

		/// <summary>
		/// Looks the attribute up by name through AttrText, so a missing attribute also gives an
		/// empty string.
		/// </summary>
		public string GetNodeAttrText(XmlNode xNode, string strAttrName)
		{
			string strValue = string.Empty;
			if (xNode != null)
			{
				strValue = AttrText(xNode, strAttrName);
			}
			return strValue;
		}

		// Access and set node value
		public string GetNodeText(XmlNode xNode)
		{
			string strText = string.Empty;
			if (xNode != null)
			{
				strText = xNode.InnerText;
			}
			return strText;
		}

		/// <summary>
		/// Goes through the dialog-showing GetNode, so a path with no match pops up a message
		/// before returning an empty string.
		/// </summary>
		public string GetNodeText(XmlNode xNode, string strXPath)
		{
			XmlNode xFound = GetNode(xNode, strXPath);
			string strText = string.Empty;
			
			if (xFound != null)
			{
				strText = xFound.InnerText;
			}
			return strText;
		}

		// Access and set node Xml
		public string GetNodeInnerXml(XmlNode xNode)
		{
			string strXml = string.Empty;

			if (xNode != null)
			{
				strXml = xNode.InnerXml;
			}
			return strXml;
		}

		/// <summary>
		/// The only XPath-based getter that lets the caller suppress GetNode's dialogs.
		/// </summary>
		public string GetNodeInnerXml(XmlNode xNode, string strXPath, bool bShowError)
		{
			XmlNode xFound = GetNode(xNode, strXPath, bShowError);
			string strXml = string.Empty;

			if (xFound != null)
			{
				strXml = xFound.InnerXml;
			}
			return strXml;
		}

		public string GetNodeOuterXml(XmlNode xNode)
		{
			string strXml = string.Empty;

			if (xNode != null)
			{
				strXml = xNode.OuterXml;
			}
			return strXml;
		}

		public string GetNodeOuterXml(XmlNode xNode, string strXPath)
		{
			XmlNode xFound = GetNode(xNode, strXPath);
			string strXml = string.Empty;

			if (xFound != null)
			{
				strXml = xFound.OuterXml;
			}
			return strXml;
		}

		// Node list navigation
		public XmlNodeList GetNodeList(XmlNode xNode, string strXPath)
		{
			XmlNodeList xNodeList = null;
			if (xNode != null)
			{
				// Returns null only when xNode is null; an XPath with no matches gives an empty
				// list, which GetNodeListString and similar callers rely on to read Count.
				xNodeList = xNode.SelectNodes(strXPath);
			}
			return xNodeList;
		}

		public string[] GetNodeListString(XmlNode xParent, string strListElem)
		{
			// XPCE returns the name unchanged, so only direct children named strListElem are
			// collected, in document order, one array slot each.
			XmlNodeList xNodeList = GetNodeList(xParent, XPCE(strListElem));
			string[] saStr = new string[xNodeList.Count];
			int nIndex = 0;
			foreach (XmlNode xNode in xNodeList)
			{
				saStr[nIndex] = GetNodeText(xNode);
				nIndex++;
			}
			return saStr;
		}

		/// <summary>
		/// Same walk as GetNodeListString, but each slot holds the text of the attribute at
		/// nAttrIndex, or empty when the child has fewer attributes.
		/// </summary>
		public string[] GetNodeAttrListString(XmlNode xParent, string strListElem, int nAttrIndex)
		{
			XmlNodeList xNodeList = GetNodeList(xParent, XPCE(strListElem));
			string[] saStr = new string[xNodeList.Count];
			int nIndex = 0;
			foreach (XmlNode xNode in xNodeList)
			{
				saStr[nIndex] = AttrText(xNode, nAttrIndex);
				nIndex++;
			}
			return saStr;
		}

		// Modify values
		public void SetNodeText(XmlNode xNode, string strXPath, string strValue)
		{
			XmlNode xFound = GetNode(xNode, strXPath);
			if (xFound != null)
			{
				xFound.InnerText = strValue;
			}
		}

		public void SetNodeText(XmlNode xNode, string strValue)
		{
			if (xNode != null)
			{
				xNode.InnerText = strValue;
			}
		}

		public void SetNodeXml(XmlNode xNode, string strXPath, string strValue)
		{
			XmlNode xFound = GetNode(xNode, strXPath);
			if (xFound != null)
			{
				xFound.InnerXml = strValue;
			}
		}

		public void SetNodeXml(XmlNode xNode, string strXml)
		{
			if (xNode != null)
			{
				xNode.InnerXml = strXml;
			}
		}

		/// <summary>
		/// A leading "//" searches the whole document from its root, even when the expression is
		/// evaluated from a deeper node.
		/// </summary>
		public string XPAE(string strElement)
		{
			return "//" + strElement;
		}

		/// <summary>
		/// A bare name is a relative path, selecting only direct children of the context node.
		/// </summary>
		public string XPCE(string strElement)
		{
			return strElement;
		}

		/// <summary>
		/// Matches any element anywhere in the document whose id attribute equals strId, with the
		/// value placed in double quotes as given.
		/// </summary>
		public string XPAI(string strId)
		{
			return "//*[@id = \"" + strId + "\"]";
		}

		/// <summary>
		/// node() with an id predicate matches any direct child that carries that id.
		/// </summary>
		public string XPCI(string strId)
		{
			return "node()[@id = \"" + strId + "\"]";
		}

		public string XPANV(string strElement, string strName, string strValue)
		{
			return "//" + strElement + "[@" + strName + " = \"" + strValue + "\"]";
		}

		/// <summary>
		/// Same as XPANV without the leading "//", so the match is limited to direct children.
		/// </summary>
		public string XPNV(string strElement, string strName, string strValue)
		{
			return strElement + "[@" + strName + " = \"" + strValue + "\"]";
		}

		// To retrieve element value without or with elem = element[@id = 'ID_VALUE']
		public string XPICE(string strId, string strName)
		{
			return "//*[@id = '" + strId + "']/" + strName;
		}

		// Modify nodes
		public void AddNode(XmlNode xParent, XmlNode xNewNode)
		{
			// Does nothing when either node is null; the new node goes after all existing
			// children.
			if ((xParent != null) && (xNewNode != null))
			{
				xParent.AppendChild(xNewNode);
			}
		}

		/// <summary>
		/// Both nodes must belong to the same XmlDocument and xOldNode must have a parent, since
		/// the insert is done through xOldNode.ParentNode.
		/// </summary>
		public void InsertNodeBefore(XmlNode xOldNode, XmlNode xNewNode)
		{
			if ((xOldNode != null) && (xNewNode != null))
			{
				xOldNode.ParentNode.InsertBefore(xNewNode, xOldNode);
			}
		}

		public void InsertNodeAfter(XmlNode xOldNode, XmlNode xNewNode)
		{
			if ((xOldNode != null) && (xNewNode != null))
			{
				xOldNode.ParentNode.InsertAfter(xNewNode, xOldNode);
			}
		}

		public void ReplaceNode(XmlNode xOldNode, XmlNode xNewNode)
		{
			if ((xOldNode != null) && (xNewNode != null))
			{
				xOldNode.ParentNode.ReplaceChild(xNewNode, xOldNode);
			}
		}

		public void DeleteNode(XmlNode xOldNode)
		{
			if (xOldNode != null)
			{
				xOldNode.ParentNode.RemoveChild(xOldNode);
			}
		}

		/// <summary>
		/// saNames[0] is the element name and every later entry becomes an empty attribute; for
		/// example {"item", "id", "name"} gives &lt;item id="" name="" /&gt;, built detached and
		/// only then appended to xParentNode when it is given.
		/// </summary>
		public XmlNode CreateNodeAttrs(XmlDocument xml, XmlNode xParentNode, string[] saNames)
		{
			XmlNode xNode = CreateNode(xml, null, saNames[0]);

			if (xNode != null)
			{
				// GetUpperBound(0) is the last index, so a one-entry array adds no attributes.
				for (int i = 1; i <= saNames.GetUpperBound(0); i++)
				{
					CreateAttr(xml, xNode, saNames[i]);
				}
				if (xParentNode != null)
				{
					AddNode(xParentNode, xNode);
				}
			}
			return xNode;
		}

		public XmlNode CopyNode(XmlNode xNode)
		{
			XmlNode xNewNode = null;
			if (xNode != null)
			{
				// Clone copies the node with all its descendants; the copy belongs to the same
				// document but has no parent until it is added somewhere.
				xNewNode = xNode.Clone();
			}
			return xNewNode;
		}

		public XmlNode CreateNode(XmlDocument xml, XmlNode xParentNode, string strName)
		{
            if (xml != null)
            {
            	// An empty prefix and namespace URI put the element in no namespace.
            	XmlNode xNode = xml.CreateElement("", strName, "");
				if (xParentNode != null)
				{
				    AddNode(xParentNode, xNode);
				}
				return xNode;
            }
            return null;
        }

		/// <summary>
		/// Creates the element and places it right after xChildNode; with a null xChildNode the new
		/// element is returned detached.
		/// </summary>
		public XmlNode CreateSiblingNode(XmlDocument xml, XmlNode xChildNode, string strName)
		{
			if (xml != null)
			{
				XmlNode xNode = xml.CreateElement("", strName, "");
				if (xChildNode != null)
				{
					InsertNodeAfter(xChildNode, xNode);
				}
				return xNode;
			}
			return null;
        }

		/// <summary>
		/// Mirror of CreateSiblingNode that places the new element before xChildNode.
		/// </summary>
		public XmlNode CreateBeforeSiblingNode(XmlDocument xml, XmlNode xChildNode, string strName)
		{
			if (xml != null)
			{
				XmlNode xNode = xml.CreateElement("", strName, "");
				if (xChildNode != null)
				{
					InsertNodeBefore(xChildNode, xNode);
				}
				return xNode;
			}
			return null;
        }

		/// <summary>
		/// Returns null when nCount is zero or negative or when the list is null; otherwise the
		/// index comes from AppObj.Random(nCount).
		/// </summary>
		public XmlNode RandomListNode(XmlNodeList xNodeList, int nCount)
		{
			XmlNode xNode = null;
			int nChoice = -1;

			if (nCount > 0)
			{
				nChoice = AppObj.Random(nCount);
				if (nChoice >= nCount)
				{
					nChoice = nCount;
				}
                if (xNodeList != null)
                {
                	xNode = xNodeList.Item(nChoice);
				}
			}
			return xNode;
		}

		// Access and set attributes
		public string AttrText(XmlNode xNode, string strName)
		{
			// Looks the attribute up by name and returns its text, or empty when the node or the
			// attribute is missing.
			string strValue = string.Empty;

			if (xNode != null)
			{
				XmlNode xAttr = xNode.Attributes.GetNamedItem(strName);

				if (xAttr != null)
				{
					strValue = xAttr.InnerText;
				}
			}
			return strValue;
		}

		/// <summary>
		/// XmlAttributeCollection.Item returns null for an index out of range, which the null check
		/// turns into an empty string.
		/// </summary>
		public string AttrText(XmlNode xNode, int nIndex)
		{
			string strValue = string.Empty;

			if (xNode != null)
			{
				XmlNode xAttr = xNode.Attributes.Item(nIndex);

				if (xAttr != null)
				{
					strValue = xAttr.InnerText;
				}
			}
			return strValue;
		}

		/// <summary>
		/// Only changes an existing attribute; a missing one is not created, so CreateAttr must run
		/// first when it may be absent.
		/// </summary>
		public void AttrText(XmlNode xNode, string strName, string strValue)
		{
			XmlNode xAttr = xNode.Attributes.GetNamedItem(strName);

			if (xAttr != null)
			{
				xAttr.InnerText = strValue;
			}
		}

		/// <summary>
		/// Bounds-checked setter: an index at or beyond the attribute count leaves the node
		/// unchanged.
		/// </summary>
		public void AttrText(XmlNode xNode, int nIndex, string strValue)
		{
			if (xNode != null)
			{
				if (xNode.Attributes.Count > nIndex)
				{
					XmlNode xAttr = xNode.Attributes.Item(nIndex);
					xAttr.InnerText = strValue;
				}
			}
		}

		/// <summary>
		/// Sets an existing id attribute through the name-based setter; a node without id is left
		/// unchanged.
		/// </summary>
		public void IdText(XmlNode xNode, string strId)
		{
			AttrText(xNode, "id", strId);
		}

		public void CreateAttr(XmlDocument xml, XmlNode xNode, string strName)
		{
			if (xNode != null)
			{
				// SetNamedItem replaces any attribute with the same name, so calling this twice
				// leaves one attribute with an empty value.
				XmlAttribute xAttr = xml.CreateAttribute("", strName, "");
				xNode.Attributes.SetNamedItem(xAttr);
			}
		}

		// Text and Xml Strings Formating
		// Output XML with reasonable indentiation
		public void Format(XmlDocument xmlDoc)
		{
			// Only the document element is serialized, so nodes outside it, such as a declaration
			// or top-level comments, are not in the rebuilt text that is parsed back into xmlDoc.
			string sNewXml = TraverseXml(xmlDoc.DocumentElement, "", false);

			LoadXmlStr(xmlDoc, sNewXml);
		}

		// Traverse xml nodes for formating of indentation for outputing XML
		public string TraverseXml(XmlNode xTree, string strSpace, bool bNewChild)
		{
			// Recursive serializer: strSpace is the parent's indentation and bNewChild asks for a
			// new line indented two more spaces. Elements with children get open tag, children and
			// close tag; childless elements become self-closing; other nodes become trimmed,
			// escaped text.
			string strXml = string.Empty;
			string strMoreSpaces = string.Empty;
			string strAttrValue = string.Empty;
			int nAttrCount = 0;
			strMoreSpaces = strSpace;

			if (bNewChild)
			{
				strMoreSpaces = strMoreSpaces + "  ";
			}

			if (xTree.HasChildNodes)
			{
				if (bNewChild)
				{
					strXml = strXml + "\n";
				}
				strXml = strXml + strMoreSpaces + "<" + xTree.Name;

				if (xTree.NodeType != XmlNodeType.Text)
				{
					nAttrCount = xTree.Attributes.Count;
                    if (nAttrCount > 0)
                    {
                    	for (int i = 0; i < nAttrCount; i++)
                    	{
                    		strXml = strXml + " " + xTree.Attributes.Item(i).OuterXml;
                    	}
                    }
					strXml = strXml + ">";
				}
				// A child that follows a text node stays on the same line, so mixed content such
				// as <p>Hi <b>x</b></p> keeps "<b>" right after "Hi" instead of gaining a line
				// break.
				bool bNewLine = true;
				for (int j = 0; j < xTree.ChildNodes.Count; j++)
				{
					if (j > 0)
					{
						if (xTree.ChildNodes.Item(j - 1).NodeType == XmlNodeType.Text)
						{
							bNewLine = false;
						}
						else
						{
							bNewLine = true;
						}
					}
					strXml = strXml + TraverseXml(xTree.ChildNodes.Item(j), strMoreSpaces, bNewLine);
				}
				// The closing tag goes on its own indented line unless the last child is text; for
				// a span ending in text a space is added instead, so <span>word</span> is written
				// as <span>word </span>.
				if (xTree.ChildNodes.Item(xTree.ChildNodes.Count - 1).NodeType != XmlNodeType.Text)
				{
					strXml = strXml + "\n" + strMoreSpaces;
				}
				else if (xTree.Name == "span")
				{
					strXml = strXml + " ";
				}
				strXml = strXml + "</" + xTree.Name + ">";
			}
			else if (xTree.NodeType == XmlNodeType.Element)
			{
				if (xTree.Attributes != null) // Mozilla Firefox does not handle "<a name='the_title'></a>"
				{
					if (bNewChild)
					{
						strXml = "\n" + strMoreSpaces;
					}
					strXml = strXml + "<" + xTree.Name ;
					for (int i = 0; i < xTree.Attributes.Count; i++)
					{
						strXml = strXml + " " + xTree.Attributes.Item(i).OuterXml;
					}
					strXml = strXml + "/>";
				}
			}
			else if (xTree.NodeType == XmlNodeType.EndElement)
			{
				if (bNewChild)
				{
					strXml = "\n" + strMoreSpaces;
				}
				strXml = strXml + "<" + xTree.Name + "/>";
			}
			else
			{
				// Text, whitespace and any other node kinds land here, so their InnerText is
				// trimmed and written as escaped character data.
				strXml = strXml + AmpArrowsToEntity(xTree.InnerText.Trim());
			}
			return strXml;
		}

		// return XML of directory list
		public bool DomDirFiles(XmlDocument xmlDoc, string strPath)
		{
			// Builds a <dirdata> document with one <diritem> per file in strPath, holding each
			// FileInfo's ToString() text; a missing folder or a listing error shows a dialog and
			// returns false.
			bool bFiles = false;
			string strXml = string.Empty;

			if (Directory.Exists(strPath))
			{
				try
				{
					DirectoryInfo dirInfo = new DirectoryInfo(strPath);
					FileInfo[] aoFiles;
					aoFiles = dirInfo.GetFiles();

					strXml = "<?xml version=\"1.0\" standalone=\"yes\"?>\n";
					strXml = strXml + "<dirdata>\n";
					for (int i = 0; i <= aoFiles.GetUpperBound(0); i++)
					{
						// SecurityElement.Escape replaces <, >, &, quotes and apostrophes, so file
						// names cannot break the generated markup.
						strXml = strXml + "<diritem>" + SecurityElement.Escape(aoFiles.GetValue(i).ToString()) + "</diritem>\n";
					}
					strXml = strXml + "</dirdata>";
					bFiles = LoadXmlStr(xmlDoc, strXml);
				}
				catch (Exception xe)
				{
					MessageBox.Show(AppObj.Wnd, xe.Message, AppObj.AssemblyTitle);
				}
			}
			else
			{
				MessageBox.Show(AppObj.Wnd, "Path to folder " + strPath + " does not exist.", AppObj.AssemblyTitle);
			}		
			return bFiles;
		}

		// return XML of directory list
		public bool DomDirFolders(XmlDocument xmlDoc, string strRootPath, string strExt, string strCurrentFolder, bool bDocFolder)
		{
			// Lists subfolders of strRootPath as <diritem> entries holding the folder name and a
			// file name with extension strExt; returns the LoadXmlStr result, or false after a
			// dialog.
			bool bFolders = false;
			bool bAdd;
			string strXml = string.Empty;
			string strFile = string.Empty;
			
			// The last character of strRootPath is cut off, so the path is expected to end with a
			// separator; for example "docs/" becomes "docs".
			strRootPath = strRootPath.Substring(0, strRootPath.Length - 1);
			if (Directory.Exists(strRootPath))
			{
				try
				{
					string[] saDir = Directory.GetDirectories(strRootPath, "**");
					strXml = "<?xml version=\"1.0\" standalone=\"yes\"?>\n";
					strXml = strXml + "<dirdata>\n";
					foreach (string dir in saDir)
					{
						// With bDocFolder true, bAdd starts false and becomes true at the first
						// file whose extension equals strExt and whose name differs from
						// strCurrentFolder; that file is then listed once and the loop ends.
						// Folders without files are skipped.
						bAdd = (bDocFolder) ? false : true;
						DirectoryInfo dirInfo = new DirectoryInfo(dir);

						FileInfo[] aoFiles;
						aoFiles = dirInfo.GetFiles();

						if (aoFiles.GetUpperBound(0) >= 0)
						{
							for (int i = 0; i <= aoFiles.GetUpperBound(0); i++)
							{
								if (AppObj.FileExt(aoFiles.GetValue(i).ToString()) == strExt)
								{
									if (strCurrentFolder != aoFiles.GetValue(i).ToString())
									{
										bAdd = bDocFolder;
									}
									// The matching file is kept for the listing; setting i to the
									// upper bound ends the loop after it.
									strFile = aoFiles.GetValue(i).ToString();
									i = aoFiles.GetUpperBound(0);
								}
								if (bAdd == bDocFolder)
								{
									strXml = strXml + "<diritem>";
									strXml = strXml + "<folder>" + SecurityElement.Escape(dirInfo.Name) + "</folder>";
									strXml = strXml + "<filename>" + SecurityElement.Escape(strFile) + "</filename>";
									strXml = strXml + "</diritem>\n";
								}
							}
						}
					}
					strXml = strXml + "</dirdata>";
					bFolders = LoadXmlStr(xmlDoc, strXml);
				}
				catch (Exception xe)
				{
					MessageBox.Show(AppObj.Wnd, xe.Message,	AppObj.AssemblyTitle);
				}
			}
			else
			{
				MessageBox.Show(AppObj.Wnd, "Folder does not exist.",	AppObj.AssemblyTitle);
			}
			return bFolders;
		}

		/// <summary>
		/// Selects every p in the document through "//p", rewrites each non-blank one with
		/// TextToSpans and returns the concatenated p elements without any wrapper; when there is
		/// no p, the first top-level node is returned as parsed.
		/// </summary>
		public string ParagraphsAddSpans(string strParagraphXml)
		{
			string strAddSpan = string.Empty;
			XmlDocument xml = new XmlDocument();

			LoadXmlStr(xml, strParagraphXml);
			// Because the path starts with "//", nested p elements are collected as well as direct
			// children.
			XmlNodeList xNodeList = GetNodeList(xml.DocumentElement, XPAE(strPElem));

			// use if doc has ps
			if (xNodeList.Count > 0)
			{
				foreach (XmlNode xNode in xNodeList)
				{
					if (xNode.InnerXml.Trim() != string.Empty)
					{
						strAddSpan = strAddSpan + "<p>" + TextToSpans(xNode.InnerXml) + "</p>";
					}
				}
			}
			else // no <p> only text sections
			{
				strAddSpan = xml.FirstChild.OuterXml;
			}
			return strAddSpan;
		}

		/// <summary>
		/// Like ParagraphsAddSpans for div elements, except empty divs are kept; TextToSpans("")
		/// returns an empty string, so an empty div comes back as &lt;div&gt;&lt;/div&gt;.
		/// </summary>
		public string DivsAddSpans(string strDivXml)
		{
			string strAddSpan = string.Empty;
			XmlDocument xml = new XmlDocument();

			LoadXmlStr(xml, strDivXml);
			XmlNodeList xNodeList = GetNodeList(xml.DocumentElement, XPAE(strDivElem));

			// use if doc has divs
			if (xNodeList.Count > 0)
			{
				foreach (XmlNode xNode in xNodeList)
				{
					strAddSpan = strAddSpan + "<div>" + TextToSpans(xNode.InnerXml) + "</div>";
				}
			}
			else // no <div> only text sections
			{
				strAddSpan = xml.FirstChild.OuterXml;
			}
			return strAddSpan;
		}

		// <p><s1>...</s1>...<s2>...</s2></p> => ...\n\n...\n\n...
		public string ParagraphsToString(string strXml)
		{
			// Turns direct p children of the root into plain text: each non-blank paragraph's
			// spans are joined by single spaces and followed by "\n\n", and the three entities are
			// decoded at the end. For example <root><p><span>A.</span><span>B.</span></p></root>
			// gives "A. B.\n\n".
			string strExtract = string.Empty;
			XmlDocument xml = new XmlDocument();

			if (strXml != string.Empty)
			{
				LoadXmlStr(xml, strXml);
				// GetNodeList returns null only when the document has no root element; a root
				// without p children gives an empty list and therefore an empty result.
				XmlNodeList xNodeList = GetNodeList(xml.DocumentElement, XPCE(strPElem));

				//use if doc has ps
				if (xNodeList != null)
				{
					if (xNodeList.Count > 0)
					{
						foreach (XmlNode xNode in xNodeList)
						{
							if (xNode.InnerXml.Trim() != string.Empty)
							{
								strExtract = strExtract + SpansToString(xNode.InnerXml) + "\n\n";
							}
						}
					}
				}
				else
				{
					strExtract = BreaksToString(xml.FirstChild.InnerXml);
				}
			}
			return EntityToAmpArrows(strExtract);
		}

		// Convert string from AppStatic.LookupText to paragraphs
		public string StringToParagraphs(string strText, bool bSpans)
		{
			// Input is escaped first, so "<" and "&" in plain text cannot become markup in the
			// generated paragraphs; an empty or all-whitespace string returns empty.
			string strDoc = AmpArrowsToEntity(strText);
			string strPara = string.Empty;
			int nPos;
			int nNewline = strDoc.Length - 1;
			int nDoubleA = strDoc.LastIndexOf("\n");
			int nDoubleB = strDoc.LastIndexOf("\n\n");
			bool bAllWhiteSpace = true;

			for (nPos = 0; nPos < strDoc.Length; nPos++)
			{
				bAllWhiteSpace = char.IsWhiteSpace(strDoc, nPos);
				if (!bAllWhiteSpace)
				{
					break;
				}
			}
			if (bAllWhiteSpace)
				return string.Empty;
			// Drops one trailing newline that is not part of a blank line: "a\n" becomes "a",
			// while "a\n\n" is kept since its last "\n" directly follows the previous one.
			if ((nDoubleA > -1) && (nDoubleA == nNewline) && (nDoubleA != (nDoubleB + 1)))
				strDoc = strDoc.Substring(0, nDoubleA);

			string strDoubleSplit = string.Empty;
			Regex rxDoubleSplit = new Regex(@"\n\s\n");
			string[] saPara = rxDoubleSplit.Split(strDoc);
			int nCnt = 0;
			foreach (string strItem in saPara)
			{
				if (nCnt < (saPara.Length - 1))
				{
					strDoubleSplit = strDoubleSplit + strItem + "\\n";
				}
				else
				{
					strDoubleSplit = strDoubleSplit + strItem;
				}
				nCnt++;
			}
			// Splits at blank lines, drops empty pieces and doubles each remaining single newline,
			// so every line becomes its own paragraph; "a\nb\n\nc" becomes "a\n\nb\n\nc\n\n" and
			// then <p>a</p><p>b</p><p>c</p>.
			Regex rxSplit = new Regex(@"\n\n");
			string[] saDoc = rxSplit.Split(strDoc);
			strPara = string.Empty;
			foreach (string strP in saDoc)
			{
				if (strP.Trim() != string.Empty)
				{
					strPara = strPara + strP.Replace("\n", "\n\n") + "\n\n";
				}
			}
			saDoc = rxSplit.Split(strPara);
			strDoc = string.Empty;
			foreach (string str in saDoc)
			{
				if (str.Trim() != string.Empty)
				{
					if (bSpans)
					{
						strDoc = strDoc + "<p>" + TextToSpans(str) + "</p>";
					}
					else
					{
						strDoc = strDoc + "<p>" + str + "</p>";
					}
				}
			}
			return strDoc;
		}

		// <di><s1>...</s1>...<s2>...</s2></di> => ...\n\n...\n\n...
		public string SpansToString(string strXml)
		{
			// Joins the text of direct span children with single spaces, converting <br /> to
			// newlines and trimming each span; with no spans, the whole input only has its breaks
			// converted.
			string strExtract = string.Empty;
			XmlDocument xml = new XmlDocument();

			// Wrapping in <root> lets a fragment with several top-level elements, or bare text,
			// parse as one document.
			LoadXmlStr(xml, "<root>" + strXml + "</root>");
			XmlNodeList xNodeList = GetNodeList(xml.DocumentElement, XPCE(strSpanElem));

			//use if doc has ps
			if (xNodeList.Count > 0)
			{
				int nCnt = 0;
				foreach(XmlNode xNode in xNodeList)
				{
					// Trimming each span removes the trailing space TraverseXml and TextToSpans
					// leave inside spans before the join adds exactly one.
					strExtract = strExtract + BreaksToString(xNode.InnerXml).Trim();
					if (nCnt < xNodeList.Count - 1)
					{
						strExtract = strExtract + " ";
					}
					nCnt++;
				}
			}
			else
			{
				strExtract = BreaksToString(strXml);
			}
			return strExtract;
		}

		// <br /> => \n
		private string BreaksToString(string strXml)
		{
			// Matches only the exact text "<br />", which is how XmlDocument serializes an empty
			// br element in InnerXml.
			string strChange = "<br />";

			 return strXml.Replace(strChange, "\n");
		}

		/// <summary>
		/// Concatenates the inner XML of direct div children with one space between them, including
		/// after an empty div, and decodes entities;
		/// "&lt;div&gt;a&lt;/div&gt;&lt;div&gt;b&lt;/div&gt;" gives "a b". Without divs the block
		/// is returned decoded.
		/// </summary>
		public string DivsToText(string strBlock)
		{
			string strPara = string.Empty;
			XmlDocument xml = new XmlDocument();

			// The <head> wrapper lets several sibling divs parse as one document.
			LoadXmlStr(xml, "<head>" + strBlock + "</head>");
			XmlNodeList xNodes = GetNodeList(xml.FirstChild, strDivElem);
			if (xNodes.Count > 0)
			{
				int nLast = xNodes.Count;
				foreach (XmlNode xNode in xNodes)
				{
					if (xNode.InnerXml != string.Empty)
					{
						strPara = strPara + xNode.InnerXml;
					}
					nLast--;
					if (nLast > 0)
					{
						strPara = strPara + " ";
					}
				}
			}
			else
			{
				strPara = strPara + strBlock;
			}
			return EntityToAmpArrows(strPara);
		}

		/// <summary>
		/// Turns plain text into span markup in four passes: lines joined by span-closing breaks,
		/// sentences wrapped at ". ", then span boundaries inserted after ": " and after "? ". The
		/// result has no outer element; callers wrap it in p or div.
		/// </summary>
		private string TextToSpans(string strXml)
		{
			Regex RegExColon = new Regex(@"\:\s");
			Regex RegExQuery = new Regex(@"\?\s");
			Regex RegExPeriod = new Regex(@"\.");
			Regex RegExQuery1 = new Regex(@"\?");
			Regex RegExNewline = new Regex(@"\n");
			Regex RegExEGPeriod1 = new Regex(@"e\.g\.");
			Regex RegExIEPeriod1 = new Regex(@"i\.e\.");
			Regex RegExSpacePeriod = new Regex(@"\.\s");

			string strWord = string.Empty;
			// Blank lines are dropped; between kept lines a break that closes and reopens a span
			// is inserted, so "a\nb" becomes "a</span><br /><span>b".
			string[] saNewline = RegExNewline.Split(strXml);
            int nAdd = 0;

            if (saNewline.Length > 0)
            {
	            foreach (string strLine in saNewline)
	            {
	            	if (strLine.Trim() != string.Empty)
	            	{
		            	strWord += strLine;
		                if (nAdd < saNewline.Length - 1)
		                {
			                strWord += "</" + strSpanElem + "><br /><" + strSpanElem + ">";
		                }
	                	nAdd++;
	            	}
	            }
			}
			else
			{
				strWord = strXml;
			}
			string[] saDot;
			// nLast is non-negative only when the last character is a period; an empty strWord,
			// as from an empty div, is searched from 0 and gives -1.
			int nLast = strWord.IndexOf(".", Math.Max(strWord.Length - 1, 0));
			bool bLastDot = (nLast == -1) ? false : true;
            string strProcess = string.Empty;
            // Splitting at ". " removes the period and space, so they are restored below; for
            // "One. Two." the pieces are "One" and "Two.", giving "<span>One.
            // </span><span>Two.</span>".
            string[] arr_Period = RegExSpacePeriod.Split(strWord);
			if (arr_Period.Length > 0)
			{
				nAdd = 0;
				foreach (string strPeriod in arr_Period)
				{
					if ((strPeriod.Length > 0) & (!RegExNewline.IsMatch(strPeriod)))
					{
						strProcess = strProcess + "<" + strSpanElem + ">" + strPeriod.Trim();

						// A piece without any "." or "?" lost its period in the split: ". " is
						// added back unless it is the last piece, which only gets "." when the
						// text ended with a period.
						if ((!RegExPeriod.IsMatch(strPeriod)) & (!RegExQuery1.IsMatch(strPeriod)))
						{
							if (nAdd < arr_Period.Length - 1)
							{
								strProcess = strProcess + ". ";
							}
							else if (bLastDot)
							{
								strProcess = strProcess + ".";
							}
						}
						else
						{
							// For pieces that still hold a period, the accumulated output is split
							// at "e.g." (and below at "i.e."), and the sentence period is restored
							// only when the text after the last abbreviation has no period or
							// question mark of its own.
							saDot = RegExEGPeriod1.Split(strProcess);
							if (saDot.Length > 1)
							{
								if ((!RegExPeriod.IsMatch(saDot[saDot.Length - 1])) & (!RegExQuery1.IsMatch(saDot[saDot.Length - 1])))
								{
									if (nAdd < arr_Period.Length - 1)
									{
										strProcess = strProcess + ". ";
									}
									else if (bLastDot)
									{
										strProcess = strProcess + ".";
									}
								}
								if (strProcess.IndexOf("?\"", strProcess.Length - 1) != -1)
								{
									strProcess = strProcess + " ";
								}
							}
							saDot = RegExIEPeriod1.Split(strProcess);
							if(saDot.Length > 1)
							{
								if ((!RegExPeriod.IsMatch(saDot[saDot.Length - 1])) && (!RegExQuery1.IsMatch(saDot[saDot.Length - 1])))
								{
									if(nAdd < arr_Period.Length - 1)
									{
										strProcess = strProcess + ". ";
									}
									else if (bLastDot)
									{
										strProcess = strProcess + ".";
									}
								}
								if (strProcess.IndexOf("?\"", strProcess.Length - 1) != -1)
								{
									strProcess = strProcess + " ";
								}
							}
						}
						strProcess = strProcess + "</" + strSpanElem + ">";
					}
					nAdd++;
				}
			}
			else
			{
				strProcess = strXml;
			}

			string strColon = string.Empty;
			// Each ": " boundary is rewritten as ": </span><span>", so text after a colon starts a
			// new span; "<span>Note: see</span>" becomes "<span>Note: </span><span>see</span>".
			string[] arr_Colon = RegExColon.Split(strProcess);
			if (arr_Colon.Length > 1)
			{
				for (int i = 0; i < arr_Colon.Length - 1; i++)
				{
					if (arr_Colon[i + 1].Length > 0)
					{
						strColon = strColon + arr_Colon[i];
						if (!RegExColon.IsMatch(arr_Colon[i]))
						{
							strColon = strColon + ": </" + strSpanElem + "><" + strSpanElem + ">";
						}
					}
				}
				strColon = strColon + arr_Colon[arr_Colon.Length - 1];
			}
			else
			{
				strColon = strProcess;
			}

			string strQuery = string.Empty;
			// Same rewrite for "? ", so a question mark followed by a space also ends the current
			// span.
			string[] arr_Query = RegExQuery.Split(strColon);
			if (arr_Query.Length > 1)
			{
				for (int i = 0; i < arr_Query.Length - 1; i++)
				{
					if (arr_Query[i + 1].Length > 0)
					{
						strQuery = strQuery + arr_Query[i];
						if (!RegExQuery.IsMatch(arr_Query[i]))
						{
							strQuery = strQuery + "? </" + strSpanElem + "><" + strSpanElem + ">";
						}
					}
				}
				strQuery = strQuery + arr_Query[arr_Query.Length - 1];
			}
			else
			{
				strQuery = strColon;
			}
			return strQuery;
		}

		/// <summary>
		/// Wraps each direct p child of the root, tag included, in a styled li and puts the items
		/// in one ul.
		/// </summary>
		public string ParagraphsToUnorderedList(string strXml)
		{
			string strOut = string.Empty;
			XmlDocument xml = new XmlDocument();
			LoadXmlStr(xml, strXml);
			XmlNodeList xNodeList = GetNodeList(xml.DocumentElement, XPCE(strPElem));

			//use if doc has ps
			if (xNodeList != null)
			{
				if (xNodeList.Count > 0)
				{
					strOut = "<" + strULElem + ">";
					foreach (XmlNode xNode in xNodeList)
					{
						// The whole p element, not just its text, goes inside the li, so span
						// markup is carried over.
						strOut += TextToListItem(xNode.OuterXml, true);
					}
					strOut = strOut + "</" + strULElem + ">";
				}
			}
			else
			{
				if (xml.FirstChild != null)
				{
					strOut = "<" + strULElem + ">";
					strOut = TextToListItem("<" + strPElem + ">" + xml.FirstChild.InnerText + "</" + strPElem + ">", true);
					strOut = strOut + "</" + strULElem + ">";
				}
			}
			return strOut;
		}

		/// <summary>
		/// For example TextToListItem("&lt;p&gt;x&lt;/p&gt;", false) gives
		/// "&lt;li&gt;&lt;p&gt;x&lt;/p&gt;&lt;/li&gt;"; attribute values use single quotes.
		/// </summary>
		private string TextToListItem(string strXml, bool bLeftSpacing)
		{
			string strStart = "<" + strLIElem;

			if (bLeftSpacing)
			{
				// The negative left margin pulls the item toward the bullet and the bottom margin
				// separates items like paragraphs.
				strStart = strStart + " style='margin-left:-1em; margin-bottom:1em'";
			}
			strStart = strStart + ">" + strXml + "</" + strLIElem + ">";
			return strStart;
		}

		// <>& => &lt;&gt;&amp;
		public string AmpArrowsToEntity(string strText)
		{
			// Any "&" that does not already start &lt;, &gt; or &amp; is escaped, so running the
			// method twice does not double-escape; "a & b &amp; c" becomes "a &amp; b &amp; c".
			if (strText == string.Empty)
				return strText;
			string strFind = strText;
			int i = strFind.IndexOf("&");
			while (i != -1)
			{
				if (!EntityFound(strFind, i))
				{
					strFind = strFind.Remove(i, 1);
					strFind = strFind.Insert(i, sEntText[(int)(Entities.Amp)]);
				}
				// Step past the current "&" before searching again, otherwise the "&" of an
				// inserted "&amp;" would be found forever.
				i++;
				i = strFind.IndexOf("&", i);
			}
			// Angle brackets are replaced after the ampersand pass so the "&" inside the new &lt;
			// and &gt; is not escaped again.
			strFind = strFind.Replace("<", sEntText[(int)(Entities.Less)]);
			strFind = strFind.Replace(">", sEntText[(int)(Entities.Greater)]);
			
			// Typographic double quotes become straight quotes and the right single quote becomes
			// an apostrophe.
			strFind = strFind.Replace('“', '"');
			strFind = strFind.Replace('”', '"');
			strFind = strFind.Replace('’', '\'');
			return strFind;
		}

		/// <summary>
		/// True when one of the three entities starts at nPos; for "a &amp;am" at position 2 only
		/// three characters remain, fewer than any entity length, so it returns false and the
		/// "&amp;" gets escaped.
		/// </summary>
		private bool EntityFound(string strText, int nPos)
		{
			int nRemaining = strText.Length - nPos;
			for (Entities e = Entities.Less; e <= Entities.Amp; e++)
			{
				// The length check comes first so Substring is never asked for text past the end
				// of the string.
				if ((nEntLen[(int)(e)] <= nRemaining) && (strText.Substring(nPos, nEntLen[(int)(e)]) == sEntText[(int)e]))
				{
					return true;
				}
			}
			return false;
		}

		// &lt;&gt;&amp; => <>&
		public string EntityToAmpArrows(string strText)
		{
			if (strText == string.Empty)
				return strText;
			string strFind = strText;
			// &amp; is decoded last so "&amp;lt;" becomes "&lt;" and not "<".
			strFind = strFind.Replace(sEntText[(int)(Entities.Less)], "<");
			strFind = strFind.Replace(sEntText[(int)(Entities.Greater)], ">");
			strFind = strFind.Replace(sEntText[(int)(Entities.Amp)], "&");
			return strFind;
		}

		/// <summary>
		/// Styles the nItem-th direct div child, or xNode itself when it has no div children; an
		/// nItem past the end makes Item return null, and xNode is returned unstyled.
		/// </summary>
		public XmlNode SetDivStyle(XmlDocument xml, XmlNode xNode, int nItem, int nCss)
		{
			XmlNodeList xNodeList = null;
			XmlNode xUseNode = null;

			xNodeList = GetNodeList(xNode, XPCE("div"));
			if (xNodeList.Count > 0)
			{
				xUseNode = xNodeList.Item(nItem);
			}
			else
			{
				xUseNode = xNode;
			}
			if (xUseNode != null)
			{
				return SetNodeStyle(xml, xUseNode, nCss);
			}
			return xNode;
		}

		/// <summary>
		/// With span children, the nItem-th one is styled; with none, xUseNode stays null and xNode
		/// comes back unchanged.
		/// </summary>
		public XmlNode SetSpanStyle(XmlDocument xml, XmlNode xNode, int nItem, int nCss)
		{
			XmlNodeList xNodeList = null;
			XmlNode xUseNode = null;

			xNodeList = GetNodeList(xNode, XPCE("span"));
			if (xNodeList != null)
			{
				if (xNodeList.Count > 0)
				{
					xUseNode = xNodeList.Item(nItem);
				}
			}
			else
			{
				xUseNode = xNode;
			}
			if (xUseNode != null)
			{
				return SetNodeStyle(xml, xUseNode, nCss);
			}
			return xNode;
		}

		/// <summary>
		/// Only CssBold and CssItalic change anything, and only on nodes with children; the rule is
		/// put in front of any existing style, so style="color:red" with CssBold becomes
		/// "font-weight:bold;color:red".
		/// </summary>
		private XmlNode SetNodeStyle(XmlDocument xml, XmlNode xNode, int nCss)
		{
			string strStyle = "style";
			string[] saCssRules = new string[4]{"font-weight:bold", "font-style:italic", "font-weight:normal", "font-style:normal"};
			XmlNode xAttr;
			string strNewText;

			if (xNode.ChildNodes.Count > 0)
			{
				if ((nCss == CssBold) || (nCss == CssItalic))
				{
					xAttr = xNode.Attributes.GetNamedItem(strStyle);
					if (xAttr == null)
					{
						CreateAttr(xml, xNode, strStyle);
						xAttr = xNode.Attributes.GetNamedItem(strStyle);
					}
					// nCss doubles as the index into saCssRules, which is why CssBold is 0 and
					// CssItalic is 1.
					strNewText = saCssRules[nCss] + ";";
					strNewText += xAttr.InnerText;
					xAttr.InnerText = strNewText;
				}
			}
			return xNode;
		}

		/// <summary>
		/// Public style codes for SetDivStyle, SetSpanStyle and SetNodeStyle; they index
		/// saCssRules.
		/// </summary>
		public int CssBold
		{
			get { return 0; }
		}

		public int CssItalic
		{
			get { return 1; }
		}

		public int CssNormal
		{
			get { return 2; }
		}

		/// <summary>
		/// For each direct p child of the first node, the first span is made bold and the p is
		/// wrapped in a styled li inside one ul; without p children the first node's inner XML is
		/// returned.
		/// </summary>
		public string ParagraphBlockToUnordered(string strXml, int nSpanHighlight)
		{
			string strList = string.Empty;
			XmlDocument xml = new XmlDocument();
			xml.XmlResolver = null;
			// Parsed with LoadXml directly rather than LoadXmlStr, so a malformed string throws
			// XmlException to the caller and no error fields are set.
			xml.LoadXml(strXml);
			XmlNodeList xNodes = GetNodeList(xml.FirstChild, XPCE("p"));
			if (xNodes.Count > 0)
			{
				strList = strList + "<ul>";
				foreach (XmlNode xNode in xNodes)
				{
					// The style is written into the parsed p before its OuterXml is read, so the
					// bold first span shows up in the list item.
					SetSpanStyle(xml, xNode, 0, CssBold);
					strList += TextToListItem(xNode.OuterXml, true);
				}
				strList = strList + "</ul>";
			}
			else // simple text
			{
				strList = xml.FirstChild.InnerXml;
			}
			return strList;
		}
	}
}

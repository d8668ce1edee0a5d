/*
 * Finds the application's help resources and opens them on request: a documentation page, a
 * what's-new page, an XML-backed context help window, and an e-book opened in a separately
 * installed reader. LoadData must run first, because it builds each full path from AppObj.AppPath
 * plus AppObj.Code plus a suffix and records a ready flag for each resource. Every Show method
 * checks that flag, so a missing file makes the matching call do nothing. Context help keeps one
 * HelpDlg that is reused or recreated, and the dialog reads its section HTML and position back
 * through this object.
 */
using System.Xml;

namespace lanvofen { 
    public class HelpBase {
        private AppStatic AppObj = new AppStatic();
        private XmlStatic XmlObj = new XmlStatic();
        private WebStyle WebObj = new WebStyle();

        private bool bDocReady = false;
        private bool bWhatsNewReady = false;
        private bool bContextReady = false;
        private bool bBookReady = false;
        /// <summary>
        /// These start as bare suffixes until LoadData replaces them with full paths through the
        /// name properties.
        /// </summary>
        private string strBookName = "_doc.opf";
        private string strDocName = "_doc.htm";
        private string strWhatsNewName = "_new.htm";
        private string strContextName = string.Empty;
        private XmlDocument XmlDoc = new XmlDocument();       
        private string strPlayerName = "Book Wizard Reader"; 
        private string strPlayerFileName = "bwr.exe";   
        private string strPlayerPath = "";
        /// <summary>
        /// This is window geometry that the help dialog reads and writes; FormLeft's starting value
        /// of 20 also serves as a not-yet-placed marker in ShowContextHelp.
        /// </summary>
        private int nFormTop = 20;
        private int nFormLeft = 20;
        private int nFormHeight = 410;
        private int nFormWidth = 400;    
        private string strScreen = string.Empty;
        private string strTitle = "Context Help";
        /// <summary>
        /// This is the section shown by the parameterless ShowHelpDlg and ContextHtml until
        /// SetDisplay replaces it.
        /// </summary>
        private string strLastID = "StudentList";
        private HelpDlg helpDlg;
        private bool bFormChanged = false;
        #region Constructor      
        public HelpBase() {
        }
        #endregion
       
        public void LoadData() {
            DocName = AppObj.AppPath + AppObj.Code + strDocName;
            bDocReady = AppObj.FileExists(DocName, false);

            // Context help parses the same documentation file as XML, and the flag is whatever
            // LoadXml reports.
            bContextReady = XmlObj.LoadXml(XmlDoc, DocName);
            WhatsNewName = AppObj.AppPath + AppObj.Code + strWhatsNewName;
            bWhatsNewReady = AppObj.FileExists(WhatsNewName, false);

            BookName = AppObj.AppPath + AppObj.Code + strBookName;
            strPlayerPath = AppObj.InnoProductPath(strPlayerName);
            // The book counts as ready only when the reader was found installed and the book file
            // exists.
            if ((strPlayerPath != string.Empty) && (AppObj.FileExists(BookName, false))) {
                bBookReady = true;
            }
        }

        /// <summary>
        /// Stores the screen, title and section for the parameterless ShowHelpDlg; nothing is shown
        /// here.
        /// </summary>
        public void SetDisplay(string strScrn, string strWhatTitle, string strSectionID) {
            strScreen = strScrn;
            strTitle = strWhatTitle;
            strLastID = strSectionID;
        }

        #region Documentation
        public string DocName {
            get { return strDocName; }
            set { strDocName = value; }
        }

        public bool DocReady {
            get { return bDocReady; }
        }

        public void ShowDocUmentation() {
            if (DocReady) {
                AppObj.FileOpen(DocName);
            }
        }
        #endregion

        #region What's New
        public string WhatsNewName {
            get { return strWhatsNewName; }
            set { strWhatsNewName = value; }
        }

        public bool WhatsNewReady {
            get { return bWhatsNewReady; }
        }

        public void ShowWhatsNew() {
            if (WhatsNewReady) {
                AppObj.FileOpen(WhatsNewName);
            }
        }
        #endregion

        #region Context Help
        public bool ContextReady {
            get { return bContextReady; }
        }

        public void ShowHelpDlg() {
            ShowContextHelp(strScreen,strTitle,strLastID);
        }

        public void ShowHelpDlg(string strScreen, string strTitle, string strID) {
            ShowContextHelp(strScreen,strTitle,strID);
        }

        private void ShowContextHelp(string strScreen, string strTitle, string strSectionID) {
            if (ContextReady) {
                // On first use the dialog goes to the right screen edge; for example, ScrWidth
                // 1280 gives 1280 - 400 - 20 = 860. After that the stored left edge is kept.
                if (FormLeft == 20) {
                    FormLeft = AppObj.ScrWidth - nFormWidth - 20;
                }
                if (helpDlg != null) {
                    // A hidden or closed dialog is replaced by a new one rather than shown again;
                    // a visible one is pointed at the new section and raised.
                    if (!helpDlg.Visible) {
                        helpDlg = new HelpDlg();
                        helpDlg.HelpClass = this;
                        helpDlg.SetDisplayInfo(strScreen,strTitle,strSectionID);
                        helpDlg.Show();
                    }
                    else {
                        helpDlg.SetDisplayInfo(strScreen,strTitle,strSectionID);
                        helpDlg.ShowSection(strSectionID);
                        helpDlg.BringToFront();
                    }
                }
                else {
                   helpDlg = new HelpDlg();
                   helpDlg.HelpClass = this;
                   helpDlg.SetDisplayInfo(strScreen,strTitle,strSectionID);
                    helpDlg.Show();                   
                }
            }
        }

        /// <summary>
        /// Moves the dialog behind other windows without closing it, so a later ShowHelpDlg finds
        /// it still visible and reuses it.
        /// </summary>
        public void ContextHelpHide() {
            if (helpDlg != null) {
                if (helpDlg.Visible) {
                    helpDlg.TopMost = false;
                    helpDlg.SendToBack();
                }
            }
        }

        /// <summary>
        /// Returns the inner XML of the node that XmlObj.XPAI builds for the given section ID.
        /// </summary>
        public string ContextHtml(string strID) {
            return XmlObj.GetNodeInnerXml(XmlDoc, XmlObj.XPAI(strID), true);
        }

        public string ContextHtml() {
            return XmlObj.GetNodeInnerXml(XmlDoc, XmlObj.XPAI(strLastID), true);
        }

        public int FormTop {
            get { return nFormTop; }
            set { nFormTop = value; }
        }

        public int FormLeft {
            get { return nFormLeft; }
            set { nFormLeft = value; }
        }

        public int FormHeight {
            get { return nFormHeight; }
            set { nFormHeight = value; }
        }

        public int FormWidth {
            get { return nFormWidth; }
            set { nFormWidth = value; }
        }

        public bool FormChanged {
            get { return bFormChanged; }
            set { bFormChanged = value; }
        }

        #endregion

        #region Book
        public string BookName {
            get { return strBookName; }
            set { strBookName = value; }
        }

        public bool BookReady {
            get { return bBookReady; }
        }

        private string PlayerPath {
            get { return strPlayerPath; }
        }

        public void ShowBook() {
            if (BookReady) { 
                string strFullPathToPlayer = strPlayerPath + strPlayerFileName;
                // Runs the reader executable with the book path in quotes so a path containing
                // spaces stays one argument.
                AppObj.FileOpen(strFullPathToPlayer, "\"" + BookName + "\"");
            }
        }

        public WebStyle WebClass {
            set { WebObj = value; }
        }
        #endregion
    }
}

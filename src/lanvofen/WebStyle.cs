/*
 * Holds the text style and zoom settings for a web view and turns them into inline CSS for the
 * HtmlDoc document. The settings start as CSS system colours, Verdana at 12 points, normal style
 * and weight, and zoom 1.0. ShowFontDLg and the zoom methods change them, and GetStyleAllString,
 * SetBodyStyle and SetBodyZoom write them out. Font size is kept in points, which is the unit of
 * the System.Drawing.Font built for the font dialog and also the "pt" unit written into the CSS.
 * Style and weight are stored as the CSS words "italic", "bold" or "normal" and converted to and
 * from booleans for the dialog. A property change reaches the document only when one of the Set
 * methods runs.
 */
namespace lanvofen
{
    using System;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;

    public class WebStyle : WebBase
    {
        AppStatic AppObj = new AppStatic();

        bool bZoomShowBar = true;

        int nZoomButtonStyle;

        bool bZoomButtonLarge;

        int nZoomButtonScaleIndex;

        /// <summary>
        /// Null until ZoomBarScaleList is set; nothing in this class fills it.
        /// </summary>
        string[] sZoomBarScaleList;

        bool bUpdateStyle = true;

        bool bSystemColor = false;

        /// <summary>
        /// Together with the foreground, these are CSS system colour keywords, so the page follows
        /// the Windows window colours until Background or Foreground is given another CSS colour.
        /// </summary>
        string strBackColor = "window";

        string strForeColor = "windowtext";

        string strFontFamily = "verdana";

        float fFontSize = 12.0f;

        string strFontStyle = String.Empty;

        string strStyleItalic = "italic";

        string strNormal = "normal";

        string strFontWeight = String.Empty;

        string strWeightBold = "bold";

        /// <summary>
        /// Step added or removed by ZoomIn and ZoomOut; 0.10 moves the level by a tenth of normal
        /// size.
        /// </summary>
        double dZoomFactor = 0.10;

        /// <summary>
        /// 1.0 is normal size; this is the value written as the CSS zoom.
        /// </summary>
        double dZoomLevel = 1.0;

        public WebStyle()
        {
            // Only the system-colour flag depends on this test; the colour strings it sets equal
            // the field defaults.
            if (Control.DefaultBackColor.IsSystemColor) 
            {
                 bSystemColor = true;
                 strBackColor = "window";
                 strForeColor = "windowtext";
            }
            // Both start as "normal", which FontStyleToBool and FontWeightToBool read as not
            // italic and not bold.
            strFontStyle = strNormal;
            strFontWeight = strNormal;
        }

        #region Font

        /// <summary>
        /// Opens a font dialog seeded with the current settings and, on OK, copies the chosen
        /// family, size, italic and bold back as CSS values. The result is returned so the caller
        /// can decide whether to reapply the style. Sizes outside 8 to 96 points cannot be chosen.
        /// </summary>
        public DialogResult ShowFontDLg()
        {
            FontDialog dlg = new FontDialog();
            dlg.ShowApply = false;
            dlg.ShowColor = true;
            dlg.ShowEffects = false;
            dlg.ScriptsOnly = false;
            dlg.AllowVectorFonts = false;
            dlg.AllowVerticalFonts = false;
            dlg.FixedPitchOnly = false;
            dlg.MinSize = 8;
            dlg.MaxSize = 96;
            Font fntCurrent;
            // Builds the System.Drawing style from the two CSS words; for example, FontWeight
            // "bold" with FontStyle "normal" gives a bold, upright font.
            if (FontWeightToBool() && FontStyleToBool())
            {
                fntCurrent = new Font(FontFamily, FontSize, System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Bold);
            }
            else if (FontWeightToBool())
            {
                fntCurrent = new Font(FontFamily, FontSize, System.Drawing.FontStyle.Bold);
            }
            else if (FontStyleToBool())
            {
                fntCurrent = new Font(FontFamily, FontSize, System.Drawing.FontStyle.Italic);
            }
            else
            {
                fntCurrent = new Font(FontFamily, FontSize);
            }

            dlg.Font = fntCurrent;

            // AppObj.Wnd is passed as the owner window, so the dialog is modal to it.
            DialogResult res = dlg.ShowDialog(AppObj.Wnd);

            if (res == DialogResult.OK)
            {
                FontFamily = dlg.Font.FontFamily.Name;
                FontSize = dlg.Font.Size;
                // For example, an italic, non-bold choice stores FontStyle "italic" and FontWeight
                // "normal".
                FontStyle = FontStyleToHtml(dlg.Font.Italic);
                FontWeight = FontWeightToHtml(dlg.Font.Bold);
            }
            // Both objects are disposed on the OK and Cancel paths alike, after the chosen values
            // have been copied out.
            fntCurrent.Dispose();
            dlg.Dispose();
            return res;
        }
        #endregion Font     

        #region Theme
        /// <summary>
        /// Shows the theme dialog, gives it this object through WebClass, and returns how the
        /// dialog was closed.
        /// </summary>
        public DialogResult ShowThemeDlg()
        {
            using (WebStyleThemeDlg dlgTheme = new WebStyleThemeDlg())
            {
                dlgTheme.WebClass = this;
                dlgTheme.ShowDialog(AppObj.Wnd);
                return dlgTheme.DialogResult;
            }
        }
        #endregion Theme

        #region Zoom
        public bool ZoomBarShow
        {
            get
            {
                return bZoomShowBar;
            }
            set
            {
                bZoomShowBar = value;
            }
        }

        public int ZoomBarButtonStyle
        {
            get
            {
                return nZoomButtonStyle;
            }
            set
            {
                nZoomButtonStyle = value;
            }
        }

        public bool ZoomBarButtonLarge
        {
            get
            {
                return bZoomButtonLarge;
            }
            set
            {
                bZoomButtonLarge = value;
            }
        }

        public int ZoomBarScaleIndex
        {
            get
            {
                return nZoomButtonScaleIndex;
            }
            set
            {
                nZoomButtonScaleIndex = value;
            }
        }

        public string[] ZoomBarScaleList
        {
            get
            {
                return sZoomBarScaleList;
            }
            set
            {
                sZoomBarScaleList = value;
            }
        }

        /// <summary>
        /// Shows the zoom options dialog owned by frm and using its icon, so frm must not be null.
        /// The dialog gets this object through WebClass.
        /// </summary>
        public DialogResult ZoomShowOptionsDlg(Form frm)
        {
            using (WebStyleZoomDlg dlgZoom = new WebStyleZoomDlg())
            {
                dlgZoom.Owner = frm;
                dlgZoom.Icon = frm.Icon;
                dlgZoom.WebClass = this;
                dlgZoom.ShowDialog();
                return dlgZoom.DialogResult;
            }
        }
        #endregion Zoom

        #region Load save style

        private void LoadStyleData()
        {
            if (Ready)
            {

                if (UpdateStyle)
                {

                }
            }
        }
        #endregion

        #region Properties
        public bool UpdateStyle
        {
            get
            {
                return bUpdateStyle;
            }
            set
            {
                bUpdateStyle = value;
            }
        }

        /// <summary>
        /// Read-only; only the constructor sets it.
        /// </summary>
        public Boolean SystemColor
        {
            get
            {
                return bSystemColor;
            }
        }

        public string Background
        {
            get
            {
                return strBackColor;
            }
            set
            {
                strBackColor = value;
            }
        }

        public String Foreground
        {
            get
            {
                return strForeColor;
            }
            set
            {
                strForeColor = value;
            }
        }

        public String FontWeight
        {
            get
            {
                return strFontWeight;
            }
            set
            {
                strFontWeight = value;
            }
        }

        public double ZoomFactor
        {
            get
            {
                return dZoomFactor;
            }
            set
            {
                dZoomFactor = value;
            }
        }
        #endregion
        #region Convert

        /// <summary>
        /// Maps true to "bold" and false to "normal".
        /// </summary>
        public String FontWeightToHtml(Boolean bWeight)
        {
            string strFontWeight;
            if (bWeight)
                strFontWeight = strWeightBold;
            else
                strFontWeight = strNormal;
            return strFontWeight;
        }

        /// <summary>
        /// Uses an exact, case-sensitive comparison with "bold", so any other weight value, such as
        /// "Bold" or "700", counts as not bold.
        /// </summary>
        private Boolean FontWeightToBool()
        {
            Boolean bFontWeight;
            if (FontWeight == strWeightBold)
                bFontWeight = true;
            else
                bFontWeight = false;
            return bFontWeight;
        }

        public String FontStyle
        {
            get
            {
                return strFontStyle;
            }
            set
            {
                strFontStyle = value;
            }
        }

        private String FontStyleToHtml(Boolean bStyle)
        {
            string strFontStyle;
            if (bStyle)
                strFontStyle = strStyleItalic;
            else
                strFontStyle = strNormal;
            return strFontStyle;
        }

        /// <summary>
        /// Uses the same exact match against "italic", so "oblique" or a different letter case
        /// reads as not italic.
        /// </summary>
        private Boolean FontStyleToBool()
        {
            Boolean bFontStyle;
            if (FontStyle == strStyleItalic)
                bFontStyle = true;
            else
                bFontStyle = false;
            return bFontStyle;
        }

        public float FontSize
        {
            get
            {
                return fFontSize;
            }
            set
            {
                fFontSize = value;
            }
        }
        public String FontFamily
        {
            get
            {
                return strFontFamily;
            }
            set
            {
                strFontFamily = value;
            }
        }
        #endregion Convert
        #region Body
        /// <summary>
        /// Replaces the body's whole inline style with the zoom declaration alone, so the
        /// background, colour and font values from SetBodyStyle are dropped from the body. The
        /// invariant culture keeps the decimal point; for example, level 1.2 gives "zoom: 1.2; ".
        /// Any exception while reaching the body is swallowed and nothing changes.
        /// </summary>
        public void SetBodyZoom()
        {
            try
            {
                HtmlDoc.Body.Style = "zoom: " + ZoomLevel.ToString("0.0", CultureInfo.InvariantCulture) + "; ";
            }
            catch (Exception) { }
        }
        #endregion Body
        #region Style
        /// <summary>
        /// Writes the full style to the body, then gives every element of nine tag types its own
        /// font size scaled from FontSize. The two arrays are parallel and must keep the same
        /// length and order.
        /// </summary>
        public void SetBodyStyle()
        {
            string[] sTagArray = { "div", "span", "h1", "h2", "h3", "h4", "h5", "h6", "td" };
            // Multipliers match sTagArray by index. With FontSize 12, h1 gets 24.0pt, h2 21.6pt,
            // h6 16.8pt and td 14.4pt, while div and span keep 12.0pt.
            double[] dFontArray = { 1.0, 1.0, 2.0, 1.8, 1.7, 1.6, 1.5, 1.4, 1.2 };
            string strStyle = GetStyleAllString();
            string sTagFontSize = string.Empty;
            double dFontSize = 0.0;
            string strStyleTo = string.Empty;

            // A failure while setting the body style is ignored. The tag loop below sits outside
            // the try, so an exception from HtmlDoc there reaches the caller.
            try
            {
                HtmlDoc.Body.Style = strStyle;
            }

            catch (Exception)
            {

            }


            for (int i = 0; i < sTagArray.Length; i++)
            {
                HtmlElementCollection tagList = HtmlDoc.GetElementsByTagName(sTagArray[i]);
                dFontSize = FontSize * dFontArray[i];
                sTagFontSize = "font-size: " + dFontSize.ToString("0.0", CultureInfo.InvariantCulture) + "pt; ";
                foreach (HtmlElement tagElem in tagList)
                {
                    strStyleTo = tagElem.Style;
                    // Existing inline style is kept and the size is appended after it, so it comes
                    // after any earlier font-size; for example, "color: red" becomes "color: red;
                    // font-size: 14.4pt; ".
                    if (strStyleTo != string.Empty)
                        tagElem.Style = strStyleTo + "; " + sTagFontSize;
                    else
                        tagElem.Style = sTagFontSize;
                }
            }
        }

        /// <summary>
        /// Builds one CSS declaration list from all settings; with the defaults it is
        /// "background-color: window; color: windowtext; font-family: verdana; font-size: 12.0pt;
        /// font-style: normal; font-weight: normal; zoom: 1.0; ". Numbers use the invariant
        /// culture, so the decimal separator is a point, and both size and zoom are rounded to one
        /// decimal.
        /// </summary>
        public String GetStyleAllString()
        {
            string strStyle = String.Empty;
            strStyle = "background-color: " + Background + "; ";
            strStyle = strStyle + "color: " + Foreground + "; ";
            strStyle = strStyle + "font-family: " + FontFamily + "; ";
            strStyle = strStyle + "font-size: " + FontSize.ToString("0.0", CultureInfo.InvariantCulture) + "pt; ";
            strStyle = strStyle + "font-style: " + FontStyle + "; ";
            strStyle = strStyle + "font-weight: " + FontWeight + "; ";
            strStyle = strStyle + "zoom: " + ZoomLevel.ToString("0.0", CultureInfo.InvariantCulture) + "; ";
            return strStyle;
        }

        #endregion Style
        #region Zoom
        /// <summary>
        /// Raises the level by the zoom step unless it has already reached 10; in that case it
        /// beeps and leaves the level alone. For example, 1.0 becomes 1.1 and is returned as
        /// two-decimal text in the current culture. Only the stored level changes; nothing is
        /// applied to the document.
        /// </summary>
        public String ZoomIn()
        {
            double dCurZoom = ZoomLevel;
            if (dCurZoom >= 10)
            {
                AppObj.MsgBeep(MsgBeepType.Information);
            }
            else
            {
                dCurZoom = dCurZoom + dZoomFactor;
                ZoomLevel = dCurZoom;
            }
            return ZoomLevel.ToString("0.00");
        }

        public String ZoomOut()
        {
            double dCurZoom = ZoomLevel;
            // This local shadows the field and holds ZoomFactor, which reads that same field.
            double dZoomFactor = ZoomFactor;
            // Refuses to go below about one step, and the 0.010 margin absorbs floating-point
            // drift. With step 0.1, a level of 0.2 drops to about 0.1. At 0.1 the test 0.11 > 0.1
            // holds, so it beeps and the level never reaches zero.
            if ((dZoomFactor + 0.010 > dCurZoom))
            {
                AppObj.MsgBeep(MsgBeepType.Information);
            }
            else
            {
                dCurZoom = dCurZoom - ZoomFactor;
                ZoomLevel = dCurZoom;
            }

            return ZoomLevel.ToString("0.00");
        }

        /// <summary>
        /// Resets to normal size and returns the fixed text "1.00".
        /// </summary>
        public String ZoomOff()
        {
            ZoomLevel = (1.0);
            return "1.00";
        }

        public double ZoomLevel
        {
            get
            {
                return dZoomLevel;
            }
            set
            {
                dZoomLevel = value;
            }
        }
        #endregion Zoom
    }
}

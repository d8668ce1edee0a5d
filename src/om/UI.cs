/*
 * Declares thirty-nine keys, numbered 0 to 38 in declaration order. The keys are grouped as name,
 * certification, agency and address, phones and emails, and picture, then entries such as the last
 * student ID, theme, lists, zoom and layout.
 */
namespace om
{
    public enum UI
    {
        NameFirst,
        NameMiddle,
        NameLast,
        CertOption,
        CertNFB,
        CertOther,
        CertText,
        Agency,
        Address1,
        Address2,
        City,
        State,
        PostalCode,
        Country,
        OfficePhone,
        OfficeCallTime,
        Fax,
        OfficeEmail,
        CellPhone,
        CellCallTime,
        HomePhone,
        HomeCallTime,
        HomeEmail,
        PictureFileName,
        PicturePathName,
        PictureCaption,
        LastStudentID,
        SaveAsPath,
        ThemeIndex,
        StrategiesVisionList,
        StrategiesAdditionalList,
        /// <summary>
        /// This is 31 here but 93 in SI, so a value from one enum cannot stand in for the other.
        /// </summary>
        ActivitiesItemList,
        ZoomShowBar,
        ZoomButtonStyle,
        ZoomLargeIcons,
        ZoomScaleIndex,
        ZoomScaleFactor,
        StdListView,
        ContextHelpForm
    }
}

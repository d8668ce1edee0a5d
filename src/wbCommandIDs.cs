/// <summary>
/// Supplies a fixed set of command-name strings as read-only instance properties; each getter
/// returns a constant literal and holds no state and has no side effects. The properties are not
/// static, so callers read them through an instance, and the class has no access modifier, so it is
/// internal to its assembly. Each returned text equals its property name, casing included, except
/// TwoDPosition.
/// </summary>
class wbCommandIDs
{
    /// <summary>
    /// The text differs from the property name because a C# identifier cannot begin with a digit or
    /// contain a hyphen, so "2D-Position" is exposed under the name TwoDPosition.
    /// </summary>
    public string TwoDPosition { get { return "2D-Position"; } }
    public string AbsolutePosition { get { return "AbsolutePosition"; } }
    public string BackColor { get { return "BackColor"; } }
    public string ClearAuthenticationCache { get { return "ClearAuthenticationCache"; } }
    public string Copy { get { return "Copy"; } }
    public string CreateBookmark { get { return "CreateBookmark"; } }
    public string CreateLink { get { return "CreateLink"; } }
    public string Cut { get { return "Cut"; } }
    public string Delete { get { return "Delete"; } }
    public string FontName { get { return "FontName"; } }
    public string FontSize { get { return "FontSize"; } }
    public string ForeColor { get { return "ForeColor"; } }
    public string Indent { get { return "Indent"; } }
    public string InsertButton { get { return "InsertButton"; } }
    public string InsertFieldset { get { return "InsertFieldset"; } }
    public string InsertHorizontalRule { get { return "InsertHorizontalRule"; } }
    public string InsertIFrame { get { return "InsertIFrame"; } }
    public string InsertImage { get { return "InsertImage"; } }
    public string InsertInputButton { get { return "InsertInputButton"; } }
    public string InsertInputCheckbox { get { return "InsertInputCheckbox"; } }
    public string InsertInputFileUpload { get { return "InsertInputFileUpload"; } }
    public string InsertInputHidden { get { return "InsertInputHidden"; } }
    public string InsertInputImage { get { return "InsertInputImage"; } }
    public string InsertInputPassword { get { return "InsertInputPassword"; } }
    public string InsertInputRadio { get { return "InsertInputRadio"; } }
    public string InsertInputReset { get { return "InsertInputReset"; } }
    public string InsertInputSubmit { get { return "InsertInputSubmit"; } }
    public string InsertInputText { get { return "InsertInputText"; } }
    public string InsertMarquee { get { return "InsertMarquee"; } }
    public string InsertOrderedList { get { return "InsertOrderedList"; } }
    public string InsertParagraph { get { return "InsertParagraph"; } }
    public string InsertSelectDropdown { get { return "InsertSelectDropdown"; } }
    public string InsertSelectListbox { get { return "InsertSelectListbox"; } }
    public string InsertTextArea { get { return "InsertTextArea"; } }
    public string InsertUnorderedList { get { return "InsertUnorderedList"; } }
    public string LiveResize { get { return "LiveResize"; } }
    public string MultipleSelection { get { return "MultipleSelection"; } }
    public string Outdent { get { return "Outdent"; } }
    /// <summary>
    /// The literal keeps the property's mixed casing exactly, "OverWrite" with a capital W, as
    /// "UnBookmark" does below. Renaming a property leaves the returned text unchanged, but editing
    /// a literal changes the string every caller receives.
    /// </summary>
    public string OverWrite { get { return "OverWrite"; } }
    public string Paste { get { return "Paste"; } }
    public string Print { get { return "Print"; } }
    public string Refresh { get { return "Refresh"; } }
    public string SaveAs { get { return "SaveAs"; } }
    public string SelectAll { get { return "SelectAll"; } }
    public string UnBookmark { get { return "UnBookmark"; } }
    public string Unlink { get { return "Unlink"; } }
    /// <summary>
    /// Adding a name means adding another getter in the same form; nothing else in the class needs
    /// to change.
    /// </summary>
    public string Unselect { get { return "Unselect"; } }
}

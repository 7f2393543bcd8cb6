namespace TorraBex.Revit.FramingExtensions4D.Classes.DataClasses
{
    /// <summary>The role of a framing member.</summary>
    public enum StudType
    {
        INVALID,
        VerticalStud,
        TopStud,
        BottomStud,
        NoggingStud,
        KingStud,
        TrimmerStud,
        TopTrimmerStud,
        BottomTrimmerStud,
        HeaderStud,
        TopSupportHeaderStud,
        SillStud,
        TopCrippleStud,
        BottomCripleStud,
    }
}

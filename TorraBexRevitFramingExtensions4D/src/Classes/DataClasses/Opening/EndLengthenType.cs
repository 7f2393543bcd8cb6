namespace TorraBex.Revit.FramingExtensions4D.Classes.DataClasses.Opening
{
    /// <summary>What sets how far a member's end is lengthened.</summary>
    public enum EndLengthenType
    {
        AutoCalculatedFromProfile,
        ExternallyLengthenedByOtherElements,
    }
}

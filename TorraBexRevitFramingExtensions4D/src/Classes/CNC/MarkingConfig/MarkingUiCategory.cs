namespace TorraBex.Revit.FramingExtensions4D.Classes.CNC.MarkingConfig
{
    /// <summary>What the marking and ordering settings apply to.</summary>
    public enum MarkingUiCategory
    {
        Frame,
        Member,
    }
}

namespace TorraBex.Revit.FramingExtensions4D.Classes.CNC.MarkingConfig
{
    /// <summary>The kind of a frame element, as the CNC marking settings tell them apart.</summary>
    public enum CNCElementType
    {
        Stud,
        Plate,
        Brace,
        Sheathing,
    }
}

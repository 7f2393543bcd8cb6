namespace TorraBex.Revit.FramingExtensions4D.Classes.DataClasses
{
    /// <summary>The kind of host a frame belongs to. The names are also image folder names.</summary>
    public enum FrameHostType
    {
        WallFrame,
        FloorFrame,
        RoofFrame,
    }
}

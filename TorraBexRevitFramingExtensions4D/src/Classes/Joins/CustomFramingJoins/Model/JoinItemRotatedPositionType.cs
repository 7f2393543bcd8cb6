namespace TorraBex.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.Model
{
    /// <summary>Where a turned join item sits, and what gives its depth.</summary>
    public enum JoinItemRotatedPositionType
    {
        AlignedToCoreLayer,
        AutomaticDepthByJoining,
    }
}

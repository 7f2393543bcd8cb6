namespace TorraBex.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.Model
{
    /// <summary>The base of a custom framing connection.</summary>
    public class CustomConnectionBase
    {
    }
}

namespace TorraBex.Revit.FramingExtensions4D.Classes.Framing.CustomJoins
{
    /// <summary>Analysed data of one custom join item.</summary>
    public class CustomJoinItemAnalyzed
    {
    }
}

namespace TorraBex.Revit.FramingDimensioning.BusinessLogic.Measure.Enums
{
    /// <summary>Tells sloped structural framing apart from the rest; a new measurement is Normal.</summary>
    public enum MeasurementCategory
    {
        Normal = 0,
        Sloped = 1,
    }
}

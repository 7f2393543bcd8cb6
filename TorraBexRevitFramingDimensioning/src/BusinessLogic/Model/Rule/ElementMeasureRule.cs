namespace TorraBex.Revit.FramingDimensioning.BusinessLogic.Model.Rule
{
    /// <summary>A saved rule for how one element is dimensioned.</summary>
    public class ElementMeasureRule
    {
        public DimensionTypeInfo DimensionType { get; set; } = new DimensionTypeInfo();

        /// <summary>Distance of the dimension line from the element, in feet.</summary>
        public double Offset { get; set; }
    }

    /// <summary>The project's dimension style a rule uses.</summary>
    public class DimensionTypeInfo
    {
        public long Id { get; set; } = -1;

        public string Name { get; set; }
    }
}

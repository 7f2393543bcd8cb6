namespace TorraBex.Revit.FramingDimensioning.BusinessLogic.Model.Rule
{
    /// <summary>The saved element filter part of a dimension rule.</summary>
    public class FilterElementsConfiguration
    {
        public PointFaceOrHostBasedFilter FaceOrHostBasedFilter { get; set; }
    }
}

namespace TorraBex.Revit.FramingDimensioning.BusinessLogic.Model.Rule
{
    /// <summary>Limits point based dimensioning to host objects or to face based elements.</summary>
    public enum PointFaceOrHostBasedFilter
    {
        NONE,
        HOSTOBJS,
        FACEBASED,
    }
}

namespace TorraBex.GeometryAnalyzer.Enums
{
    /// <summary>The kind of a cut found on a member.</summary>
    public enum CutType
    {
        JackRafterCut,
        HoleCircle,
        HoleRectangular,
        Spindle,
        Mortise,
        Pocket,
        Short,
        PocketGrooveFull,
        BridleCut,
        ShopEndCut,
    }
}

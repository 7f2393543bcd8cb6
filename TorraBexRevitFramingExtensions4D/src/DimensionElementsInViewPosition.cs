/// <summary>Where elements sit in a view, as seen from the viewer.</summary>
public enum DimensionElementsInViewPosition
{
    Front,
    Back,
    Sides,
}

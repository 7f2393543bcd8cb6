namespace TorraBex.ElementUtils.StorageClasses
{
    /// <summary>The role of a part in a frame.</summary>
    public enum ComponentType
    {
        Stud,
        Plate,
        Brace,
        Sheathing,
        NailingPlane,
        ProcessingPlane,
    }
}

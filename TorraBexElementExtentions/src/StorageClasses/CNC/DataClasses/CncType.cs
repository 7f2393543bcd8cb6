namespace TorraBex.ElementExtentions.StorageClasses.CNC.DataClasses
{
    /// <summary>The saw or machine that an export writes for.</summary>
    public enum CncType
    {
        SpidaSawCSFormat,
        AcPlus,
        AcEngineering_TimberJack,
        SawBlade,
        TimberLink,
    }
}

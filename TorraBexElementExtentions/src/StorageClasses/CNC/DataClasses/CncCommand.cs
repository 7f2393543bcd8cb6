namespace TorraBex.ElementExtentions.StorageClasses.CNC.DataClasses
{
    /// <summary>The kind of machining a CNC command does; its code is the command's text.</summary>
    public enum CncCommand
    {
        None,
        Marking,
        Nailing,
        Drilling,
        Notching,
        Cutting,
    }
}

using TorraBex.ElementExtentions.StorageClasses.CNC.DataClasses;

namespace TorraBex.CncWood
{
    /// <summary>The state of the CNC export shared through the add-in session.</summary>
    public static class Core
    {
        /// <summary>The machine the session exports for.</summary>
        public static CncType SawType { get; set; } = CncType.SpidaSawCSFormat;
    }
}

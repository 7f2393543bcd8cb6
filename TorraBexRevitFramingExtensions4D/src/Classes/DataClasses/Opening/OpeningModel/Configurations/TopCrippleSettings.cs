namespace TorraBex.Revit.FramingExtensions4D.Classes.DataClasses.Opening.OpeningModel.Configurations
{
    /// <summary>Settings of the cripple studs above an opening.</summary>
    public class TopCrippleSettings
    {
        public bool CreateTopCripples { get; set; } = true;

        /// <summary>Greatest distance between two cripples, in feet.</summary>
        public double MaxSpacing { get; set; }

        /// <summary>Shortest cripple that is still placed, in feet.</summary>
        public double MinLength { get; set; }
    }
}

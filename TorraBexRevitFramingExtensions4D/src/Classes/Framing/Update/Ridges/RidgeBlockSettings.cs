namespace TorraBex.Revit.FramingExtensions4D.Classes.Framing.Update.Ridges
{
   /// <summary>
   /// Both flags default true, so new settings face studs outward and allow one highest ridge.
   /// </summary>
   public class RidgeBlockSettings
    {
        public bool RotateFacingOfStudToOutsideOfFrame { get; set; } = true;

        /// <summary>
        /// Depending on the configuration this will Override the Options LIke Rotating the Top Roof Block 
        /// </summary>
        public bool AllowOnlyOneHighestRidge { get; set; } = true;




    }
}

using TorraBex.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.Model;

namespace TorraBex.Revit.FramingExtensions4D.Classes.Framing.Update.Ridges
{
   /// <summary>
   /// Pairs settings with connection; Block starts null until assigned, so check it before trimming
   /// or cutting.
   /// </summary>
   public class RidgeBlock
    {
        /// <summary>
        /// Block Settings
        /// </summary>
        public RidgeBlockSettings BlockSettings { get; set; } = new RidgeBlockSettings();

        /// <summary>
        ///  This Block is Needed to True Out and Cut Line
        /// </summary>
        public CustomConnectionBase Block { get; set; } = null;

        public RidgeBlock()
        {
       
        }
    }
}

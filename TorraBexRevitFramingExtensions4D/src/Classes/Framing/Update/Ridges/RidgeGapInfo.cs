/*
 * Holds, as public fields with no logic of its own, a ridge with the profile segments on each
 * side, a ridge beam count and a ridge block.
 */
using TorraBex.Revit.FramingExtensions4D.Classes.Framing.Update.Rafters;
using Autodesk.Revit.DB.Structure;
using RevitApplication = Autodesk.Revit.ApplicationServices.Application;
using Rec = TorraBex.Revit.FramingExtensions4D.Classes.DataClasses;


namespace TorraBex.Revit.FramingExtensions4D.Classes.Framing.Update.Ridges
{
    public class RidgeGapInfo
    {
        public Rec::Ridge Ridge;
        public Rec::Profile.ProfileSegment SegmentOnLeft;
        public Rec::Profile.ProfileSegment SegmentOnRight;

        /// <summary>
        /// Nothing here checks this count, so it stays zero until a caller sets it.
        /// </summary>
        public int CountOfRidgeBeams;
        public RidgeBlock RidgeBlock;
    }
}

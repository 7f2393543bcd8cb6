using System.Linq;
using TorraBex.Revit.FramingExtensions4D.Classes.DataClasses;

namespace TorraBex.Revit.FramingExtensions4D.Classes.Services.Search
{
    public static class SegmentsInFameExtensions
    {
        /// <summary>The bracing group segment that holds the beam, or null.</summary>
        public static BracingGroupSegment FindBracingGroupSegmentByBeamUid(this TotalFrame frame, string beamUid)
        {
            return frame?.BracingGroups?
                .Where(group => group?.Segments != null)
                .SelectMany(group => group.Segments)
                .FirstOrDefault(segment => segment?.BeamUids != null && segment.BeamUids.Contains(beamUid));
        }
    }
}

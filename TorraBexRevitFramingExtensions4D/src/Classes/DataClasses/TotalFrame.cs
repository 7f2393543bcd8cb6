using System.Collections.Generic;

namespace TorraBex.Revit.FramingExtensions4D.Classes.DataClasses
{
    /// <summary>The whole frame of one host (wall, floor or roof), as saved on the host.</summary>
    public class TotalFrame
    {
        public CommonWallFrameInfo CommonWallFrameInfo { get; set; }

        public List<BracingGroup> BracingGroups { get; set; } = new List<BracingGroup>();
    }

    /// <summary>Wall-level information of a frame.</summary>
    public class CommonWallFrameInfo
    {
    }

    /// <summary>A group of braces, in segments.</summary>
    public class BracingGroup
    {
        public List<BracingGroupSegment> Segments { get; set; } = new List<BracingGroupSegment>();
    }

    /// <summary>A segment of a bracing group and the UniqueIds of the beams in it.</summary>
    public class BracingGroupSegment
    {
        public List<string> BeamUids { get; set; } = new List<string>();
    }

    /// <summary>Ridge data of a roof frame.</summary>
    public class Ridge
    {
    }

    /// <summary>The profile of a frame.</summary>
    public class Profile
    {
        /// <summary>One segment of a frame profile.</summary>
        public class ProfileSegment
        {
        }
    }
}

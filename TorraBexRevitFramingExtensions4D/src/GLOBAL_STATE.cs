using TorraBex.Revit.FramingExtensions4D.Classes.DataClasses;
using TorraBex.Revit.FramingExtensions4D.Classes.Utils;

namespace TorraBex.Revit.FramingExtensions4D
{
    /// <summary>
    /// The state of the running command: the kind of host it frames and whether it is the concrete tool.
    /// A command sets it when it starts.
    /// </summary>
    public static class GLOBAL_STATE
    {
        public static FrameHostType FrameHost { get; set; } = FrameHostType.WallFrame;

        public static bool ConcreteTool { get; set; }

        /// <summary>The host word of the running command: Wall, Floor or Roof.</summary>
        public static string GetFrameHostString()
        {
            switch (FrameHost)
            {
                case FrameHostType.FloorFrame:
                    return FramingLocalizationUtils.GetString("globalCaptionFloor", "Floor");
                case FrameHostType.RoofFrame:
                    return FramingLocalizationUtils.GetString("globalCaptionRoof", "Roof");
                default:
                    return FramingLocalizationUtils.GetString("globalCaptionWall", "Wall");
            }
        }

        public static bool IsRoof() => FrameHost == FrameHostType.RoofFrame;

        public static bool IsConcreteTool() => ConcreteTool;
    }
}

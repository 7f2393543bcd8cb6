using TorraBex.Common.Model;

namespace TorraBex.Revit.FramingExtensions4D
{
    /// <summary>The user's global settings.</summary>
    public static class GLOBAL_SETTINGS
    {
        public static UserProficiencyLevel UserProficiencySmartDimensions { get; set; } = UserProficiencyLevel.Basic;

        /// <summary>Shows every node of the settings tree, whatever the tool.</summary>
        public static bool OPEN_ALL_TREE { get; set; }
    }
}

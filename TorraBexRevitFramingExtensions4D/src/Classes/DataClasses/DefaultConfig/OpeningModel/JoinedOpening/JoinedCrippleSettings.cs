/*
 * Extends the top cripple settings with a start offset and a virtual-header placement flag, and
 * can be built from an existing top cripple settings object.
 */
using TorraBex.Revit.FramingExtensions4D.Classes.DataClasses.Opening.OpeningModel.Configurations;
using TorraBex.Utilities;

namespace TorraBex.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.JoinedOpening
{
    public class JoinedCrippleSettings : TopCrippleSettings
    {
        public double StartOffset { get; set; }
        public bool TopCripplesPlacingByVirtualHeader { get; set; }
        public JoinedCrippleSettings()
        {
        }

        public JoinedCrippleSettings(TopCrippleSettings settings)
        {
            // This constructor never assigns StartOffset or TopCripplesPlacingByVirtualHeader
            // itself.
            ReflectionUtils.CopyBaseClassValuesToDerivedClass(settings, this);
        }
    }
}

using TorraBex.Revit.FramingExtensions4D.Classes.DataClasses;
using TorraBex.Wpf.Extensions.ObservableCollections;

namespace TorraBex.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings
{
    /// <summary>
    /// The settings of an opening (window, door) shown on two tabs; some of its parameters hold the
    /// nested groups of the opening's members (header, sill, cripples ...).
    /// </summary>
    public abstract class DoubleTabOpeningRuleParameterProviderBase : RuleParameterProviderExtendedBase
    {
        protected DoubleTabOpeningRuleParameterProviderBase(string tag, string groupName, StudType studsType)
            : base(tag, groupName, studsType)
        {
        }

        public ObservableCollectionEx<RuleParameterExtended> RuleParameters { get; } = new ObservableCollectionEx<RuleParameterExtended>();
    }
}

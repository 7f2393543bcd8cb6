using TorraBex.Revit.FramingExtensions4D.Classes.DataClasses;
using TorraBex.Wpf.Extensions.Base;

namespace TorraBex.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel
{
    /// <summary>A rule parameter group; its caption starts as the group name.</summary>
    public abstract class RuleParameterProviderExtendedBase : BindableBase, IRuleParameterExtendedProvider
    {
        private string _displayName;

        protected RuleParameterProviderExtendedBase(string tag, string groupName, StudType studsType)
        {
            TAG = tag;
            GroupName = groupName;
            StudsType = studsType;
            _displayName = groupName;
        }

        public string TAG { get; }

        public string GroupName { get; }

        public StudType StudsType { get; }

        public string DisplayName
        {
            get { return _displayName; }
            set { SetProperty(ref _displayName, value); }
        }
    }
}

using TorraBex.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel;
using TorraBex.Wpf.Extensions.Base;
using TorraBex.Wpf.Extensions.ObservableCollections;

namespace TorraBex.Revit.FramingExtensions4D.Forms.RP
{
    /// <summary>One entry of the framing settings tree: caption, icon, visibility and its rule parameter groups (the tabs).</summary>
    public class NameIRuleParameterProviderExtended : BindableBase
    {
        private string _name;
        private string _imageResourceName;
        private bool _isVisible = true;

        public NameIRuleParameterProviderExtended(string tag, string name, ObservableCollectionEx<IRuleParameterExtendedProvider> ruleParamProvider)
        {
            TAG = tag;
            _name = name;
            RuleParamProvider = ruleParamProvider;
        }

        public string TAG { get; }

        public ObservableCollectionEx<IRuleParameterExtendedProvider> RuleParamProvider { get; }

        public string Name
        {
            get { return _name; }
            set { SetProperty(ref _name, value); }
        }

        public string ImageResourceName
        {
            get { return _imageResourceName; }
            set { SetProperty(ref _imageResourceName, value); }
        }

        public bool IsVisible
        {
            get { return _isVisible; }
            set { SetProperty(ref _isVisible, value); }
        }
    }
}

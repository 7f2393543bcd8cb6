using TorraBex.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using TorraBex.Wpf.Extensions.Base;
using TorraBex.Wpf.Extensions.ObservableCollections;

namespace TorraBex.CommonControls.UI.TreeConfiguration.Classes
{
    /// <summary>
    /// One node of the configuration tree: caption, TAG, icon, the tabs shown when it is selected, its
    /// data, and the settings that decide its visibility.
    /// </summary>
    public class TreeViewNodeProvider : BindableBase
    {
        private string _displayName;
        private string _imageResourceName;
        private object _data;
        private object _visibilitySettings;

        public TreeViewNodeProvider(string displayName, ObservableCollectionEx<ITreeViewTabProvider> tabsProvider, string tag)
        {
            _displayName = displayName;
            TabsProvider = tabsProvider;
            TAG = tag;
        }

        public string TAG { get; }

        public ObservableCollectionEx<ITreeViewTabProvider> TabsProvider { get; }

        public string DisplayName
        {
            get { return _displayName; }
            set { SetProperty(ref _displayName, value); }
        }

        /// <summary>The pack URI of the tree icon.</summary>
        public string ImageResourceName
        {
            get { return _imageResourceName; }
            set { SetProperty(ref _imageResourceName, value); }
        }

        /// <summary>What the window hands on as NodeData when the node is selected.</summary>
        public object Data
        {
            get { return _data; }
            set { SetProperty(ref _data, value); }
        }

        public object VisibilitySettings
        {
            get { return _visibilitySettings; }
            set { SetProperty(ref _visibilitySettings, value); }
        }
    }
}

using TorraBex.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using TorraBex.Wpf.Extensions.Base;

namespace TorraBex.CommonControls.UI.TreeConfiguration.Classes
{
    /// <summary>
    /// One tab of a node: TAG selects its template, DisplayName is the header, GroupBoxDisplayName the
    /// caption of its content, Data the content's data; the inner image illustrates the settings and the
    /// outer image is shown beside it when TabOutterImageVisible is set.
    /// </summary>
    public class TreeViewTabProviderBase : BindableBase, ITreeViewTabProvider
    {
        private string _tag;
        private string _displayName;
        private string _groupBoxDisplayName;
        private object _data;
        private string _tabInnerImage;
        private string _tabOutterImage;
        private bool _tabOutterImageVisible;

        public string TAG
        {
            get { return _tag; }
            set { SetProperty(ref _tag, value); }
        }

        public string DisplayName
        {
            get { return _displayName; }
            set { SetProperty(ref _displayName, value); }
        }

        public string GroupBoxDisplayName
        {
            get { return _groupBoxDisplayName; }
            set { SetProperty(ref _groupBoxDisplayName, value); }
        }

        public object Data
        {
            get { return _data; }
            set { SetProperty(ref _data, value); }
        }

        /// <summary>The pack URI of the image inside the tab.</summary>
        public string TabInnerImage
        {
            get { return _tabInnerImage; }
            set { SetProperty(ref _tabInnerImage, value); }
        }

        public string TabOutterImage
        {
            get { return _tabOutterImage; }
            set { SetProperty(ref _tabOutterImage, value); }
        }

        public bool TabOutterImageVisible
        {
            get { return _tabOutterImageVisible; }
            set { SetProperty(ref _tabOutterImageVisible, value); }
        }
    }
}

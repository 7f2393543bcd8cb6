using System.Windows;
using System.Windows.Controls;
using TorraBex.CommonControls.UI.TreeConfiguration.Classes;
using TorraBex.CommonControls.UI.TreeConfiguration.Classes.Interfaces;

namespace TorraBex.CommonControls.UI.TreeConfiguration
{
    /// <summary>
    /// The configuration window: a tree of nodes on the left (tvNodes, filled by the caller), the tabs of
    /// the selected node on the right.
    /// </summary>
    public partial class TreeConfigMainWindow : Window
    {
        public TreeConfigMainWindow()
        {
            InitializeComponent();
        }

        /// <summary>The data of the selected tree node.</summary>
        public object NodeData { get; private set; }

        /// <summary>Shows the configuration's view model.</summary>
        public void BindCurrentConfig(object configViewModel)
        {
            DataContext = configViewModel;
        }

        private void BtOk_OnClick(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }

        private void TvNodes_OnSelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            var node = e.NewValue as TreeViewNodeProvider;
            NodeData = node?.Data ?? e.NewValue;
            tc.ItemsSource = node?.TabsProvider;
            tc.SelectedIndex = node != null && node.TabsProvider.Count > 0 ? 0 : -1;
        }
    }

    /// <summary>
    /// Shows a tab with the template whose key is the tab's TAG, looked up from the tab up through the
    /// window's (merged) resources; the window's default template when there is none.
    /// </summary>
    public class TabTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            var element = container as FrameworkElement;
            if (element == null || !(item is ITreeViewTabProvider tab))
            {
                return null;
            }

            return (!string.IsNullOrEmpty(tab.TAG) ? element.TryFindResource(tab.TAG) as DataTemplate : null)
                ?? element.TryFindResource("DefaultTabTemplate") as DataTemplate;
        }
    }
}

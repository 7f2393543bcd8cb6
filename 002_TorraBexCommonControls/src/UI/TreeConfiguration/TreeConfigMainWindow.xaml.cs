using System.Windows;

namespace TorraBex.CommonControls.UI.TreeConfiguration
{
    /// <summary>
    /// The configuration window: a tree of nodes on the left, the tabs of the selected node on the right.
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

        private void TvNodes_OnSelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            NodeData = e.NewValue;
        }
    }
}

using System.Windows.Controls;

namespace TorraBex.BimTreeCore.UI.Model
{
    /// <summary>
    ///     Interaction logic for NavigationTreeView.xaml
    /// </summary>
    public partial class NavigationTreeView
    {
        /// <summary>
        /// Code-behind only loads the XAML; nothing is wired here.
        /// </summary>
        public NavigationTreeView()
        {
            InitializeComponent();
        }
    }
}

/*
 * Code-behind for a user control whose only work is building the content declared in its XAML.
 */
using System.Windows.Controls;

namespace TorraBex.BimTreeCore.UI.ParametersSelection
{
    /// <summary>
    ///     Interaction logic for AddRemoveItemsControlView.xaml
    /// </summary>
    public partial class AddRemoveItemsControlView : UserControl
    {
        public AddRemoveItemsControlView()
        {
            InitializeComponent();
        }
    }
}

/*
 * Code-behind for a user control whose constructor only builds the content declared in XAML.
 */
using System.Windows.Controls;

namespace TorraBex.BimTreeCore.UI.ParametersSelection
{
    /// <summary>
    ///     Interaction logic for OrderItemsControlView.xaml
    /// </summary>
    public partial class OrderItemsControlView : UserControl
    {
        public OrderItemsControlView()
        {
            InitializeComponent();
        }
    }
}

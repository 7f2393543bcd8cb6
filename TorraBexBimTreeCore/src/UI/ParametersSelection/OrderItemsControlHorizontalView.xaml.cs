/*
 * Code-behind for the horizontal layout of a user control that does nothing but build its XAML
 * content.
 */
using System.Windows.Controls;

namespace TorraBex.BimTreeCore.UI.ParametersSelection
{
    /// <summary>
    ///     Interaction logic for OrderItemsControlHorizontalView.xaml
    /// </summary>
    public partial class OrderItemsControlHorizontalView : UserControl
    {
        public OrderItemsControlHorizontalView()
        {
            InitializeComponent();
        }
    }
}

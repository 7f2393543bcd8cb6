/*
 * Code-behind for a user control that runs Preloader.Load before InitializeComponent, so the load
 * happens before the XAML content is built.
 */
using System.Windows.Controls;
using TorraBex.Wpf.Preload;

namespace TorraBex.BimTreeCore.UI.Grouping
{
    /// <summary>
    ///     Interaction logic for SimpleSelectItemsView.xaml
    /// </summary>
    public partial class SimpleSelectItemsView : UserControl
    {
        public SimpleSelectItemsView()
        {
            Preloader.Load();
            InitializeComponent();
        }
    }
}

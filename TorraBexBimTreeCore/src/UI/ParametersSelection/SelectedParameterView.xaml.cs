/*
 * Code-behind for a view with two data grids whose preview key-down handlers pass the pressed key
 * to SelectRowByKeyPress, discarding any exception it throws.
 */
using System.Windows.Controls;
using System.Windows.Input;
using TorraBex.Common.ExtensionMethods;

namespace TorraBex.BimTreeCore.UI.ParametersSelection
{
    /// <summary>
    ///     Interaction logic for SelectedParameterView.xaml
    /// </summary>
    public partial class SelectedParameterView
    {
        public SelectedParameterView()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// Preview key-down tunnels, so this runs before the grid handles the key itself.
        /// </summary>
        private void AvailableParametersDatagrid_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Does nothing when the sender is not a DataGrid.
                if (sender is DataGrid dataGrid)
                    dataGrid.SelectRowByKeyPress(e.Key);
            }
            catch (System.Exception)
            {
            }
        }

        private void SelectedParametersDatagrid_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (sender is DataGrid dataGrid)
                    dataGrid.SelectRowByKeyPress(e.Key);
            }
            catch (System.Exception)
            {
            }
        }
    }
}

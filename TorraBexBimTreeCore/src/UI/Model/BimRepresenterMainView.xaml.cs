/*
 * Code-behind for a dialog bound to the BimRepresenterModel it is given. The model gets the first
 * Loaded event, can veto closing, and closes the window with a result by raising Close. That model
 * must also be a ViewModelBaseWithUIValidation, since closing casts DataContext to that type.
 */
using System.ComponentModel;
using System.Windows;
using TorraBex.BimTreeCore.Models;
using TorraBex.Wpf.Extensions.Base;

namespace TorraBex.BimTreeCore.UI.Model
{
    /// <summary>
    ///     Interaction logic for BimRepresenterMainView.xaml
    /// </summary>
    public partial class BimRepresenterMainView
    {
        public BimRepresenterMainView(BimRepresenterModel bimModel)
        {
            // Set before InitializeComponent so bindings resolve against the model as soon as the
            // XAML is built.
            DataContext = bimModel;
            Closing += ViewClosing;
            Loaded += MainView_Loaded;
            bimModel.Close += CloseView;
            InitializeComponent();
        }
        private void MainView_Loaded(object sender, RoutedEventArgs e)
        {
            ((BimRepresenterModel) DataContext).ViewLoaded();
            Loaded -= MainView_Loaded;
        }

        private void ViewClosing(object sender, CancelEventArgs e)
        {
            var vm = (ViewModelBaseWithUIValidation) DataContext;
            if (!vm.CanClose(null))
            {
                e.Cancel = true;
                return;
            }

            vm.Close -= CloseView;
            vm.CloseView(true);
        }

        private void CloseView(bool result)
        {
            DialogResult = result;
            ((BimRepresenterModel) DataContext).Close -= CloseView;
            Close();
        }
    }
}

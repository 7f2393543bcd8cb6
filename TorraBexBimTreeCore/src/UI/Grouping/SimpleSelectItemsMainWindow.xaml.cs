/*
 * Code-behind for a dialog whose ViewModelBase in DataContext gets the first Loaded event, can
 * veto closing, and ends the dialog through CloseView with a result.
 */
using System.ComponentModel;
using TorraBex.Wpf.Extensions.Base;
using TorraBex.Wpf.Preload;

namespace TorraBex.BimTreeCore.UI.Grouping
{
    /// <summary>
    ///     Interaction logic for SimpleSelectItemsMainWindow.xaml
    /// </summary>
    public partial class SimpleSelectItemsMainWindow
    {
        public SimpleSelectItemsMainWindow()
        {
            Preloader.Load();
            Closing += ViewClosing;
            Loaded += MainView_Loaded;
            InitializeComponent();
        }
        private void MainView_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            ((ViewModelBase) DataContext).ViewLoaded();
            // Detached so ViewLoaded runs once even if Loaded fires again.
            Loaded -= MainView_Loaded;
        }

        private void ViewClosing(object sender, CancelEventArgs e)
        {
            var vm = (ViewModelBase) DataContext;
            if (!vm.CanClose(null))
            {
                e.Cancel = true;
                return;
            }

            // Detached before vm.CloseView so a Close event it raises cannot re-enter CloseView
            // during closing.
            vm.Close -= CloseView;
            vm.CloseView(true);
        }

        public void CloseView(bool result)
        {
            DialogResult = result;
            ((ViewModelBase) DataContext).Close -= CloseView;
            Close();
        }
    }
}

/*
 * Code-behind for a dialog driven by a ViewModelBase, which must be set as DataContext before
 * loading. The view model receives the first Loaded event and may refuse closing, and CloseView
 * ends the dialog with a result.
 */
using System.ComponentModel;
using System.Windows;
using TorraBex.Wpf.Extensions.Base;
using TorraBex.Wpf.Preload;

namespace TorraBex.BimTreeCore.UI.ParametersSelection
{
    /// <summary>
    ///     Interaction logic for SelectParametersMainView.xaml
    /// </summary>
    public partial class SelectParametersMainView
    {
        public SelectParametersMainView()
        {
            Preloader.Load();
            Closing += ViewClosing;
            Loaded += MainView_Loaded;
            InitializeComponent();
        }

        private void MainView_Loaded(object sender, RoutedEventArgs e)
        {
            ((ViewModelBase) DataContext).ViewLoaded();
            // Unsubscribed so the view model's ViewLoaded is called only once.
            Loaded -= MainView_Loaded;
        }

        private void ViewClosing(object sender, CancelEventArgs e)
        {
            var vm = (ViewModelBase) DataContext;
            if (!vm.CanClose(null))
            {
                // Cancelling keeps the window open when CanClose refuses.
                e.Cancel = true;
                return;
            }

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

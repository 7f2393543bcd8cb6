/*
 * A modal window that binds a details view model, lets an initializer adjust the window, and
 * closes with the result the view model sends through its Close event. Both close paths cast
 * DataContext to ConfigurationSelectionMainViewModel, so the view model passed in must be that
 * type even though the constructor accepts the base type.
 */
using TorraBex.Common.UI.ViewInitialization;
using TorraBex.Common.UI.ViewInitialization.ViewInitiliazers;
using TorraBex.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;
using TorraBex.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using TorraBex.Wpf.Preload;
using System.ComponentModel;
using System.Windows;

namespace TorraBex.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    public partial class ConfigurationSelectionMainView : Window
    {
        public ConfigurationSelectionMainView(ViewModelBaseForDetails viewModel)
            : this(viewModel, new EmptyViewInitializer())
        {
        }

        public ConfigurationSelectionMainView(ViewModelBaseForDetails viewModel, IViewInitializer viewInitializer)
        {
            Preloader.Load();
            InitializeComponent();
            viewInitializer.InitializeView(this);
            DataContext = viewModel;
            // Both ViewClosing and CloseView detach this handler, so the view model does not keep
            // calling into a closed window.
            viewModel.Close += CloseView;
            Closing += ViewClosing;
        }

        private void ViewClosing(object sender, CancelEventArgs e) 
        {
            ((ConfigurationSelectionMainViewModel)DataContext).Close -= CloseView;
        }

        private void CloseView(bool result)
        {
            ((ConfigurationSelectionMainViewModel)DataContext).Close -= CloseView;
            // The result the view model reports becomes the window's dialog result.
            DialogResult = result;
            Close();
        }
    }
}

/*
 * A modal window for a configuration settings view model that can close in two ways. The view
 * model's Close event passes its own result through. A user close runs ViewClosing, which forces
 * false, calls the view model's CloseView(false) and clears DataContext. Each path first detaches
 * its handlers, so the other does not run after it.
 */
using TorraBex.Common.UI.ViewInitialization;
using TorraBex.Common.UI.ViewInitialization.ViewInitiliazers;
using TorraBex.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using System.ComponentModel;
using System.Windows;

namespace TorraBex.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    public partial class ConfigurationSettingsMainView : Window
    {
        public ConfigurationSettingsMainView(ConfigurationSettingsMainViewModel viewModel)
            : this(viewModel, new EmptyViewInitializer())
        {
        }

        public ConfigurationSettingsMainView(ConfigurationSettingsMainViewModel viewModel,
            IViewInitializer viewInitializer)
        {
            InitializeComponent();
            viewInitializer.InitializeView(this);
            DataContext = viewModel;
            viewModel.Close += CloseView;
            Closing += ViewClosing;
        }

        private void ViewClosing(object sender, CancelEventArgs e)
        {
            // Both handlers are detached first, so the CloseView(false) call below cannot re-enter
            // this window's handlers.
            this.Closing -= ViewClosing;
            ((ConfigurationSettingsMainViewModel)DataContext).Close -= CloseView;
            ((ConfigurationSettingsMainViewModel)DataContext).CloseView(false);
            DialogResult = false;
            // Clearing DataContext drops the bindings to the view model once the window is
            // closing.
            DataContext = null;

        }

        private void CloseView(bool result)
        {
            // Detaching Closing here keeps the Close call below from running ViewClosing, which
            // would overwrite the result with false.
            this.Closing -= ViewClosing;
            ((ConfigurationSettingsMainViewModel)DataContext).Close -= CloseView;
            DialogResult = result;
            Close();
        }
    }
}

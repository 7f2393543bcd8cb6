/*
 * A modal window for a dimension configuration view model that works like the settings window. The
 * view model's Close event closes it with the given result. A user close detaches the handlers,
 * tells the view model CloseView(false), sets the dialog result to false and clears DataContext.
 * In addition, the view model's Load runs once when the window first loads, after DataContext has
 * been set in the constructor.
 */
using TorraBex.Common.UI.ViewInitialization;
using TorraBex.Common.UI.ViewInitialization.ViewInitiliazers;
using TorraBex.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using TorraBex.Wpf.Preload;
using System;
using System.ComponentModel;
using System.Windows;

namespace TorraBex.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    public partial class DimensionConfigurationMainView : Window
    {
        public DimensionConfigurationMainView(DimensionConfigurationMainViewModel viewModel)
            : this(viewModel, new EmptyViewInitializer())
        {
        }

        public DimensionConfigurationMainView(DimensionConfigurationMainViewModel viewModel,
            IViewInitializer viewInitializer)
        {
            Preloader.Load();
            InitializeComponent();
            viewInitializer.InitializeView(this);
            DataContext = viewModel;
            Loaded += Load;
            viewModel.Close += CloseView;
            Closing += ViewClosing;
        }

        private void ViewClosing(object sender, CancelEventArgs e)
        {
            // Detaching first keeps the CloseView(false) call below from re-entering this window's
            // handlers.
            Closing -= ViewClosing;
            ((DimensionConfigurationMainViewModel)DataContext).Close -= CloseView;
            ((DimensionConfigurationMainViewModel)DataContext).CloseView(false);
            DialogResult = false;
            DataContext = null;
        }

        private void CloseView(bool result)
        {
            // Without this, Close would run ViewClosing and overwrite the result with false.
            Closing -= ViewClosing;
            ((DimensionConfigurationMainViewModel)DataContext).Close -= CloseView;
            DialogResult = result;
            Close();
        }

        private void Load(object sender, EventArgs args)
        {
            // Unsubscribing makes the view model's Load run only on the first Loaded event.
            this.Loaded -= Load;
            ((DimensionConfigurationMainViewModel)DataContext).Load();
        }
    }
}

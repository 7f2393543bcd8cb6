/*
 * A window for an async main view model that a collapse button in its template can narrow to a
 * fixed 59-unit strip and widen back. On the first resize from a non-zero width it records the
 * current width as the expanded width and switches to height-only sizing. A collapse requested
 * before that point is applied again at that time. Once the native handle exists it asks the
 * Desktop Window Manager for unrounded corners and hides the minimize and maximize buttons. The
 * title is cleared while collapsed and restored on expand.
 */
using TorraBex.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using TorraBex.Wpf.Preload;
using TorraBex.Wpf.Styles.Controls;
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;

namespace TorraBex.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    public partial class CollapsableAsyncMainView : Window
    {
        /// <summary>
        /// The returned status code is ignored by the caller.
        /// </summary>
        [DllImport("dwmapi.dll", PreserveSig = true)]
        private static extern int DwmSetWindowAttribute(IntPtr hwnd, int attr, ref DwmWindowCornerPreference
            data, int dataSize);

        /// <summary>
        /// Width while collapsed; btnCollapseClick compares it exactly and IsCollapsed within 1
        /// unit.
        /// </summary>
        private double _widthCollapsed = 59;
        /// <summary>
        /// Zero means the expanded width has not been recorded yet.
        /// </summary>
        private double _widthOnStart = 0;
        /// <summary>
        /// Set by SetStartAsCollapsed and cleared once the collapse has been applied again after
        /// the width is recorded.
        /// </summary>
        private bool _startCollapsed = false;
        private string _title = string.Empty;

        public CollapsableAsyncMainView(AsyncMainViewModel viewModel, string title = null)
        {
            _title = title;
            Preloader.Load();
            InitializeComponent();
            DataContext = viewModel;
            SizeChanged += OnWindowSizeChanged;
            SourceInitialized += OnSourceInitialized;
        }

        /// <summary>
        /// Values passed to DwmSetWindowAttribute as a 4-byte int; only DWMWCP_DONOTROUND is used.
        /// </summary>
        private enum DwmWindowCornerPreference
        {
            DWMWCP_DEFAULT = 0,
            DWMWCP_DONOTROUND = 1,
            DWMWCP_ROUND = 2,
            DWMWCP_ROUNDSMALL = 3,
        }
        private void OnSourceInitialized(object sender, EventArgs e)
        {
            // The handle exists only from SourceInitialized on, so the call cannot be made in the
            // constructor.
            IntPtr hwnd = new WindowInteropHelper(this).Handle;
            SetWindowSharpCorners(hwnd);
        }

        private void SetWindowSharpCorners(IntPtr hwnd)
        {
            DwmWindowCornerPreference value = DwmWindowCornerPreference.DWMWCP_DONOTROUND;
            DwmSetWindowAttribute(hwnd, 33, ref value, 4);
        }
        private void OnCloseClick(object sender, RoutedEventArgs e)
        {
            // The sender must sit in a template whose templated parent is a Window, or the cast
            // throws.
            var window = (Window)((FrameworkElement)sender).TemplatedParent;
            window.Close();
        }

        protected void OnWindowSizeChanged(object sender, SizeChangedEventArgs e)
        {
            double newWidth = e.NewSize.Width;
            double previousWidth = e.PreviousSize.Width;

            // The first change, from width 0, is skipped. A later change, say from 400 to 420,
            // records 420 as the expanded width.
            if (_widthOnStart == 0 && previousWidth != 0)
            {
                _widthOnStart = newWidth;
                // Width is fixed after the switch to height-only sizing, so later width changes
                // for collapse and expand are kept and content sizing does not override them.
                SizeToContent = SizeToContent.Height;
                Width = newWidth;

                if (_startCollapsed)
                {
                    // SetStartAsCollapsed sets the flag again, so it is cleared afterwards to
                    // apply the collapse only once.
                    SetStartAsCollapsed();
                    _startCollapsed = false;
                }
            }
        }

        public override void OnApplyTemplate()
        {
            // If the template has no such button, the window still works but cannot be collapsed.
            Button collapseButton = (Button)GetTemplateChild("btnCollapse");
            if (collapseButton != null)
            {
                collapseButton.Click += btnCollapseClick;
            }
            base.OnApplyTemplate();
        }

        /// <summary>
        /// May be called before the first resize. The width is set now, and the flag makes
        /// OnWindowSizeChanged set it again after the expanded width is recorded. The icon changes
        /// only if the template is already applied.
        /// </summary>
        public void SetStartAsCollapsed()
        {
            _startCollapsed = true;
            Button collapseButton = (Button)GetTemplateChild("btnCollapse");
            Width = _widthCollapsed;
            if (collapseButton != null)
            {
                ((XamlImage)collapseButton.Content).SetResourceReference(
                    Control.TemplateProperty, "Icon_ArrowsRight");
            }
        }

        public bool IsCollapsed() => Math.Abs(Width - _widthCollapsed) < 1;

        void btnCollapseClick(object sender, RoutedEventArgs e)
        {
            // Exact comparison works because the width is always set straight from
            // _widthCollapsed.
            if (Width == _widthCollapsed)
            {
                Width = _widthOnStart;
                ((XamlImage)((Button)sender).Content).SetResourceReference(
                    Control.TemplateProperty, "Icon_ArrowsLeft");
                // Restores the title given to the constructor, which may be null.
                Title = _title;
                return;
            }
            Width = _widthCollapsed;
            ((XamlImage)((Button)sender).Content).SetResourceReference(
                Control.TemplateProperty, "Icon_ArrowsRight");
            Title = "";
        }

        protected override void OnSourceInitialized(EventArgs e)
        {
            // The base call raises SourceInitialized, so the corner handler runs before the
            // buttons are hidden.
            base.OnSourceInitialized(e);

            // Hide the minimize and maximize buttons
            this.HideMinimizeAndMaximizeButtons();

        }
    }
}

/*
 * Code-behind for a user control that only builds itself from its XAML. Layout and bindings are
 * defined in the markup.
 */
using TorraBex.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels.Details;
using System.Windows.Controls;

namespace TorraBex.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    public partial class SplitDimensionsView : UserControl
    {
        public SplitDimensionsView()
        {
            InitializeComponent();
        }
    }
}

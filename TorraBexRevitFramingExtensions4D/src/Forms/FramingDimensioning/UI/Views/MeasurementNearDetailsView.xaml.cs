/*
 * Code-behind that only builds this user control from its XAML markup.
 */
using System.Windows.Controls;

namespace TorraBex.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    public partial class MeasurementNearDetailsView : UserControl
    {
        public MeasurementNearDetailsView() 
        {
            InitializeComponent();
        }
    }
}

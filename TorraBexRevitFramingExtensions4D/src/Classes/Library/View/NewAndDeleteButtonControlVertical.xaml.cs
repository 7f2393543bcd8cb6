/*
 * Code-behind for the vertical button control, which adds no logic beyond loading its XAML-defined
 * content.
 */
using System.Windows.Controls;

namespace TorraBex.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    /// Interaction logic for NewAndDeleteButtonControlVertical.xaml
    /// </summary>
    public partial class NewAndDeleteButtonControlVertical : UserControl
    {
        public NewAndDeleteButtonControlVertical()
        {
            // Instantiates the markup's elements, so it must run before anything reads them.
            InitializeComponent();
        }
    }
}

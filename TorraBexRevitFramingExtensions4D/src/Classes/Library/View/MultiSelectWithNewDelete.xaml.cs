/*
 * WPF user control code-behind with no logic of its own; it only loads its XAML layout.
 */
using System.Windows.Controls;

namespace TorraBex.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    /// Interaction logic for MultiSelectWithNewDelete.xaml
    /// </summary>
    public partial class MultiSelectWithNewDelete : UserControl
    {
        public MultiSelectWithNewDelete()
        {
            // Builds the markup's element tree; named elements stay null until this call returns.
            InitializeComponent();
        }
    }
}

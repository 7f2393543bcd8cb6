/*
 * Code-behind for a WPF user control whose content and behaviour come entirely from its markup.
 */
using System.Windows.Controls;

namespace TorraBex.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    /// Interaction logic for NewAndDeleteButtonControl.xaml
    /// </summary>
    public partial class NewAndDeleteButtonControl : UserControl
    {
        public NewAndDeleteButtonControl()
        {
            // Loads the XAML; code added here must follow this call to reach named elements.
            InitializeComponent();
        }
    }
}

using System.Windows.Controls;

namespace Ac.WpfControls
{
    /// <summary>
    /// Whole-number input box; Preloader.Load creates one so that the controls library is loaded
    /// ahead of the views.
    /// </summary>
    public class IntegerUpDown : TextBox
    {
    }
}

using TorraBex.Wpf.Extensions.Base;

namespace TorraBex.BimTreeCore.Models
{
    /// <summary>
    /// View model of the BIM representer window.
    /// </summary>
    public class BimRepresenterModel : ViewModelBaseWithUIValidation
    {
    }
}

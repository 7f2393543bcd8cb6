using TorraBex.Wpf.Extensions.Base;

namespace TorraBex.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base
{
    /// <summary>The base of the framing dimensioning dialog and detail view models.</summary>
    public abstract class ViewModelBaseForDetails : ViewModelBase
    {
    }
}

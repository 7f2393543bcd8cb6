using TorraBex.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;

namespace TorraBex.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels.Details
{
    /// <summary>The view model of a measure details view.</summary>
    public class MeasureDetailsViewModel : ViewModelBaseForDetails
    {
    }
}

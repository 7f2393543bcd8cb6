using TorraBex.ElementExtentions;
using TorraBex.Revit.FramingExtensions4D.Classes.CNC.MarkingConfig;

namespace TorraBex.CncWood.ExporterConfiguration.OrderFramesBy
{
    /// <summary>The parameters of the document's frames or members, by which they can be ordered.</summary>
    public class OrderByParameterInfosProvider
    {
        public OrderByParameterInfosProvider(DocumentContainer docH, MarkingUiCategory category)
        {
        }
    }
}

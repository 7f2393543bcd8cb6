using System.Collections.Generic;
using TorraBex.CncWood.BuisnessLogic.Providers;
using TorraBex.ElementExtentions;
using TorraBex.Revit.FramingExtensions4D.Classes.CNC.MarkingConfig;

namespace TorraBex.CncWood.ExporterConfiguration.OrderFramesBy
{
    /// <summary>The parameters of the document's frames or members, by which they can be ordered.</summary>
    public class OrderByParameterInfosProvider
    {
        private readonly DocumentContainer _docH;
        private readonly MarkingUiCategory _category;

        public OrderByParameterInfosProvider(DocumentContainer docH, MarkingUiCategory category)
        {
            _docH = docH;
            _category = category;
        }

        public List<ParameterInfo> Provide()
        {
            return ElementParametersProvider.GetParameterInfos(_category == MarkingUiCategory.Frame
                ? ElementParametersProvider.GetFrames(_docH.Doc)
                : ElementParametersProvider.GetMembers(_docH.Doc));
        }
    }
}

using TorraBex.ElementExtentions;
using TorraBex.Wpf.Extensions.Base;

namespace TorraBex.CncWood.ExporterConfiguration.ElementMarking
{
    /// <summary>The element marking settings of a configuration, as the window shows them.</summary>
    public class ElementMarkingConfigSelectionViewModel : BindableBase
    {
        public ElementMarkingConfigSelectionViewModel(DocumentContainer docH, ExportConfiguration config)
        {
            DocH = docH;
            Config = config;
        }

        public DocumentContainer DocH { get; }
        public ExportConfiguration Config { get; }
    }
}

using TorraBex.ElementExtentions;
using TorraBex.Wpf.Extensions.Base;

namespace TorraBex.CncWood.ExporterConfiguration.AdvancedSettingsSelection
{
    /// <summary>The advanced settings of a configuration, as the window shows them.</summary>
    public class AdvancedConfigSelectionViewModel : BindableBase
    {
        public AdvancedConfigSelectionViewModel(DocumentContainer docH, ExportConfiguration config)
        {
        }
    }
}

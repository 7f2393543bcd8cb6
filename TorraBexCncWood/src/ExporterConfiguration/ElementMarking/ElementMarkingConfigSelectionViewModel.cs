using System;
using System.Collections.Generic;
using System.Linq;
using TorraBex.ElementExtentions;
using TorraBex.Revit.FramingExtensions4D.Classes.CNC.MarkingConfig;
using TorraBex.Wpf.Extensions.Base;

namespace TorraBex.CncWood.ExporterConfiguration.ElementMarking
{
    /// <summary>The element marking settings of a configuration, as the window shows them.</summary>
    public class ElementMarkingConfigSelectionViewModel : BindableBase
    {
        public ElementMarkingConfigSelectionViewModel(DocumentContainer docH, ExportConfiguration config)
        {
            Rules = Enum.GetValues(typeof(CNCElementType)).Cast<CNCElementType>().Select(config.MarkingConfig.GetMarkingConfigForElementType).ToList();
        }

        /// <summary>The marking rule of each element type, kept in the configuration's marking configuration.</summary>
        public List<CNCMarkingRule> Rules { get; }
    }
}

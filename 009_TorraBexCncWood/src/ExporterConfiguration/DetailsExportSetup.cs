using System.Collections.Generic;
using System.Xml.Serialization;
using TorraBex.CncWood.BuisnessLogic.Providers;
using TorraBex.ElementExtentions;

namespace TorraBex.CncWood.ExporterConfiguration
{
    /// <summary>The export of the details placed on the frames.</summary>
    public class DetailsExportSetup
    {
        /// <summary>Whether the machine exported for takes details.</summary>
        [XmlIgnore]
        public bool ExportDetailsVisible { get; set; } = ExportConfiguration.MachineTakesDetails();

        /// <summary>The parameters of the document's details, one of which marks an exported detail.</summary>
        [XmlIgnore]
        public List<ParameterInfo> AvailableMarkParameters { get; set; }

        public void FillExportedDetailMarkParameters(DocumentContainer docH)
        {
            AvailableMarkParameters = ElementParametersProvider.GetParameterInfos(ElementParametersProvider.GetDetails(docH.Doc));
        }
    }
}

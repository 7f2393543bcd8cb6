using System.Xml.Serialization;
using TorraBex.ElementExtentions;

namespace TorraBex.CncWood.ExporterConfiguration
{
    /// <summary>The export of the details placed on the frames.</summary>
    public class DetailsExportSetup
    {
        /// <summary>Whether the machine exported for takes details.</summary>
        [XmlIgnore]
        public bool ExportDetailsVisible { get; set; } = ExportConfiguration.MachineTakesDetails();

        public void FillExportedDetailMarkParameters(DocumentContainer docH)
        {
        }
    }
}

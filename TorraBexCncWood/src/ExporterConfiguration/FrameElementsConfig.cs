using System.Xml.Serialization;
using Autodesk.Revit.DB;

namespace TorraBex.CncWood.ExporterConfiguration
{
    /// <summary>The export of a frame's members into separate files.</summary>
    public class FrameElementsConfig
    {
        [XmlIgnore]
        public Document Doc { get; set; }

        public void FillAvailableParametersForElementsFileSeparation(Document doc)
        {
        }
    }
}

using System.Collections.Generic;
using System.Xml.Serialization;
using Autodesk.Revit.DB;
using TorraBex.CncWood.BuisnessLogic.Providers;

namespace TorraBex.CncWood.ExporterConfiguration
{
    /// <summary>The export of a frame's members into separate files.</summary>
    public class FrameElementsConfig
    {
        [XmlIgnore]
        public Document Doc { get; set; }

        /// <summary>The parameters of the document's framing members, by which their files can be separated.</summary>
        [XmlIgnore]
        public List<ParameterInfo> AvailableParameters { get; set; }

        public void FillAvailableParametersForElementsFileSeparation(Document doc)
        {
            AvailableParameters = ElementParametersProvider.GetParameterInfos(ElementParametersProvider.GetMembers(doc));
        }
    }
}

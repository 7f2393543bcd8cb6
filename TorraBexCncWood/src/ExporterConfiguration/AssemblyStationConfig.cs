using System.Xml.Serialization;
using Autodesk.Revit.DB;
using TorraBex.CncWood.BuisnessLogic.Providers;

namespace TorraBex.CncWood.ExporterConfiguration
{
    /// <summary>The assembly station: the frame parameter by which frames are split into bundles.</summary>
    public class AssemblyStationConfig
    {
        public string SplitBundlesByParameterGuid { get; set; }

        [XmlIgnore]
        public Document Doc { get; set; }

        [XmlIgnore]
        public ParameterSelectionViewModel SplitBundlesByParameterVM { get; set; }

        /// <summary>Offers the parameters of the document's frames, the stored one selected.</summary>
        public void FillAvailableFramesParameters(Document doc)
        {
            SplitBundlesByParameterVM = new ParameterSelectionViewModel(
                ElementParametersProvider.GetParameterInfos(ElementParametersProvider.GetFrames(doc)), SplitBundlesByParameterGuid);
        }
    }
}

using System.Collections.Generic;
using System.Xml.Serialization;
using Autodesk.Revit.DB;
using TorraBex.CncWood.BuisnessLogic.Providers;

namespace TorraBex.CncWood.ExporterConfiguration
{
    /// <summary>Which Project Information parameters give the project number and name written to the files.</summary>
    public class ProjectInfoConfig
    {
        public string ObjectNumberParameter { get; set; } = "Project Number";
        public string ProjectNameParameter { get; set; } = "Project Name";

        /// <summary>The parameters of the document's Project Information, to choose from.</summary>
        [XmlIgnore]
        public List<ParameterInfo> AvailableParameters { get; set; }

        public void FillAvailableParametersFromProjectInfo(Document doc)
        {
            var projectInformation = doc?.ProjectInformation;
            AvailableParameters = projectInformation == null ? new List<ParameterInfo>()
                : ElementParametersProvider.GetParameterInfos(new Element[] { projectInformation });
        }

        /// <summary>The value of the named Project Information parameter, or null.</summary>
        public string GetParameterValue(Document doc, string parameterName)
        {
            var parameter = parameterName == null ? null : doc?.ProjectInformation?.LookupParameter(parameterName);
            return parameter == null ? null : parameter.AsString() ?? parameter.AsValueString();
        }
    }
}

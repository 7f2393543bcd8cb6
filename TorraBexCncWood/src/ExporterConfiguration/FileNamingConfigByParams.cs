using System.Collections.Generic;
using System.Xml.Serialization;
using TorraBex.CncUtils.Model.FileNamimg;
using TorraBex.Revit.FramingExtensions4D.Classes.CNC.MarkingConfig.NamingRules;

namespace TorraBex.CncWood.ExporterConfiguration
{
    /// <summary>The naming of the exported files and folders by the frames' parameter values.</summary>
    public class FileNamingConfigByParams
    {
        public List<NamingRuleByParameter> FileNamingByParams { get; set; } = new List<NamingRuleByParameter>();
        public List<NamingRuleByParameter> FolderNamingByParams { get; set; } = new List<NamingRuleByParameter>();

        /// <summary>The frame parameter by which the export is split into files.</summary>
        public string SplitByParameterGuid { get; set; }

        [XmlIgnore]
        public NamingPartsSelectionViewModel FileNamingByParamsVM { get; set; }

        [XmlIgnore]
        public NamingPartsSelectionViewModel FolderNamingByParamsVM { get; set; }

        [XmlIgnore]
        public ParameterSelectionViewModel SplitByParameterVM { get; set; }
    }
}

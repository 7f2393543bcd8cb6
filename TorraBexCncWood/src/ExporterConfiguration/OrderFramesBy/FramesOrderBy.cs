using System.Collections.Generic;
using System.Xml.Serialization;

namespace TorraBex.CncWood.ExporterConfiguration.OrderFramesBy
{
    /// <summary>The parameters by which frames (or members) are ordered in the export.</summary>
    public class FramesOrderBy
    {
        public List<ParameterInfo> OrderByParameters { get; set; } = new List<ParameterInfo>();

        /// <summary>Lists the parameters available for ordering.</summary>
        [XmlIgnore]
        public OrderByParameterInfosProvider OrderByCollectionProvider { get; set; }
    }
}

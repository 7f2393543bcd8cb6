using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using TorraBex.CncWood.ExporterConfiguration;

namespace TorraBex.CncWood.BuisnessLogic.Providers
{
    /// <summary>The elements of a document that the export sees, and the parameters they hold.</summary>
    public static class ElementParametersProvider
    {
        /// <summary>The framed hosts (walls, floors, roofs).</summary>
        public static IEnumerable<Element> GetFrames(Document doc)
        {
            return doc == null ? Enumerable.Empty<Element>()
                : new FilteredElementCollector(doc).WhereElementIsNotElementType().OfClass(typeof(HostObject));
        }

        /// <summary>Each parameter the elements hold, once, ordered by name.</summary>
        public static List<ParameterInfo> GetParameterInfos(IEnumerable<Element> elements)
        {
            return elements.SelectMany(e => e.Parameters).Select(p => new ParameterInfo(p))
                .GroupBy(p => p.Uid).Select(g => g.First()).OrderBy(p => p.Name).ToList();
        }
    }
}

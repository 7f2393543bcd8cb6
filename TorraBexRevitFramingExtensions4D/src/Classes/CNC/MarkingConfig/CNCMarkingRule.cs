using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using TorraBex.ElementExtentions;

namespace TorraBex.Revit.FramingExtensions4D.Classes.CNC.MarkingConfig
{
    /// <summary>How the members of one element type are named and marked in a CNC export.</summary>
    public class CNCMarkingRule
    {
        public CNCElementType ElementType { get; set; }

        /// <summary>The parameters (of the element, else of its type) whose values make the member type id; none takes the type name.</summary>
        public List<string> ParameterNames { get; set; } = new List<string>();

        public string Separator { get; set; } = "-";

        /// <summary>Print the member's designation on it.</summary>
        public bool PrintText { get; set; }

        /// <summary>The height of the printed text, in millimetres.</summary>
        public double TextHeight { get; set; } = 20;

        /// <summary>Mark on the member where other members join it.</summary>
        public bool MarkJoinedMembers { get; set; }

        public string GenerateMemberTypeIdName(Element e, string defaultValue, DocumentContainer docH)
        {
            Element type = (e as FamilyInstance)?.Symbol ?? docH?.Doc?.GetElement(e.GetTypeId());
            IEnumerable<string> values = ParameterNames.Count == 0
                ? new[] { type?.Name }
                : ParameterNames.Select(n => ValueOf(e, n) ?? ValueOf(type, n));
            List<string> parts = values.Where(v => !string.IsNullOrEmpty(v)).ToList();
            return parts.Count == 0 ? defaultValue : string.Join(Separator, parts);
        }

        private static string ValueOf(Element e, string name)
        {
            Parameter parameter = e?.LookupParameter(name);
            if (parameter == null || !parameter.HasValue)
                return null;
            return parameter.StorageType == StorageType.String ? parameter.AsString() : parameter.AsValueString();
        }
    }
}

using Autodesk.Revit.DB;
using TorraBex.GeometryAnalyzer.Enums;

namespace TorraBex.GeometryAnalyzer.Models
{
    /// <summary>One cut of a member. Lengths are in feet, as in Revit.</summary>
    public class CutInfo
    {
        public CutType Type { get; set; }

        /// <summary>The reference point of the cut: a drilling's centre, a saw cut's point on the member's end.</summary>
        public XYZ InsertionPoint { get; set; }

        /// <summary>The normal of a saw cut's plane, or the axis of a drilling.</summary>
        public XYZ Normal { get; set; }

        public double Diameter { get; set; }
        public double Width { get; set; }
        public double Length { get; set; }
        public double Depth { get; set; }
        public double Radius { get; set; }
    }
}

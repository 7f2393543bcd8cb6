/*
 * Adds start, mid and end points to an analyzed custom join item and reports whether a given point
 * matches any of them, using PointUtils.IsTwoPointsEqual.
 */
using TorraBex.Geometry;
using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace TorraBex.Revit.FramingExtensions4D.Classes.Framing.CustomJoins
{
    public class CustomJoinItemAnalyzedData : CustomJoinItemAnalyzed
    {
        public XYZ StartPoint { get; set; }
        public XYZ EndPoint { get; set; }
        public XYZ MidPoint { get; set; }
        /// <summary>
        /// Builds a new list on every call, in start, mid, end order, so unset points appear as
        /// null entries.
        /// </summary>
        internal IEnumerable<XYZ> GetPoints() => new List<XYZ> { StartPoint, MidPoint, EndPoint };
        public bool ContainsPoint(XYZ point)
        {
            return PointUtils.IsTwoPointsEqual(StartPoint, point) ||
                    PointUtils.IsTwoPointsEqual(MidPoint, point) ||
                    PointUtils.IsTwoPointsEqual(EndPoint, point);
        }
    }
}

/*
 * Lets Revit lines key hash sets and dictionaries, with equality from LineUtils and hashes from
 * both endpoints' text.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace TorraBex.Geometry
{
    public class LineComparer : IEqualityComparer<Line>
    {
        public bool Equals(Line x, Line y)
        {
            return LineUtils.AreLinesEqual(x, y);
        }

        public int GetHashCode(Line obj)
        {
            try
            {
                return (CurveUtils.GetEndPoint(obj, 0).ToString() + CurveUtils.GetEndPoint(obj, 1).ToString()).GetHashCode();
            }
            catch { }
            // If reading an endpoint throws, the line's own hash is used instead.
            return obj.GetHashCode();
        }
    }
}

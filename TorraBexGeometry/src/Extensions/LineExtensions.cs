using Autodesk.Revit.DB;

namespace TorraBex.Geometry.Extensions
{
    public static class LineExtensions
    {
        /// <summary>A copy of the line whose start is at the point, with the same direction and length.</summary>
        public static Line MoveTo(this Line line, XYZ point)
        {
            if (!line.IsBound)
                return Line.CreateUnbound(point, line.Direction);

            return Line.CreateBound(point, point + (line.GetEndPoint(1) - line.GetEndPoint(0)));
        }
    }
}

using TorraBex.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Rules;
using TorraBex.Revit.InsertExtensions.Model.Base;
using TorraBex.Revit.InsertExtensions.Searching.ElementSearchers;
using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TorraBex.Revit.InsertExtensions.Model
{
    /// <summary>
    /// Finds the elements around a host whose axes pierce the host's face planes along an intersection line.
    /// </summary>
    public class IntersectionsFinder
    {
        protected readonly ElementHost Host;
        protected readonly SDRule Rule;
        protected readonly IElementSearcher Searcher;

        public IntersectionsFinder(ElementHost elementHost, SDRule rule, IElementSearcher elementSearcher)
        {
            Host = elementHost;
            Rule = rule;
            Searcher = elementSearcher;
        }

        /// <summary>The elements around the host.</summary>
        public List<Tuple<Element, Transform>> FindAroundElements()
        {
            return GetIntersectingElementsLight().ToList();
        }

        /// <summary>
        /// Each around element whose axis meets one of the planes facing one of the directions, within the
        /// line's extent: the element, its transform, its axis, the meeting point and a line from that point
        /// along the direction.
        /// </summary>
        public List<Tuple<Element, Transform, Line, XYZ, Line>> FindIntersections(Line intersectionLine, List<Plane> elementPlanes, List<XYZ> intersectionSearchDirections)
        {
            return GetIntesectingElements(intersectionLine, elementPlanes, intersectionSearchDirections).ToList();
        }

        protected virtual IEnumerable<Tuple<Element, Transform, Line, XYZ, Line>> GetIntesectingElements(Line intersectionLine, List<Plane> elementPlanes, List<XYZ> intersectionSearchDirections)
        {
            double tolerance = Rule.Tolerance;
            foreach (Tuple<Element, Transform> around in GetIntersectingElementsLight())
            {
                if (!((around.Item1.Location as LocationCurve)?.Curve?.CreateTransformed(around.Item2) is Line axis) || !axis.IsBound)
                    continue;

                foreach (Plane plane in elementPlanes)
                {
                    foreach (XYZ direction in intersectionSearchDirections)
                    {
                        // Only the directions that face away from a plane search it.
                        if (Math.Abs(Math.Abs(direction.Normalize().DotProduct(plane.Normal)) - 1) > 1e-6)
                            continue;

                        XYZ hit = GetHit(axis, plane, tolerance);
                        if (hit == null || !IsWithin(intersectionLine, hit, tolerance))
                            continue;

                        yield return Tuple.Create(around.Item1, around.Item2, axis, hit, Line.CreateBound(hit, hit + direction.Normalize()));
                    }
                }
            }
        }

        protected virtual IEnumerable<Tuple<Element, Transform>> GetIntersectingElementsLight()
        {
            return Searcher.FindElements(Host, Rule).Where(found => found.Item1.Id != Host.Element.Id);
        }

        /// <summary>Where the axis meets the plane; null when it runs along it or stops short of it.</summary>
        private static XYZ GetHit(Line axis, Plane plane, double tolerance)
        {
            double along = axis.Direction.DotProduct(plane.Normal);
            if (Math.Abs(along) < 1e-9)
                return null;

            double s = plane.Normal.DotProduct(plane.Origin - axis.GetEndPoint(0)) / along;
            return s < -tolerance || s > axis.Length + tolerance ? null : axis.GetEndPoint(0) + axis.Direction * s;
        }

        private static bool IsWithin(Line line, XYZ point, double tolerance)
        {
            double t = (point - line.GetEndPoint(0)).DotProduct(line.Direction);
            return !line.IsBound || (t >= -tolerance && t <= line.Length + tolerance);
        }
    }
}

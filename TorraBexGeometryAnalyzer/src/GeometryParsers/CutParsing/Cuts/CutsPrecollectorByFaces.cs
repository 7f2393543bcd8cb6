using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using TorraBex.Geometry.Extensions;
using TorraBex.GeometryAnalyzer.Enums;
using TorraBex.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using TorraBex.GeometryAnalyzer.Models;

namespace TorraBex.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts
{
    /// <summary>
    /// Finds a saw cut at each end of a member that runs into another member, from the faces of the frame: the end
    /// lies in the other member when the first face its axis crosses on the way back from the end is one that faces
    /// the end. The member is cut by that face's plane, so its length and faces follow the cut.
    /// </summary>
    public class CutsPrecollectorByFaces : ICutsPrecollector
    {
        private const double Tolerance = PlaneExtensions.Tolerance;

        public List<CutInfo> CollectPossibleCuts(IParsedElement parsedElement, List<FaceInfo> allFacesCur)
        {
            var cuts = new List<CutInfo>();
            if (!(parsedElement is IParsedBeam))
                return cuts;

            ElementBP bp = parsedElement.BP;
            List<FaceInfo> others = allFacesCur.Except(parsedElement.Faces).ToList();
            for (int end = 0; end < 2; end++)
            {
                XYZ outward = bp.Axis * (2 * end - 1);
                XYZ endPoint = bp.Origin + bp.Axis * (bp.Length * end);
                FaceInfo face = null;
                double nearest = double.MaxValue;
                foreach (FaceInfo other in others)
                {
                    double facing = other.Normal.DotProduct(outward);
                    double back = facing == 0 ? -1 : (endPoint - other.Points[0]).DotProduct(other.Normal) / facing;
                    if (back >= -Tolerance && back < nearest && IsInside(other, endPoint - outward * back))
                    {
                        face = other;
                        nearest = back;
                    }
                }

                if (face == null || face.Normal.DotProduct(outward) >= 0)
                    continue;

                bp.Cut(end, Plane.CreateByNormalAndOrigin(face.Normal, face.Points[0]));
                // The cut's point is the corner of the cut end farthest out.
                XYZ point = Enumerable.Range(0, 4).Select(i => bp.Corner(end, i / 2, i % 2)).OrderBy(p => bp.ToLocal(p).X * (2 * end - 1)).Last();
                cuts.Add(new CutInfo { Type = CutType.JackRafterCut, InsertionPoint = point, Normal = face.Normal });
            }

            if (cuts.Count > 0)
            {
                parsedElement.Faces.Clear();
                parsedElement.Faces.AddRange(bp.CreateFaces());
            }

            return cuts;
        }

        /// <summary>Whether the point of the face's plane lies in the (convex) face.</summary>
        private static bool IsInside(FaceInfo face, XYZ point)
        {
            List<double> sides = face.Points.Select((p, i) => (face.Points[(i + 1) % face.Points.Count] - p).CrossProduct(point - p).DotProduct(face.Normal)).ToList();
            return sides.All(s => s >= -Tolerance) || sides.All(s => s <= Tolerance);
        }
    }
}

using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace TorraBex.GeometryAnalyzer.Models
{
    /// <summary>
    /// The bounding planes of a member in saw orientation: it lies on its table side and leans on the fence
    /// with its fence side; the board top is opposite the table. The box runs from Origin (the centre of its
    /// start face) along Axis for Length; Side points from the table side to the board top, Normal out of the
    /// fence side. A cut end ends on its plane, and the box then runs to its farthest point.
    /// </summary>
    public class ElementBP
    {
        private readonly Plane[] _ends = new Plane[2];

        public XYZ Origin { get; private set; }
        public XYZ Axis { get; private set; }
        public double Length { get; private set; }
        public XYZ Side { get; private set; }
        public double SideSize { get; private set; }
        public XYZ Normal { get; private set; }
        public double NormalSize { get; private set; }

        public Plane FenceSide { get; private set; }
        public Plane TableSide { get; private set; }
        public Line TableFenceL { get; private set; }
        public Line BoardTopFenceL { get; private set; }
        public Line TableFenceOpositeL { get; private set; }
        public Line BoardTopOpositeFenceL { get; private set; }

        public static ElementBP Create(XYZ origin, XYZ axis, double length, XYZ side, double sideSize, XYZ normal, double normalSize)
        {
            var bp = new ElementBP
            {
                Origin = origin, Axis = axis, Length = length, Side = side, SideSize = sideSize, Normal = normal, NormalSize = normalSize,
            };
            bp.FenceSide = Plane.CreateByNormalAndOrigin(normal, origin + normal * (normalSize / 2));
            bp.TableSide = Plane.CreateByNormalAndOrigin(-side, origin - side * (sideSize / 2));
            bp.SetEdges();
            return bp;
        }

        /// <summary>Cuts the start (0) or end (1) by the plane; the box then reaches from the one end's farthest corner to the other's.</summary>
        public void Cut(int end, Plane plane)
        {
            _ends[end] = plane;
            double from = Enumerable.Range(0, 4).Min(i => ToLocal(Corner(0, i / 2, i % 2)).X);
            double to = Enumerable.Range(0, 4).Max(i => ToLocal(Corner(1, i / 2, i % 2)).X);
            Origin += Axis * from;
            Length = to - from;
            SetEdges();
        }

        /// <summary>A corner: at the start (0) or end (1), table (0) or board top (1), opposite (0) or fence (1) side.</summary>
        public XYZ Corner(int end, int top, int fence)
        {
            XYZ onEdge = Origin + Side * (SideSize * (top - 0.5)) + Normal * (NormalSize * (fence - 0.5));
            Plane plane = _ends[end];
            return plane == null ? onEdge + Axis * (Length * end) : onEdge - Axis * (plane.SignedDistanceTo(onEdge) / Axis.DotProduct(plane.Normal));
        }

        private void SetEdges()
        {
            TableFenceL = Edge(0, 1);
            BoardTopFenceL = Edge(1, 1);
            TableFenceOpositeL = Edge(0, 0);
            BoardTopOpositeFenceL = Edge(1, 0);
        }

        private Line Edge(int top, int fence) => Line.CreateBound(Corner(0, top, fence), Corner(1, top, fence));

        /// <summary>The point in the box's own axes: along the axis from the start, along Side and Normal from the centre.</summary>
        public XYZ ToLocal(XYZ point)
        {
            XYZ v = point - Origin;
            return new XYZ(v.DotProduct(Axis), v.DotProduct(Side), v.DotProduct(Normal));
        }

        public bool Contains(XYZ point, double tolerance)
        {
            XYZ local = ToLocal(point);
            return local.X >= -tolerance && local.X <= Length + tolerance
                && System.Math.Abs(local.Y) <= SideSize / 2 + tolerance && System.Math.Abs(local.Z) <= NormalSize / 2 + tolerance;
        }

        /// <summary>The six faces of the box; the two end faces are the cut ones.</summary>
        public List<FaceInfo> CreateFaces()
        {
            var faces = new List<FaceInfo>();
            for (int i = 0; i < 2; i++)
            {
                XYZ outward = Axis * (2 * i - 1), normal = _ends[i]?.Normal ?? outward;
                faces.Add(new FaceInfo { Normal = normal.DotProduct(outward) < 0 ? -normal : normal, IsCut = true, Points = { Corner(i, 0, 0), Corner(i, 1, 0), Corner(i, 1, 1), Corner(i, 0, 1) } });
                faces.Add(new FaceInfo { Normal = Side * (2 * i - 1), Points = { Corner(0, i, 0), Corner(1, i, 0), Corner(1, i, 1), Corner(0, i, 1) } });
                faces.Add(new FaceInfo { Normal = Normal * (2 * i - 1), Points = { Corner(0, 0, i), Corner(1, 0, i), Corner(1, 1, i), Corner(0, 1, i) } });
            }

            return faces;
        }
    }
}

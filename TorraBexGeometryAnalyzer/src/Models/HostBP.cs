using Autodesk.Revit.DB;

namespace TorraBex.GeometryAnalyzer.Models
{
    /// <summary>
    /// The planes a frame's coordinates are measured from: X from the start plane along the host, Y up from the
    /// bottom plane, Z from the front (exterior) face into the host. Each normal points into the host.
    /// </summary>
    public class HostBP
    {
        public HostBP(Plane start, Plane bottom, Plane front)
        {
            Start = start;
            Bottom = bottom;
            Front = front;
        }

        public Plane Start { get; }
        public Plane Bottom { get; }
        public Plane Front { get; }

        /// <summary>The model point at the given distances from the start, bottom and front planes.</summary>
        public XYZ ToModel(double x, double y, double z)
        {
            XYZ origin = Start.Origin - Front.Normal * Front.SignedDistanceTo(Start.Origin) - Bottom.Normal * Bottom.SignedDistanceTo(Start.Origin);
            return origin + Start.Normal * x + Bottom.Normal * y + Front.Normal * z;
        }
    }

    /// <summary>The exterior (front) and interior (back) faces of one layer of a host.</summary>
    public class LayerBP
    {
        public LayerBP(Plane front, Plane back)
        {
            Front = front;
            Back = back;
        }

        public Plane Front { get; }
        public Plane Back { get; }
    }
}

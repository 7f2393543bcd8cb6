using Autodesk.Revit.DB;
using TorraBex.CncWood.Service.Frame.LayeredFrame.Parsed;
using TorraBex.ElementExtentions;
using TorraBex.GeometryAnalyzer.Models;

namespace TorraBex.CncWood.Service.Frame.CncFrameAnalysis.Implementations.BoundaryPointsCalculators
{
    public class PointByFrameBoundigPlanesProviderArgs
    {
        public PointByFrameBoundigPlanesProviderArgs(IParsedHost host, HostBP bp, XYZ point)
        {
            Host = host;
            BP = bp;
            Point = point;
        }

        public IParsedHost Host { get; }
        public HostBP BP { get; }
        public XYZ Point { get; }
    }

    /// <summary>
    /// A model point in the frame's coordinates, in feet, as the Spida saw reads them: X along the frame from
    /// its start plane, Y up from its bottom plane, Z into it from its front face. Null when there are no planes or no point.
    /// </summary>
    public class PointByFrameBoundigPlanesProviderSpida
    {
        private readonly DocumentContainer _docH;

        public PointByFrameBoundigPlanesProviderSpida(DocumentContainer docH)
        {
            _docH = docH;
        }

        public XYZ Provide(PointByFrameBoundigPlanesProviderArgs args)
        {
            if (args?.BP == null || args.Point == null)
                return null;

            return new XYZ(args.BP.Start.SignedDistanceTo(args.Point), args.BP.Bottom.SignedDistanceTo(args.Point), args.BP.Front.SignedDistanceTo(args.Point));
        }
    }
}

using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace TorraBex.GeometryAnalyzer.Models
{
    /// <summary>A plane face of a member: its outward normal, its vertices, and whether a saw cut made it.</summary>
    public class FaceInfo
    {
        public XYZ Normal { get; set; }
        public List<XYZ> Points { get; set; } = new List<XYZ>();
        public bool IsCut { get; set; }

        /// <summary>The vertices of the faces that a cut made.</summary>
        public static IEnumerable<XYZ> CollectAllCutFacesPoints(List<FaceInfo> faces)
        {
            return faces.Where(f => f.IsCut).SelectMany(f => f.Points);
        }
    }
}

using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace TorraBex.Revit.FramingExtensions4D.Classes.Selection
{
    /// <summary>A wall with the framing members and sheets it hosts.</summary>
    public class WallAndFrames
    {
        public WallAndFrames(Wall wall, List<FamilyInstance> frames)
        {
            Wall = wall;
            Frames = frames;
        }

        public Wall Wall { get; }
        public List<FamilyInstance> Frames { get; }

        /// <summary>The walls of the document that host any element, each with its hosted elements.</summary>
        public static List<WallAndFrames> Collect(Document doc)
        {
            List<FamilyInstance> hosted = new FilteredElementCollector(doc).OfClass(typeof(FamilyInstance)).Cast<FamilyInstance>().ToList();
            return new FilteredElementCollector(doc).OfClass(typeof(Wall)).Cast<Wall>()
                .Select(w => new WallAndFrames(w, hosted.FindAll(f => f.Host == w)))
                .Where(w => w.Frames.Count > 0)
                .ToList();
        }
    }
}

/*
 * Gives export code one shape for a frame; LayeredCncFrame takes the wall, its members and the
 * layers from the initial data once, when built.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using TorraBex.CompoundStructureExtensions.Classes;

namespace TorraBex.CncWood.Service.Frame.LayeredFrame
{
    /// <summary>A frame chosen for CNC export: its host, its members and sheets, and the host's layers.</summary>
    public interface ICncFrame
    {
        Element Host { get; }
        List<Element> Members { get; }
        List<CompoundStructureLayerInfo> Layers { get; }
    }

    public class LayeredCncFrame : ICncFrame
    {
        public LayeredCncFrame(WallAndFramesInitialData data)
        {
            Host = data.Frame.Wall;
            // Cast throws on a member that isn't an Element; the copied list misses later source
            // changes.
            Members = data.Frame.Frames.Cast<Element>().ToList();
            Layers = data.Layers;
        }

        public Element Host { get; }
        public List<Element> Members { get; }
        public List<CompoundStructureLayerInfo> Layers { get; }
    }
}

using System.Collections.Generic;
using Autodesk.Revit.DB;
using TorraBex.CompoundStructureExtensions.Classes;
using TorraBex.CncWood.ExporterConfiguration;
using TorraBex.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using TorraBex.GeometryAnalyzer.Models;

namespace TorraBex.CncWood.Service.Frame.LayeredFrame.Parsed
{
    /// <summary>A parsed frame: its host, the planes its coordinates are measured from, and its layers.</summary>
    public interface IParsedHost
    {
        Element E { get; }
        HostBP BP { get; }
        List<IParsedLayer> Layers { get; }
        FrameAnalyzerConfiguration Config { get; }
    }

    /// <summary>One layer of a parsed frame with the members and sheets in it.</summary>
    public interface IParsedLayer
    {
        CompoundStructureLayerInfo LayerInfo { get; }
        LayerBP BP { get; }
        List<IParsedElement> Elements { get; }
    }

    public class ParsedLayer : IParsedLayer
    {
        public ParsedLayer(CompoundStructureLayerInfo layerInfo, LayerBP bp)
        {
            LayerInfo = layerInfo;
            BP = bp;
        }

        public CompoundStructureLayerInfo LayerInfo { get; }
        public LayerBP BP { get; }
        public List<IParsedElement> Elements { get; } = new List<IParsedElement>();
    }
}

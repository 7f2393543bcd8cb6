using System.Collections.Generic;
using Autodesk.Revit.DB;
using TorraBex.CncWood.ExporterConfiguration;
using TorraBex.CncWood.Service.Frame.LayeredFrame.Parsed;

namespace TorraBex.GeometryAnalyzer.Models.LayeredHosts
{
    /// <summary>An analysed layered host (a wall with its layers), with the configuration it was analysed for.</summary>
    public class LayeredHostM : IParsedHost
    {
        public LayeredHostM(Element e, FrameAnalyzerConfiguration config, HostBP bp)
        {
            E = e;
            Config = config;
            BP = bp;
        }

        public Element E { get; }
        public HostBP BP { get; }
        public List<IParsedLayer> Layers { get; } = new List<IParsedLayer>();
        public FrameAnalyzerConfiguration Config { get; }
    }
}

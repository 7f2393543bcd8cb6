/*
 * Pairs one CNC frame, fixed at construction, with two collections that start empty: string-keyed
 * analyzer configurations and Revit elements lacking one.
 */
using TorraBex.CncWood.ExporterConfiguration;
using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace TorraBex.CncWood.Service.Frame.LayeredFrame
{
    public class CncFrameWithPartsConfig
    {
        public ICncFrame Frame { get; private set; }

        /// <summary>
        /// Public setter, so callers may replace the whole dictionary.
        /// </summary>
        public Dictionary<string, FrameAnalyzerConfiguration> PartsWithConfigs { get; set; }
            = new Dictionary<string, FrameAnalyzerConfiguration>();

        public List<Element> PartsWithoutConfig = new List<Element>();

        public CncFrameWithPartsConfig(ICncFrame frame)
        {
            Frame = frame;
        }
    }
}

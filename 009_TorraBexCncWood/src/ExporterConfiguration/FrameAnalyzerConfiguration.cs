using System;
using TorraBex.CncWood.Service.Config;
using TorraBex.Revit.FramingExtensions4D.Classes.CNC.MarkingConfig;

namespace TorraBex.CncWood.ExporterConfiguration
{
    /// <summary>The settings a frame is analysed and exported with.</summary>
    public class FrameAnalyzerConfiguration
    {
        public FrameAnalyzerConfiguration(ExportConfiguration exportConfig)
        {
            ExportConfig = exportConfig;
        }

        public ExportConfiguration ExportConfig { get; }
        public CNCMarkingConfig MarkingConfig { get; set; } = new CNCMarkingConfig();
        public ExportUnits Units { get; set; } = ExportUnits.Millimeters;

        /// <summary>The decimals the exported lengths are rounded to.</summary>
        public int RoundingPrecision { get; set; } = 2;

        /// <summary>The folder the files are written to.</summary>
        public string ExportFolder { get; set; } = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);

        public ExportUnits GetExportUnits() => Units;

        public int GetRoundingPrecision() => RoundingPrecision;
    }
}

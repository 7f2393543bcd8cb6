using System.Collections.Generic;

namespace TorraBex.Revit.FramingExtensions4D.Classes.CNC.ExportConfig
{
    /// <summary>The sheathing trimming rule sets of an export configuration.</summary>
    public class SheathingTrimmingConfiguration
    {
        public List<SheetingTrimmingConfig> ConfigItems { get; set; } = new List<SheetingTrimmingConfig>();
    }

    /// <summary>One sheathing trimming rule set and the framing layers it applies to.</summary>
    public class SheetingTrimmingConfig
    {
        public string Uid { get; set; }

        public UtilizedLayers ValidForLayers { get; set; } = new UtilizedLayers();
    }

    /// <summary>The layers of a frame, each used or not.</summary>
    public class UtilizedLayers
    {
        public List<UtilizedLayer> Layers { get; set; } = new List<UtilizedLayer>();

        /// <summary>Uses the layers that were not used and leaves out those that were.</summary>
        public void InverseUtilizedLayers()
        {
            foreach (var layer in Layers)
            {
                layer.IsUtilized = !layer.IsUtilized;
            }
        }
    }

    public class UtilizedLayer
    {
        public int LayerIndex { get; set; }

        public bool IsUtilized { get; set; }
    }
}

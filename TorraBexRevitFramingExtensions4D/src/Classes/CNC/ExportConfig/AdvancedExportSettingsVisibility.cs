namespace TorraBex.Revit.FramingExtensions4D.Classes.CNC.ExportConfig
{
    /// <summary>The advanced export settings that decide which CNC tree nodes are shown; handed to the nodes.</summary>
    public class AdvancedExportSettingsVisibility
    {
    }

    /// <summary>The advanced export settings a CNC tab refreshes its images from.</summary>
    public class AdvancedConfigVM
    {
    }
}

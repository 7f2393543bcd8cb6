namespace TorraBex.Revit.FramingExtensions4D.Forms.PartConfiguration.VM
{
    /// <summary>The sheathing settings a part configuration tab refreshes its images from.</summary>
    public class SheathingConfigurationVM
    {
    }
}

using TorraBex.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;

namespace TorraBex.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels
{
    /// <summary>The view model of the collapsible window that dimensions while it stays open.</summary>
    public class AsyncMainViewModel : ViewModelBaseForDetails
    {
    }

    /// <summary>The view model of the dialog that selects a dimensioning configuration.</summary>
    public class ConfigurationSelectionMainViewModel : ViewModelBaseForDetails
    {
    }

    /// <summary>The view model of the dimensioning configuration settings dialog.</summary>
    public class ConfigurationSettingsMainViewModel : ViewModelBaseForDetails
    {
    }

    /// <summary>The view model of the dimension configuration dialog; the window calls Load once it is shown.</summary>
    public class DimensionConfigurationMainViewModel : ViewModelBaseForDetails
    {
        public virtual void Load()
        {
        }
    }
}

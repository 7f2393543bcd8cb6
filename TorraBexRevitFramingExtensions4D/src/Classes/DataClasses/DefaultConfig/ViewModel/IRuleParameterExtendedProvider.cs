using TorraBex.Revit.FramingExtensions4D.Classes.DataClasses;

namespace TorraBex.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel
{
    /// <summary>One group of rule parameters of a settings tree entry, shown as one tab.</summary>
    public interface IRuleParameterExtendedProvider
    {
        string TAG { get; }

        string DisplayName { get; set; }

        /// <summary>The name of the group, the caption when the stud type gives none.</summary>
        string GroupName { get; }

        StudType StudsType { get; }
    }
}

namespace TorraBex.CommonControls.UI.TreeConfiguration.Classes.Interfaces
{
    /// <summary>
    /// One tab of a tree node: its TAG names the template that shows it, DisplayName is its header.
    /// </summary>
    public interface ITreeViewTabProvider
    {
        string TAG { get; }

        string DisplayName { get; }
    }
}

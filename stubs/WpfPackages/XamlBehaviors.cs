// Stands in for the NuGet package Microsoft.Xaml.Behaviors.Wpf (not served here): only the members called.
namespace Microsoft.Xaml.Behaviors.Media
{
    /// <summary>
    /// An action that plays a sound; Preloader.Load creates one only to load the behaviours library.
    /// </summary>
    public class PlaySoundAction
    {
    }
}

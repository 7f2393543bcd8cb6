using System;
using System.Windows;

namespace TorraBex.Wpf.Controls
{
    /// <summary>
    /// The resources shared by the controls (the icon templates), loaded once from SharedResources.xaml.
    /// </summary>
    public static class SharedResources
    {
        private static ResourceDictionary _dictionary;

        public static ResourceDictionary Dictionary =>
            _dictionary ??= (ResourceDictionary)Application.LoadComponent(
                new Uri("/TorraBex.Revit.FramingExtensions4D;component/TorraBexWpfControls/src/SharedResources.xaml", UriKind.Relative));

        /// <summary>The resource under the key, or null when there is none.</summary>
        public static object GetResource(string key)
        {
            return Dictionary.Contains(key) ? Dictionary[key] : null;
        }
    }
}

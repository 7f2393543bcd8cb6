namespace TorraBex.Revit.FramingExtensions4D.Classes.Utils
{
    public static class FramingLocalizationUtils
    {
        /// <summary>The text of the key in the current language; the default (or the key) when there is none.</summary>
        public static string GetString(this string key, string defaultValue = null)
        {
            return Localization.GetString(key, defaultValue ?? key);
        }
    }
}

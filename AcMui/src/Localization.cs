using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

namespace Ac.Mui
{
    /// <summary>
    /// The one string lookup: a key is looked up in the string table of the current language, and the
    /// given default is the answer when the table has no text for it.
    /// </summary>
    public static class Localization
    {
        private static readonly ResourceManager _strings =
            new ResourceManager("Ac.Mui.Strings", typeof(Localization).Assembly);

        /// <summary>The two-letter code of the current user interface language.</summary>
        public static string Language => CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;

        public static string GetString(string key)
        {
            return GetString(key, key);
        }

        public static string GetString(string key, string defaultValue)
        {
            if (string.IsNullOrEmpty(key))
            {
                return defaultValue;
            }

            string text = _strings.GetString(key, CultureInfo.CurrentUICulture);
            return string.IsNullOrEmpty(text) ? defaultValue : text;
        }

        public static string GetString(Assembly assembly, string mlCode, string defaultValue, object formatArgs, bool b5, bool b6)
        {
            return GetString(mlCode, defaultValue);
        }

        /// <summary>Sets the text of the container and of every control inside it from the key of its name.</summary>
        public static void SetControlsText(Control container)
        {
            container.Text = GetString(container.Name, container.Text);
            foreach (Control control in container.Controls)
            {
                SetControlsText(control);
            }
        }
    }
}

/*
 * Maps three English property-group labels to localized text and returns any other label
 * unchanged.
 */
#region Using directives

using Ac.Mui;

#endregion

namespace TorraBex.Revit.Extentions.Common.Controls
{
    public class ListViewFieldsTranslation
    {
        public static string TranslateGroupField(string value)
        {
            // For English, this returns before any lookup, so the fallback strings below only
            // matter in other languages.
            if (Localization.Language == "en")
                return value;

            // Each match passes a resource key and a fallback to Localization.GetString.
            if (value == "Identity Data")
                return Localization.GetString("labelIdentityData", "Identity Data.");

            if (value == "Other")
                return Localization.GetString("labelOther", "Other.");

            if (value == "Graphics")
                return Localization.GetString("labelGraphics", "Graphics.");

            return value;
        }
    }
}

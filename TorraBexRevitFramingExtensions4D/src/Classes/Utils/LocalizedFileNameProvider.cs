using System;
using System.Globalization;

namespace TorraBex.Revit.FramingExtensions4D.Classes.Utils
{
    public static class LocalizedFileNameProvider
    {
        /// <summary>
        /// Replaces the language mark "_X" before the extension with the code of the current user
        /// interface language ("_EN", "_DE", ...) when the add-in is translated into that language, and
        /// with "_EN" otherwise; a name without the mark is returned as it is.
        /// </summary>
        public static string GetLocalizedFileName(string fileName)
        {
            int dot = fileName.LastIndexOf('.');
            int mark = dot < 0 ? fileName.Length - 2 : dot - 2;
            if (mark < 0 || string.Compare(fileName, mark, "_X", 0, 2, StringComparison.Ordinal) != 0)
            {
                return fileName;
            }

            return fileName.Substring(0, mark) + "_" + GetLanguageCode() + fileName.Substring(mark + 2);
        }

        private static string GetLanguageCode()
        {
            var culture = CultureInfo.CurrentUICulture;
            if (culture.TwoLetterISOLanguageName != "en" && culture.TwoLetterISOLanguageName != "iv")
            {
                try
                {
                    typeof(LocalizedFileNameProvider).Assembly.GetSatelliteAssembly(new CultureInfo(culture.TwoLetterISOLanguageName));
                    return culture.TwoLetterISOLanguageName.ToUpperInvariant();
                }
                catch (Exception)
                {
                }
            }

            return "EN";
        }
    }
}

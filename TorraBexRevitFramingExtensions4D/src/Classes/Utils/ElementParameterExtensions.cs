using Autodesk.Revit.DB;
using System.Globalization;

namespace TorraBex.Revit.FramingExtensions4D.Classes.Utils
{
    public static class ElementParameterExtensions
    {
        /// <summary>
        /// Sets the element's parameter of that name from the text, by its storage type (numbers in the
        /// invariant culture). False when the element lacks the parameter, it is read-only, or the text
        /// does not fit.
        /// </summary>
        public static bool SetParameterValue(this Element element, string name, string value)
        {
            Parameter parameter = element.LookupParameter(name);
            if (parameter == null || parameter.IsReadOnly)
                return false;

            switch (parameter.StorageType)
            {
                case StorageType.String:
                    return parameter.Set(value);
                case StorageType.Integer:
                    return int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i) && parameter.Set(i);
                case StorageType.Double:
                    return double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out double d) && parameter.Set(d);
                case StorageType.ElementId:
                    return long.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out long id) && parameter.Set(new ElementId(id));
                default:
                    return false;
            }
        }
    }
}

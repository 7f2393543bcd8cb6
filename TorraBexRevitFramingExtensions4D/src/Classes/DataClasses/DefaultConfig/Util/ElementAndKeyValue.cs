/*
 * Holds a Revit element together with a KeyValue; the constructor stores both references as
 * passed, with no null checks.
 */
using TorraBex.ElementExtentions.StorageClasses;
using Autodesk.Revit.DB;

namespace TorraBex.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Util {
    public class ElementAndKeyValue {
        public Element Element;

        public KeyValue KeyValue;

        public ElementAndKeyValue(Element element, KeyValue keyValue) {
            Element = element;

            KeyValue = keyValue;
        }
    }
}

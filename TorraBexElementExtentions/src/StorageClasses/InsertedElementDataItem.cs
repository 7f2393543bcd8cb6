using Autodesk.Revit.DB;

namespace TorraBex.ElementExtentions.StorageClasses
{
    /// <summary>
    /// Links an element the add-in inserted to the element it was inserted for.
    /// </summary>
    public class InsertedElementDataItem
    {
        public Element RelatedElement { get; set; }
        public Element InsertedElement { get; set; }
    }
}

using Autodesk.Revit.DB;

namespace TorraBex.Revit.InsertExtensions.Model.Base
{
    /// <summary>The host element being detailed, with its transform into model space.</summary>
    public class ElementHost
    {
        public ElementHost(Element element)
        {
            Element = element;
        }

        public Element Element { get; }

        public Document Document => Element.Document;

        public Transform Transform { get; set; } = Transform.Identity;
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace TorraBex.ElementUtils
{
    public static class CollectorUtils
    {
        /// <summary>The document's elements of the class (element types included).</summary>
        public static List<Element> GetElementsOfCategoryClass(Document doc, Type type)
        {
            return new FilteredElementCollector(doc).OfClass(type).ToList();
        }
    }
}

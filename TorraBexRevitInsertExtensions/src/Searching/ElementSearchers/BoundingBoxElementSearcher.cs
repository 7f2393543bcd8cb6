using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using TorraBex.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Rules;
using TorraBex.Revit.InsertExtensions.Model.Base;

namespace TorraBex.Revit.InsertExtensions.Searching.ElementSearchers
{
    /// <summary>The elements of the host's document whose boxes touch the host's box within the rule's tolerance.</summary>
    public class BoundingBoxElementSearcher : IElementSearcher
    {
        public IEnumerable<Tuple<Element, Transform>> FindElements(ElementHost host, SDRule rule)
        {
            BoundingBoxXYZ hostBox = host.Element.get_BoundingBox(null);
            if (hostBox == null)
                yield break;

            var hostOutline = new Outline(hostBox.Min, hostBox.Max);
            foreach (Element element in new FilteredElementCollector(host.Document).WhereElementIsNotElementType())
            {
                BoundingBoxXYZ box = element.get_BoundingBox(null);
                if (element.Id == host.Element.Id || box == null)
                    continue;
                if (rule.AroundElementsCategories.Count > 0
                    && (element.Category == null || !rule.AroundElementsCategories.Contains(element.Category.BuiltInCategory)))
                    continue;
                if (hostOutline.Intersects(new Outline(box.Min, box.Max), rule.Tolerance))
                    yield return Tuple.Create(element, Transform.Identity);
            }
        }
    }
}

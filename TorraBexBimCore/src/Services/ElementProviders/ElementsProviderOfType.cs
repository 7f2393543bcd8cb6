/*
 * Turns a type fixed at construction into a value provider that, given a Revit document, returns
 * the elements the collector utility finds for that type.
 */
using System;
using System.Collections.Generic;
using TorraBex.Common.ValueProviders.Interfaces;
using Autodesk.Revit.DB;
using TorraBex.ElementUtils;

namespace TorraBex.BimCore.Services.ElementProviders
{
    public class ElementsProviderOfType : IValueProvider<Document, List<Element>>  
    {
        private Type _type;
        public ElementsProviderOfType(Type type)
        {
            _type = type;
        }

        public List<Element> Provide(Document doc)
        {
            // Each call queries the supplied document again, so one instance can serve many
            // documents.
            return CollectorUtils.GetElementsOfCategoryClass(doc, _type);
        }
    }
}

/*
 * Memoizes the base finder's two intersecting-element queries, so each one runs against the base
 * at most once per instance and later calls reuse the stored list.
 */
using TorraBex.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Rules;
using TorraBex.Revit.InsertExtensions.Model.Base;
using TorraBex.Revit.InsertExtensions.Searching.ElementSearchers;
using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TorraBex.Revit.InsertExtensions.Model
{
    public class CachedIntersectionFinder : IntersectionsFinder
    {
        /// <summary>
        /// Stays null until the first full query. An empty result is still cached, as an empty
        /// list.
        /// </summary>
        List<Tuple<Element, Transform, Line, XYZ, Line>> _cachedAroundElements;
        List<Tuple<Element, Transform>> _cachedAroundElementsLight;

        public CachedIntersectionFinder(ElementHost elementHost, SDRule rule, IElementSearcher elementSearcher): base(elementHost, rule, elementSearcher)
        {
        }

        protected override IEnumerable<Tuple<Element, Transform, Line, XYZ, Line>> GetIntesectingElements(Line intersectionLine, List<Plane> elementPlanes, List<XYZ> intersectionSearchDirections)
        {
            if(_cachedAroundElements == null)
            {
                // ToList runs the base enumeration once. Later arguments are ignored, so the first
                // call's line, planes and directions decide every later result.
                _cachedAroundElements = base.GetIntesectingElements(intersectionLine, elementPlanes, intersectionSearchDirections).ToList();
            }

            return _cachedAroundElements;
        }

        protected override  IEnumerable<Tuple<Element, Transform>> GetIntersectingElementsLight()
        {
            if (_cachedAroundElementsLight == null)
            {
                // The light query gets the same one-time materialization.
                _cachedAroundElementsLight = base.GetIntersectingElementsLight().ToList();
            }

            return _cachedAroundElementsLight;
        }
    }
}

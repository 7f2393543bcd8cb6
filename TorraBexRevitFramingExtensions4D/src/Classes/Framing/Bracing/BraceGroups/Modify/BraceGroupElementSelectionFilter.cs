/*
 * Restricts a Revit pick to elements that pass the supplied stud filter and belong to a bracing
 * group segment of their wall frame. The frame is looked up from the stud, then searched by the
 * element's unique id.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;
using TorraBex.Revit.FramingExtensions4D.Classes.Selection;
using TorraBex.Revit.FramingExtensions4D.Classes.Services.Search;

namespace TorraBex.Revit.FramingExtensions4D.Classes.Framing.Bracing.BraceGroups.Modify
{
    public class BraceGroupElementSelectionFilter : ISelectionFilter
    {
        private readonly ISelectionFilter _studFilter;

        public BraceGroupElementSelectionFilter(ISelectionFilter studFilter)
        {
            _studFilter = studFilter;
        }

        public bool AllowElement(Element elem)
        {
            // The stud filter runs first, so the frame lookup happens only for elements it
            // accepts.
            if (_studFilter.AllowElement(elem))
            {
                // Any exception from the lookup or search rejects the element.
                try
                {
                    DataClasses.TotalFrame inFrame = ExtractFrameRelatedDataFromElement.GetFrameFromStud(elem, null);

                    if (inFrame != null &&
                        inFrame.CommonWallFrameInfo != null &&
                        SegmentsInFameExtensions.FindBracingGroupSegmentByBeamUid(inFrame, elem.UniqueId) != null)
                    {
                        return true;
                    }
                }
                catch
                {

                }
            }

            return false;
        }

        /// <summary>
        /// Always false, so no reference picks are accepted.
        /// </summary>
        public bool AllowReference(Reference reference, XYZ position)
        {
            return false;
        }
    }
}

/*
 * Accepts every curve as valid for a frame, including null, without inspecting it.
 */
using Autodesk.Revit.DB;

namespace TorraBex.Revit.FramingExtensions4D.Classes.Framing.Update
{
    public class EmptyValidator : IOpeningCurveValidator
    {
        public bool IsCurveValidForFrame(Curve c)
        {
            return true;
        }
    }
}

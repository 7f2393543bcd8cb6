using Autodesk.Revit.DB;

namespace TorraBex.Revit.FramingExtensions4D.Classes.Framing.Update
{
    /// <summary>Decides whether an opening curve takes part in framing.</summary>
    public interface IOpeningCurveValidator
    {
        bool IsCurveValidForFrame(Curve c);
    }
}

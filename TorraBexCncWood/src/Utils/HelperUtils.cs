using System;
using Autodesk.Revit.DB;
using TorraBex.CompoundStructureExtensions.Classes;
using TorraBex.Revit.FramingExtensions4D.Classes.CNC.MarkingConfig;

namespace TorraBex.CncWood.Utils
{
    public static class HelperUtils
    {
        /// <summary>
        /// The kind of a frame element: a panel (no axis) is sheathing; a member is a stud when its axis is
        /// vertical, a plate when horizontal, and a brace otherwise. The layer may be null.
        /// </summary>
        public static CNCElementType DefineCncElementType(Element e, CompoundStructureLayerInfo layer)
        {
            if (!((e?.Location as LocationCurve)?.Curve is Line line))
                return CNCElementType.Sheathing;

            double vertical = Math.Abs(line.Direction.Z);
            if (vertical > 1 - 1e-6)
                return CNCElementType.Stud;
            return vertical < 1e-6 ? CNCElementType.Plate : CNCElementType.Brace;
        }
    }
}

// Stand-in for part of the Revit API (Autodesk.Revit.DB walls and compound structures) that the CNC export
// reads: Revit, the host program, can't be had here. Only the members the code calls.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    /// <summary>Revit's own numbers for the function of a compound structure layer.</summary>
    public enum MaterialFunctionAssignment
    {
        Structure = 1,
        Substrate = 2,
    }

    public partial class CompoundStructureLayer
    {
        public CompoundStructureLayer(double width, MaterialFunctionAssignment function, ElementId materialId)
        {
            Width = width;
            Function = function;
        }

        public double Width { get; set; }
        public MaterialFunctionAssignment Function { get; set; }
    }

    /// <summary>The layers of a wall type, listed from the exterior to the interior side.</summary>
    public partial class CompoundStructure
    {
        private readonly List<CompoundStructureLayer> _layers;

        private CompoundStructure(IList<CompoundStructureLayer> layers)
        {
            _layers = layers.ToList();
        }

        public static CompoundStructure CreateSimpleCompoundStructure(IList<CompoundStructureLayer> layers) => new CompoundStructure(layers);

        public IList<CompoundStructureLayer> GetLayers() => _layers.ToList();
    }

    public partial class HostObjAttributes
    {
        private CompoundStructure _compoundStructure;

        public CompoundStructure GetCompoundStructure() => _compoundStructure;

        public void SetCompoundStructure(CompoundStructure structure) => _compoundStructure = structure;
    }

    public partial class Wall
    {
        /// <summary>The normal of the wall's exterior face: left of the location line's direction, as Revit does.</summary>
        public XYZ Orientation => (Location as LocationCurve)?.Curve is Line line ? XYZ.BasisZ.CrossProduct(line.Direction).Normalize() : null;
    }
}

using Autodesk.Revit.DB;
using TorraBex.Revit.FramingExtensions4D.Classes.Symbols;

namespace TorraBex.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.Model
{
    /// <summary>The chosen framing symbol with its section size (feet); no symbol gives zero sizes.</summary>
    public class FamilySymbolAndDimensionData
    {
        public FamilySymbolAndDimensionData(FamilySymbol symbol)
        {
            Symbol = symbol;
            Width = symbol?.LookupParameter(TypeDefinition.WidthParameter)?.AsDouble() ?? 0;
            Depth = symbol?.LookupParameter(TypeDefinition.DepthParameter)?.AsDouble() ?? 0;
        }

        public FamilySymbol Symbol { get; }

        public double Width { get; }

        public double Depth { get; }
    }
}

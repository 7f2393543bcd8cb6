using Autodesk.Revit.DB;
using System.Linq;
using TorraBex.Utilities;

namespace TorraBex.Revit.FramingExtensions4D.Classes.Symbols
{
    /// <summary>A framing type by family and type name; its section size is in the type parameters b and d.</summary>
    public class TypeDefinition
    {
        public const string WidthParameter = "b";
        public const string DepthParameter = "d";

        public string FamilyName { get; set; }

        public string TypeName { get; set; }

        /// <summary>The depth comes from the layer the item sits in, not from the type.</summary>
        public bool IsDepthDefinedByExternalSources { get; set; }

        /// <summary>
        /// The type's symbol, or null when the project lacks it. When the depth is defined from outside,
        /// the symbol of the same family and width with the given depth, made by duplicating when missing.
        /// </summary>
        public FamilySymbol GetSymbol(Document doc, double width)
        {
            FamilySymbol[] family = new FilteredElementCollector(doc).OfClass(typeof(FamilySymbol))
                .Cast<FamilySymbol>().Where(s => s.FamilyName == FamilyName).ToArray();
            FamilySymbol symbol = family.FirstOrDefault(s => s.Name == TypeName);
            if (symbol == null || !IsDepthDefinedByExternalSources)
                return symbol;

            double b = GetSize(symbol, WidthParameter);
            FamilySymbol sized = family.FirstOrDefault(s => GetSize(s, WidthParameter).IsDoublesEqual(b)
                && GetSize(s, DepthParameter).IsDoublesEqual(width));
            if (sized != null)
                return sized;

            sized = (FamilySymbol)symbol.Duplicate($"{TypeName} {width * 12:0.###}\"");
            sized.LookupParameter(DepthParameter)?.Set(width);
            return sized;
        }

        private static double GetSize(FamilySymbol symbol, string name)
        {
            return symbol.LookupParameter(name)?.AsDouble() ?? 0;
        }
    }
}

/*
 * Chooses a join item's family symbol, sized by the connecting layer width for rotated items whose
 * depth comes from the join, and otherwise by the core layer width.
 */
namespace TorraBex.Revit.FramingExtensions4D.Classes.Framing.CustomJoins
{
    using Joins.CustomFramingJoins.Model;
    using Symbols;
    using Utilities;

    public class FamilySymbolAndDimensionDataProvider : IFamilySymbolAndDimensionDataProvider
    {
        public FamilySymbolAndDimensionData GetCustomItemSymbol(CustomJoinItemWithType groupItem, Autodesk.Revit.DB.Document doc, double coreLayerWidth, double connectingLayerWidth)
        {
            // A zero connecting width, as judged by IsDoublesEqual, falls through to the
            // core-width lookup.
            if (groupItem.JoinItemDefinition.Rotate90 &&
                    groupItem.JoinItemDefinition.RotatedPosition == JoinItemRotatedPositionType.AutomaticDepthByJoining && 
                        !connectingLayerWidth.IsDoublesEqual(0))
            {
                var isDimDefinedExternally = groupItem.TypeDefinition.IsDepthDefinedByExternalSources;
                // The flag is forced on only for this lookup, then put back so the shared type
                // definition keeps its setting.
                groupItem.TypeDefinition.IsDepthDefinedByExternalSources = true;
                var symbolAndDimData = new FamilySymbolAndDimensionData(groupItem.TypeDefinition.GetSymbol(doc, connectingLayerWidth));
                groupItem.TypeDefinition.IsDepthDefinedByExternalSources = isDimDefinedExternally;
                return symbolAndDimData;
            }

            return new FamilySymbolAndDimensionData(groupItem.TypeDefinition.GetSymbol(doc, coreLayerWidth));
        }
    }
}

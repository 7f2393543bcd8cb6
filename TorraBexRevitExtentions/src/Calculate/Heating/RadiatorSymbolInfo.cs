/*
 * Holds a Revit family symbol with its power and length, and formats all three as one
 * semicolon-separated key=value string.
 */
using Autodesk.Revit.DB;

namespace TorraBex.Revit.Extentions.Calculate.Heating
{
    public class RadiatorSymbolInfo
    {
        public FamilySymbol symbol;
        public double Power;
        public double Length;

        public RadiatorSymbolInfo(FamilySymbol symbol, double Power, double Length)
        {
            this.symbol=symbol;
            this.Power=Power;
            this.Length=Length;
        }

        public override string ToString()
        {
            // A null symbol throws here; the numbers use the current culture's format, so the
            // decimal separator may vary.
            return "symbolId="+symbol.Id.ToString()+";Power="+Power.ToString()+";Length="+Length.ToString();
        }
    }
}

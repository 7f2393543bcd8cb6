using System;
using Autodesk.Revit.DB;

namespace TorraBex.Revit.UnitUtilities
{
    /// <summary>Converts Revit's internal lengths (feet) to the units of an export.</summary>
    public static class MyUnit
    {
        private const double MillimetersPerFoot = 304.8;
        private const double InchesPerFoot = 12;

        public static double ConvertToMillimetersFromApiWithRoundingSpecified(double value, Document doc, int digits)
        {
            return Round(value * MillimetersPerFoot, digits);
        }

        public static double ConvertToDecimalInchesFromApiWithRoundingSpecified(double value, Document doc, int digits)
        {
            return Round(value * InchesPerFoot, digits);
        }

        // Adding zero turns a rounded -0 into 0, so it is written without a sign.
        private static double Round(double value, int digits) => Math.Round(value, digits) + 0.0;
    }
}

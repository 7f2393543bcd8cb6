using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;

namespace TorraBex.Revit.FramingDimensioning.BusinessLogic.Comparers.Equality
{
    /// <summary>
    /// Two directions are equal when they are parallel, opposite directions included.
    /// </summary>
    public class ParallelVectorEqualityComparer : IEqualityComparer<XYZ>
    {
        private const double Tolerance = 1e-6;

        public bool Equals(XYZ first, XYZ second)
        {
            if (first == null || second == null)
                return first == null && second == null;

            return first.Normalize().CrossProduct(second.Normalize()).GetLength() < Tolerance;
        }

        public int GetHashCode(XYZ vector)
        {
            if (vector == null)
                return 0;

            // One direction stands for both senses: the first significant component is made positive.
            XYZ direction = vector.Normalize();
            double first = Math.Abs(direction.X) > Tolerance ? direction.X
                : Math.Abs(direction.Y) > Tolerance ? direction.Y : direction.Z;
            if (first < 0)
                direction = direction.Negate();

            // Coarse rounding, so that directions within the tolerance mostly share a hash.
            return Math.Round(direction.X, 4).GetHashCode()
                ^ (Math.Round(direction.Y, 4).GetHashCode() * 397)
                ^ (Math.Round(direction.Z, 4).GetHashCode() * 7919);
        }
    }
}

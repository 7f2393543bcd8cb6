using System;

namespace TorraBex.Utilities
{
    public static class DoubleExtensions
    {
        private const double Tolerance = 1e-9;

        public static bool IsDoublesEqual(this double first, double second)
        {
            return Math.Abs(first - second) < Tolerance;
        }
    }
}

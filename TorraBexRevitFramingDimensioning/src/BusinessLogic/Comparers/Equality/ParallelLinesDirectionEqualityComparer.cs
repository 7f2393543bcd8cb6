/*
 * Compares Revit lines by direction alone, passing each line's Direction to a
 * ParallelVectorEqualityComparer that Initialize creates.
 */
using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
namespace TorraBex.Revit.FramingDimensioning.BusinessLogic.Comparers.Equality
{
    /// <summary>
    /// Сравнивает две линии по параллельности их направлений.
    /// </summary>
    public class ParallelLinesDirectionEqualityComparer : IEqualityComparer<Line>
    {
        private IEqualityComparer<XYZ> _parallelVectorEqualityComparer;

        public ParallelLinesDirectionEqualityComparer()
        {
            Initialize();
        }

        /// <summary>
        /// Being public, Initialize can be called again, and each call swaps in a new comparer
        /// instance.
        /// </summary>
        public void Initialize()
        {
            _parallelVectorEqualityComparer = new ParallelVectorEqualityComparer();
        }

        /// <summary>
        /// Origin, endpoints and length are ignored, so separate lines with parallel directions
        /// count as equal.
        /// </summary>
        public bool Equals (Line line1, Line line2)
        {
            return _parallelVectorEqualityComparer.Equals(line1.Direction, line2.Direction);
        }
        /// <summary>
        /// Hashing goes through the same vector comparer as Equals, so both judge by Direction.
        /// </summary>
        public int GetHashCode(Line line)
        {
            return _parallelVectorEqualityComparer.GetHashCode(line.Direction);
        }
    }   
}

using System.Collections.Generic;
using System.Linq;
using TorraBex.Common.Filtering.Interfaces;
using TorraBex.Common.Filtering.Model;

namespace TorraBex.Common.Filtering.Implementations
{
    /// <summary>
    /// Combines its filters by And (all match) or Or (any matches). A composition without filters
    /// filters nothing out.
    /// </summary>
    public class CompositionFilter<TElement> : ICompositionFilter<TElement>
    {
        public CompositionFilter(FilterBooleanOperation booleanOperation)
        {
            BooleanOperation = booleanOperation;
        }

        public FilterBooleanOperation BooleanOperation { get; }

        public ICollection<IFilter<TElement>> Filters { get; } = new List<IFilter<TElement>>();

        public bool Match(TElement element)
        {
            if (Filters.Count == 0)
            {
                return true;
            }

            return BooleanOperation == FilterBooleanOperation.Or
                ? Filters.Any(f => f.Match(element))
                : Filters.All(f => f.Match(element));
        }
    }
}

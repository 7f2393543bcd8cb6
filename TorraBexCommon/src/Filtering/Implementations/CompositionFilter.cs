using System.Collections.Generic;
using TorraBex.Common.Filtering.Interfaces;

namespace TorraBex.Common.Filtering.Implementations
{
    /// <summary>
    /// A group of filters combined by one boolean operation.
    /// </summary>
    public class CompositionFilter<TElement> : ICompositionFilter<TElement>
    {
        public ICollection<IFilter<TElement>> Filters { get; } = new List<IFilter<TElement>>();
    }
}

using System.Collections.Generic;

namespace TorraBex.Common.Filtering.Interfaces
{
    /// <summary>
    /// A filter whose child filters are combined by a boolean operation.
    /// </summary>
    public interface ICompositionFilter<TElement> : IFilter<TElement>
    {
        ICollection<IFilter<TElement>> Filters { get; }
    }
}

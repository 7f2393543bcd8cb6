using TorraBex.Common.Filtering.Interfaces;

namespace TorraBex.Common.Filtering.Implementations
{
    /// <summary>
    /// A filter without conditions: it filters nothing out.
    /// </summary>
    public class EmptyFilter<TElement> : IFilter<TElement>
    {
    }
}

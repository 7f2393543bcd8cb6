namespace TorraBex.Common.Filtering.Interfaces
{
    /// <summary>
    /// Tests whether an element passes the filter.
    /// </summary>
    public interface IFilter<TElement>
    {
        bool Match(TElement element);
    }
}

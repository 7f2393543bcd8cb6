namespace TorraBex.Common.Filtering.Interfaces
{
    /// <summary>
    /// Reads the value of one parameter of an element, so that elements can be filtered by it.
    /// </summary>
    public interface IFilterBy<TElement, TParameter, TValue>
    {
        /// <summary>The key under which a stored rule names this filter.</summary>
        string Key { get; }
    }
}

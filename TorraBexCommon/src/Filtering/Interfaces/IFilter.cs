namespace TorraBex.Common.Filtering.Interfaces
{
    /// <summary>
    /// A node of a filter tree built from stored rules.
    /// </summary>
    public interface IFilter<TElement>
    {
    }
}

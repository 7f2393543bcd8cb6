using System.Collections.ObjectModel;

namespace TorraBex.Wpf.Extensions.ObservableCollections
{
    /// <summary>
    /// The observable collection the tree and tab view models hold their items in.
    /// </summary>
    public class ObservableCollectionEx<T> : ObservableCollection<T>
    {
    }
}

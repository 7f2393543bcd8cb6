namespace TorraBex.Repository.Common
{
    /// <summary>An item read by a repository, with the file it was read from.</summary>
    public class RepositoryItem<T>
    {
        public RepositoryItem(T item, string filePath)
        {
            Item = item;
            FilePath = filePath;
        }

        public T Item { get; }
        public string FilePath { get; }
    }
}

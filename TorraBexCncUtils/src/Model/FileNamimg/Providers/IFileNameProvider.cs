using Autodesk.Revit.DB;

namespace TorraBex.CncUtils.Model.FileNamimg.Providers
{
    /// <summary>Names the file written for an element (a frame or a group).</summary>
    public interface IFileNameProvider
    {
        /// <summary>The extension, with its leading dot.</summary>
        string FileExtention();

        string GetFileName(Element element);
    }

    public interface INameProvider<T>
    {
        string Provide(T item);
    }

    /// <summary>The name given by a name provider, with a fixed extension.</summary>
    public class FileNameProviderByNameProvider : IFileNameProvider
    {
        private readonly string _extension;
        private readonly INameProvider<Element> _nameProvider;

        public FileNameProviderByNameProvider(string extension, INameProvider<Element> nameProvider)
        {
            _extension = extension;
            _nameProvider = nameProvider;
        }

        public string FileExtention() => _extension;

        public string GetFileName(Element element) => _nameProvider.Provide(element) + _extension;
    }
}

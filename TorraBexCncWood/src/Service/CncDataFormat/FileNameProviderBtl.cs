/*
 * Builds file name providers for BTL output by pairing an element name provider with the ".btl"
 * extension.
 */
using TorraBex.CncUtils.FileName.Providers;
using TorraBex.CncUtils.Model.FileNamimg.Providers;
using Autodesk.Revit.DB;

namespace TorraBex.CncWood.Service.CncDataFormat
{
    public class FileNameProviderBtl
    {
        /// <summary>
        /// Each call returns a new provider instance.
        /// </summary>
        public static IFileNameProvider Create(INameProvider<Element> nameProvider)
        {
            return new FileNameProviderByNameProvider(".btl", nameProvider);
        }
    }
}

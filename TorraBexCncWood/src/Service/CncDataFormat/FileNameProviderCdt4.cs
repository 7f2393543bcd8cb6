using TorraBex.CncUtils.Model.FileNamimg.Providers;
using Autodesk.Revit.DB;

namespace TorraBex.CncWood.Service.CncDataFormat
{
    /// <summary>
    /// Holds only a static factory and keeps no state of its own.
    /// </summary>
    public class FileNameProviderCdt4
    {
        /// <summary>
        /// Создание провайдера имени файла для CDT-файла
        /// </summary>
        /// <param name="nameProvider">провайдер имени нарезки</param>        
        public static IFileNameProvider Create(INameProvider<Element> nameProvider)
        {
            // The extension is passed with its leading dot and in upper case, paired with the
            // supplied naming rule.
            return new FileNameProviderByNameProvider(".CDT", nameProvider);
        }
    }
}

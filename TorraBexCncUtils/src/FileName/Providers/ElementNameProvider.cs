using Autodesk.Revit.DB;
using TorraBex.CncUtils.Model.FileNamimg.Providers;

namespace TorraBex.CncUtils.FileName.Providers
{
    /// <summary>Names an element by its Mark, or else by its category and id.</summary>
    public class ElementNameProvider : INameProvider<Element>
    {
        public string Provide(Element item)
        {
            string mark = item.LookupParameter("Mark")?.AsString();
            return string.IsNullOrWhiteSpace(mark) ? $"{item.Category?.Name ?? item.Name} {item.Id}" : mark;
        }
    }
}

using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace TorraBex.Revit.FramingDimensioning.DataAccess.Repositories
{
    /// <summary>The project's dimension types.</summary>
    public class DimensionTypesRepository
    {
        private readonly Document _doc;

        public DimensionTypesRepository(Document doc)
        {
            _doc = doc;
        }

        /// <summary>Null when the project has no dimension type of that id.</summary>
        public DimensionType GetDimensionType(long id)
        {
            return _doc.GetElement(new ElementId(id)) as DimensionType;
        }

        public IList<DimensionType> GetDimensionTypes()
        {
            return new FilteredElementCollector(_doc).OfClass(typeof(DimensionType)).Cast<DimensionType>().ToList();
        }
    }
}

using Autodesk.Revit.DB;

namespace TorraBex.Revit.FramingDimensioning.BusinessLogic.Measure
{
    /// <summary>Creates dimensions in a document with the chosen dimension style.</summary>
    public class Dimensioner
    {
        private readonly Document _doc;

        public Dimensioner(Document doc)
        {
            _doc = doc;
        }

        public DimensionType DimensionType { get; set; }

        /// <summary>Null when fewer than two references are given: such a dimension can't exist.</summary>
        public Dimension Create(View view, Line line, ReferenceArray references)
        {
            if (view == null || line == null || references == null || references.Size < 2)
                return null;

            return DimensionType == null
                ? _doc.Create.NewDimension(view, line, references)
                : _doc.Create.NewDimension(view, line, references, DimensionType);
        }
    }
}

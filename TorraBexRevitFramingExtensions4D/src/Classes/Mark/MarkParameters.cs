using Autodesk.Revit.DB;
using TorraBex.Revit.FramingExtensions4D.Classes.Utils;

namespace TorraBex.Revit.FramingExtensions4D.Classes.Mark
{
    /// <summary>The mark parameters written to a framing element.</summary>
    public class MarkParameters
    {
        public string Mark { get; set; }

        public string Comments { get; set; }

        public string FmWoodGrade { get; set; }

        /// <summary>Writes Mark and Comments, and FM Wood Grade when asked.</summary>
        public void Apply(Element element, bool applyFmWoodGrade = false)
        {
            element.SetParameterValue("Mark", Mark);
            element.SetParameterValue("Comments", Comments);

            if (applyFmWoodGrade)
                element.SetParameterValue("FM Wood Grade", FmWoodGrade);
        }
    }
}

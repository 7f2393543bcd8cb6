using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace TorraBex.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Rules
{
    /// <summary>A smart details rule: which elements around a host count, and how near they must be.</summary>
    public class SDRule
    {
        /// <summary>Categories of the around elements; empty takes every category.</summary>
        public List<BuiltInCategory> AroundElementsCategories { get; set; } = new List<BuiltInCategory>();

        /// <summary>How far from the host an element may be and still count, in feet.</summary>
        public double Tolerance { get; set; } = 0.01;
    }
}

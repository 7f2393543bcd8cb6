using System.Collections.Generic;

namespace TorraBex.Revit.FramingExtensions4D.Classes.CNC.MarkingConfig
{
    /// <summary>The marking rules of a CNC export, one per element type.</summary>
    public class CNCMarkingConfig
    {
        public List<CNCMarkingRule> Rules { get; set; } = new List<CNCMarkingRule>();

        /// <summary>The rule for the type; a type without one gets a default rule, kept for later calls.</summary>
        public CNCMarkingRule GetMarkingConfigForElementType(CNCElementType type)
        {
            CNCMarkingRule rule = Rules.Find(r => r.ElementType == type);
            if (rule == null)
            {
                rule = new CNCMarkingRule { ElementType = type };
                Rules.Add(rule);
            }

            return rule;
        }
    }
}

using System.Collections.Generic;
using System.Linq;
using TorraBex.CncUtils.Model.FileNamimg;

namespace TorraBex.Revit.FramingExtensions4D.Classes.CNC.MarkingConfig.NamingRules
{
    /// <summary>One part of a name: the value of a parameter.</summary>
    public class NamingRuleByParameter
    {
        public string ParameterName { get; set; }
        public string ParameterUid { get; set; }

        /// <summary>The parts chosen in the view model; without one, the given parts as they are.</summary>
        public static List<NamingRuleByParameter> FillNamingPartsFromSelectedVm(NamingPartsSelectionViewModel vm, List<NamingRuleByParameter> namingParts)
        {
            if (vm == null)
            {
                return namingParts;
            }

            return vm.SelectedParts.Select(p => new NamingRuleByParameter { ParameterName = p.Name, ParameterUid = p.Uid }).ToList();
        }
    }
}

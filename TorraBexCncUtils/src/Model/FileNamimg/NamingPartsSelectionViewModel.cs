/*
 * Holds the parameters offered and those picked, in the order their values join into a name, for a
 * view to bind to.
 */
using System.Collections.Generic;
using System.Linq;
using TorraBex.CncWood.ExporterConfiguration;
using TorraBex.Wpf.Extensions.Base;

namespace TorraBex.CncUtils.Model.FileNamimg
{
    /// <summary>The parameters whose values, in order, make a name, chosen from those available.</summary>
    public class NamingPartsSelectionViewModel : BindableBase
    {
        public NamingPartsSelectionViewModel(List<ParameterInfo> availableParts, IEnumerable<ParameterInfo> selectedParts)
        {
            AvailableParts = availableParts;
            // SelectedParts is a copy, unlike AvailableParts, which shares the caller's list.
            SelectedParts = selectedParts.ToList();
        }

        public List<ParameterInfo> AvailableParts { get; }
        public List<ParameterInfo> SelectedParts { get; }
    }
}

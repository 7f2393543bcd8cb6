using System.Collections.Generic;
using System.Linq;
using TorraBex.BimCore.Filtering.ParameterFilters;
using TorraBex.Common.Filtering.Interfaces;

namespace TorraBex.CommonControls.Filtering.Implementations.Persistance
{
    public static class PersitedFilterWithBooleanOperationManager<TElement, TParameter>
    {
        /// <summary>
        /// Turns a stored rule into a parameter value filter over the available filter whose key the
        /// rule names; null when no available filter fits.
        /// </summary>
        public static IFilter<TElement> ConvertToParameterValueFilter(
            List<IFilterBy<TElement, TParameter, object>> availableFilters,
            PersistedFilterWithBooleanOperation filter)
        {
            var filterBy = availableFilters?.FirstOrDefault(f => f.Key == filter?.FilterKey);
            if (filterBy is null)
            {
                return null;
            }

            return new ParameterValueFilter<TElement, TParameter>(filterBy, filter.Condition, filter.Value);
        }
    }
}

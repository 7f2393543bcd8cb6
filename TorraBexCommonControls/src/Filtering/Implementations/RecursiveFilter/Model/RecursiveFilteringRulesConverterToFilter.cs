/*
 * Turns a saved, possibly nested filter set into one composed filter. Each level gets a
 * composition filter for its boolean operation, holding its converted persisted rules plus each
 * child set converted recursively as a single member.
 */
using TorraBex.Common.Filtering.Interfaces;
using TorraBex.Common.Filtering.Model;
using TorraBex.CommonControls.Filtering.Implementations.Persistance;
using TorraBex.Repository.Data.Factory.Interfaces;
using System.Collections.Generic;
using System.Windows.Documents;
using TorraBex.Common.Filtering.Implementations;
using TorraBex.BimCore.Filtering.ParameterFilters;


namespace TorraBex.CommonControls.Filtering.Implementations.RecursiveFilter.Model
{
    public static class RecursiveFilteringRulesConverterToFilter<TElement, TParameter>
    {
        public static IFilter<TElement> ConstructRecursiveFilter(
            RecursiveFilterSetModel model,
            List<IFilterBy<TElement, TParameter, object>> availableFilters,
            ICompositionFilter<TElement> filterComposition = null)
        {
            try
            {
                // Rebuilt on every call, so each level combines its own members by its own
                // operation; an And set with an Or child yields And(rules, Or(childRules)).
                filterComposition = ((IFactory<ICompositionFilter<TElement>, FilterBooleanOperation>)new CompositionElementFilterFactory<TElement>()).Construct(model.BooleanOperation);

                foreach (PersistedFilterWithBooleanOperation filter in model.Filters)
                {
                    var convertedFilter =
                        PersitedFilterWithBooleanOperationManager<TElement, TParameter>
                            .ConvertToParameterValueFilter(availableFilters, filter);

                    // Rules that match no available filter come back null and are skipped.
                    if (convertedFilter is not null)
                    {
                        filterComposition.Filters.Add(convertedFilter);
                    }
                }

                // A leaf set may leave RecursiveSets null.
                if (model.RecursiveSets is not null)
                {
                    foreach (RecursiveFilterSetModel recursiveFilterSetModel in model.RecursiveSets)
                    {
                        var filter = ConstructRecursiveFilter(recursiveFilterSetModel, availableFilters, filterComposition);
                        filterComposition.Filters.Add(filter);
                    }
                }

                return filterComposition;
            }
            catch (System.Exception ex)
            {
            }

            // Reached only after an exception; since each recursive call catches its own, a
            // failing child set joins its parent as an EmptyFilter.
            return new EmptyFilter<TElement>();
        }
    }
}

using System.Collections.Generic;
using TorraBex.Common.Filtering.Model;
using TorraBex.CommonControls.Filtering.Implementations.Persistance;

namespace TorraBex.CommonControls.Filtering.Implementations.RecursiveFilter.Model
{
    /// <summary>
    /// A stored group of rules and sub-groups whose filters are combined by BooleanOperation.
    /// </summary>
    public class RecursiveFilterSetModel
    {
        public FilterBooleanOperation BooleanOperation { get; set; }

        public List<PersistedFilterWithBooleanOperation> Filters { get; set; } = new List<PersistedFilterWithBooleanOperation>();

        public List<RecursiveFilterSetModel> RecursiveSets { get; set; }
    }
}

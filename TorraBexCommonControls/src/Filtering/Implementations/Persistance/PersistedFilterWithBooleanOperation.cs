using TorraBex.Common.Filtering.Model;

namespace TorraBex.CommonControls.Filtering.Implementations.Persistance
{
    /// <summary>
    /// One stored rule: the key of the filter that reads the parameter, the condition and the value.
    /// </summary>
    public class PersistedFilterWithBooleanOperation
    {
        public string FilterKey { get; set; }

        public FilterCondition Condition { get; set; }

        public string Value { get; set; }
    }
}

using TorraBex.Common.Filtering.Interfaces;
using TorraBex.Common.Filtering.Model;

namespace TorraBex.BimCore.Filtering.ParameterFilters
{
    /// <summary>
    /// Accepts the elements whose parameter value meets a condition against a rule value.
    /// </summary>
    public class ParameterValueFilter<TElement, TParameter> : IFilter<TElement>
    {
        private readonly IFilterBy<TElement, TParameter, object> _filterBy;
        private readonly FilterCondition _condition;
        private readonly string _value;

        public ParameterValueFilter(IFilterBy<TElement, TParameter, object> filterBy, FilterCondition condition, string value)
        {
            _filterBy = filterBy;
            _condition = condition;
            _value = value;
        }
    }
}

using System;
using System.Globalization;
using TorraBex.Common.Filtering.Interfaces;
using TorraBex.Common.Filtering.Model;

namespace TorraBex.BimCore.Filtering.ParameterFilters
{
    /// <summary>
    /// Accepts the elements whose parameter value meets a condition against a rule value. Numbers
    /// are compared as numbers, everything else as text ignoring case.
    /// </summary>
    public class ParameterValueFilter<TElement, TParameter> : IFilter<TElement>
    {
        private const double Tolerance = 1e-9;

        private readonly IFilterBy<TElement, TParameter, object> _filterBy;
        private readonly FilterCondition _condition;
        private readonly string _value;
        private readonly double? _number;

        /// <exception cref="FormatException">A greater/less condition with a value that is no number.</exception>
        public ParameterValueFilter(IFilterBy<TElement, TParameter, object> filterBy, FilterCondition condition, string value)
        {
            _filterBy = filterBy ?? throw new ArgumentNullException(nameof(filterBy));
            _condition = condition;
            _value = value ?? string.Empty;
            if (condition >= FilterCondition.Greater)
            {
                _number = double.Parse(_value, NumberStyles.Float, CultureInfo.InvariantCulture);
            }
            else if (TryGetNumber(_value, out double number))
            {
                _number = number;
            }
        }

        public bool Match(TElement element)
        {
            object value = _filterBy.GetValue(element);
            string text = Convert.ToString(value, CultureInfo.InvariantCulture) ?? string.Empty;
            bool isNumber = TryGetNumber(value, out double number) && _number.HasValue;

            switch (_condition)
            {
                case FilterCondition.Equals:
                    return isNumber ? Math.Abs(number - _number.Value) < Tolerance : string.Equals(text, _value, StringComparison.OrdinalIgnoreCase);
                case FilterCondition.NotEquals:
                    return isNumber ? Math.Abs(number - _number.Value) >= Tolerance : !string.Equals(text, _value, StringComparison.OrdinalIgnoreCase);
                case FilterCondition.Contains:
                    return text.IndexOf(_value, StringComparison.OrdinalIgnoreCase) >= 0;
                case FilterCondition.NotContains:
                    return text.IndexOf(_value, StringComparison.OrdinalIgnoreCase) < 0;
                case FilterCondition.BeginsWith:
                    return text.StartsWith(_value, StringComparison.OrdinalIgnoreCase);
                case FilterCondition.EndsWith:
                    return text.EndsWith(_value, StringComparison.OrdinalIgnoreCase);
                case FilterCondition.Greater:
                    return isNumber && number > _number.Value + Tolerance;
                case FilterCondition.GreaterOrEqual:
                    return isNumber && number > _number.Value - Tolerance;
                case FilterCondition.Less:
                    return isNumber && number < _number.Value - Tolerance;
                case FilterCondition.LessOrEqual:
                    return isNumber && number < _number.Value + Tolerance;
                default:
                    return false;
            }
        }

        private static bool TryGetNumber(object value, out double number)
        {
            switch (value)
            {
                case null:
                case bool _:
                    number = 0;
                    return false;
                case string text:
                    return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number);
                case IConvertible convertible when !(value is char) && !(value is DateTime):
                    number = convertible.ToDouble(CultureInfo.InvariantCulture);
                    return true;
                default:
                    number = 0;
                    return false;
            }
        }
    }
}

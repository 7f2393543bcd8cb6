using System;
using System.Collections.Generic;
using System.Linq;
using TorraBex.Common.Filtering.Implementations;
using TorraBex.Common.Filtering.Interfaces;
using TorraBex.Common.Filtering.Model;
using TorraBex.CommonControls.Filtering.Implementations.Persistance;
using TorraBex.CommonControls.Filtering.Implementations.RecursiveFilter.Model;
using Xunit;

namespace TorraBex.Tests
{
    public class FilteringTests
    {
        private sealed class Part
        {
            public Part(string name, double width)
            {
                Name = name;
                Width = width;
            }

            public string Name { get; }
            public double Width { get; }
        }

        private sealed class FilterBy : IFilterBy<Part, string, object>
        {
            private readonly Func<Part, object> _read;

            public FilterBy(string key, Func<Part, object> read)
            {
                Key = key;
                _read = read;
            }

            public string Key { get; }
            public string Parameter => Key;
            public object GetValue(Part element) => _read(element);
        }

        private static readonly List<IFilterBy<Part, string, object>> Available = new List<IFilterBy<Part, string, object>>
        {
            new FilterBy("Name", p => p.Name),
            new FilterBy("Width", p => p.Width),
        };

        private static readonly Part[] Parts =
        {
            new Part("Stud A", 3), new Part("Plate", 3), new Part("Stud B", 1), new Part("Header", 5), new Part("Header", 1)
        };

        private static PersistedFilterWithBooleanOperation Rule(string key, FilterCondition condition, string value) =>
            new PersistedFilterWithBooleanOperation { FilterKey = key, Condition = condition, Value = value };

        // Width >= 2 at the top, and a sub-group "name begins with Stud OR name is plate".
        private static RecursiveFilterSetModel TwoLevels(FilterBooleanOperation top, string subValue = "Stud") =>
            new RecursiveFilterSetModel
            {
                BooleanOperation = top,
                Filters = { Rule("Width", FilterCondition.GreaterOrEqual, "2") },
                RecursiveSets = new List<RecursiveFilterSetModel>
                {
                    new RecursiveFilterSetModel
                    {
                        BooleanOperation = FilterBooleanOperation.Or,
                        Filters = { Rule("Name", FilterCondition.BeginsWith, subValue), Rule("Name", FilterCondition.Equals, "PLATE") }
                    }
                }
            };

        private static string Accepted(IFilter<Part> filter) =>
            string.Join(",", Enumerable.Range(0, Parts.Length).Where(i => filter.Match(Parts[i])));

        [Theory]
        [InlineData(FilterBooleanOperation.And, "0,1")]
        [InlineData(FilterBooleanOperation.Or, "0,1,2,3")]
        public void A_two_level_rule_set_becomes_a_filter_combining_each_level_by_its_operation(FilterBooleanOperation top, string accepted)
        {
            IFilter<Part> filter = RecursiveFilteringRulesConverterToFilter<Part, string>.ConstructRecursiveFilter(TwoLevels(top), Available);

            Assert.Equal(accepted, Accepted(filter));
        }

        [Fact]
        public void A_failing_conversion_in_a_sub_group_yields_an_empty_filter_there_and_the_rest_still_filters()
        {
            RecursiveFilterSetModel model = TwoLevels(FilterBooleanOperation.And);
            model.RecursiveSets[0].Filters.Add(Rule("Width", FilterCondition.Less, "narrow"));

            var filter = Assert.IsAssignableFrom<ICompositionFilter<Part>>(
                RecursiveFilteringRulesConverterToFilter<Part, string>.ConstructRecursiveFilter(model, Available));

            Assert.IsType<EmptyFilter<Part>>(filter.Filters.Last());
            Assert.Equal("0,1,3", Accepted(filter));
        }

        [Fact]
        public void A_rule_no_available_filter_fits_is_left_out_of_its_group()
        {
            RecursiveFilterSetModel model = TwoLevels(FilterBooleanOperation.And);
            model.Filters.Add(Rule("Material", FilterCondition.Equals, "Oak"));

            var filter = Assert.IsAssignableFrom<ICompositionFilter<Part>>(
                RecursiveFilteringRulesConverterToFilter<Part, string>.ConstructRecursiveFilter(model, Available));

            Assert.Equal(2, filter.Filters.Count);
            Assert.Equal("0,1", Accepted(filter));
        }

        [Theory]
        [InlineData("Width", FilterCondition.Equals, "3.0", "0,1")]
        [InlineData("Width", FilterCondition.NotEquals, "3", "2,3,4")]
        [InlineData("Width", FilterCondition.Greater, "3", "3")]
        [InlineData("Width", FilterCondition.LessOrEqual, "3", "0,1,2,4")]
        [InlineData("Name", FilterCondition.Greater, "3", "")]
        [InlineData("Name", FilterCondition.Contains, "ud", "0,2")]
        [InlineData("Name", FilterCondition.NotContains, "ud", "1,3,4")]
        [InlineData("Name", FilterCondition.EndsWith, "b", "2")]
        [InlineData("Name", FilterCondition.NotEquals, "header", "0,1,2")]
        public void A_stored_rule_compares_numbers_as_numbers_and_text_ignoring_case(string key, FilterCondition condition, string value, string accepted)
        {
            IFilter<Part> filter = PersitedFilterWithBooleanOperationManager<Part, string>.ConvertToParameterValueFilter(Available, Rule(key, condition, value));

            Assert.Equal(accepted, Accepted(filter));
        }
    }
}

/*
 * Dimensions one Revit element per call under a single measure rule. Each Measure call builds a
 * fresh ElementMeasurerGeneric from the stored document container, bound to the stored view when
 * there is one. It then sets the measurer's dimension type from the rule and passes the element
 * on. All fields are set once in the constructor.
 */
namespace TorraBex.Revit.FramingDimensioning.BusinessLogic.Measure.ElementMeasurers
{
    using Autodesk.Revit.DB;

    using TorraBex.Common.ValueProviders.Implementations;
    using TorraBex.ElementExtentions;
    using TorraBex.Revit.FramingDimensioning.BusinessLogic.Model.Rule;
    using TorraBex.Revit.FramingDimensioning.DataAccess.Repositories;

    using System.Collections.Generic;


    public class SingleElementMeasurerGeneric : IElementMeasurer<Element>
    {
        #region Fields

        private DocumentContainer _docH;
        private ElementMeasureRule _measurementRule;
        private DimensionTypesRepository _dimensionTypeProvider;

        private View _view;

        #endregion


        #region Constructors

        public SingleElementMeasurerGeneric(DocumentContainer docH,
            ElementMeasureRule rule,
            DimensionTypesRepository dimensionTypeProvider,
            View view)
        {
            this._docH = docH;
            this._measurementRule = rule;
            this._dimensionTypeProvider = dimensionTypeProvider;
            this._view = view;
        }

        #endregion


        #region Public Methods

        /// <summary>
        /// Returns null, not an empty sequence, when item is null; otherwise returns whatever
        /// MeasureElement produces.
        /// </summary>
        public IEnumerable<Dimension> Measure(Element item)
        {
            IList<Dimension> result = null;

            if (item != null)
            {
                ElementMeasurerGeneric measurer = null;

                // Without a view, the measurer is built with no view provider, yet the null view
                // is still passed to MeasureElement.
                if (this._view != null)
                {
                    measurer = new ElementMeasurerGeneric(this._docH.UiDoc, new QuickProvider<View>(this._view));
                }
                else
                {
                    measurer = new ElementMeasurerGeneric(this._docH.UiDoc);
                }

                // The rule's dimension type is resolved by Id through the repository and assigned
                // before MeasureElement runs.
                measurer.Dimensioner.DimensionType = this._dimensionTypeProvider.GetDimensionType(this._measurementRule.DimensionType.Id);

                result = measurer.MeasureElement(item, this._measurementRule, this._view);
            }

            return result;
        }

        #endregion
    }
}

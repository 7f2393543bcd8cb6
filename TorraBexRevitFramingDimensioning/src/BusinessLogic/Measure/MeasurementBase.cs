/*
 * Holds the state of one Revit dimension measurement: the line it lies on, the references it
 * measures between, a direction, a category and a tag. The constructor creates empty reference
 * collections and a zero direction, so callers can add to them at once, and MoveTo relocates the
 * line through a geometry extension.
 */
using Autodesk.Revit.DB;
using TorraBex.Geometry.Extensions;
using TorraBex.Revit.FramingDimensioning.BusinessLogic.Measure.Enums;
using System.Collections.Generic;

namespace TorraBex.Revit.FramingDimensioning.BusinessLogic.Measure {
    public class MeasurementBase {
        //**for sloped str framing**
        public XYZ RealMeasurementDirectionInSlopedStrFraming { get; set; }
        public XYZ PerpendicularToRealMeasurementDirectionInSlopedStrFraming { get; set; }
        public bool FlipDimension { get; set; }

        /// <summary>
        /// The constructor leaves this null until something assigns it.
        /// </summary>
        public virtual Line MeasureLine { get; set; }
        public virtual ReferenceArray References { get; set; }
        public virtual Dictionary<string, Reference> DuplicateReferences { get; set; }
        public virtual XYZ Direction { get; set; }
        public MeasurementCategory MeasurementCategoryType { get; set; }
        public string Tag { get; set; }

        public MeasurementBase() {
            // Initialize sets virtual properties, so any subclass overrides of those setters run
            // here, before the subclass constructor body.
            Initialize();
        }

        private void Initialize() {
            References = new ReferenceArray();
            DuplicateReferences = new Dictionary<string, Reference>();

            // Starts as a zero-length vector until a real direction is assigned.
            Direction = XYZ.Zero;
        }

        public virtual void MoveTo(XYZ point) {
            MeasureLine = LineExtensions.MoveTo(MeasureLine, point);
        }

        public bool IsSlopedStrFraming() {
            // Only the Sloped category counts as sloped framing.
            return MeasurementCategoryType == MeasurementCategory.Sloped;
        }
    }
}

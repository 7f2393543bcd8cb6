/*
 * Describes a plate-end lengthening as a plane plus a lengthening type, and lazily attaches extra
 * serializable settings stored by string key.
 */
using Autodesk.Revit.DB;
using TorraBex.Revit.FramingExtensions4D.Classes.DataClasses.Opening;

namespace TorraBex.Revit.FramingExtensions4D.Classes.Framing.Update.TopBottomPlates.Services.Miter
{
    public class EndLengthen
    {
        #region Instance Properties
        public EndLengthenType LengthenType;
        #endregion

        #region Auto Properties

        public readonly Plane Plane;
        #endregion

        #region Constructors

        public EndLengthen(Plane plane, EndLengthenType lengthenType = EndLengthenType.AutoCalculatedFromProfile)
        {
            Plane = plane;
            LengthenType = lengthenType;
        }
        public EndLengthen(XYZ normal, XYZ origin, EndLengthenType lengthenType = EndLengthenType.AutoCalculatedFromProfile)
        {
            Plane = Plane.CreateByNormalAndOrigin(normal, origin);
            LengthenType = lengthenType;
        }

        #endregion

        public static EndLengthen CreateOrSetToPoint(EndLengthen endLengthen, XYZ origin,
            XYZ normal, double distance)
        {
            // Moves the origin along the normal by distance and marks the result as lengthened by
            // other elements; origin (0,0,0), normal (1,0,0), distance 2 gives a plane through
            // (2,0,0).
            return new EndLengthen(normal, origin + (normal * distance), EndLengthenType.ExternallyLengthenedByOtherElements);
        }

        #region Additional Settings
        public AdditionalSerializableSettingsBase Settings { get; set; }

        public void SetSetting<T>(string key, T value)
        {
            // Settings starts unset, so the first stored setting creates the container.
            if (Settings == null)
            {
                Settings = new AdditionalSerializableSettingsBase();
            }

            Settings.SetSerializedSetting(key, value);
        }
        #endregion
    }
}

/*
 * Builds placeholder parameter entries, each tagged with a fixed GUID string, so parameter lists
 * can offer special choices next to real parameters: pick a predefined configuration, create a new
 * shared parameter, or show a calculated sort mark number. Captions come from
 * TranslationUtilities, with the English text as fallback. The string extension methods recognise
 * these entries by comparing a uid to the same constants.
 */
using TorraBex.BimCore.Enums;
using TorraBex.BimCore.Models.Parameters;
using TorraBex.ElementExtentions;
using TorraBex.Revit.Extentions.Utilities;
using Autodesk.Revit.DB;

namespace TorraBex.Revit.Extentions.Common.Controls.SortMarkClasses.HellperClasses
{
    public static class AdditionalCalculatedParamInfoUtils
    {
        /// <summary>
        /// The Is... checks compare with string ==, which is ordinal and case-sensitive, so a
        /// lower-case uid does not match.
        /// </summary>
        public static string ByConfigParamGuid = "6D0E0173-3C21-4896-B996-9FB0F8EF743B";
        public static string CreateSharedParamGuid = "9F2B2CB6-2F4E-4915-B0DB-F47B31083911";
        public static string CalculatedSortMarkParamGuid = "954C61B0-1066-4FE2-89EE-4832D32C8857";

        public static ParamInfo ConstructByConfigurationParamInfo()
        {
            return new ParamInfo(ByConfigParamGuid, TranslationUtilities.GetText("globalCaptionParameterByConfiguration", "<Select Predefined Configuration with Parameter>"));
        }

        public static ParamInfo ConstructCreateSharedParamParamInfo()
        {
            return new ParamInfo(CreateSharedParamGuid, TranslationUtilities.GetText("globalCaptionCreateNewSharedParameterItem", "<Create New Shared Parameter>"));
        }

        public static ParameterInfo ConstructCreateSharedParamParameterInfo()
        {
            // Uses the same uid as the ParamInfo above, so IsCreateSharedParamGuid matches either
            // form.
            return new ParameterInfo(TranslationUtilities.GetText("globalCaptionCreateNewSharedParameterItem", "<Create New Shared Parameter>"), StorageType.None){Virtual = true, Uid = CreateSharedParamGuid};
        }

        public static ParamInfo ConstructSortMarkNumberParameterData()
        {
            return new ParamInfo
            {
                Uid = CalculatedSortMarkParamGuid, 
                Name = TranslationUtilities.GetText("globalCaptionSortMarkNumber", "Sort Mark Number"), 
                Source = ParameterSource.Calculated, 
                ParamStorageType = StorageType.Integer, 
                IsReadOnly = true
            };
        }

        /// <summary>
        /// A null uid returns false and does not throw.
        /// </summary>
        public static bool IsByConfigParam(this string uid) => uid == ByConfigParamGuid;

        public static bool IsCreateSharedParamGuid(this string uid) => uid == CreateSharedParamGuid;

        public static bool IsCalculatedSortMarkParamGuid(this string uid) => uid == CalculatedSortMarkParamGuid;
    }
}

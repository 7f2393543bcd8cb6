/*
 * Holds a type's identity (family name, type name, UID) with its width and depth, copied from a
 * CommonTypeInfoBase, a SerializedType or plain values, so it can later be matched against either
 * source kind.
 */
using TorraBex.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes;
using TorraBex.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations;

// ReSharper disable once CheckNamespace
namespace TorraBex.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig {
    public class OriginalTypeInfoNotFoundInCurrentProject {
        public string? TypeName { get; set; }
        /// <summary>
        /// Has no setter, so the family name is fixed once a constructor has run.
        /// </summary>
        public string? TypeFamilyName { get; }
        public string? TypeUID { get; set; }
        public double Width { get; set; }
        public double Depth { get; set; }

        public OriginalTypeInfoNotFoundInCurrentProject(CommonTypeInfoBase commonTypeInfo) {
            TypeName = commonTypeInfo.TypeName;
            TypeFamilyName = commonTypeInfo.TypeFamilyName;
            TypeUID = commonTypeInfo.TypeUID;
            Width = commonTypeInfo.Width;
            Depth = commonTypeInfo.Depth;
        }
        
        public OriginalTypeInfoNotFoundInCurrentProject(SerializedType commonTypeInfo) {
            TypeName = commonTypeInfo.TypeName;
            TypeFamilyName = commonTypeInfo.TypeFamilyName;
            TypeUID = commonTypeInfo.TypeUID;
            Width = commonTypeInfo.Width;
            Depth = commonTypeInfo.Depth;
        }

        /// <summary>
        /// Takes the family name before the type name, unlike the order of the properties.
        /// </summary>
        public OriginalTypeInfoNotFoundInCurrentProject(string typeFamilyName,string typeName, string typeUid, double width, double depth) {
            TypeFamilyName = typeFamilyName;
            TypeName = typeName;
            TypeUID = typeUid;
            Width = width;
            Depth = depth;
        }

        /// <summary>
        /// Matches on family name, type name and UID only; width and depth are ignored, and a null
        /// argument gives false.
        /// </summary>
        public bool IsEqaulTo(CommonTypeInfoBase commonTypeInfo) {
            return commonTypeInfo != null && commonTypeInfo.TypeName == TypeName &&
                   commonTypeInfo.TypeFamilyName == TypeFamilyName && commonTypeInfo.TypeUID == TypeUID;
        }

        /// <summary>
        /// String == compares ordinally and case-sensitively, and two nulls count as equal, so a
        /// type with no UID matches another with no UID.
        /// </summary>
        public bool IsEqaulTo(SerializedType? commonTypeInfo) {
            return !(commonTypeInfo is null) && commonTypeInfo.TypeName == TypeName &&
                   commonTypeInfo.TypeFamilyName == TypeFamilyName && commonTypeInfo.TypeUID == TypeUID;
        }
    }
}

using Autodesk.Revit.DB.Structure;
using TorraBex.Revit.FramingExtensions4D.Classes.DataClasses;
using TorraBex.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;

namespace TorraBex.Revit.FramingExtensions4D.Classes.Utils
{
    public static class StudTypeUtilities
    {
        /// <summary>
        /// The display name of a stud type: steel frames have tracks and bridging, log frames top and
        /// bottom logs, siding frames nailers and batten frames battens; in a door tab the sill is the
        /// threshold. Null for a stud type without a name of its own.
        /// </summary>
        public static string GetEnumName(StudType st, Config.ConfigurationType ct, StructuralMaterialType mt, string tabTag)
        {
            bool steel = mt == StructuralMaterialType.Steel;
            bool log = ct == Config.ConfigurationType.WoodLog;
            switch (st)
            {
                case StudType.VerticalStud:
                    return ct == Config.ConfigurationType.Batting ? Name("studTypeBatten", "Batten") : Name("studTypeStud", "Stud");
                case StudType.TopStud:
                    return steel ? Name("studTypeTopTrack", "Top Track") : log ? Name("studTypeTopLog", "Top Log") : Name("studTypeTopPlate", "Top Plate");
                case StudType.BottomStud:
                    return steel ? Name("studTypeBottomTrack", "Bottom Track") : log ? Name("studTypeBottomLog", "Bottom Log") : Name("studTypeBottomPlate", "Bottom Plate");
                case StudType.NoggingStud:
                    if (steel)
                    {
                        return Name("studTypeBridging", "Bridging");
                    }

                    return ct == Config.ConfigurationType.Siding || ct == Config.ConfigurationType.VerticalSiding || ct == Config.ConfigurationType.Batting
                        ? Name("studTypeNailer", "Nailer")
                        : Name("studTypeNogging", "Nogging");
                case StudType.KingStud:
                    return Name("studTypeKingStuds", "King Studs");
                case StudType.TrimmerStud:
                    return Name("studTypeTrimmerStuds", "Trimmer Studs");
                case StudType.TopTrimmerStud:
                    return Name("studTypeTopTrimmerStuds", "Top Trimmer Studs");
                case StudType.BottomTrimmerStud:
                    return Name("studTypeBottomTrimmerStuds", "Bottom Trimmer Studs");
                case StudType.HeaderStud:
                    return Name("studTypeHeader", "Header");
                case StudType.TopSupportHeaderStud:
                    return Name("studTypeTopSupportHeader", "Top Support Header");
                case StudType.SillStud:
                    return tabTag == "DoorFraming" ? Name("studTypeThreshold", "Threshold") : Name("studTypeSill", "Sill");
                case StudType.TopCrippleStud:
                    return Name("studTypeTopCrippleStuds", "Top Cripple Studs");
                case StudType.BottomCripleStud:
                    return Name("studTypeBottomCrippleStuds", "Bottom Cripple Studs");
                default:
                    return null;
            }
        }

        private static string Name(string key, string defaultValue) => FramingLocalizationUtils.GetString(key, defaultValue);
    }
}

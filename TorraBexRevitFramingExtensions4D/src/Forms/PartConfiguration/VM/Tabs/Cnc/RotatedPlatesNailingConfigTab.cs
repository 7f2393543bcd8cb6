/*
 * Tab for rotated plates nailing. The constructor sets its tag, the CNC image folder, a caption
 * localized with "Rotated Plates" as the second argument, and its own image name.
 */
using System.Text;
using TorraBex.CommonControls.UI.TreeConfiguration.Classes;
using TorraBex.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using TorraBex.Revit.FramingExtensions4D.Classes.Utils;

namespace TorraBex.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class RotatedPlatesNailingConfigTab : MouseMoveChangeImageTabBase
    {
        public RotatedPlatesNailingConfigTab()
        {
            TAG = "RotatedPlatesNailingConfigTab";

            BaseImagePath = "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            DisplayName = ("globalCaptionRotatedPlatesConfigTab".GetString("Rotated Plates"));

            BaseImageName = "RotatedPlatesNailing_Tab";

            // Called last, after both image fields have been assigned.
            SetDefaultImages();

        }

        public void RefreshTabImages(AdvancedConfigVM settings)
        {
        }

        
    }
}

/*
 * Tab for pads nailing settings. The constructor sets its tag, the CNC image folder, a caption
 * localized with "Pads" as the second argument, and its own image name.
 */
using System.Text;
using TorraBex.CommonControls.UI.TreeConfiguration.Classes;
using TorraBex.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using TorraBex.Revit.FramingExtensions4D.Classes.Utils;

namespace TorraBex.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class PadsNailingConfigTab : MouseMoveChangeImageTabBase
    {
        public PadsNailingConfigTab()
        {
            TAG = "PadsNailingConfigTab";

            BaseImagePath = "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            DisplayName = ("globalCaptionPadsConfigTab".GetString("Pads"));

            BaseImageName = "PadsNailing_Tab";

            // Called last, once both image fields hold this tab's values.
            SetDefaultImages();
        }

        public void RefreshTabImages(AdvancedConfigVM settings)
        {
        }


    }
}

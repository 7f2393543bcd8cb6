/*
 * Tab for the inner sheathing start-end connection. It uses the same tag string as the other two
 * tabs in this folder, so TAG alone does not tell them apart. The caption comes from
 * Localization.GetString, and the images come from the inner start-end folder.
 */
using System.Text;
using TorraBex.CommonControls.UI.TreeConfiguration.Classes;
using Ac.Mui;

namespace TorraBex.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F
{
    public class FreeStartEndInner : MouseMoveChangeImageTabBase
    {
        public FreeStartEndInner()
        {
            TAG = "PartConnectionSettingsTab";
            DisplayName = Localization.GetString("globalCaptionStartEndConnectionInnerSheathing");

            BaseImagePath = "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\EndConnection\\Start-End-Connection-Inner\\";
            BaseImageName = "EndConnectionTree_Tab1";
            SetDefaultImages();
        }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }



    }
}

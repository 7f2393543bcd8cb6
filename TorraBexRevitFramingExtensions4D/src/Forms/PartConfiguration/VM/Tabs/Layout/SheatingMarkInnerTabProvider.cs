/*
 * Sets a fixed tag, the localized inner sheathing caption and a sheathing layout image base, then
 * loads the default images in the constructor.
 */
using System.Text;
using TorraBex.CommonControls.UI.TreeConfiguration.Classes;
using TorraBex.Revit.FramingExtensions4D.Classes.Utils;

namespace TorraBex.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout
{
    public class SheatingMarkInnerTabProvider : MouseMoveChangeImageTabBase
    {
        public SheatingMarkInnerTabProvider()
        {
            // The tag is spelled SheatingMarkTab, unlike SheathingLayoutTab. Anything matching
            // tabs by tag must use this exact string.
            TAG = "SheatingMarkTab";
            // Uses the same caption code and image base as DivisionProfileInnerTabProvider, so
            // only the tag tells the two tabs apart.
            DisplayName = ("globalCaptionInnerSheating".GetString());
            BaseImagePath = "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheathingLayout\\";
            BaseImageName = "Sheathing_LayoutTree_Tab1";
            // Called only after BaseImagePath and BaseImageName are assigned.
            SetDefaultImages();
        }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }


    }
}

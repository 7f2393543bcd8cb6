/*
 * Tab that uses the same tag string, caption key and CNC mark image as ElementIdNameConfigTab. The
 * constructor sets these and then loads the default images. Its RefreshTabImages takes an
 * AdvancedConfigVM where that class takes a SheathingConfigurationVM.
 */
using System.Text;
using TorraBex.CommonControls.UI.TreeConfiguration.Classes;
using TorraBex.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using TorraBex.Revit.FramingExtensions4D.Classes.Utils;

namespace TorraBex.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class ElementNamingConfigTab : MouseMoveChangeImageTabBase
    {
        public ElementNamingConfigTab()
        {
            TAG = "ElementIdNameConfigTab";
            DisplayName = ("globalCaptionElementIdentification".GetString("Element Identification"));

            BaseImagePath = "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "CNC_Mark_Tab";
            SetDefaultImages();
        }

        public void RefreshTabImages(AdvancedConfigVM settings)
        {
        }



    }
}

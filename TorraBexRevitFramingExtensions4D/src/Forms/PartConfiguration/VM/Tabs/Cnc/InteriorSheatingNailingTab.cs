/*
 * Nailing tab for interior sheathing, built the same way as ExteriorSheatingNailingTab. The caller
 * passes two key-and-default pairs, which are resolved into the tab caption and the group box
 * caption. The tag string is the only fixed value that differs between the two classes, so code
 * that tells them apart must compare TAG.
 */
using System.Text;
using TorraBex.CommonControls.UI.TreeConfiguration.Classes;
using TorraBex.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using TorraBex.Revit.FramingExtensions4D.Classes.Utils;

namespace TorraBex.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class InteriorSheatingNailingTab : MouseMoveChangeImageTabBase
    {
        public InteriorSheatingNailingTab(string displayNameMlCode, string displayNameDefault, string groupBoxNameMlCode, string groupBoxNameDefault)
        {
            TAG = "InteriorSheatingNailingTab";
            DisplayName = (displayNameMlCode.GetString(displayNameDefault));
            GroupBoxDisplayName = (groupBoxNameMlCode.GetString(groupBoxNameDefault));

            BaseImagePath = "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "CNC_Nailing_Tab1";
            SetDefaultImages();
        }

        public void RefreshTabImages(AdvancedConfigVM settings)
        {
        }


    }
}

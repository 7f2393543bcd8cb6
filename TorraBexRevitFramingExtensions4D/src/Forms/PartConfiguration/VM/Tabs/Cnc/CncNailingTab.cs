/*
 * Tab for the CNC nailing configuration. The constructor fixes its tag, resolves one localized key
 * for both the tab caption and the group box caption, and points the images at the CNC tab folder
 * before loading the default images.
 */
using System.Text;
using TorraBex.CommonControls.UI.TreeConfiguration.Classes;
using TorraBex.Revit.FramingExtensions4D.Classes.Utils;

namespace TorraBex.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class CncNailingTab : MouseMoveChangeImageTabBase
    {
        public CncNailingTab()
        {
            TAG = "CncNailingTab";
            DisplayName = ("globalCaptionSheathingCncNailing".GetString());
            GroupBoxDisplayName = ("globalCaptionSheathingCncNailing".GetString());

            BaseImagePath = "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "CNC_Nailing_Tab1";
            SetDefaultImages();
        }
    }
}

/*
 * Tab for sheathing nesting whose captions come from two key-and-default pairs given by the
 * caller. Unlike the other CNC tabs, it derives from TreeViewTabProviderBase and sets no image
 * path or image name.
 */
using System.Text;
using TorraBex.CommonControls.UI.TreeConfiguration.Classes;
using TorraBex.Revit.FramingExtensions4D.Classes.Utils;

namespace TorraBex.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class SheathingNestingConfigTab : TreeViewTabProviderBase
    {
        public SheathingNestingConfigTab(string displayNameMlCode, string displayNameDefault, string groupBoxNameMlCode, string groupBoxNameDefault)
        {
            TAG = "SheathingNestingTab";

            DisplayName = (displayNameMlCode.GetString(displayNameDefault));
            GroupBoxDisplayName = (groupBoxNameMlCode.GetString(groupBoxNameDefault));
        }
    }
}

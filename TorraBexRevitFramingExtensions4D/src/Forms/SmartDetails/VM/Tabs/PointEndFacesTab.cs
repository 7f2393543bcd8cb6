/*
 * Sets up the point end faces tab in the smart details tree. The constructor passes the add and
 * remove callbacks and their can-add/can-remove checks unchanged to MouseMoveChangeImageTabBase.
 * It then fills in the tag, a display name read from the key tabPointEndFaces, and the pack URI of
 * the tab's picture.
 */
using TorraBex.CommonControls.UI.TreeConfiguration;
using TorraBex.CommonControls.UI.TreeConfiguration.Classes;
using TorraBex.Revit.FramingExtensions4D.Classes.Utils;
using System;
using System.Runtime.InteropServices;
using System.Windows;

namespace TorraBex.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
    public class PointEndFacesTab : MouseMoveChangeImageTabBase
    {
        /// <summary>
        /// Binding to the Win32 GDI DeleteObject function, which frees a GDI object handle such as
        /// a bitmap handle.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(IntPtr hObject);

        public PointEndFacesTab(Wpf.Extensions.EventsHandlers.WeakAction.WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, Wpf.Extensions.EventsHandlers.WeakAction.WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction, Wpf.Extensions.EventsHandlers.WeakAction.WeakFunc<bool> canAddTab, Wpf.Extensions.EventsHandlers.WeakAction.WeakFunc<bool> canRemoveTab) : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
        {
            TAG = "PointEndFacesTab";
            DisplayName = "tabPointEndFaces".GetString();
            TabInnerImage = "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\SmartDetails\\Resources\\Images\\Tabs\\" + LocalizedFileNameProvider.GetLocalizedFileName("PointEndFacesTree_Tab1_2D_X.png");
        }
    }
}

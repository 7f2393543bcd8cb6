using TorraBex.Wpf.Extensions.EventsHandlers.WeakAction;

namespace TorraBex.CommonControls.UI.TreeConfiguration.Classes
{
    /// <summary>
    /// A tab illustrated by images named after BaseImagePath and BaseImageName: the inner image is
    /// {path}{name}_2D.png and the outer image {path}{name}_3D.png.
    /// </summary>
    public class MouseMoveChangeImageTabBase : TreeViewTabProviderWithAddRemove
    {
        public MouseMoveChangeImageTabBase()
            : this(null, null, null, null)
        {
        }

        public MouseMoveChangeImageTabBase(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction,
            WeakFunc<bool> canAddTab, WeakFunc<bool> canRemoveTab)
            : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
        {
        }

        /// <summary>The folder of the images, as a pack URI ending with its separator.</summary>
        public string BaseImagePath { get; set; }

        public string BaseImageName { get; set; }

        /// <summary>Sets both images from the current path and name; calling it again gives the same images.</summary>
        public void SetDefaultImages()
        {
            TabInnerImage = BaseImagePath + BaseImageName + "_2D.png";
            TabOutterImage = BaseImagePath + BaseImageName + "_3D.png";
        }
    }
}

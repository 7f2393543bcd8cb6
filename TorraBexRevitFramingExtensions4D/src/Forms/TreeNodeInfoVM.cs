namespace TorraBex.Revit.FramingExtensions4D.Forms
{
    /// <summary>Caption, icon, preview image key and visibility of one settings tree node; visible unless set otherwise.</summary>
    public class TreeNodeInfoVM
    {
        public TreeNodeInfoVM(string displayName, string resourceImage, string tag, string previewResourceImage)
        {
            DisplayName = displayName;
            ResourceImage = resourceImage;
            TAG = tag;
            PreviewResourceImage = previewResourceImage;
        }

        public string DisplayName { get; set; }

        /// <summary>The pack URI of the tree icon.</summary>
        public string ResourceImage { get; set; }

        public string TAG { get; set; }

        public string PreviewResourceImage { get; set; }

        public bool IsVisible { get; set; } = true;
    }
}

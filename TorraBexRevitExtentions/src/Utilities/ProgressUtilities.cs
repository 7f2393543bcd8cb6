namespace TorraBex.Revit.Extentions.Utilities
{
    public static class ProgressUtilities
    {
        /// <summary>
        /// Hides the progress window before a message is shown. The suite shows no progress window of its
        /// own in this program, so there is nothing to hide.
        /// </summary>
        public static void Hide(bool keepOpen)
        {
        }
    }
}

using System.Windows.Forms;

namespace TorraBex.Revit.Extentions.Utilities
{
    public static class MessageBoxUtilities
    {
        private const string Caption = "TorraBex";

        /// <summary>Shows the text with an OK button; topMost shows it above every window on the desktop.</summary>
        public static DialogResult ShowMessage1(string text, MessageBoxIcon icon, bool topMost = false, bool showHelp = false)
        {
            MessageBoxOptions options = topMost ? MessageBoxOptions.DefaultDesktopOnly : 0;
            return MessageBox.Show(text, Caption, MessageBoxButtons.OK, icon, MessageBoxDefaultButton.Button1, options, showHelp);
        }
    }
}

/*
 * Looks up localized strings for this assembly and applies localized text to a control tree, both
 * through the Localization class.
 */
using Ac.Mui;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;


namespace TorraBex.SmartBrowser.Mui
{
    public static class SmartBrowserMui
    {
        /// <summary>
        /// Blocks inlining into a caller from another assembly, so GetExecutingAssembly still
        /// returns this assembly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetString(string mlCode, string defaultValue = "")
        {
            return Localization.GetString(Assembly.GetExecutingAssembly(), mlCode, defaultValue, null, false, false);
        }
        public static void SetControlsText(Control container)
        {
            Localization.SetControlsText(container);
        }
    }
    public class SmartBrowserMuiHack
    {
    }
}

namespace HelpWindow.ToolTipModlessWindow
{
    /// <summary>
    /// An entry of the modeless help window; Preloader.Load creates one so that the help window
    /// library is loaded ahead of the views.
    /// </summary>
    public class HelpItem
    {
    }
}

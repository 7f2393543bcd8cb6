namespace TorraBex.Wpf.Extensions
{
    /// <summary>
    /// Created by Preloader.Load so that the WPF extensions library is loaded ahead of the views.
    /// </summary>
    public class WpfStylesPreload
    {
    }
}

namespace TorraBex.Wpf.Controls
{
    /// <summary>
    /// Created by Preloader.Load so that the controls library is loaded ahead of the views.
    /// </summary>
    public class Preload
    {
    }
}

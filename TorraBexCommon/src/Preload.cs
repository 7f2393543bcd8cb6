namespace TorraBex.Common
{
    /// <summary>
    /// Created by Preloader.Load so that the common library is loaded ahead of the views.
    /// </summary>
    public class Preload
    {
    }
}

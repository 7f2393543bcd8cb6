namespace TorraBex.Wpf.Extensions.Base
{
    /// <summary>
    /// Base of the dialog view models whose input the view validates.
    /// </summary>
    public class ViewModelBaseWithUIValidation : ViewModelBase
    {
    }
}

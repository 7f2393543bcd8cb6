namespace TorraBex.Wpf.Styles
{
	/// <summary>
	/// Created by Preloader.Load so that the styles library is loaded ahead of the views.
	/// </summary>
	public class WpfStylesPreload
	{
	}
}

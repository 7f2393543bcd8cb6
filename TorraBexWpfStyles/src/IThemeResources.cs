namespace TorraBex.Wpf.Styles
{
	/// <summary>
	/// The resources of one theme.
	/// </summary>
	public interface IThemeResources
	{
	}

	public enum ThemeType
	{
		Light,
		Dark
	}

	/// <summary>
	/// The resources every theme shares.
	/// </summary>
	public class CommonTheme : IThemeResources
	{
	}

	public class LightTheme : IThemeResources
	{
	}

	public class DarkTheme : IThemeResources
	{
	}
}

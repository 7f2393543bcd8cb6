/*
 * Holds the theme resources: one common set shared across themes plus a map from theme type to its
 * own set, which the constructor fills with Light and Dark.
 */
using System.Collections.Generic;
using System.Windows;

namespace TorraBex.Wpf.Styles
{
	internal class AvailableThemeResources
	{
		#region Information

		/// <summary>
		/// Theme resources using to change theme
		/// </summary>

		#region General

		public IThemeResources CommonResources { get; set; }

		#endregion //General

		#region Themes

		public Dictionary<ThemeType, IThemeResources> ThemesResources { get; set; } = new Dictionary<ThemeType, IThemeResources>();

		#endregion //Themes

		#endregion //Information

		

		#region Constructors

		public AvailableThemeResources()
		{
			CommonResources = new CommonTheme();

			// Add throws if the key is already present, so each theme type maps to exactly one
			// resource object.
			ThemesResources.Add(ThemeType.Light, new LightTheme());
			ThemesResources.Add(ThemeType.Dark, new DarkTheme());
		}

		#endregion //Constructors
	}
}

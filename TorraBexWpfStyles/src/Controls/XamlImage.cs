using System.Windows.Controls;

namespace TorraBex.Wpf.Styles.Controls
{
	/// <summary>A vector icon: its look is an icon ControlTemplate resource (Icon_...) set as its Template.</summary>
	public class XamlImage : Control
	{
	}
}

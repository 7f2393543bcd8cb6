namespace TorraBex.Wpf.Preload {
    public static class Preloader {
        /// <summary>
        /// Constructs one instance of each listed type and discards it, so the runtime loads each
        /// type's assembly and runs its constructors ahead of use.
        /// </summary>
        public static void Load() {
			new Extensions.WpfStylesPreload();
			new Styles.WpfStylesPreload();
			new Controls.Preload();
			new Common.Preload();
			new Ac.WpfControls.IntegerUpDown();
			new TreeListViewControl.TreeListViewCustom.TextChangedBehavior();
			new HelpWindow.ToolTipModlessWindow.HelpItem();
			new Microsoft.Xaml.Behaviors.Media.PlaySoundAction();
		}
    }
}

namespace TorraBex.CommonControls.UI.TreeConfiguration.Configuration
{
    /// <summary>A manager of named configurations that gives the window the view model of the selected one.</summary>
    public interface IConfigManagerVM<T>
    {
        T GetCurentConfigVM();

        void RefreshControls();

        void Reload(bool refreshForm = true);

        void PersistDefault();

        /// <summary>Saves the selected configuration and makes it the default.</summary>
        bool SaveAndSetDefaultConfig();
    }
}

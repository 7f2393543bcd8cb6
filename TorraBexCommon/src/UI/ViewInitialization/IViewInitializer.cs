using System.Windows;

namespace TorraBex.Common.UI.ViewInitialization
{
    /// <summary>Prepares a window after its components are created (owner, placement ...).</summary>
    public interface IViewInitializer
    {
        void InitializeView(Window view);
    }
}

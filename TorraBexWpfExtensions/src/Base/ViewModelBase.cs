using System;

namespace TorraBex.Wpf.Extensions.Base
{
    /// <summary>
    /// Base of the dialog view models: a load hook, a close veto, and a close request that carries the
    /// dialog result to the view.
    /// </summary>
    public class ViewModelBase : BindableBase
    {
        public event Action<bool> Close;

        /// <summary>Called by the view once it is loaded.</summary>
        public virtual void ViewLoaded()
        {
        }

        /// <summary>Whether the view may close now.</summary>
        public virtual bool CanClose(object parameter)
        {
            return true;
        }

        /// <summary>Asks the view to close with the given dialog result.</summary>
        public virtual void CloseView(bool result)
        {
            Close?.Invoke(result);
        }
    }
}

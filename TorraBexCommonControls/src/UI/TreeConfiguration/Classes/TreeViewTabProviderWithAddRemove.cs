using TorraBex.Wpf.Extensions.Base;
using TorraBex.Wpf.Extensions.EventsHandlers.WeakAction;

namespace TorraBex.CommonControls.UI.TreeConfiguration.Classes
{
    /// <summary>
    /// A tab with add and remove commands (the + and - of its header): each hands the clicked tab to its
    /// action. A command without an action cannot run; without a can-function it can always run.
    /// </summary>
    public class TreeViewTabProviderWithAddRemove : TreeViewTabProviderBase
    {
        private readonly WeakAction<TreeViewTabProviderWithAddRemove> _addTabAction;
        private readonly WeakAction<TreeViewTabProviderWithAddRemove> _removeTabAction;
        private readonly WeakFunc<bool> _canAddTab;
        private readonly WeakFunc<bool> _canRemoveTab;

        public TreeViewTabProviderWithAddRemove(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction,
            WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction, WeakFunc<bool> canAddTab = null, WeakFunc<bool> canRemoveTab = null)
        {
            _addTabAction = addTabAction;
            _removeTabAction = removeTabAction;
            _canAddTab = canAddTab;
            _canRemoveTab = canRemoveTab;
            AddTabCommand = new RelayCommand(p => _addTabAction.Execute(this), p => _addTabAction != null && (_canAddTab?.Execute() ?? true));
            RemoveTabCommand = new RelayCommand(p => _removeTabAction.Execute(this), p => _removeTabAction != null && (_canRemoveTab?.Execute() ?? true));
        }

        public RelayCommand AddTabCommand { get; }

        public RelayCommand RemoveTabCommand { get; }
    }
}

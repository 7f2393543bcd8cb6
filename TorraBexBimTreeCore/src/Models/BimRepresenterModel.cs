using System.Collections.ObjectModel;
using TorraBex.Wpf.Extensions.Base;

namespace TorraBex.BimTreeCore.Models
{
    /// <summary>
    /// View model of the BIM representer window.
    /// </summary>
    public class BimRepresenterModel : ViewModelBaseWithUIValidation
    {
        /// <summary>The top nodes of the tree that the navigation view shows; the caller fills it.</summary>
        public ObservableCollection<BimTreeNode> Items { get; } = new ObservableCollection<BimTreeNode>();
    }

    /// <summary>
    /// One node of the BIM tree: its caption and the nodes under it.
    /// </summary>
    public class BimTreeNode
    {
        public BimTreeNode(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public ObservableCollection<BimTreeNode> Children { get; } = new ObservableCollection<BimTreeNode>();
    }
}

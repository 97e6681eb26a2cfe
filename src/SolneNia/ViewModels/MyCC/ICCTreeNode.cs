using System.Collections.Generic;

namespace SolneNia.ViewModels.MyCC
{
    /// <summary>
    /// A folder, package or merged part in the custom-content manager's tree.
    /// </summary>
    public interface ICCTreeNode
    {
        string Name { get; }
        string Path { get; }
        ICCTreeNode Parent { get; }
        IEnumerable<ICCTreeNode> Children { get; }
        IEnumerable<ICCTreeNode> Descendants { get; }
        void Add(ICCTreeNode child);
        void Remove(ICCTreeNode child);
        void Refresh();
    }
}

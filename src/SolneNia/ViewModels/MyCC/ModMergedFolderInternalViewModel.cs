/*
 * Represents a folder inside a merged package as a tree node. The constructor recursively builds
 * child folder nodes and sub-package nodes from the folder model, and every one of them shares the
 * same package. Children are filtered live by the manager's filter text. Path reads and writes
 * that shared package's filename.
 */
using System.Collections.ObjectModel;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using IDBPFPackage = SolneNia.Data.IO.Package.IDBPFPackage;

namespace SolneNia.ViewModels.MyCC;

internal class ModMergedFolderInternalViewModel : ViewModelBase, ICCTreeNode
{
	public ModMergedFolderInternalViewModel(ModManagerViewModel manager, IDBPFPackage package, MergedFolderItem model,
		ICCTreeNode parent)
	{
		this.manager = manager;
		this.model = model;
		this.parent = parent;
		this.package = package;
		// Folders are added before packages, so sub-folders list ahead of packages within each
		// folder.
		foreach (var folder in this.model.Folders)
			Add(new ModMergedFolderInternalViewModel(manager, package, folder, this));
		foreach (var mPackage in this.model.Packages)
			Add(new ModMergedPackageInternalViewModel(manager, mPackage, this));
	}

	public IDBPFPackage Package => package;

	/// <summary>
	/// Unlike Remove, this raises no change notification, because the constructor calls it while
	/// building the node.
	/// </summary>
	public void Add(ICCTreeNode child) => children.Add(child);

	public void Remove(ICCTreeNode child)
	{
		children.Remove(child);
		Refresh();
	}

	/// <summary>
	/// Yields direct children and then their children, two levels down; deeper nodes are reached
	/// only through those children's own Descendants.
	/// </summary>
	public IEnumerable<ICCTreeNode> Descendants
	{
		get
		{
			foreach (var node in Children)
			{
				yield return node;
				foreach (var desNode in node.Children)
					yield return desNode;
			}
		}
	}

	public IEnumerable<ICCTreeNode> Children
	{
		get
		{
			var child = children.AsQueryable();
			// A null or empty filter returns every child. Otherwise matching ignores case, so
			// filter "hair" keeps a node named "HairTop" or one with a descendant of that name.
			if (!string.IsNullOrEmpty(manager.Filter))
				child = child.Where(x => x.Name.ToLower().Contains(manager.Filter.ToLower()) ||
				                         x.Descendants.Any(y => y.Name.ToLower().Contains(manager.Filter.ToLower())));
			return child;
		}
	}

	public string Name => model.Name;

	public string Path
	{
		get => package.Filename;
		set
		{
			// The ordinal comparison means a change that only alters letter case still counts as a
			// new path.
			if (string.Equals(Path, value, StringComparison.Ordinal))
				return;
			package.Filename = value;
			OnPropertyChanged("Path");
			IsChanged = true;
		}
	}

	private readonly ObservableCollection<ICCTreeNode> children = new();
	private readonly ModManagerViewModel manager;
	private readonly MergedFolderItem model;
	private readonly ICCTreeNode parent;
	private readonly IDBPFPackage package;

	public ICCTreeNode Parent => parent;

	public void Refresh() => OnPropertyChanged("Children");
}

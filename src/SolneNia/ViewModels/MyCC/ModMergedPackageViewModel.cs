/*
 * Acts as the root tree node for a merged package file on disk. The constructor records the file
 * path and creates a merge utility over the package, which sub-packages use for deletion. It then
 * builds one child per top-level sub-package and folder in the package manifest. Add and Remove
 * notify the view that Children changed, while children are also filtered by the manager's filter
 * text.
 */
using System.Collections.ObjectModel;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;

namespace SolneNia.ViewModels.MyCC;

internal class ModMergedPackageViewModel : ViewModelBase, ICCTreeNode
{
	public DBPFPackage Package => package;
	public ModMergedPackageViewModel(DBPFPackage package, ModFolderViewModel modFolderViewModel,
		ModManagerViewModel manager)
	{
		this.package = package;
		Path = Package.Filename;
		this.modFolderViewModel = modFolderViewModel;
		// The manager must be assigned before the loops below, because every child node is
		// constructed with it.
		this.manager = manager;
		util = new PackageMergeUtility(this.package);
		// Top-level packages are added before folders, the reverse of the order inside folder
		// nodes.
		foreach (var mPackage in Package.Manifest.Root.Packages)
			Add(new ModMergedPackageInternalViewModel(this.manager, mPackage, this));
		foreach (var mFolder in Package.Manifest.Root.Folders)
			Add(new ModMergedFolderInternalViewModel(this.manager, Package, mFolder, this));
	}

	public PackageMergeUtility Utility => util;

	public ModMergedFolderInternalViewModel Root
	{
		get => root;
		set
		{
			// Root is never assigned by the constructor; it stays null until set from outside.
			if (Equals(root, value))
				return;
			root = value;
			IsChanged = true;
			OnPropertyChanged("Root");
		}
	}

	/// <summary>
	/// Walks only two levels: children, then each child's children.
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
			// Filtering ignores case and keeps a child when its name, or the name of one of its
			// nearer descendants, contains the filter text.
			if (!string.IsNullOrEmpty(manager.Filter))
				child = child.Where(x => x.Name.ToLower().Contains(manager.Filter.ToLower()) ||
				                         x.Descendants.Any(y => y.Name.ToLower().Contains(manager.Filter.ToLower())));
			return child;
		}
	}

	/// <summary>
	/// Derived from Path, so "Mods\Merged.package" gives "Merged"; the Path setter therefore also
	/// raises Name.
	/// </summary>
	public string Name => System.IO.Path.GetFileNameWithoutExtension(Path);

	public ICCTreeNode Parent => modFolderViewModel;

	public string Path
	{
		get => path;
		set
		{
			if (string.Equals(path, value, StringComparison.Ordinal))
				return;
			path = value;
			IsChanged = true;
			OnPropertyChanged("Name");
			OnPropertyChanged("Path");
		}
	}

	public void Add(ICCTreeNode child)
	{
		children.Add(child);
		OnPropertyChanged("Children");
	}

	/// <summary>
	/// Intentionally empty: Add and Remove already raise the Children notification themselves.
	/// </summary>
	public void Refresh()
	{
	}

	public void Remove(ICCTreeNode child)
	{
		children.Remove(child);
		OnPropertyChanged("Children");
	}

	private readonly ModManagerViewModel manager;
	private readonly ModFolderViewModel modFolderViewModel;
	private DBPFPackage package;
	private PackageMergeUtility util;
	private ObservableCollection<ICCTreeNode> children = [];
	private ModMergedFolderInternalViewModel root;
	private string path;
}

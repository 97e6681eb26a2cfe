/*
 * Shows one sub-package stored inside a merged package file. Its resources are a subset of the
 * merged file, chosen by the sub-package's resource list. It can sit directly under the merged
 * package node or under a folder node. Deletion and lazy package lookup go through the enclosing
 * merged package node, which is found by walking up the parents.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;

namespace SolneNia.ViewModels.MyCC;

internal class ModMergedPackageInternalViewModel : ModPackageViewModel
{
	private MergedPackageItem merge_package;
	private ICCTreeNode parent;

	/// <summary>
	/// The two constructors differ only in the parent type. Each takes the parent's Package and
	/// wraps it in a subset limited to mergePackage.
	/// </summary>
	public ModMergedPackageInternalViewModel(ModManagerViewModel manager, MergedPackageItem mergePackage,
		ModMergedPackageViewModel parent_folder)
		: base(new DBPFPackageSubset(parent_folder.Package, mergePackage), parent_folder, manager)
	{
		merge_package = mergePackage;
		parent = parent_folder;
	}

	public ModMergedPackageInternalViewModel(ModManagerViewModel manager, MergedPackageItem mergePackage,
		ModMergedFolderInternalViewModel parent_folder)
		: base(new DBPFPackageSubset(parent_folder.Package, mergePackage), parent_folder, manager)
	{
		merge_package = mergePackage;
		parent = parent_folder;
	}

	public override IDBPFPackage Package
	{
		// The subset is built once on first access and then reused, over the package of the
		// enclosing merged root.
		get => _package ??= new DBPFPackageSubset(MergeRoot.Package, merge_package);
	}

	public MergedPackageItem MergePackage => merge_package;

	public override string Name => merge_package.Name;

	public override ICCTreeNode Parent => parent;

	public ModMergedPackageViewModel MergeRoot
	{
		get
		{
			var p = Parent;
			// Climbs folder nodes until it reaches a merged package node or runs out of parents.
			// If no such ancestor exists, the result is null.
			while (p is not (ModMergedPackageViewModel or null))
				p = p.Parent;
			return p as ModMergedPackageViewModel;
		}
	}

	public override string PackageName => MergePackage.Name;

	protected override void ProcessDelete()
	{
		// The sub-package is removed from the merged file first, then from the shared global
		// source and the tree.
		MergeRoot.Utility.DeletePackage(MergePackage, true);
		// Drops this node's provider from the manager's shared source, so its resources stop
		// appearing in global lookups.
		manager.GlobalSource.Remove(global_provider);
		Parent.Remove(this);
	}

	/// <summary>
	/// Keeps only resources whose key appears in the sub-package's own resource list.
	/// </summary>
	protected override bool FilterResources(IDBPFResourcePointer r) =>
		merge_package.Resources.Contains<IResourceKey>(r);
}

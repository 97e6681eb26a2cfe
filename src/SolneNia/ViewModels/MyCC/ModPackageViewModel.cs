#nullable enable
using SolneNia.Data;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Package;
using SolneNia.Logging;
using SolneNia.Shared;
using SolneNia.Util;
using SolneNia.ViewModels.Animation;
using SolneNia.ViewModels.BuildBuy;
using SolneNia.ViewModels.CAS;
using SolneNia.ViewModels.Warehouse;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows.Input;

namespace SolneNia.ViewModels.MyCC;


/// <summary>
/// Tree node for one package file; the package, its local resource provider and the content list
/// are created lazily on first use and released together by Flush.
/// </summary>
public class ModPackageViewModel : ViewModelBase, ICCTreeNode
{
    protected readonly ModManagerViewModel manager;
    private readonly ObservableCollection<ICCTreeNode> children = [];

    public ModPackageViewModel(IDBPFPackage package, ICCTreeNode? parent, ModManagerViewModel manager)
    {
        path = package.Filename;
        _package = package;
        this.manager = manager;
        // Waits for the file before it is opened; the provider added to the global source below
        // reads through Package, which opens the file on first access.
        FileUtil.WaitFile(path);
        // Every package adds its own provider to the shared global source, so resources in this
        // package can be resolved by other content views.
        this.manager.GlobalSource.Add(global_provider = new NodeResourceProvider(this));
        Parent = parent;
        SavePackage = new GenericUserCommand(CanExecuteSavePackage, ExecuteSavePackage);
        DeletePackage = new GenericUserCommand(ExecuteDeletePackage);
    }

    public IWindow Window => manager.Window;

    /// <summary>
    /// Gets the name of the package without directory.
    /// </summary>
    /// <seealso cref="Path"/>
    /// <seealso cref="IWindow"/>
    public virtual string PackageName => System.IO.Path.GetFileName(Path);

    /// <summary>
    /// Executes the command to delete the loaded package.
    /// </summary>
    /// <remarks>This function causes the View to ask for confirmation.</remarks>
    /// <seealso cref="Package"/>
    /// <seealso cref="ProcessDelete()"/>
    /// <seealso cref="IWindow"/>
    protected virtual void ExecuteDeletePackage()
    {
        if (Window.Confirm(string.Format(Resources.Strings.my_cc_delete_confirm, PackageName), Resources.Strings.editor_delete))
        {
            try
            {
                ProcessDelete();
            }
            catch (Exception e)
            {
                BRADATOLog.Instance.Log(e);
                Window.Alert(Resources.Strings.my_cc_delete_error_package_in_use);
            }
        }
    }

    /// <summary>
    /// Removes the loaded package from storage and places it in the recycle bin.
    /// </summary>
    /// <exception cref="IOException"></exception>
    /// <exception cref="UnauthorizedAccessException"></exception>
    /// <exception cref="ArgumentNullException"></exception>
    /// <exception cref="ArgumentException"></exception>
    /// <seealso cref="Package"/>
    /// <seealso cref="File.SetAttributes(string?, FileAttributes)"/>
    /// <seealso cref="Shared.Bin.Throw(string)"/>
    protected virtual void ProcessDelete()
    {
        // The file is taken from the loaded package rather than from Path, so it is the file
        // actually opened that is recycled.
        string fileName = Package.Filename!;
        FileAttributes attributes = File.GetAttributes(fileName);
        // A read-only flag is cleared first so the move to the recycle bin is not refused; the
        // other attributes are kept as they were.
        if (attributes.HasFlag(FileAttributes.ReadOnly))
        {
            attributes &= ~FileAttributes.ReadOnly;
            File.SetAttributes(fileName, attributes);
        }
        Shared.Bin.Throw(fileName);
    }

    /// <summary>
    /// Executes the command to save edits to the loaded package.
    /// </summary>
    /// <seealso cref="Package"/>
    protected virtual void ExecuteSavePackage()
    {
        try
        {
            Package.Save();
            manager.Window.Alert(Resources.Strings.main_package_save_confirmation);
        }
        catch (Exception e)
        {
            // A lock held by another process gets a plain message naming the package; any other
            // failure is shown as an exception wrapping the package.
            if (FileUtil.IsFileLocked(e))
            {
                // error: edits cannot be saved because the package is still open in another process.
                manager.Window.Alert(string.Format(Resources.Strings.my_cc_save_error_package_in_use, Name));
            }
            else
            {
                // unexpected internal exception
                manager.Window.ShowException(new PackageLoadException(Package, e));
            }
        }
    }

    /// <summary>
    /// Evaluates whether saving the package to persistent storage is possible.
    /// </summary>
    protected virtual bool CanExecuteSavePackage()
    {
        return true;
    }

    /// <summary>
    /// Gets the global resource provider.
    /// </summary>
    public IResourceProvider GlobalSource => manager.GlobalSource;

    #region Commands

    /// <summary>
    /// Gets the command to save edits to the loaded package.
    /// </summary>
    /// <seealso cref="Package"/>
    public ICommand SavePackage
    {
        get => savePackage!;
        private set
        {
            if (Equals(savePackage, value))
            {
                return;
            }
            savePackage = value;
            IsChanged = true;
            OnPropertyChanged(nameof(SavePackage));
        }
    }

    /// <summary>
    /// Gets the command to delete the loaded package.
    /// </summary>
    /// <seealso cref="Package"/>
    public ICommand DeletePackage
    {
        get => deletePackage!;
        private set
        {
            if (Equals(deletePackage, value))
            {
                return;
            }
            deletePackage = value;
            IsChanged = true;
            OnPropertyChanged(nameof(DeletePackage));
        }
    }

    #endregion // Commands

    #region Content

    public virtual IEnumerable<IGrouping<ulong, ISwatchResource>> SwatchPrototypes
    {
        get
        {
            // Built once and cached until Flush clears it; every resource found is loaded and
            // must be an ISwatchResource, or the cast throws while the sequence is enumerated.
            swatch_resources ??= Package
                .FindByTypes(WarehouseResourceViewModelBase.SwatchResourceTypes)
                .Where(FilterResources)
                .Select(x => Package.FetchResource(WarehouseResourceClassMap.Instance.GetResourceType(x.Type), x)!)
                .Cast<ISwatchResource>()
                .GroupBy(x => x.PrototypeId);
            return swatch_resources;
        }
    }

    /// <summary>
    /// Determines whether a specified resource pointer matches the filter criteria.
    /// </summary>
    /// <param name="r">The resource pointer to evaluate.</param>
    /// <returns><b>true</b> if the specified resource pointer matches the filter criteria; otherwise,
    /// <b>false</b>.</returns>
    protected virtual bool FilterResources(IDBPFResourcePointer r)
    {
        // This method can be overridden in derived classes to customize filtering behavior.
        return true;
    }

    /// <summary>
    /// Gets a collection of prototype content view models.
    /// </summary>
    public virtual ObservableCollection<ModContentViewModel> Content
    {
        get
        {
            // Each prototype group becomes at most one item, chosen by the first matching kind in
            // this order, so a group holding both an object catalog and a CAS part is listed as an
            // Object.
            if (content == null)
            {
                content = [];
                foreach (IGrouping<ulong, ISwatchResource> swatch_prototype in SwatchPrototypes)
                {
                    // Items are created lazily through a factory; a failure while classifying a
                    // group skips only that group and leaves the rest of the list intact.
                    try
                    {
                        ModContentViewModel? item = null;
                        if (swatch_prototype.Any(x => x is ObjectCatalogResource))
                        {
                            item = new(() => new ObjectCustomContentViewModel(manager.Window, GlobalSource, Package, swatch_prototype.Key), manager, "Object", this);
                        }
                        else if (swatch_prototype.Any(x => x is RoofPatternResource))
                        {
                            item = new(() => new RoofPatternStandalone(manager.Window, GlobalSource, Package, swatch_prototype.Key), manager, "Roof", this);
                        }
                        else if (swatch_prototype.Any(x => x is FloorResource))
                        {
                            item = new(() => new FloorStandalone(manager.Window, GlobalSource, Package, swatch_prototype.Key), manager, "Floor", this);
                        }
                        else if (swatch_prototype.Any(x => x is WallResource))
                        {
                            item = new(() => new WallPatternStandalone(manager.Window, GlobalSource, Package, swatch_prototype.Key), manager, "Wall", this);
                        }
                        else if (swatch_prototype.Any(x => x is FoundationResource))
                        {
                            item = new(() => new FoundationStandalone(manager.Window, GlobalSource, Package, swatch_prototype.Key), manager, "Foundation", this);
                        }
                        else if (swatch_prototype.Any(x => x is Shared.PlatformResource))
                        {
                            item = new(() => new Shared.ViewModels.BuildBuy.PlatformStandalone(manager.Window, GlobalSource, Package, swatch_prototype.Key), manager, "Platform", this);
                        }
                        else if (swatch_prototype.Any(x => x is IBuyBuildCatalogResource))
                        {
                            // Generic build items use only the first swatch of the group rather
                            // than the prototype key.
                            item = new(() => StudioContentViewModelFactory.Instance.CreateStudioView(manager.Window, GlobalSource, Package, swatch_prototype.First()), manager, "BuildItem", this);
                        }
                        else if (swatch_prototype.Any(x => x is TerrainPaintResource))
                        {
                            item = new(() => new TerrainPaintStandalone(manager.Window, GlobalSource, Package, swatch_prototype.Key), manager, "Terrain", this);
                        }
                        else if (swatch_prototype.Any(x => x is Data.IO.CAS.CASPartResource))
                        {
                            item = new(() => new CASStandalone(manager.Window, GlobalSource, Package, swatch_prototype.Key), manager, "CAS", this);
                        }
                        if(item != null)
                        {
                            content.Add(item);
                        }
                    }
                    catch (Exception) { }
                }
                // Animation clips are not swatches, so they are checked separately and add one
                // extra item for the whole package.
                if (LocalSource.FindAllByType(Data.IO.Animation.ClipResource.Type).Any())
                {
                    content.Add(new(() => new AnimationPackCustomContent(manager.Window, GlobalSource, Package), manager, "Animation", this));
                }
                // automatically select the first item
                SelectedItem = content.FirstOrDefault();
            }
            return content;
        }
    }

    public virtual IDBPFPackage Package
    {
        get
        {
            // Opens from Path on first access; once set, a later change of Path does not reopen
            // the package until Flush clears it.
            _package ??= new DBPFPackage(Path, true);
            return _package;
        }
        set
        {
            if(ReferenceEquals(_package, value))
            {
                return;
            }
            // The replaced package is disposed, so nothing else may still use it after the swap.
            Flush();
            _package = value;
            IsChanged = true;
            OnPropertyChanged(nameof(SwatchPrototypes));
            OnPropertyChanged(nameof(Content));
            OnPropertyChanged(nameof(IsPreviewable));
            OnPropertyChanged(nameof(IsUnpreviewable));
            OnPropertyChanged(nameof(IsMerged));
            OnPropertyChanged(nameof(LocalSource));
            OnPropertyChanged(nameof(Package));
        }
    }

    public IResourceProvider LocalSource
    {
        get
        {
            // Wraps the current Package; after the package is replaced this instance stays until
            // Flush clears it.
            local_source ??= new PackageResourceProvider(Package);
            return local_source;
        }
        set
        {
            if (Equals(local_source, value))
            {
                return;
            }
            local_source = value;
            IsChanged = true;
            OnPropertyChanged(nameof(Content));
            OnPropertyChanged(nameof(IsPreviewable));
            OnPropertyChanged(nameof(IsUnpreviewable));
            OnPropertyChanged(nameof(IsMerged));
            OnPropertyChanged(nameof(LocalSource));
        }
    }

    public ModContentViewModel? SelectedItem
    {
        get => selected_item;
        set
        {
            if (Equals(selected_item, value))
            {
                return;
            }
            selected_item = value;
            IsChanged = true;
            OnPropertyChanged(nameof(SelectedItem));
        }
    }

    /// <summary>
    /// Gets a value indicating whether any resource respresented exposes a View.
    /// </summary>
    public bool IsPreviewable => Content.Any();


    /// <summary>
    /// Gets the inverse of <see cref="IsPreviewable"/>.
    /// </summary>
    /// <see cref="IsPreviewable"/>
    public bool IsUnpreviewable => !IsPreviewable;


    /// <summary>
    /// Gets a value indicating whether the package is a merge.
    /// </summary>
    public bool IsMerged => IsPreviewable && SwatchPrototypes.Count() > 1;

    #endregion // Content

    #region ICCTreeNode Members

    /// <summary>
    /// Gets the node's parent in the tree.
    /// </summary>
    /// <remarks>
    ///   <para>Returns <b>null</b> if the node either directly descends from the root, or exists on its own.</para>
    /// </remarks>
    public virtual ICCTreeNode? Parent { get; }

    /// <summary>
    /// Disposes the content items, the package and the local source and clears them, so the next
    /// access rebuilds each from Path.
    /// </summary>
    public void Flush()
    {
        if (content != null)
        {
            // Iterates over a copy because items are removed from the collection inside the loop.
            foreach (ModContentViewModel vm in content.ToArray())
            {
                vm.Dispose();
                vm?.Dispose();
                content.Remove(vm);
            }
        }
        content = null;
        if (_package != null)
        {
            _package.Dispose();
            _package = null;
        }
        if (local_source != null)
        {
            local_source.Dispose();
            local_source = null;
        }
        swatch_resources = null;
    }

    /// <summary>
    /// Drops the cached swatch groups together with everything else that Flush releases.
    /// </summary>
    public virtual void Refresh()
    {
        Flush();
    }

    /// <summary>
    /// Gets or sets the path to the package.
    /// </summary>
    /// <remarks>
    ///   <para>The package will be opened from its path when first used.</para>
    /// </remarks>
    /// <see cref="Package"/>
    public virtual string Path
    {
        get => path;
        set
        {
            if (string.Equals(path, value, StringComparison.Ordinal))
            {
                return;
            }
            path = value;
            IsChanged = true;
            OnPropertyChanged(nameof(PackageName));
            OnPropertyChanged(nameof(Package));
            OnPropertyChanged(nameof(SwatchPrototypes));
            OnPropertyChanged(nameof(Content));
            OnPropertyChanged(nameof(IsPreviewable));
            OnPropertyChanged(nameof(IsUnpreviewable));
            OnPropertyChanged(nameof(IsMerged));
            OnPropertyChanged(nameof(LocalSource));
            OnPropertyChanged(nameof(Path));
            OnPropertyChanged(nameof(Name));
        }
    }

    /// <summary>
    /// Enumerates all non-<b>null</b> descendants of the current node.
    /// </summary>
    /// <remarks>
    ///   <para>The enumeration includes first-generation descendants (i.e. nodes for which
    /// <see cref="Parent"/> is the current node), second-generation descendants (i.e. nodes for which the
    /// <b>Parent</b> is a first-generation descendant), and so forth.</para>
    /// </remarks>
    public IEnumerable<ICCTreeNode> Descendants => [];

    /// <summary>
    /// Gets the name of the package formatted for tree nodes.
    /// </summary>
    /// <seealso cref="PackageName"/>
    public virtual string Name => System.IO.Path.GetFileNameWithoutExtension(Path);

    /// <summary>
    /// Adds a child node to the collection of child nodes.
    /// </summary>
    /// <param name="child">A node that is not <b>null</b>.</param>
    /// <seealso cref="Remove(ICCTreeNode)"/>
    public void Add(ICCTreeNode child)
    {
        children.Add(child);
    }

    /// <summary>
    /// Removes a child node from the collection of child nodes.
    /// </summary>
    /// <param name="child">A node that is in the collection of child nodes.</param>
    /// <seealso cref="Add(ICCTreeNode)"/>
    public void Remove(ICCTreeNode child)
    {
        children.Remove(child);
    }

    /// <summary>
    /// Enumerates the collection of child nodes.
    /// </summary>
    public IEnumerable<ICCTreeNode> Children => children;

    #endregion // ICCTreeNode Members

    #region Fields

    private ObservableCollection<ModContentViewModel>? content;
    private IResourceProvider? local_source;
    protected IDBPFPackage? _package;
    private string path;
    private ModContentViewModel? selected_item;
    private IEnumerable<IGrouping<ulong, ISwatchResource>>? swatch_resources;
    private ICommand? savePackage, deletePackage;
    protected readonly IResourceProvider global_provider;

    #endregion // Fields

    /// <summary>
    /// Reads through the node's <see cref="Package"/>, so after <see cref="Flush"/> the global
    /// source finds the package the node opens again, not the one Flush disposed.
    /// </summary>
    private class NodeResourceProvider(ModPackageViewModel node) : PackageResourceProviderBase
    {
        public override IDBPFPackage Package => node.Package;
    }
}

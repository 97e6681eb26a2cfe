/*
 * Presents a resource reached through a resource handle, served by a file-table or package
 * provider, as a warehouse entry. The key comes from the handle, and the owning package comes from
 * the provider. The size is read from the package's index entry. A shortened package path is
 * appended to the filter text.
 */
using System;
using System.IO;
using System.Reflection;
using SolneNia.Data;
using SolneNia.Data.FileDb;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;

namespace SolneNia.ViewModels.Warehouse;

public class WarehouseFiletableResourceViewModel : WarehouseResourceViewModelBase
{
    private IHasWindow window_provider;
    private IResourceHandle handle;
    private IDBPFResourcePointer ptr;

    public WarehouseFiletableResourceViewModel(IHasWindow window_provider, IResourceHandle handle)
    {
        this.handle = handle;
        this.window_provider = window_provider;
    }

    public override IWindow Window => window_provider.Window;

    public override string FilterString
    {
        get { return base.FilterString + PackagePath; }
    }

    public IDBPFResourcePointer PackageEntry
    {
        // A found entry is cached. A null result is looked up again on the next access.
        get => ptr ??= Package.FindKey(Key);
    }

    /// <summary>
    /// Reports 0 when the package has no entry for the key.
    /// </summary>
    public override uint Filesize => PackageEntry?.SizeDecompressed ?? 0;

    /// <summary>
    /// Strips ".package", then keeps the part starting at "mods", or else the part after "the sims
    /// 4". Failing both, it replaces the application's folder with the assembly name; otherwise it
    /// returns the full path. For example, "C:\Docs\Mods\a\b.package" becomes "Mods\a\b".
    /// </summary>
    public override string PackagePath
    {
        get
        {
            var filepath = Package.Filename.Replace(".package", "");
            var pos = filepath.ToLower().IndexOf("mods", StringComparison.OrdinalIgnoreCase);
            
            if (pos >= 0) return filepath.Substring(pos);

            var draneto = "the sims 4";
            pos = filepath.ToLower().IndexOf(draneto, StringComparison.OrdinalIgnoreCase);
            
            if (pos >= 0) return filepath.Substring(pos + draneto.Length);

            var path = Assembly.GetExecutingAssembly().Location;
            var studioName = System.IO.Path.GetFileNameWithoutExtension(path);
            var studioDir = System.IO.Path.GetDirectoryName(path);

            pos = filepath.IndexOf(studioDir, StringComparison.InvariantCulture);
            
            if(pos >= 0)
                return filepath.Replace(studioDir, studioName);

            return filepath;
        }
    }

    public override IResourceKey Key => new ResourceKey(handle);

    public IResourceProvider Provider => handle.Provider;

    public override IDBPFPackage Package
    {
        get
        {
            // A file-table provider resolves the package per handle, while a package provider has
            // one package. Any other provider yields null.
            if (Provider is FiletableResourceProvider frp) return frp.GetPackage((FiletableResourceProvider.FiletableResourceHandle)handle);
            if (Provider is PackageResourceProviderBase p) return p.Package;
            return null;
        }
    }
}

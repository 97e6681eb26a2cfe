using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using SolneNia.ViewModels.Warehouse;

namespace SolneNia.Shared.IO.Package.Batch;

/// <summary>
/// A resource of another package added under the same key. Its bytes are copied from that
/// package's file when this package is saved (or, made from a Warehouse row, from the row's
/// resource as it is now), and the package drops this stand-in from its cache afterwards.
/// </summary>
public class BatchImportPackageResource : PackedResource, ITemporaryResource
{
    private readonly IDBPFResourcePointer entry;
    private readonly IDBPFPackage package;
    private readonly IPackedResource resource;

    public BatchImportPackageResource(IDBPFResourcePointer entry, IDBPFPackage package, IPackedResource resource = null)
        : base(new ResourceKey(entry))
    {
        this.entry = entry;
        this.package = package;
        this.resource = resource;
    }

    public static BatchImportPackageResource Create(WarehouseResourceViewModelBase resource)
        => new BatchImportPackageResource(resource.Package.FindKey(resource.Key), resource.Package, resource.Data);

    public override void Read(Stream stream)
    {
        throw new NotSupportedException("A package import is only written.");
    }

    public override void Write(Stream stream)
    {
        (resource ?? package.FetchResource(typeof(UnknownResource), entry, true)).Write(stream);
    }
}

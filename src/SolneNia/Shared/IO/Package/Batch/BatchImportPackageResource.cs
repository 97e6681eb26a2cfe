using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using SolneNia.ViewModels.Warehouse;

namespace SolneNia.Shared.IO.Package.Batch;

/// <summary>
/// A resource of another package added under the same key. Its bytes are copied from that
/// package's file when this package is saved, and the package drops this stand-in from its cache
/// afterwards.
/// </summary>
public class BatchImportPackageResource : PackedResource, ITemporaryResource
{
    private readonly IDBPFResourcePointer entry;
    private readonly IDBPFPackage package;

    public BatchImportPackageResource(IDBPFResourcePointer entry, IDBPFPackage package)
        : base(new ResourceKey(entry))
    {
        this.entry = entry;
        this.package = package;
    }

    public static BatchImportPackageResource Create(WarehouseResourceViewModelBase resource)
        => new BatchImportPackageResource(resource.Package.FindKey(resource.Key), resource.Package);

    public override void Read(Stream stream)
    {
        throw new NotSupportedException("A package import is only written.");
    }

    public override void Write(Stream stream)
    {
        package.FetchResource(typeof(UnknownResource), entry, true).Write(stream);
    }
}

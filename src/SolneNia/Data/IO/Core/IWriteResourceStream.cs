using SolneNia.Data.IO.Package;

namespace SolneNia.Data.IO.Core;

/// <summary>
/// A resource that writes its own bytes into a package being saved, and sets its index entry.
/// </summary>
public interface IWriteResourceStream
{
    void WriteResourceStream(FileStream final_stream, IPackedResource resource, IDBPFResourcePointer index);
}

using SolneNia.ViewModels;

namespace SolneNia.Data.IO.Core;

/// <summary>
/// A record inside a linked resource that reads and writes its links through the resource's
/// reference list.
/// </summary>
public abstract class LinkedResourcePart : ViewModelBase
{
    public abstract void Read(Stream stream, IReferenceList references);

    public abstract void Write(Stream stream, IReferenceList references);
}

namespace SolneNia.Shared;

/// <summary>
/// How a clone is made: Override keeps the original keys; the others renumber the clone as a new
/// item (Standalone, StandaloneMesh with its own mesh), a swatch added to the original
/// (AddSwatch), or a swatch group of its own (NewPrototype, SharedPrototype).
/// </summary>
public enum CloneRenumberOption
{
    Override,
    Standalone,
    StandaloneMesh,
    AddSwatch,
    NewPrototype,
    SharedPrototype
}

namespace SolneNia.Shared;

/// <summary>
/// How a clone is made: as a new item of its own (Standalone, the default; StandaloneMesh with its
/// own mesh), as a swatch group of its own (SharedPrototype, NewPrototype), as a swatch added to
/// the original (AddSwatch), or as an override that keeps the original keys.
/// </summary>
public enum CloneRenumberOption
{
    Standalone,
    StandaloneMesh,
    SharedPrototype,
    NewPrototype,
    AddSwatch,
    Override
}

namespace SolneNia.Data.IO.CAS;

/// <summary>
/// The archetypes a CAS preset is offered for, one bit each; ALL offers it for every one.
/// </summary>
[Flags]
public enum ArchetypeFlags : uint
{
    None = 0,
    ALL = uint.MaxValue
}

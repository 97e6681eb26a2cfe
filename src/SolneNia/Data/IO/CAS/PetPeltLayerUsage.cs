namespace SolneNia.Data.IO.CAS;

/// <summary>
/// How a pet pelt layer is used, kept as the byte read.
/// </summary>
public enum PetPeltLayerUsage : byte
{
}

namespace SolneNia.Data.IO.Core;

/// <summary>
/// What a reference list gives for an index it does not hold.
/// </summary>
public class BrokenResourceReference : ExternalResource
{
}

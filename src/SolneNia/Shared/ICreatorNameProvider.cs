namespace SolneNia.Shared;

/// <summary>
/// Gives the creator name that new resources are named and hashed with, and checks that one is
/// set before a feature creates anything.
/// </summary>
public interface ICreatorNameProvider
{
    string CreatorName { get; }

    bool CheckCreatorName();
}

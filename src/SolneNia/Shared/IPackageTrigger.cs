namespace SolneNia.Shared;

/// <summary>
/// Work done on a package at a given moment, e.g. before it is saved. Every class implementing
/// this is created and registered by PackageTriggerRegistry.
/// </summary>
public interface IPackageTrigger
{
    PackageTriggerCondition Condition { get; }

    /// <summary>
    /// Triggers of one condition run in ascending order of this number.
    /// </summary>
    int Priority { get; }

    void Execute(PackageTriggerContext ctx);
}

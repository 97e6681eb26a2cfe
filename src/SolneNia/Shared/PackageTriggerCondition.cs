namespace SolneNia.Shared;

/// <summary>
/// When a package trigger runs.
/// </summary>
public enum PackageTriggerCondition
{
    BeforeSave
}

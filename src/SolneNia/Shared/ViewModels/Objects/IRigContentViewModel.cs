namespace SolneNia.Shared.ViewModels.Objects;

/// <summary>
/// Content that edits a rig, one of its rigs selected.
/// </summary>
public interface IRigContentViewModel
{
    ObjectRigViewModel SelectedRig { get; }
}

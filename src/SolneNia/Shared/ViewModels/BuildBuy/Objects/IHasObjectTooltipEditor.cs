namespace SolneNia.Shared.ViewModels.BuildBuy.Objects;

/// <summary>
/// Content whose objects carry an editable tooltip.
/// </summary>
public interface IHasObjectTooltipEditor
{
    ObjectTooltipEditor ObjectTooltipEditor { get; }
}

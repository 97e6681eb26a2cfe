namespace SolneNia.ViewModels.Generic;

/// <summary>
/// Studio content for one catalog item made of swatches.
/// </summary>
public interface ICatalogSims4CustomContent : ISims4CustomContent
{
}

namespace SolneNia.ViewModels.Generic;

/// <summary>
/// An add-on of a catalog item's studio: started with the studio, then told of the swatches it
/// handles as they are added and removed.
/// </summary>
public interface ICatalogCustomContentAddon
{
    void Init(CatalogSims4CustomContent content);

    bool ShouldHandle(ISims4SwatchContent content);

    void OnSwatchAdded(ISims4SwatchContent content);

    void OnSwatchRemoved(ISims4SwatchContent content);
}

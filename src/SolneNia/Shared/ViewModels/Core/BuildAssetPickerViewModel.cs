/*
 * Build-mode picker that adds an item-type filter on top of the buy/build picker's filters. The
 * type list is a fixed set of class filters sorted by localized name, and the chosen type is
 * restored from and written back to the UI settings. Choosing a type also switches SelectionMode:
 * wall, floor and roof-pattern types allow multiple selection, and every other type uses Single
 * mode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolneNia.ViewModels.BuildBuy;

namespace SolneNia.Shared.ViewModels.Core;

public class BuildAssetPickerViewModel : GenericBuyBuildPickerViewModel
{
    private IEnumerable<ICloneListFilter> itemTypes;
    private ICloneListFilter selectedItemType;

    public BuildAssetPickerViewModel(IWindow window, SolneNia.ViewModels.ICatalogItem[] items)
        : base(window, items)
    {
        // Sorting by DisplayName makes the order follow the current localization, not the order
        // written here.
        ItemTypes = new ICloneListFilter[]
            {
                new CatalogItemClassFilter(typeof(SolneNia.ViewModels.BuildBuy.WallPrototype), "main_create_build_wall"),
                new CatalogItemClassFilter(typeof(SolneNia.ViewModels.BuildBuy.FloorPrototype), "main_create_build_floor"),
                new CatalogItemClassFilter(typeof(SolneNia.ViewModels.BuildBuy.RoofPatternPrototype), "main_create_build_roof"),
                new CatalogItemClassFilter(typeof(BuyBuildModelPrototype<SolneNia.Data.IO.BuyBuild.FoundationResource>), "main_create_build_foundation"),
                new CatalogItemClassFilter(typeof(SolneNia.ViewModels.BuildBuy.TerrainPaintPrototype), "main_create_build_terrain"),
                new CatalogItemClassFilter(typeof(BuyBuildModelPrototype<PlatformResource>), "main_create_build_platform"),
                new CatalogItemClassFilter(typeof(BuyBuildModelPrototype<SolneNia.Data.IO.BuyBuild.FenceResource>), "main_create_build_fence"),
                new CatalogItemClassFilter(typeof(BuyBuildModelPrototype<LadderResource>), "main_create_build_ladder"),
                new CatalogItemClassFilter(typeof(BuyBuildModelPrototype<SolneNia.Data.IO.BuyBuild.StairsResource>), "main_create_build_stairs"),
                new CatalogItemClassFilter(typeof(BuyBuildModelPrototype<SolneNia.Data.IO.BuyBuild.RailingResource>), "main_create_build_railing"),
                new CatalogItemClassFilter(typeof(BuyBuildModelPrototype<SolneNia.Data.IO.BuyBuild.SpandrelResource>), "main_create_build_spandrel"),
                new CatalogItemClassFilter(typeof(BuyBuildModelPrototype<SolneNia.Data.IO.BuyBuild.FriezeResource>), "main_create_build_frieze"),
                new CatalogItemClassFilter(typeof(SolneNia.Shared.ViewModels.BuildBuy.Columns.ColumnPrototype), "main_create_build_column"),
                new CatalogItemClassFilter(typeof(BuyBuildModelPrototype<SolneNia.Data.IO.BuyBuild.PoolTrimResource>), "main_create_build_pool_trim"),
                new CatalogItemClassFilter(typeof(BuyBuildModelPrototype<SolneNia.Data.IO.BuyBuild.FountainTrimResource>), "main_create_build_fountain_trim"),
                new CatalogItemClassFilter(typeof(BuyBuildModelPrototype<SolneNia.Data.IO.BuyBuild.RoofTrimResource>), "main_create_build_roof_trims"),
                new CatalogItemClassFilter(typeof(BuyBuildModelPrototype<SolneNia.Data.IO.BuyBuild.DecoTrimResource>), "main_create_build_deco_trims"),
                new CatalogItemClassFilter(typeof(BuyBuildModelPrototype<SolneNia.Data.IO.BuyBuild.FloorTrimResource>), "main_create_build_exterior_trims"),
                new CatalogItemClassFilter(typeof(BuyBuildModelPrototype<SolneNia.Data.IO.BuyBuild.WallTrimResource>), "main_create_build_half_wall_trims")
            }
            .OrderBy(x => x.DisplayName)
            .ToArray();
        // Restores the last chosen type by its SettingsSafeName. When the stored name is blank,
        // the predicate matches every filter, so the first in sorted order wins; when it matches
        // none, the fallback below also takes the first.
        var lastSelected = AppModel.Instance.Settings.UIState.LastSelectedBuildType;
        ICloneListFilter match = ItemTypes.OfType<CatalogItemClassFilter>()
            .FirstOrDefault(x => string.IsNullOrWhiteSpace(lastSelected) || x.SettingsSafeName == lastSelected);
        // This assignment runs the OnPropertyChanged override, which stores the choice and sets
        // SelectionMode during construction.
        SelectedItemType = match ?? ItemTypes.FirstOrDefault();
    }

    /// <summary>
    /// Overridden so that every assignment of SelectedItemType, from any caller, stores the choice
    /// and updates SelectionMode before the base handles the notification.
    /// </summary>
    public override void OnPropertyChanged(string propertyName)
    {
        if (propertyName == nameof(SelectedItemType))
        {
            if (SelectedItemType is not CatalogItemClassFilter catalogItemClassFilter)
                return;
            var settings = AppModel.Instance.Settings;
            var uiState = settings.UIState;
            // Saving only on a real change avoids writing settings when the stored value already
            // matches, as it does right after the constructor restores it.
            if (uiState.LastSelectedBuildType != catalogItemClassFilter.SettingsSafeName)
            {
                uiState.LastSelectedBuildType = catalogItemClassFilter.SettingsSafeName;
                settings.Save();
            }
            // For a generic filter type the first type argument decides, so
            // BuyBuildModelPrototype<FenceResource> is judged by FenceResource. Only the three
            // non-generic prototype names below select Multiple mode.
            var type = ((CatalogItemClassFilter)SelectedItemType).Value;
            if (type.IsGenericType)
                type = type.GetGenericArguments().FirstOrDefault();
            var name = type.Name;
            if (name == nameof(SolneNia.ViewModels.BuildBuy.WallPrototype) ||
                name == nameof(SolneNia.ViewModels.BuildBuy.FloorPrototype) ||
                name == nameof(SolneNia.ViewModels.BuildBuy.RoofPatternPrototype))
                SelectionMode = AssetPickerSelectionMode.Multiple;
            else
                SelectionMode = AssetPickerSelectionMode.Single;
        }

        // The base call is what queues the bound-list rebuild when the name is FilteredItems.
        base.OnPropertyChanged(propertyName);
    }

    public IEnumerable<ICloneListFilter> ItemTypes
    {
        get => itemTypes;
        set
        {
            if (Equals(itemTypes, value))
                return;
            itemTypes = value;
            IsChanged = true;
            OnPropertyChanged(nameof(ItemTypes));
        }
    }

    public ICloneListFilter SelectedItemType
    {
        get => selectedItemType;
        set
        {
            if (Equals(selectedItemType, value))
                return;
            selectedItemType = value;
            IsChanged = true;
            // The queued rebuild of the bound list reads SelectedItemType when it runs, so it sees
            // the new value.
            OnPropertyChanged(nameof(FilteredItems));
            OnPropertyChanged(nameof(SelectedItemType));
        }
    }

    /// <summary>
    /// Adds the type test after the content, pack, search and debug filters of the base chain;
    /// SelectedItemType must be non-null whenever this is enumerated.
    /// </summary>
    public override IEnumerable<SolneNia.ViewModels.ICatalogItem> FilteredItems =>
        base.FilteredItems.Where(x => SelectedItemType.Filter(x));
}

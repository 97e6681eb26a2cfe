/*
 * Lets a user pick build-mode catalog entries, such as walls, floors, terrain paints, roof
 * patterns, trims, stairs and columns, and clone them into a package under one of three modes.
 * BuildItemList turns the global game file table into prototype objects, and GetPicker offers the
 * prototypes held in Prototypes. Clone receives the user's selection with the target package and a
 * hash. SelectedType is the only stored state: the three flags and SelectionMode are all read from
 * it, so its setter raises their change notifications along with its own.
 */
using SolneNia.Data.FileDb.Models;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Package;
using SolneNia.Shared.ViewModels.Core;
using SolneNia.ViewModels;
using SolneNia.ViewModels.BuildBuy;
using SolneNia.Shared.ViewModels.BuildBuy.Columns;
using SolneNia.ViewModels.CAS;
using Serilog;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

namespace SolneNia.Shared;

public class BuildFeatureViewModel : FeatureViewModel
{
    /// <summary>
    /// Uses the main window view model both as the window source and as the creator name provider.
    /// </summary>
    public BuildFeatureViewModel(MainWindowViewModel mwvm) : this(mwvm.Window, mwvm)
    {
    }
    public BuildFeatureViewModel(IWindow window, ICreatorNameProvider creator_name_provider)
        : base(window, creator_name_provider)
    {
    }
    #region Property
    private CloneRenumberOption _selected_type;
    /// <summary>
    /// Ignores a repeated value; otherwise it marks the model changed and notifies every property
    /// derived from it, so bound option controls and the picker's selection mode refresh together.
    /// </summary>
    public CloneRenumberOption SelectedType { get => _selected_type; set { if (_selected_type == value) return; _selected_type = value; IsChanged = true; OnPropertyChanged(nameof(StandaloneSelected)); OnPropertyChanged(nameof(SharedPrototypeSelected)); OnPropertyChanged(nameof(OverrideSelected)); OnPropertyChanged(nameof(SelectionMode)); OnPropertyChanged(nameof(SelectedType)); } }
    /// <summary>
    /// Setting a flag to true selects its option, but setting it to false leaves SelectedType
    /// unchanged, so a flag clears only when another option is chosen; the two flags below work the
    /// same way.
    /// </summary>
    public bool StandaloneSelected { get => SelectedType is CloneRenumberOption.Standalone; set { if (StandaloneSelected == value) return; if (value) SelectedType = CloneRenumberOption.Standalone; IsChanged = true; OnPropertyChanged(nameof(StandaloneSelected)); } }
    public bool SharedPrototypeSelected { get => SelectedType is CloneRenumberOption.SharedPrototype; set { if (SharedPrototypeSelected == value) return; if (value) SelectedType = CloneRenumberOption.SharedPrototype; IsChanged = true; OnPropertyChanged(nameof(SharedPrototypeSelected)); } }
    public bool OverrideSelected { get => SelectedType is CloneRenumberOption.Override; set { if (OverrideSelected == value) return; if (value) SelectedType = CloneRenumberOption.Override; IsChanged = true; OnPropertyChanged(nameof(OverrideSelected)); } }
    #endregion
    public override AssetPickerViewModel GetPicker(IWindow window) => new BuildAssetPickerViewModel(window, Prototypes);
    public override IEnumerable<ICatalogItem> BuildItemList()
    {
        // The Cast makes the element type ICatalogItem so that differently typed prototypes can be
        // chained with Union, which also drops entries that are equal under their own equality.
        // The query is deferred, so each enumeration builds new prototype objects.
        return App.GameFileTable.Walls.Select(x => new WallPrototype(App.GlobalFiles, x)).Cast<ICatalogItem>()
            .Union(App.GameFileTable.TerrainPaintItems.Select(x => new TerrainPaintPrototype(App.GlobalFiles, x)))
            .Union(App.GameFileTable.FloorItems.Select(x => new FloorPrototype(App.GlobalFiles, x)))
            .Union(App.GameFileTable.RoofPatternItems.Select(x => new RoofPatternPrototype(App.GlobalFiles, x)))
            .Union(App.GameFileTable.FoundationItems.Select(x => new BuyBuildModelPrototype<FoundationResource>(App.GlobalFiles, x)))
            .Union(App.GameFileTable.PlatformItems.Select(x => new BuyBuildModelPrototype<PlatformResource>(App.GlobalFiles, x)))
            .Union(App.GameFileTable.FenceItems.Select(x => new BuyBuildModelPrototype<FenceResource>(App.GlobalFiles, x)))
            .Union(App.GameFileTable.PoolTrimItems.Select(x => new BuyBuildModelPrototype<PoolTrimResource>(App.GlobalFiles, x)))
            .Union(App.GameFileTable.FountainTrimItems.Select(x => new BuyBuildModelPrototype<FountainTrimResource>(App.GlobalFiles, x)))
            .Union(App.GameFileTable.RoofTrimItems.Select(x => new BuyBuildModelPrototype<RoofTrimResource>(App.GlobalFiles, x)))
            .Union(App.GameFileTable.DecoTrimItems.Select(x => new BuyBuildModelPrototype<DecoTrimResource>(App.GlobalFiles, x)))
            .Union(App.GameFileTable.FloorTrimItems.Select(x => new BuyBuildModelPrototype<FloorTrimResource>(App.GlobalFiles, x)))
            .Union(App.GameFileTable.WallTrimItems.Select(x => new BuyBuildModelPrototype<WallTrimResource>(App.GlobalFiles, x)))
            .Union(App.GameFileTable.StairsItems.Select(x => new BuyBuildModelPrototype<StairsResource>(App.GlobalFiles, x)))
            .Union(App.GameFileTable.RailingItems.Select(x => new BuyBuildModelPrototype<RailingResource>(App.GlobalFiles, x)))
            .Union(App.GameFileTable.LadderItems.Select(x => new BuyBuildModelPrototype<LadderResource>(App.GlobalFiles, x)))
            .Union(App.GameFileTable.SpandrelItems.Select(x => new BuyBuildModelPrototype<SpandrelResource>(App.GlobalFiles, x)))
            .Union(App.GameFileTable.FriezeItems.Select(x => new BuyBuildModelPrototype<FriezeResource>(App.GlobalFiles, x)))
            .Union(App.GameFileTable.ColumnItems.Select(x => new ColumnPrototype(App.GlobalFiles, x)));
    }
    /// <summary>
    /// Override works on a group of related entries, so the picker switches to grouped selection;
    /// the other modes allow several entries to be picked freely.
    /// </summary>
    public override AssetPickerSelectionMode SelectionMode => SelectedType == CloneRenumberOption.Override ? AssetPickerSelectionMode.Grouped : AssetPickerSelectionMode.Multiple;
    protected override void Clone(IDBPFPackage package, string hash, IEnumerable<ICatalogItem> selected_prototypes)
    {
        var protos = new List<BuyBuildPrototypeBase>();

        var proto = selected_prototypes.FirstOrDefault();

        // In Override mode with a nonzero prototype id, the first selection stands for its whole
        // group. For example, a selected FloorPrototype with id 5 pulls in every entry of
        // Prototypes with exactly that runtime type, the same debug flag and id 5; an id of 0
        // falls back to the plain selection.
        if (SelectedType == CloneRenumberOption.Override && proto.PrototypeId != 0)
        {
            protos.AddRange(Prototypes.Where(x => x.IsDebug == proto.IsDebug && x.GetType() == proto.GetType() && x.PrototypeId == proto.PrototypeId).OfType<BuyBuildPrototypeBase>());
        }
        else
        {
            protos.AddRange(selected_prototypes.OfType<BuyBuildPrototypeBase>());
        }
        foreach (var x in protos)
        {
            // Each clone gets a fresh options object carrying the current mode, and every clone
            // goes into the same package with the same hash.
            x.Clone(package, hash, new BuyBuildCloneOptions() { Mode = SelectedType });
        }
    }
}

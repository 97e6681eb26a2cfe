/*
 * Lets a user pick entries from the game's CAS item table and clone them into a package.
 * BuildItemList reuses Prototypes once they are set; otherwise it sorts the table into
 * CASPrototype objects. GetPicker hands only those prototypes to the picker. Clone forwards each
 * selection with the chosen mode and hash. SelectedOption is the single stored state behind the
 * four flags.
 */
using SolneNia.Data.FileDb.Models;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Package;
using SolneNia.Shared.ViewModels.Core;
using SolneNia.ViewModels;
using SolneNia.ViewModels.CAS;
using Serilog;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

namespace SolneNia.Shared;

public class CASFeatureViewModel : FeatureViewModel
{
    public CASFeatureViewModel(MainWindowViewModel mwvm) : this(mwvm.Window, mwvm)
    {
    }
    public CASFeatureViewModel(IWindow window, ICreatorNameProvider creator_name_provider) : base(window, creator_name_provider)
    {
    }
    public override AssetPickerSelectionMode SelectionMode => AssetPickerSelectionMode.Multiple;
    #region Property
    private CloneRenumberOption _selected_option;
    /// <summary>
    /// Skips a repeated value; otherwise it notifies all four flags so that bound option controls
    /// stay in step.
    /// </summary>
    public CloneRenumberOption SelectedOption { get => _selected_option; set { if (_selected_option == value) return; _selected_option = value; IsChanged = true; OnPropertyChanged(nameof(CreateMesh)); OnPropertyChanged(nameof(CreateStandalone)); OnPropertyChanged(nameof(SharedPrototype)); OnPropertyChanged(nameof(Override)); OnPropertyChanged(nameof(SelectedOption)); } }
    /// <summary>
    /// As with the other three flags, setting false leaves SelectedOption unchanged.
    /// </summary>
    public bool CreateMesh { get => SelectedOption is CloneRenumberOption.StandaloneMesh; set { if (CreateMesh == value) return; if (value) SelectedOption = CloneRenumberOption.StandaloneMesh; IsChanged = true; OnPropertyChanged(nameof(CreateMesh)); } }
    public bool CreateStandalone { get => SelectedOption is CloneRenumberOption.Standalone; set { if (CreateStandalone == value) return; if (value) SelectedOption = CloneRenumberOption.Standalone; IsChanged = true; OnPropertyChanged(nameof(CreateStandalone)); } }
    public bool SharedPrototype { get => SelectedOption is CloneRenumberOption.SharedPrototype; set { if (SharedPrototype == value) return; if (value) SelectedOption = CloneRenumberOption.SharedPrototype; IsChanged = true; OnPropertyChanged(nameof(SharedPrototype)); } }
    public bool Override { get => SelectedOption is CloneRenumberOption.Override; set { if (Override == value) return; if (value) SelectedOption = CloneRenumberOption.Override; IsChanged = true; OnPropertyChanged(nameof(Override)); } }
    #endregion
    public override AssetPickerViewModel GetPicker(IWindow window) => new CASPickerViewModel(window, Prototypes.OfType<CASPrototype>().ToArray());
    public override IEnumerable<ICatalogItem> BuildItemList()
    {
        if (Prototypes != null)
        {
            return Prototypes;
        }
        // Items shown in the UI come first, then adult age/gender entries, then body type and pack
        // id ascending. After that, items with a positive display index come ahead of those at
        // zero or below, followed by prototype id, display index and secondary display index.
        return App.GameFileTable.CASItems.OrderByDescending(x => x.ShowInUI).ThenByDescending(x=>new AgeGenderFlags(x.AgeGender).Adult).ThenBy(x=>x.BodyType).ThenBy(x=>x.PackID).ThenByDescending(x=>x.DisplayIndex>0).ThenBy(x=>x.PrototypeId).ThenBy(x=>x.DisplayIndex).ThenBy(x=>x.SecondaryDisplayIndex).Select(x=>new CASPrototype(App.GlobalFiles, x));
    }
    protected override void Clone(IDBPFPackage package, string hash, IEnumerable<ICatalogItem> selected_prototypes)
    {
        var mode = SelectedOption;
        // StandaloneMesh is passed to the clone as Standalone, so here both options clone the same
        // way.
        if(mode == CloneRenumberOption.StandaloneMesh)
        {
            mode = CloneRenumberOption.Standalone;
        }
        // Entries that are not CAS prototypes are skipped.
        foreach (var proto in selected_prototypes.OfType<CASPrototype>())
        {
            proto.Clone(package, mode, hash);
        }
    }
}

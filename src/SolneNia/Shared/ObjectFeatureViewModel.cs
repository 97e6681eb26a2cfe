/*
 * Clones a game object, picked from the buy/build catalog, into a new package using one of four
 * option sets. Three presets are fixed, and a custom set lives in the app settings. SelectedOption
 * holds the active set, and four bool properties act as a radio group over it for binding. Before
 * the shared save flow runs, choosing the custom set opens a dialog that can cancel creation.
 * Clone then turns a standalone recolor into the mesh preset for studio-recolorable objects.
 */
using SolneNia.Core;
using SolneNia.Data.FileDb.Models;
using SolneNia.Data.IO.Package;
using SolneNia.Shared.ViewModels.Core;
using SolneNia.ViewModels;
using SolneNia.Resources;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SolneNia.Shared
{
    public class ObjectFeatureViewModel : FeatureViewModel
    {
        /// <summary>
        /// The main window view model serves as both the window source and the creator name
        /// provider.
        /// </summary>
        public ObjectFeatureViewModel(MainWindowViewModel mwvm) : this(mwvm.Window, mwvm) { }

        /// <summary>
        /// Each preset is built from nineteen positional flags, and the presets differ only in
        /// which flags are set.
        /// </summary>
        public CloneObjectOptions StandaloneOptions = new CloneObjectOptions(
            true,
            false,
            false,
            true,
            false,
            false,
            true,
            true,
            true,
            true,
            true,
            false,
            false,
            true,
            true,
            true,
            true,
            false,
            true);

        public CloneObjectOptions MeshOptions = new CloneObjectOptions(
            true,
            true,
            true,
            true,
            true,
            false,
            true,
            true,
            true,
            true,
            false,
            false,
            false,
            true,
            true,
            true,
            true,
            true,
            true);

        /// <summary>
        /// This differs from MeshOptions only in the seventh, eighth and eleventh flags.
        /// </summary>
        public CloneObjectOptions MeshOverrideOptions = new CloneObjectOptions(
            true,
            true,
            true,
            true,
            true,
            false,
            false,
            false,
            true,
            true,
            true,
            false,
            false,
            true,
            true,
            true,
            true,
            true,
            true);

        /// <summary>
        /// This is the settings object itself, so the settings are saved after the customize dialog
        /// confirms.
        /// </summary>
        public CloneObjectOptions SelectiveCloneOptions = AppModel.Instance.Settings.SelectiveCloneOptions;

        private CloneObjectOptions selectedOption;
        /// <summary>
        /// The setter raises change events for all four bool properties, so the whole radio group
        /// updates when the option changes.
        /// </summary>
        public CloneObjectOptions SelectedOption
        {
            get { return selectedOption; }
            set
            {
                if (Equals(selectedOption, value))
                    return;

                selectedOption = value;
                IsChanged = true;

                OnPropertyChanged("OverrideSelected");
                OnPropertyChanged("StandaloneRecolorSelected");
                OnPropertyChanged("MeshSelected");
                OnPropertyChanged("CustomSelected");
                OnPropertyChanged("SelectedOption");
            }
        }
        /// <summary>
        /// Each bool property is true when SelectedOption is its preset. Setting it true selects
        /// that preset. Setting it false leaves SelectedOption unchanged and only raises a
        /// notification.
        /// </summary>
        public bool OverrideSelected
        {
            get { return SelectedOption == MeshOverrideOptions; }
            set
            {
                if (OverrideSelected == value)
                    return;

                if (value)
                    SelectedOption = MeshOverrideOptions;

                IsChanged = true;
                OnPropertyChanged("OverrideSelected");
            }
        }
        public bool StandaloneRecolorSelected
        {
            get { return SelectedOption == StandaloneOptions; }
            set
            {
                if (StandaloneRecolorSelected == value)
                    return;

                if (value)
                    SelectedOption = StandaloneOptions;

                IsChanged = true;
                OnPropertyChanged("StandaloneRecolorSelected");
            }
        }
        public bool MeshSelected
        {
            get { return SelectedOption == MeshOptions; }
            set
            {
                if (MeshSelected == value)
                    return;

                if (value)
                    SelectedOption = MeshOptions;

                IsChanged = true;
                OnPropertyChanged("MeshSelected");
            }
        }
        public bool CustomSelected
        {
            get { return SelectedOption == SelectiveCloneOptions; }
            set
            {
                if (CustomSelected == value)
                    return;

                if (value)
                    SelectedOption = SelectiveCloneOptions;

                IsChanged = true;
                OnPropertyChanged("CustomSelected");
            }
        }

        /// <summary>
        /// Standalone recolor is the option selected by default.
        /// </summary>
        protected ObjectFeatureViewModel(IWindow window, ICreatorNameProvider creator_name_provider) : base(window, creator_name_provider)
        {
            StandaloneRecolorSelected = true;
        }

        public override AssetPickerViewModel GetPicker(IWindow window)
        {
            return new ObjectBuyBuildPickerViewModel(window, Prototypes);
        }

        /// <summary>
        /// For each PrototypeId, the item with bit 0x20 of CatalogFlags set comes first. For
        /// example, flags 0x01 and 0x21 mask to 0 and 32, so the 0x21 item wins. Ties keep source
        /// order because OrderByDescending is stable.
        /// </summary>
        public override IEnumerable<ICatalogItem> BuildItemList()
        {
            return this.App.GameFileTable.ObjectItems
                .GroupBy(x => x.PrototypeId)
                .Select(x => x.OrderByDescending(y => (int)y.CatalogFlags & 0x20).First())
                .Select(x => new OBJItem(this.App.GlobalFiles, x));
        }

        public override async Task<bool> CreateItem(IEnumerable<ICatalogItem> selected_prototypes)
        {
            // A TaskCompletionSource lets the method await the dialog's answer. If the answer is
            // false, nothing is saved or created.
            if (CustomSelected)
            {
                TaskCompletionSource<bool> tcs = new TaskCompletionSource<bool>();

                Window.ShowCustomizeCloneDialog(SelectiveCloneOptions, tcs);

                if (!await tcs.Task)
                    return false;

                AppModel.Instance.Settings.Save();
            }

            return await base.CreateItem(selected_prototypes);
        }

        protected override void Clone(IDBPFPackage package, string hash, IEnumerable<ICatalogItem> selected_prototypes)
        {
            // Only the first OBJItem in the selection is cloned.
            var instance = selected_prototypes.OfType<OBJItem>().FirstOrDefault();
            bool mmatFound;
            var options = SelectedOption;
            // For studio-recolorable objects, the standalone preset is swapped for MeshOptions;
            // the other choices pass through unchanged.
            if (instance.IsStudioRecolorable && options == StandaloneOptions)
                options = MeshOptions;
            CloneEngine.CloneObj(
                package,
                hash,
                options,
                this.App.GlobalStringTable,
                this.App.GlobalFiles,
                this.App.GameFileTable,
                instance.Instance,
                CreatorNameProvider.CreatorName,
                out mmatFound);
        }
    }
}

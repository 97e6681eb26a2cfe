/*
 * Adds a live preview to the object buy/build picker. On a settled selection, the selected object
 * is cloned with the home window's mesh override options into a new package, using the global
 * string table, files and game file table. That package is wrapped in an
 * ObjectCustomContentViewModel for the preview and in a warehouse view. Rig-editing mode carries
 * over from the previous preview to the new one. The setters dispose what they replace, and
 * Dispose clears both.
 */
using SolneNia.Core;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Tuning;
using SolneNia.ViewModels;
using SolneNia.ViewModels.Generic;
using SolneNia.ViewModels.Warehouse;

namespace SolneNia.Shared.ViewModels.Core
{
    public class ObjectPickerPreviewViewModel : ObjectBuyBuildPickerViewModel, IAssetPreviewViewModel
    {
        private CatalogSims4CustomContent? preview;
        private WarehousePackageViewModel? warehouse;

        /// <summary>
        /// Exposes the object preview through the shared preview interface.
        /// </summary>
        IStudioView IAssetPreviewViewModel.Preview => Preview;

        public ObjectPickerPreviewViewModel(IWindow window, ICatalogItem[] items)
            : base(window, items)
        {
        }

        protected override void OnThrottledChange()
        {
            var item = SelectedItem;
            if (item == null)
            {
                Preview = null;
                return;
            }

            ObjectCustomContentViewModel? packageView = null;

            var dbpf = new DBPFPackage(null);
            CloneObjectOptions cloneregularopts = AppModel.Instance.HomeWindow.ViewModel.Objects.MeshOverrideOptions;
            // The object is chosen by the selected item's instance and cloned into the fresh
            // package.
            CloneEngine.CloneObj(dbpf, "", cloneregularopts, AppModel.Instance.GlobalStringTable, AppModel.Instance.GlobalFiles, AppModel.Instance.GameFileTable, SelectedItem.Instance, "", out bool success);

            packageView = new ObjectCustomContentViewModel(Window, AppModel.Instance.GlobalFiles, dbpf, item.PrototypeId);

            // The outgoing preview is captured before the setter disposes and replaces it, so its
            // rig-editing flag can still be read.
            var prev = Preview as ObjectCustomContentViewModel;

            Preview = packageView;
            Warehouse = new WarehousePackageViewModel(Window, dbpf);

            // Keeps rig-editing mode on across selection changes.
            if (prev != null && prev.IsEditingRigs)
            {
                packageView.IsEditingRigs = true;
            }
        }

        public CatalogSims4CustomContent? Preview
        {
            get => preview;
            set
            {
                if (preview == value)
                {
                    return;
                }

                preview?.Dispose();
                preview = value;
                IsChanged = true;
                // Raised under the explicit interface name too, so bindings through
                // IAssetPreviewViewModel refresh.
                OnPropertyChanged("SolneNia.Shared.ViewModels.Core.IAssetPreviewViewModel.Preview");
                OnPropertyChanged(nameof(Preview));
            }
        }

        public WarehousePackageViewModel? Warehouse
        {
            get => warehouse;
            set
            {
                if (warehouse == value)
                {
                    return;
                }

                warehouse?.Dispose();
                warehouse = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Warehouse));
            }
        }

        public override void Dispose()
        {
            Preview = null;
            Warehouse = null;
        }
    }
}

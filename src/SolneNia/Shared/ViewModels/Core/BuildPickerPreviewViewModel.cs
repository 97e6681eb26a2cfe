/*
 * Adds a live preview to the build asset picker. When the selection settles, the selected item is
 * cloned into a new in-memory package, and that package backs both a studio view and a warehouse
 * view. Both setters dispose the object they replace, so each selection change releases the
 * previous package's views, and Dispose clears both through the same setters.
 */
using SolneNia.Core;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Tuning;
using SolneNia.ViewModels;
using SolneNia.ViewModels.BuildBuy;
using SolneNia.ViewModels.Generic;
using SolneNia.ViewModels.Warehouse;

namespace SolneNia.Shared.ViewModels.Core
{
    public class BuildPickerPreviewViewModel : BuildAssetPickerViewModel, IAssetPreviewViewModel
    {
        private IStudioView? preview;
        private WarehousePackageViewModel? warehouse;
        IStudioView IAssetPreviewViewModel.Preview => Preview!;

        public BuildPickerPreviewViewModel(IWindow window, ICatalogItem[] items)
            : base(window, items)
        {
        }

        protected override void OnThrottledChange()
        {
            var item = SelectedItem;
            if (item == null)
            {
                // With nothing selected, the preview is cleared, which disposes the old one
                // through the setter.
                Preview = null;
                return;
            }

            IStudioView? preview = null;
                
            // A fresh package per selection, so the preview holds only this item's clone,
            // renumbered in Override mode.
            var dbpf = new DBPFPackage(null);
            ((BuyBuildPrototypeBase)item).Clone(dbpf, "", new BuyBuildCloneOptions { Mode = CloneRenumberOption.Override });
            preview = StudioContentViewModelFactory.Instance.CreateStudioView(Window, AppModel.Instance.GlobalFiles, dbpf);

            Preview = preview;
            Warehouse = new WarehousePackageViewModel(Window, dbpf);
        }

        public IStudioView? Preview
        {
            get => preview;
            set
            {
                if (preview == value)
                {
                    return;
                }

                (preview as IDisposable)?.Dispose();
                preview = value;
                IsChanged = true;
                // Raised under the explicit interface name as well, so bindings made through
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

        /// <summary>
        /// Goes through the setters so both objects are disposed and listeners see the change.
        /// </summary>
        public override void Dispose()
        {
            Preview = null;
            Warehouse = null;
        }
    }
}

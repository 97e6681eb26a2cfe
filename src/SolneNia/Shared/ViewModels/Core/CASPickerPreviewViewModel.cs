/*
 * Adds a preview to the CAS picker, built from the parts currently selected. An optional basis
 * part preselects the gender, age and body type filters that fit it, and its LODs are given to
 * every previewed part. On a settled selection, each selected item's part resource is looked up in
 * the global files, copied, and added zlib-compressed to a new package. That package is wrapped in
 * a CASStandalone view, and textures with a nonzero image instance are made local. The new preview
 * and warehouse are assigned through Window.BeginInvoke, and their setters dispose what they
 * replace.
 */
using SolneNia.Data;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Tuning;
using SolneNia.Resources;
using SolneNia.ViewModels;
using SolneNia.ViewModels.CAS;
using SolneNia.ViewModels.CAS.Categorization;
using SolneNia.ViewModels.Generic;
using SolneNia.ViewModels.Warehouse;

namespace SolneNia.Shared.ViewModels.Core
{
    public class CASPickerPreviewViewModel : CASPickerViewModel, IAssetPreviewViewModel
    {
        private CASPartResource? basis;
        private WarehousePackageViewModel? warehouse;
        private CatalogSims4CustomContent? preview;

        /// <summary>
        /// Exposes the CAS preview through the shared preview interface.
        /// </summary>
        IStudioView IAssetPreviewViewModel.Preview => Preview;

        public CASPickerPreviewViewModel(IWindow window, ICatalogItem[] items, CASPartResource? basis = null)
            : base(window, items)
        {
            this.basis = basis;

            if (this.basis != null)
            {
                // Gender and age are matched against their own lists; this preselects filters
                // that fit the basis part.
                SelectedGender = Genders.OfType<AgeGenderFilterViewModel>().FirstOrDefault(x => x.FilterAgeGender(basis));
                SelectedAge = Ages.OfType<AgeGenderFilterViewModel>().FirstOrDefault(x => x.FilterAgeGender(basis));
                // Matches body type by exact value; stays null when no entry has the basis body
                // type.
                SelectedBodyType = BodyTypes.OfType<BodyTypeFilter>().FirstOrDefault(x => x.Value == basis.BodyType);
            }
        }

        protected override void OnThrottledChange()
        {
            // The base handling runs first, then the preview is rebuilt for the current selection.
            base.OnThrottledChange();

            if (SelectedItem == null)
            {
                return;
            }

            var dbpf = new DBPFPackage(null);

            var parts = SelectedItems.Select(x =>
            {
                // Looks up the part by its instance in the global files; a null result means the
                // part was not found there.
                var h = AppModel.Instance.GlobalFiles.Find(CASPartResource.Type, x.Instance);
                if (h == null)
                {
                    return null;
                }

                return h.Data<CASPartResource>().Copy();
            }).ToList();

            if (basis != null)
            {
                parts.ForEach(x => x.Lods = basis.Lods);
            }
            SolneNia.ViewModels.CAS.CASStandalone? preview = null;

            foreach (var part in parts)
            {
                if (basis != null)
                {
                    //Keep the original lods, in case there is an opacity LOD
                    part.Lods = basis.Lods;
                }

                dbpf.Add(part, DBPFCompressionType.Zlib);
            }

            // The primary selection's prototype id is passed to the view, or 0 when none.
            var packageView = new CASStandalone(Window, AppModel.Instance.GlobalFiles, dbpf, SelectedItem?.PrototypeId ?? 0);
            // Mesh data is included in the preview.
            packageView.IncludeMesh();

            foreach (var swatch in packageView.Swatches)
            {
                // Textures whose image key instance is zero are left as they are.
                foreach (var texture in swatch.Textures.Where(x => x.Image.Key.Instance != 0))
                {
                    texture.MakeLocal(false);
                }
            }

            preview = packageView;

            // The new view and warehouse are assigned through the window's BeginInvoke, and each
            // setter disposes the object it replaces.
            Window.BeginInvoke(() =>
            {
                Preview = preview!;
                Warehouse = new WarehousePackageViewModel(Window, dbpf);
            });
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
                OnPropertyChanged("SolneNia.Shared.ViewModels.Core.IAssetPreviewViewModel.Preview");
                OnPropertyChanged(nameof(Preview));
            }
        }

        /// <summary>
        /// Releases the preview through its setter.
        /// </summary>
        public override void Dispose()
        {
            Preview = null;
        }
    }
}

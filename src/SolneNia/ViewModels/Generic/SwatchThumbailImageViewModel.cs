/*
 * Adds an editable variant thumbnail image to a swatch thumbnail view model. The image is stored
 * as a DST image resource in the local package, keyed by the swatch resource's
 * VariantThumbnailInstance. The VariantThumbnail getter lazily loads it into a cache, and the
 * setter replaces the resource and the id. The clear and import commands go through that property.
 * Export reads the resource by id, and Dispose releases the cached bitmap.
 */
using SolneNia.Core;
using SolneNia.Data;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Package;
using SolneNia.Data.Util;
using SolneNia.Util;
using System;
using System.Linq;
using System.Windows.Input;

namespace SolneNia.ViewModels.Generic
{
    public class SwatchThumbailImageViewModel : SwatchThumbnailViewModel
    {
        /// <summary>
        /// Stays null while no image resource is found, so the getter searches again on each read
        /// until one exists.
        /// </summary>
        protected IBitmap cached_variant_thumbnail;
        private ICommand clear_variant_thumbnail_command;
        private ICommand export_variant_thumbnail_command;
        private ICommand import_variant_thumbnail_command;
        private const int kDefaultVariantThumbnailSize = 32;

        public SwatchThumbailImageViewModel(Sims4SwatchContent other) : base(other)
        {
        }

        /// <summary>
        /// Zero means the swatch has no variant thumbnail.
        /// </summary>
        public virtual ulong VariantThumbnailResource => SwatchResource.VariantThumbnailInstance;
        
        public virtual IBitmap VariantThumbnail
        {
            get
            {
                // Searches only when nothing is cached and an id is set. If several DST images
                // share the instance, the last one enumerated wins, because each match overwrites
                // the cache. A match with no bitmap yields a blank 32 by 32 image.
                if (cached_variant_thumbnail == null && VariantThumbnailResource > 0)
                    foreach (IResourceHandle handle in LocalSource.FindAllByInstance(VariantThumbnailResource))
                        if (handle.Type == DSTImageResource.Type)
                            cached_variant_thumbnail = handle.Data<DSTImageResource>().Bitmap ??
                                                       TC.CreateImage(kDefaultVariantThumbnailSize, kDefaultVariantThumbnailSize);
                return cached_variant_thumbnail;
            }
            set
            {
                // Assigning the same bitmap does nothing, so no resource is rewritten and no
                // change is flagged.
                if (Equals(cached_variant_thumbnail, value))
                    return;
                // Removes the DST images stored under the current id before writing. ToArray takes
                // the matches before Remove alters the package.
                foreach (IResourceHandle handle in LocalSource
                    .FindAllByInstance(SwatchResource.VariantThumbnailInstance)
                    .Where((x) => x.Instance > 0 && x.Type == DSTImageResource.Type)
                    .ToArray())
                {
                    LocalPackage.Remove(handle);
                }
                if (value == null)
                {
                    // Resetting the id to zero makes the getter return null, which disables clear
                    // and export.
                    SwatchResource.VariantThumbnailInstance = 0;
                }
                else
                {
                    if (VariantThumbnailResource == 0)
                    {
                        // A new id is made only when none exists: an FNV-64 hash of the timestamp,
                        // the swatch key instance and the _VARIANT suffix.
                        SwatchResource.VariantThumbnailInstance = FNV.Hash64(CloneEngine.GetTimestamp(DateTime.Now) + SwatchResource.Key.Instance +
                            "_VARIANT");
                    }
                    // The key uses group 0 and the variant id, and the bitmap is stored as
                    // uncompressed-option DDS.
                    var resource = new DSTImageResource(new ResourceKey(DSTImageResource.Type, 0, VariantThumbnailResource))
                    {
                        DDS = TC.DDS.CompressImage(value, false, CompressOption.None)
                    };
                    LocalPackage.Add(resource, DBPFCompressionType.Zlib);
                }
                cached_variant_thumbnail = value;
                IsChanged = true;
                // Re-raised because both commands' CanExecute depends on whether a thumbnail
                // exists.
                OnPropertyChanged("ClearVariantThumbnailCommand");
                OnPropertyChanged("ExportVariantThumbnailCommand");
                OnPropertyChanged("VariantThumbnail");
            }
        }

        public ICommand ClearVariantThumbnailCommand
        {
            get
            {
                if (clear_variant_thumbnail_command == null)
                    clear_variant_thumbnail_command= new GenericUserCommand(CanClearVariantThumbnail, ExecuteClearVariantThumbnail);
                return clear_variant_thumbnail_command;
            }
        }

        public bool CanClearVariantThumbnail() => VariantThumbnail != null;

        /// <summary>
        /// Goes through the setter, which removes the image resource and zeroes the id.
        /// </summary>
        public void ExecuteClearVariantThumbnail() => VariantThumbnail = null;

        public ICommand ExportVariantThumbnailCommand
        {
            get
            {
                if (export_variant_thumbnail_command == null)
                    export_variant_thumbnail_command = new GenericUserCommand(CanExportVariantThumbnail, ExecuteExportVariantThumbnail);
                return export_variant_thumbnail_command;
            }
        }

        private bool CanExportVariantThumbnail() => VariantThumbnail != null;

        private void ExecuteExportVariantThumbnail()
        {
            IFilePickerResult save_filepath = Window.GetSaveFilepath(FilePickerOptions.ThumbnailFilePicker());
            if (save_filepath.Result)
                try
                {
                    // Reads from GlobalSource, not the cache. If no resource is found, or it has
                    // no bitmap, a blank 32 by 32 image is saved instead.
                    IBitmap bitmap = GlobalSource.Find(DSTImageResource.Type, SwatchResource.VariantThumbnailInstance)?
                        .Data<DSTImageResource>()
                        .Bitmap;
                    if (bitmap == null)
                        bitmap = TC.CreateImage(kDefaultVariantThumbnailSize, kDefaultVariantThumbnailSize, true);
                    bitmap.SaveFile(save_filepath.FileName);
                    // Reveals the saved file; a failure in loading or saving is shown in the
                    // window rather than thrown.
                    UserFileUtil.ShowFile(save_filepath.FileName);
                }
                catch (Exception ex)
                {
                    Window.ShowException(ex);
                }
        }

        public ICommand ImportVariantThumbnailCommand
        {
            get
            {
                if (import_variant_thumbnail_command == null)
                    import_variant_thumbnail_command = new GenericUserCommand(CanImportVariantThumbnail, ExecuteImportVariantThumbnail);
                return import_variant_thumbnail_command;
            }
        }

        private bool CanImportVariantThumbnail() => true;

        private void ExecuteImportVariantThumbnail()
        {
            IFilePickerResult open_filepath = Window.GetOpenFilepath(FilePickerOptions.ThumbnailFilePicker());
            if (open_filepath.Result)
                try
                {
                    // Loads the chosen file into a new bitmap and assigns it through the setter,
                    // which writes the resource. If loading fails, the current thumbnail is left
                    // as it was.
                    IBitmap bitmap = TC.CreateImage();
                    bitmap.LoadFile(open_filepath.FileName);
                    VariantThumbnail = bitmap;
                }
                catch (Exception ex)
                {
                    Window.ShowException(ex);
                }
        }

        public override void Dispose()
        {
            base.Dispose();
            if (cached_variant_thumbnail != null)
            {
                cached_variant_thumbnail.Dispose();
                cached_variant_thumbnail = null;
            }
        }

        public override string LocalizedText => Resources.Strings.warehouse_tab_image;
    }
}
